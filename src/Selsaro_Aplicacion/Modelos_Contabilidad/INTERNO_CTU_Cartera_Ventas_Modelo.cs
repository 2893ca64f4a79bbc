using System;

namespace Selsaro_Aplicacion.Modelos_Contabilidad
{
    /// <summary>Línea de la cartera de ventas: factura o albarán, vencimientos, cobros y devoluciones con su saldo.</summary>
    public class INTERNO_CTU_Cartera_Ventas_Modelo
    {
        public long NumeroOrden_Ordenar { get; set; }
        public string NumeroOrden_Mostrar { get; set; }
        public string Delegacion { get; set; }
        public string Ejercicio { get; set; }
        public long Documento_Id { get; set; }
        public string Documento_Tipo { get; set; }
        public string Documento_Tipo_Texto { get; set; }
        public string Documento_Estado { get; set; }
        public long Documento_Numero { get; set; }
        public DateTime Documento_Fecha { get; set; }
        public long? Remesa_Codigo { get; set; }
        public decimal Remesa_Importe { get; set; }
        public long Factura_Numero { get; set; }
        public decimal Factura_Importe { get; set; }
        public decimal Albaran_Importe { get; set; }
        public decimal Vencimiento_Importe { get; set; }
        public decimal Cobro_Importe { get; set; }
        public decimal Devolucion_Importe { get; set; }
        public decimal Saldo { get; set; }
    }
}
