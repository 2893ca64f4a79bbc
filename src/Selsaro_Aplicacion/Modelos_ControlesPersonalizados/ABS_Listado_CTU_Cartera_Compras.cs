using System.Collections.Generic;
using Selsaro_Aplicacion.General;

namespace Selsaro_Aplicacion.Modelos_ControlesPersonalizados
{
    /// <summary>Columnas del listado de la cartera de compras.</summary>
    public class ABS_Listado_CTU_Cartera_Compras : ABS_Listado
    {
        private INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo;

        public ABS_Listado_CTU_Cartera_Compras(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo)
        {
            g_mdl_INTERNO_ValoresGenerales_Modelo = _mdl_INTERNO_ValoresGenerales_Modelo;
        }

        public override Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> LISTADO_COLUMNAS()
        {
            Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> l_dct_Columnas = new Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo>();
            Columna(l_dct_Columnas, "NumeroOrden_Ordenar", "Orden", Enumerados.G_ENUM_TIPOSDATOS.LONG, true);
            Columna(l_dct_Columnas, "Documento_Id", "Id", Enumerados.G_ENUM_TIPOSDATOS.LONG, true);
            Columna(l_dct_Columnas, "Documento_Tipo", "Tipo", Enumerados.G_ENUM_TIPOSDATOS.STRING, true);
            Columna(l_dct_Columnas, "Documento_Estado", "Estado", Enumerados.G_ENUM_TIPOSDATOS.STRING, true);
            Columna(l_dct_Columnas, "NumeroOrden_Mostrar", "Nº", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            Columna(l_dct_Columnas, "Delegacion", "Delegación", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            Columna(l_dct_Columnas, "Ejercicio", "Ejercicio", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            Columna(l_dct_Columnas, "Factura_Numero", "Factura", Enumerados.G_ENUM_TIPOSDATOS.LONG, false);
            Columna(l_dct_Columnas, "Documento_Tipo_Texto", "Documento", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            Columna(l_dct_Columnas, "Documento_Numero", "Número", Enumerados.G_ENUM_TIPOSDATOS.LONG, false);
            Columna(l_dct_Columnas, "Documento_Fecha", "Fecha", Enumerados.G_ENUM_TIPOSDATOS.FECHA, false);
            Columna(l_dct_Columnas, "Remesa_Codigo", "Remesa", Enumerados.G_ENUM_TIPOSDATOS.LONG, false);
            Columna(l_dct_Columnas, "Remesa_Importe", "Importe remesa", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            Columna(l_dct_Columnas, "Factura_Importe", "Importe factura", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            Columna(l_dct_Columnas, "Vencimiento_Importe", "Vencimiento", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            Columna(l_dct_Columnas, "Pago_Importe", "Pago", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            Columna(l_dct_Columnas, "Devolucion_Importe", "Devolución", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            Columna(l_dct_Columnas, "Saldo", "Saldo", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            return l_dct_Columnas;
        }

        public override string ORDENACION_NOMBRECOLUMNA_PORDEFECTO()
        {
            return "NumeroOrden_Ordenar";
        }
    }
}
