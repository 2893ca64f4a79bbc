namespace Selsaro_Aplicacion.General
{
    /// <summary>Filtro por el registro padre: campo y valor (id).</summary>
    public class INTERNO_Filtro_OpcionPadre_Modelo
    {
        public string NOMBRE_CAMPO { get; set; }
        public long VALOR { get; set; }

        public INTERNO_Filtro_OpcionPadre_Modelo(string _str_NombreCampo, long _lng_Valor)
        {
            NOMBRE_CAMPO = _str_NombreCampo;
            VALOR = _lng_Valor;
        }
    }
}
