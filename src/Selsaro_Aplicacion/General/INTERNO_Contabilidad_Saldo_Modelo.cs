namespace Selsaro_Aplicacion.General
{
    /// <summary>Saldo de una cuenta en un mes; idPredefinidoFichero es -1 o el fichero predefinido del asiento.</summary>
    public class INTERNO_Contabilidad_Saldo_Modelo
    {
        public int Anyo { get; set; }
        public int Mes { get; set; }
        public decimal Debe { get; set; }
        public decimal Haber { get; set; }
        public long idPredefinidoFichero { get; set; } = -1;
    }
}
