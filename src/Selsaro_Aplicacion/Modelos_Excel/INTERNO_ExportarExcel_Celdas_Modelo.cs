/*
 * One export cell whose four properties are all set by the single constructor and can be changed
 * afterwards.
 */
using System.Drawing;
using Selsaro_Aplicacion.General;

namespace Selsaro_Aplicacion.Modelos_Excel
{
    /// <summary>Celda: valor, tipo de dato y colores de fondo y de letra.</summary>
    public class INTERNO_ExportarExcel_Celdas_Modelo
    {
        /// <summary>
        /// Stored as object, so value types such as decimal or DateTime are boxed.
        /// </summary>
        public object Valor { get; set; }
        public Enumerados.G_ENUM_TIPOSDATOS TipoDato { get; set; }
        public Color ColorFondo { get; set; }
        public Color ColorLetra { get; set; }

        public INTERNO_ExportarExcel_Celdas_Modelo(object _obj_Valor, Enumerados.G_ENUM_TIPOSDATOS _enm_TipoDato, Color _clr_Fondo, Color _clr_Letra)
        {
            Valor = _obj_Valor;
            TipoDato = _enm_TipoDato;
            ColorFondo = _clr_Fondo;
            ColorLetra = _clr_Letra;
        }
    }
}
