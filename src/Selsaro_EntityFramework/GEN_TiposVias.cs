using System;

namespace Selsaro_EntityFramework
{
    /// <summary>Entidad de los tipos de vía de la base de datos del programa.</summary>
    public class GEN_TiposVias
    {
        public long id { get; set; }
        public string codigoINE { get; set; }
        public string descripcion { get; set; }
        public DateTime? fechaBorrado { get; set; }
    }
}
