/*
 * Pairs a code with a description; Transformar_Ruta uses such pairs to replace each Codigo in a
 * path with its Descripcion.
 */
namespace Selsaro_Aplicacion.General
{
    public class INTERNO_CodigoDescripcion_Modelo
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }

        public INTERNO_CodigoDescripcion_Modelo(string _str_Codigo, string _str_Descripcion)
        {
            Codigo = _str_Codigo;
            Descripcion = _str_Descripcion;
        }
    }
}
