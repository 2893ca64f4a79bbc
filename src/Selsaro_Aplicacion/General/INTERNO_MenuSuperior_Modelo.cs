namespace Selsaro_Aplicacion.General
{
    /// <summary>Pantalla abierta que se muestra como pestaña en el menú superior.</summary>
    public class INTERNO_MenuSuperior_Modelo
    {
        public string Identificador { get; set; }
        public string Empresa_Codigo { get; set; }
        public string Nombre_Pantalla { get; set; }
        public string CodigoRegistro { get; set; }
        public string TipoAccion { get; set; }
        public string Descripcion_Completa { get; set; }
    }
}
