namespace Selsaro_Aplicacion.General
{
    /// <summary>Saldo de un grupo de cuentas en un mes.</summary>
    public class INTERNO_Contabilidad_Grupos_Modelo
    {
        public string Grupo_Codigo { get; set; }
        public int Anyo { get; set; }
        public int Mes { get; set; }
        public decimal Debe { get; set; }
        public decimal Haber { get; set; }
        public long idPredefinidoFichero { get; set; } = -1;
    }
}
