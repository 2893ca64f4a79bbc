using Selsaro_Aplicacion.General;

namespace Selsaro_General
{
    /// <summary>Detalle de una opción tal como lo guarda Datos_Generales.</summary>
    public class PRV_OpcionesDetalle : INTERNO_OpcionesDetalle_Modelo
    {
    }
}
