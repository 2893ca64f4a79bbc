/*
 * Builds a filter predicate for listings. The expression only wraps a call to Cumple_Filtros, so
 * it has to be compiled or run against objects in memory; a query provider cannot translate it.
 * For each record, the call reads every filter key as a property by reflection. It then takes that
 * column's data type from the listing definition and compares the property with the filter value,
 * returning false at the first filter that fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using Selsaro_Aplicacion.Modelos_Listado_Filtros;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Expresiones de filtrado de los listados.</summary>
    public static class Funciones_Lambda
    {
        /// <summary>
        /// Predicado de los filtros (nombre interno de la columna y valor): un texto contiene el
        /// valor sin distinguir mayúsculas; un número, una fecha o un booleano es igual al valor;
        /// una columna relacionada está entre los ids elegidos. Cada filtro debe cumplirse.
        /// </summary>
        public static Expression<Func<T, bool>> Formar_EmpresionLambda_Filtrado<T>(Dictionary<string, object> _dct_Filtros, ABS_Listado _obj_ABS_Listado)
        {
            // The columns are read once, when the expression is built, while the filter dictionary
            // is captured by reference, so later changes to it change what the predicate accepts.
            Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> l_dct_Columnas = _obj_ABS_Listado.LISTADO_COLUMNAS();
            return m => Cumple_Filtros(m, _dct_Filtros, l_dct_Columnas);
        }

        private static bool Cumple_Filtros(object _obj_Registro, Dictionary<string, object> _dct_Filtros, Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> _dct_Columnas)
        {
            foreach (KeyValuePair<string, object> l_kvp_Filtro in _dct_Filtros)
            {
                PropertyInfo l_prp_Campo = _obj_Registro.GetType().GetProperty(l_kvp_Filtro.Key);
                // A key with no matching property on the record, or no column in the listing, is
                // skipped, so an unknown filter never rejects a record.
                if (l_prp_Campo == null || !_dct_Columnas.ContainsKey(l_kvp_Filtro.Key))
                {
                    continue;
                }
                object l_obj_Valor = l_prp_Campo.GetValue(_obj_Registro, null);
                INTERNO_Listado_Filtros_Relacionadas_Modelo l_mdl_Relacionadas = l_kvp_Filtro.Value as INTERNO_Listado_Filtros_Relacionadas_Modelo;
                // A related-ids filter with an empty ID list accepts everything; otherwise a null
                // value, or an id not in the list, rejects the record. For example, with ID [4, 7]
                // a value of 7 passes and 5 fails.
                if (l_mdl_Relacionadas != null)
                {
                    if (l_mdl_Relacionadas.ID.Count > 0 && (l_obj_Valor == null || !l_mdl_Relacionadas.ID.Contains(Convert.ToInt64(l_obj_Valor))))
                    {
                        return false;
                    }
                    continue;
                }
                // Convert.ToString turns a null filter value into an empty string, which a text
                // filter then matches against any non-null value.
                string l_str_Filtro = Convert.ToString(l_kvp_Filtro.Value).Trim();
                // A null property value fails every filter other than related ids, even an empty
                // one.
                if (l_obj_Valor == null)
                {
                    return false;
                }
                switch (_dct_Columnas[l_kvp_Filtro.Key].TipoDato)
                {
                    case Enumerados.G_ENUM_TIPOSDATOS.FECHA:
                        DateTime l_dtt_Filtro;
                        // The filter text is parsed in the current culture and only the date parts
                        // are compared, so the record's time of day never matters.
                        if (!DateTime.TryParse(l_str_Filtro, CultureInfo.CurrentCulture, DateTimeStyles.None, out l_dtt_Filtro) || ((DateTime)l_obj_Valor).Date != l_dtt_Filtro.Date)
                        {
                            return false;
                        }
                        break;
                    case Enumerados.G_ENUM_TIPOSDATOS.NUMERICO:
                    case Enumerados.G_ENUM_TIPOSDATOS.LONG:
                    case Enumerados.G_ENUM_TIPOSDATOS.ENTERO:
                        decimal l_dec_Filtro;
                        // Numeric types compare as decimal; for example, in a culture with a comma
                        // separator, the filter "12,50" equals a stored 12.5.
                        if (!decimal.TryParse(l_str_Filtro, NumberStyles.Any, CultureInfo.CurrentCulture, out l_dec_Filtro) || Convert.ToDecimal(l_obj_Valor) != l_dec_Filtro)
                        {
                            return false;
                        }
                        break;
                    case Enumerados.G_ENUM_TIPOSDATOS.BOOLEANO:
                        // Booleans compare as text ignoring case, so "true" matches True but "1"
                        // does not.
                        if (!string.Equals(l_obj_Valor.ToString(), l_str_Filtro, StringComparison.OrdinalIgnoreCase))
                        {
                            return false;
                        }
                        break;
                    default:
                        // The default case covers STRING and STRING_NUMEROS as a case-insensitive
                        // contains search, so the filter "ana" matches "Mariana".
                        if (l_obj_Valor.ToString().IndexOf(l_str_Filtro, StringComparison.CurrentCultureIgnoreCase) < 0)
                        {
                            return false;
                        }
                        break;
                }
            }
            // Reached only when no filter failed; an empty filter dictionary accepts every record.
            return true;
        }
    }
}
