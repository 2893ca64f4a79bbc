namespace Selsaro_Aplicacion.Modelos_Contabilidad
{
    /// <summary>Línea de la cartera de ventas: factura o albarán, vencimientos, cobros y devoluciones con su saldo.</summary>
    public class INTERNO_CTU_Cartera_Ventas_Modelo : INTERNO_CTU_Cartera_Modelo
    {
        public long Factura_Numero { get; set; }
        public decimal Factura_Importe { get; set; }
        public decimal Albaran_Importe { get; set; }
        public decimal Cobro_Importe { get; set; }
        public decimal Devolucion_Importe { get; set; }
    }
}
