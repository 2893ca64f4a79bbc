/*
 * Gives the Selsaro_General permission types VER and ALTA the nested name SyranorEnums.ACCIONES,
 * with each member keeping the same underlying value.
 */
namespace Selsaro_Aplicacion.General
{
    /// <summary>Acciones con los nombres que usa Selsaro_F3_Auxiliar.</summary>
    public static class GlobalEnums
    {
        public static class SyranorEnums
        {
            public enum ACCIONES
            {
                VER = Selsaro_General.Datos_Generales.TIPOS_PERMISOS.VER,
                ALTA = Selsaro_General.Datos_Generales.TIPOS_PERMISOS.ALTA
            }
        }
    }
}
