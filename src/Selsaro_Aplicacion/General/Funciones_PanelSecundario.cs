using System.Windows.Forms;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Panel secundario de la ventana principal.</summary>
    public static class Funciones_PanelSecundario
    {
        /// <summary>Al elegir una pantalla en el principal, el panel secundario deja visible sólo la suya.</summary>
        public static void Seleccionar_Pantalla_DesdePrincipal(string _str_Identificador)
        {
            if (Variables.G_PNL_PANTALLASEMPOTRADAS_SECUNDARIA == null)
            {
                return;
            }
            foreach (Control l_ctl_Pantalla in Variables.G_PNL_PANTALLASEMPOTRADAS_SECUNDARIA.Controls)
            {
                l_ctl_Pantalla.Visible = object.Equals(l_ctl_Pantalla.Tag, _str_Identificador);
            }
        }
    }
}
