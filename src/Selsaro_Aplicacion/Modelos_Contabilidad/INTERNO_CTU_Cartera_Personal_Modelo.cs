namespace Selsaro_Aplicacion.Modelos_Contabilidad
{
    /// <summary>Línea de la cartera de personal: nómina, vencimientos y pagos con su saldo.</summary>
    public class INTERNO_CTU_Cartera_Personal_Modelo : INTERNO_CTU_Cartera_Modelo
    {
        public int? tipoPantalla { get; set; }
        public long Nomina_Codigo { get; set; }
        public decimal Nomina_Importe { get; set; }
        public decimal Pago_Importe { get; set; }
    }
}
