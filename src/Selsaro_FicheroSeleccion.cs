/*
 * Lets the user pick a folder. The button opens a folder browser and writes the chosen path into
 * the text box, and the box's text changes are raised again as this control's own event.
 */
using System;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;

namespace WelneVan
{
    public partial class Selsaro_FicheroSeleccion : UserControl
    {
        public Selsaro_FicheroSeleccion()
        {
            InitializeComponent();
        }
   
        private void ex_btn_FicheroSeleccion_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog xFileDialog = new FolderBrowserDialog();
                // Only an OK result replaces the text, so cancelling keeps the previous path.
                if (xFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ex_txt_Ruta.Text = xFileDialog.SelectedPath;
                }


            }
            catch (Exception Ex)
            {
                // Exceptions are logged and not rethrown.
                Control_Errores.Errores_Log("", Ex, "Selsaro_FicheroSeleccion/ex_btn_FicheroSeleccion_Click");
            }
        }

        private void ex_txt_Ruta_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            // This control is passed as sender, not the inner text box.
            Selsaro_FicheroSeleccion_Evento_TextChanged?.Invoke(this, e);
        }
    }
}
