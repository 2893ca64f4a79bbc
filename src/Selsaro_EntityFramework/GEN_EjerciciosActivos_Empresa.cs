using System;

namespace Selsaro_EntityFramework
{
    /// <summary>Entidad de los ejercicios activos de la empresa de la base de datos del programa.</summary>
    public class GEN_EjerciciosActivos_Empresa
    {
        public long id { get; set; }
        public string anioControl { get; set; }
        public DateTime temporadaFechaInicio { get; set; }
        public DateTime temporadaFechaFin { get; set; }
    }
}
