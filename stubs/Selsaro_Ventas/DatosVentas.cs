// Stand-in for the program's sales module library: portfolio of sales invoices and delivery notes.
using System;
using System.Collections.Generic;
using Selsaro_Aplicacion.Modelos_Contabilidad;
using Selsaro_Cartera_Comun;

namespace Selsaro_Ventas
{
    public class DatosVentas
    {
        private static readonly Dictionary<string, Tuple<string, string, int>> g_dct_Tipos = new Dictionary<string, Tuple<string, string, int>>
        {
            { "VF", Tuple.Create("Factura", "Factura_Importe", 1) },
            { "VA", Tuple.Create("Albarán", "Albaran_Importe", 1) },
            { "VV", Tuple.Create("Vencimiento", "Vencimiento_Importe", 0) },
            { "VC", Tuple.Create("Cobro", "Cobro_Importe", -1) },
            { "VCA", Tuple.Create("Cobro de albarán", "Cobro_Importe", -1) },
            { "VD", Tuple.Create("Devolución", "Devolucion_Importe", 1) }
        };

        private List<INTERNO_CTU_Cartera_Ventas_Modelo> Listado(Func<Documento, bool> _fnc_Cabeceras)
        {
            return Cartera.Listado<INTERNO_CTU_Cartera_Ventas_Modelo>(Cartera.Documentos(GetType().Assembly), _fnc_Cabeceras, g_dct_Tipos, "Factura_Numero");
        }

        private List<INTERNO_CTU_Cartera_Ventas_Modelo> VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDFACTURACABECERAVENTA(long _lng_idFactura, long _lng_idEmpresa)
        {
            return Listado(d => d.IdEmpresa == _lng_idEmpresa && d.Tipo == "VF" && d.Id == _lng_idFactura);
        }

        private List<INTERNO_CTU_Cartera_Ventas_Modelo> VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDALBARANCABECERAVENTA(long _lng_idAlbaran, long _lng_idEmpresa)
        {
            return Listado(d => d.IdEmpresa == _lng_idEmpresa && d.Tipo == "VA" && d.Id == _lng_idAlbaran);
        }

        private List<INTERNO_CTU_Cartera_Ventas_Modelo> VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_CLIENTE(long _lng_idCliente, long _lng_idEmpresa)
        {
            return Listado(d => d.IdEmpresa == _lng_idEmpresa && d.IdTercero == _lng_idCliente);
        }
    }

    public class Opciones : Opciones_Cartera
    {
    }
}
