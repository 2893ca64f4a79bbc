using System.Drawing;

namespace Selsaro_Aplicacion.Modelos_Excel
{
    /// <summary>Título de una columna con sus colores de fondo y de letra.</summary>
    public class INTERNO_ExportarExcel_Cabecera_Modelo
    {
        public string Titulo { get; set; }
        public Color ColorFondo { get; set; }
        public Color ColorLetra { get; set; }

        public INTERNO_ExportarExcel_Cabecera_Modelo(string _str_Titulo, Color _clr_Fondo, Color _clr_Letra)
        {
            Titulo = _str_Titulo;
            ColorFondo = _clr_Fondo;
            ColorLetra = _clr_Letra;
        }
    }
}
