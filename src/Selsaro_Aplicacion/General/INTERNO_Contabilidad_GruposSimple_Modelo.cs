/*
 * Holds an account group's code and description, and nothing more.
 */
namespace Selsaro_Aplicacion.General
{
    public class INTERNO_Contabilidad_GruposSimple_Modelo
    {
        public string Grupo_Codigo { get; set; }
        public string Grupo_Descripcion { get; set; }
    }
}
