using System.Reflection;
using System.Windows.Forms;

namespace Selsaro_Aplicacion.Visualizacion
{
    /// <summary>Vuelve a aplicar los colores del programa a un control y a todos sus hijos.</summary>
    public static class Repintar
    {
        public static void Empezar(Control _ctl_Control)
        {
            MethodInfo l_mth_Cambiar_Colores = _ctl_Control.GetType().GetMethod("Cambiar_Colores", BindingFlags.Public | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
            if (l_mth_Cambiar_Colores != null)
            {
                l_mth_Cambiar_Colores.Invoke(_ctl_Control, null);
            }
            foreach (Control l_ctl_Hijo in _ctl_Control.Controls)
            {
                Empezar(l_ctl_Hijo);
            }
        }
    }
}
