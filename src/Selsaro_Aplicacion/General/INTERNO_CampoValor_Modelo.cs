/*
 * Pairs a field name with a value of any type.
 */
namespace Selsaro_Aplicacion.General
{
    public class INTERNO_CampoValor_Modelo
    {
        public string Campo { get; set; }
        public object Valor { get; set; }
    }
}
