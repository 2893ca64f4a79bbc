/*
 * Holds the fields shared by the purchase, sales and payroll portfolio rows, which derive from
 * this class and add their own amount columns.
 */
using System;

namespace Selsaro_Aplicacion.Modelos_Contabilidad
{
    /// <summary>Línea de una cartera: orden, documento, remesa, vencimiento y saldo acumulado.</summary>
    public class INTERNO_CTU_Cartera_Modelo
    {
        /// <summary>
        /// Sorting uses this number, while NumeroOrden_Mostrar is only the text shown, so both must
        /// be set for a row to sort and display consistently.
        /// </summary>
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
        /// <summary>
        /// Nullable, so a row without a remittance keeps null here, while Remesa_Importe, which is
        /// not nullable, defaults to 0.
        /// </summary>
        public long? Remesa_Codigo { get; set; }
        public decimal Remesa_Importe { get; set; }
        public decimal Vencimiento_Importe { get; set; }
        public decimal Saldo { get; set; }
    }
}
