/*
 * Lets the user pick a single file. The button opens a file dialog and writes the selected file's
 * full path into the text box, and that box's text changes are raised again as this control's own
 * event.
 */
using System;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;

namespace WelneVan
{
    public partial class Selsaro_FicheroSeleccion_RutaCompleta : UserControl
    {
        public Selsaro_FicheroSeleccion_RutaCompleta()
        {
            InitializeComponent();
        }

        private void ex_btn_FicheroSeleccion_RutaCompleta_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog xFileDialog = new OpenFileDialog();
                // Only an OK result replaces the text, so a cancelled dialog keeps whatever path
                // was there.
                if (xFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ex_txt_Ruta.Text = xFileDialog.FileName;
                }


            }
            catch (Exception Ex)
            {
                // Exceptions from the dialog are logged with this handler's location and
                // swallowed.
                Control_Errores.Errores_Log("", Ex, "Selsaro_FicheroSeleccion_RutaCompleta/ex_btn_FicheroSeleccion_RutaCompleta_Click");
            }
        }

        private void ex_txt_Ruta_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            // This control is passed as sender, so subscribers never see the inner text box.
            Selsaro_FicheroSeleccion_RutaCompleta_Evento_TextChanged?.Invoke(this, e);
        }
    }
}
