namespace Selsaro_Aplicacion.General
{
    /// <summary>Tipos de permiso con los nombres que usa Selsaro_F3.</summary>
    public enum Permisos : short
    {
        Ver = Selsaro_General.Datos_Generales.TIPOS_PERMISOS.VER,
        Add = Selsaro_General.Datos_Generales.TIPOS_PERMISOS.ALTA
    }
}
