namespace Selsaro_Aplicacion.General
{
    /// <summary>Configuración de la contabilidad de la empresa: dígitos de las cuentas.</summary>
    public class INTERNO_Control_Contabilidad_Modelo
    {
        public int numeroDigitosContabilidad { get; set; }
    }
}
