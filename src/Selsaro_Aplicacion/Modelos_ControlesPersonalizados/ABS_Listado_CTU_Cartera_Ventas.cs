/*
 * Lays out the sales portfolio listing: Factura_Numero as the header, then invoice, delivery-note,
 * due, collection and return amounts before Saldo.
 */
using System.Collections.Generic;
using Selsaro_Aplicacion.General;

namespace Selsaro_Aplicacion.Modelos_ControlesPersonalizados
{
    /// <summary>Columnas del listado de la cartera de ventas.</summary>
    public class ABS_Listado_CTU_Cartera_Ventas : ABS_Listado_CTU_Cartera
    {
        public ABS_Listado_CTU_Cartera_Ventas(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo) : base(_mdl_INTERNO_ValoresGenerales_Modelo)
        {
        }

        public override Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> LISTADO_COLUMNAS()
        {
            // Five amount pairs. Albaran_Importe sits between the invoice and due amounts, a
            // column the purchase layout does not have.
            return Columnas("Factura_Numero", "Factura", "Factura_Importe", "Importe factura", "Albaran_Importe", "Importe albarán", "Vencimiento_Importe", "Vencimiento", "Cobro_Importe", "Cobro", "Devolucion_Importe", "Devolución");
        }
    }
}
