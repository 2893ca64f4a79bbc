namespace Selsaro_Aplicacion.Modelos_Listado_Filtros
{
    /// <summary>Campo del registro padre al que se relaciona una columna.</summary>
    public class INTERNO_Filtro_Relacionadas_Modelo
    {
        public string CAMPO { get; set; }
    }
}
