using System.Collections.Generic;

namespace Selsaro_Aplicacion.ListadosSeleccion_Generales
{
    /// <summary>Listado de selección de las variables que se pueden añadir a un texto.</summary>
    public class ABS_ListadoSeleccion_Variables
    {
        public List<object> Registros { get; set; } = new List<object>();
    }
}
