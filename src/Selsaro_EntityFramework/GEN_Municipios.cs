using System;

namespace Selsaro_EntityFramework
{
    /// <summary>Entidad de los municipios de la base de datos del programa.</summary>
    public class GEN_Municipios
    {
        public long id { get; set; }
        public long? idProvincia { get; set; }
        public string codigoINE { get; set; }
        public string descripcion { get; set; }
        public DateTime? fechaBorrado { get; set; }
    }
}
