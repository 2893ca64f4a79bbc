/*
 * Shows a borderless, centred 200x50 window containing only "Espere...". It has no title bar or
 * buttons, so the code that shows it must also close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selsaro_Formularios
{
    /// <summary>Diálogo de espera mientras una búsqueda trabaja en segundo plano.</summary>
    public class PE_Esperando : Form
    {
        public PE_Esperando()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(200, 50);
            Controls.Add(new Label { Text = "Espere...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
