/*
 * Result of an operation that starts as success, with an empty message and no object.
 */
namespace Selsaro_Aplicacion.General
{
    public class INTERNO_ValorDevuelto_Modelo
    {
        public bool TodoCorrecto { get; set; } = true;
        public string Mensaje { get; set; } = "";
        public object Objeto { get; set; }
    }
}
