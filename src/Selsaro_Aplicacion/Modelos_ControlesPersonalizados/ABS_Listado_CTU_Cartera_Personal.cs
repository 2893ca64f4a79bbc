/*
 * Lays out the payroll portfolio listing with Nomina_Codigo as the header and payroll, due and
 * payment amounts, then appends one hidden column after the shared layout.
 */
using System.Collections.Generic;
using Selsaro_Aplicacion.General;

namespace Selsaro_Aplicacion.Modelos_ControlesPersonalizados
{
    /// <summary>Columnas del listado de la cartera de personal.</summary>
    public class ABS_Listado_CTU_Cartera_Personal : ABS_Listado_CTU_Cartera
    {
        public ABS_Listado_CTU_Cartera_Personal(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo) : base(_mdl_INTERNO_ValoresGenerales_Modelo)
        {
        }

        public override Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> LISTADO_COLUMNAS()
        {
            Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> l_dct_Columnas = Columnas("Nomina_Codigo", "Nómina", "Nomina_Importe", "Importe nómina", "Vencimiento_Importe", "Vencimiento", "Pago_Importe", "Pago");
            // Added after Columnas returns, so tipoPantalla ends up after Saldo and hidden. ENTERO
            // matches its int? property.
            Columna(l_dct_Columnas, "tipoPantalla", "Tipo de pantalla", Enumerados.G_ENUM_TIPOSDATOS.ENTERO, true);
            return l_dct_Columnas;
        }
    }
}
