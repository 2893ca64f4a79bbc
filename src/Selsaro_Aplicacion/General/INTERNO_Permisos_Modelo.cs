namespace Selsaro_Aplicacion.General
{
    /// <summary>Permiso concedido sobre una opción, de un tipo (Selsaro_General.Datos_Generales.TIPOS_PERMISOS).</summary>
    public class INTERNO_Permisos_Modelo
    {
        public string opcion { get; set; }
        public int tipoPermiso { get; set; }

        public static class TipoPermiso
        {
            public const int Listar = (int)Selsaro_General.Datos_Generales.TIPOS_PERMISOS._P;
        }
    }
}
