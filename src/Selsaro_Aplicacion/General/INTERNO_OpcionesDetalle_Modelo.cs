namespace Selsaro_Aplicacion.General
{
    /// <summary>Detalle de una opción del programa: librería que la sirve y su descripción.</summary>
    public class INTERNO_OpcionesDetalle_Modelo
    {
        public string opcion { get; set; }
        public string nombreLibreria { get; set; }
        public string descripcion_Singular { get; set; }
    }
}
