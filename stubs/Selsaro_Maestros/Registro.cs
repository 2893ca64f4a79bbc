// Stand-in for the program's module library of master records: a record of an option.
using System;

namespace Selsaro_Maestros
{
    public class Registro
    {
        public string Opcion { get; set; }
        public long Id { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public DateTime? FechaBorrado { get; set; }
        public long? IdEjercicioBaja { get; set; }
        public string Dato1 { get; set; }
        public string OpcionPadre { get; set; }
        public long? IdPadre { get; set; }
    }
}
