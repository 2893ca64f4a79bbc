using System;

namespace Selsaro_EntityFramework
{
    /// <summary>Entidad de los países de la base de datos del programa.</summary>
    public class GEN_Paises
    {
        public long id { get; set; }
        public string codigo_ISO { get; set; }
        public string codigo_ISO2D { get; set; }
        public string descripcion { get; set; }
        public DateTime? fechaBorrado { get; set; }
    }
}
