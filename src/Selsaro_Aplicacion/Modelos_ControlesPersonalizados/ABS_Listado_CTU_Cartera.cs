/*
 * Builds the column layout shared by the portfolio listings. Subclasses call Columnas with their
 * header column and pairs of amount columns, and get back a dictionary keyed by property name.
 * Columns are added in a fixed order: four hidden internal ones, then the visible document columns
 * with the caller's header between Ejercicio and Documento_Tipo_Texto, then the remittance, the
 * caller's amounts, and Saldo last. Default sorting uses the hidden numeric order column.
 */
using System.Collections.Generic;
using Selsaro_Aplicacion.General;

namespace Selsaro_Aplicacion.Modelos_ControlesPersonalizados
{
    /// <summary>
    /// Columnas comunes de los listados de las carteras: las internas (ocultas), y las del
    /// documento con su cabecera, los importes de cada tipo de documento y el saldo.
    /// </summary>
    public abstract class ABS_Listado_CTU_Cartera : ABS_Listado
    {
        /// <summary>
        /// Set once by the constructor and left for subclasses to read.
        /// </summary>
        protected INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo;

        protected ABS_Listado_CTU_Cartera(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo)
        {
            g_mdl_INTERNO_ValoresGenerales_Modelo = _mdl_INTERNO_ValoresGenerales_Modelo;
        }

        /// <param name="_arr_Importes">Nombre interno y título de cada columna de importe, por pares.</param>
        protected Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> Columnas(string _str_Cabecera, string _str_Cabecera_Titulo, params string[] _arr_Importes)
        {
            Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> l_dct_Columnas = new Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo>();
            // Only these first four calls pass true; every later column in this method passes
            // false.
            Columna(l_dct_Columnas, "NumeroOrden_Ordenar", "Orden", Enumerados.G_ENUM_TIPOSDATOS.LONG, true);
            Columna(l_dct_Columnas, "Documento_Id", "Id", Enumerados.G_ENUM_TIPOSDATOS.LONG, true);
            Columna(l_dct_Columnas, "Documento_Tipo", "Tipo", Enumerados.G_ENUM_TIPOSDATOS.STRING, true);
            Columna(l_dct_Columnas, "Documento_Estado", "Estado", Enumerados.G_ENUM_TIPOSDATOS.STRING, true);
            Columna(l_dct_Columnas, "NumeroOrden_Mostrar", "Nº", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            Columna(l_dct_Columnas, "Delegacion", "Delegación", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            Columna(l_dct_Columnas, "Ejercicio", "Ejercicio", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            // Typed LONG, so the header property must be an integer, such as Factura_Numero or
            // Nomina_Codigo.
            Columna(l_dct_Columnas, _str_Cabecera, _str_Cabecera_Titulo, Enumerados.G_ENUM_TIPOSDATOS.LONG, false);
            Columna(l_dct_Columnas, "Documento_Tipo_Texto", "Documento", Enumerados.G_ENUM_TIPOSDATOS.STRING, false);
            Columna(l_dct_Columnas, "Documento_Numero", "Número", Enumerados.G_ENUM_TIPOSDATOS.LONG, false);
            Columna(l_dct_Columnas, "Documento_Fecha", "Fecha", Enumerados.G_ENUM_TIPOSDATOS.FECHA, false);
            Columna(l_dct_Columnas, "Remesa_Codigo", "Remesa", Enumerados.G_ENUM_TIPOSDATOS.LONG, false);
            Columna(l_dct_Columnas, "Remesa_Importe", "Importe remesa", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            // Walks the array two entries at a time, name then title. For example,
            // ("Pago_Importe","Pago","Devolucion_Importe","Devolución") adds Pago_Importe and then
            // Devolucion_Importe. The count must be even, because with an odd count the last i + 1
            // falls outside the array.
            for (int i = 0; i < _arr_Importes.Length; i += 2)
            {
                Columna(l_dct_Columnas, _arr_Importes[i], _arr_Importes[i + 1], Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            }
            Columna(l_dct_Columnas, "Saldo", "Saldo", Enumerados.G_ENUM_TIPOSDATOS.NUMERICO, false);
            return l_dct_Columnas;
        }

        /// <summary>
        /// Sorts on the hidden long column rather than the shown Nº text, so 10 comes after 9
        /// instead of before it.
        /// </summary>
        public override string ORDENACION_NOMBRECOLUMNA_PORDEFECTO()
        {
            return "NumeroOrden_Ordenar";
        }
    }
}
