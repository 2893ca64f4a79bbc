/*
 * Turns JSON text into untyped .NET values by recursively walking the Json.NET token tree: objects
 * become Hashtable keyed by property name, arrays become ArrayList, and leaves give their raw
 * JValue.Value.
 */
using System.Collections;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Lectura de JSON: los objetos como Hashtable, las listas como ArrayList y los valores como tipos simples.</summary>
    public static class Parsear_Json
    {
        public static object JsonDecode(string _str_Json)
        {
            // JToken.Parse throws on malformed text, and nothing here catches it.
            return Convertir(JToken.Parse(_str_Json));
        }

        private static object Convertir(JToken _jtk_Valor)
        {
            if (_jtk_Valor is JObject)
            {
                Hashtable l_has_Objeto = new Hashtable();
                foreach (JProperty l_jpr_Propiedad in ((JObject)_jtk_Valor).Properties())
                {
                    l_has_Objeto[l_jpr_Propiedad.Name] = Convertir(l_jpr_Propiedad.Value);
                }
                return l_has_Objeto;
            }
            if (_jtk_Valor is JArray)
            {
                // Each element is converted recursively, so nesting is preserved; an empty array
                // gives an empty ArrayList.
                return new ArrayList(((JArray)_jtk_Valor).Select(Convertir).ToList());
            }
            // Any token that is neither an object nor an array is cast to JValue; JSON null gives
            // a null entry.
            return ((JValue)_jtk_Valor).Value;
        }
    }
}
