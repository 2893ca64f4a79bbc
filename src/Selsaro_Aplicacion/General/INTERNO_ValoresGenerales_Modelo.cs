using Selsaro_EntityFramework;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Valores generales de la sesión: empresa, ejercicio activo y control de contabilidad.</summary>
    public class INTERNO_ValoresGenerales_Modelo
    {
        public long lng_idEmpresa { get; set; }
        public string str_Empresa_Codigo { get; set; }
        public GEN_EjerciciosActivos_Empresa EjercicioActivo { get; set; }
        public INTERNO_Control_Contabilidad_Modelo Control_Contabilidad { get; set; }
    }
}
