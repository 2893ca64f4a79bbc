// Stand-in for the program's purchases module library: portfolio of purchase invoices.
using System;
using System.Collections.Generic;
using Selsaro_Aplicacion.Modelos_Contabilidad;
using Selsaro_Cartera_Comun;

namespace Selsaro_Compras
{
    public class DatosCompras
    {
        private static readonly Dictionary<string, Tuple<string, string, int>> g_dct_Tipos = new Dictionary<string, Tuple<string, string, int>>
        {
            { "CF", Tuple.Create("Factura", "Factura_Importe", 1) },
            { "CV", Tuple.Create("Vencimiento", "Vencimiento_Importe", 0) },
            { "CP", Tuple.Create("Pago", "Pago_Importe", -1) },
            { "CD", Tuple.Create("Devolución", "Devolucion_Importe", 1) }
        };

        private List<INTERNO_CTU_Cartera_Compras_Modelo> COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_IDFACTURACABECERACOMPRA(long _lng_idFactura, long _lng_idEmpresa)
        {
            return Cartera.Listado<INTERNO_CTU_Cartera_Compras_Modelo>(Cartera.Documentos(GetType().Assembly), d => d.IdEmpresa == _lng_idEmpresa && d.Id == _lng_idFactura, g_dct_Tipos, "Factura_Numero");
        }

        private List<INTERNO_CTU_Cartera_Compras_Modelo> COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_PROVEEDOR(long _lng_idProveedor, long _lng_idEmpresa)
        {
            return Cartera.Listado<INTERNO_CTU_Cartera_Compras_Modelo>(Cartera.Documentos(GetType().Assembly), d => d.IdEmpresa == _lng_idEmpresa && d.IdTercero == _lng_idProveedor, g_dct_Tipos, "Factura_Numero");
        }
    }

    public class Opciones : Opciones_Cartera
    {
    }
}
