using Selsaro_Formularios;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Textos de las pestañas del menú superior.</summary>
    public static class Funciones_MenuSuperior
    {
        /// <summary>Descripción larga de una pantalla abierta: su camino de hormigas, o el título si no lo tiene.</summary>
        public static string FormarTexto_DescripcionLarga(P_Base _frm_Pantalla)
        {
            return string.IsNullOrEmpty(_frm_Pantalla.P_Base_TituloPantalla_CaminoHormigas) ? _frm_Pantalla.P_Base_TituloPantalla : _frm_Pantalla.P_Base_TituloPantalla_CaminoHormigas;
        }
    }
}
