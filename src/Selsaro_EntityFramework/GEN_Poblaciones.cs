using System;

namespace Selsaro_EntityFramework
{
    /// <summary>Entidad de las poblaciones de la base de datos del programa.</summary>
    public class GEN_Poblaciones
    {
        public long id { get; set; }
        public long? idMunicipio { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public DateTime? fechaBorrado { get; set; }
    }
}
