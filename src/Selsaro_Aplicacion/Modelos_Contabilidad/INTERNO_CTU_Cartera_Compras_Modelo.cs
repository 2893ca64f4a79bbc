namespace Selsaro_Aplicacion.Modelos_Contabilidad
{
    /// <summary>Línea de la cartera de compras: factura, vencimientos, pagos y devoluciones con su saldo.</summary>
    public class INTERNO_CTU_Cartera_Compras_Modelo : INTERNO_CTU_Cartera_Modelo
    {
        public long Factura_Numero { get; set; }
        public decimal Factura_Importe { get; set; }
        public decimal Pago_Importe { get; set; }
        public decimal Devolucion_Importe { get; set; }
    }
}
