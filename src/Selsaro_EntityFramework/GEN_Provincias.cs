using System;

namespace Selsaro_EntityFramework
{
    /// <summary>Entidad de las provincias de la base de datos del programa.</summary>
    public class GEN_Provincias
    {
        public long id { get; set; }
        public long? idPais { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public DateTime? fechaBorrado { get; set; }
    }
}
