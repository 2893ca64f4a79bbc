using System.Collections.Generic;

namespace Selsaro_Aplicacion.Modelos_Listado_Filtros
{
    /// <summary>Filtro de una columna relacionada: los ids elegidos.</summary>
    public class INTERNO_Listado_Filtros_Relacionadas_Modelo
    {
        public List<long> ID { get; set; } = new List<long>();
    }
}
