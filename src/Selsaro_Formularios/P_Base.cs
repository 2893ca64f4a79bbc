using System;
using System.Linq;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using WelneVan;

namespace Selsaro_Formularios
{
    /// <summary>
    /// Pantalla base del programa: lleva los valores generales de la sesión, la fecha de trabajo,
    /// si se modificaron datos y el título (con el camino de hormigas del menú superior).
    /// </summary>
    public class P_Base : Form
    {
        public INTERNO_ValoresGenerales_Modelo P_Base_ValoresGenerales { get; set; }
        public DateTime P_Base_FechaTrabajo { get; set; } = DateTime.Today;
        public bool P_Base_SeModificoDatosPantalla { get; set; }
        public string P_Base_TituloPantalla { get { return Text; } set { Text = value; } }
        public string P_Base_TituloPantalla_CaminoHormigas { get; set; } = "";

        /// <summary>Rutina de salida: cierra la pantalla y quita su pestaña del menú superior.</summary>
        public void Salir_P_Base_EjecutandoEvento()
        {
            Control l_ctl_Raiz = this;
            while (l_ctl_Raiz.Parent != null)
            {
                l_ctl_Raiz = l_ctl_Raiz.Parent;
            }
            Selsaro_MenuSuperior l_usc_Menu = Buscar_MenuSuperior(l_ctl_Raiz);
            if (l_usc_Menu != null && Tag != null)
            {
                l_usc_Menu.Delete(Tag.ToString());
            }
            Parent?.Controls.Remove(this);
            Close();
        }

        private static Selsaro_MenuSuperior Buscar_MenuSuperior(Control _ctl_Control)
        {
            if (_ctl_Control is Selsaro_MenuSuperior)
            {
                return (Selsaro_MenuSuperior)_ctl_Control;
            }
            return _ctl_Control.Controls.Cast<Control>().Select(Buscar_MenuSuperior).FirstOrDefault(m => m != null);
        }
    }
}
