/*
 * Builds one clickable thumbnail for every entry of Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS and
 * keeps the entry's key in the PictureBox Tag. Clicking a thumbnail copies that key into
 * g_str_identificador and closes the form, which tells the caller which screen was chosen. Closing
 * the form without clicking leaves the identifier empty.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;

namespace Selsaro_Formularios
{
    /// <summary>Muestra las capturas de las pantallas abiertas; la elegida deja su identificador en g_str_identificador.</summary>
    public class PE_CapturasPantallas : Form
    {
        public string g_str_identificador = "";
        internal FlowLayoutPanel g_flp_Capturas = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public PE_CapturasPantallas()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(800, 500);
            Controls.Add(g_flp_Capturas);
            foreach (KeyValuePair<string, Image> l_kvp_Captura in Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS)
            {
                // Zoom fits each capture into the 240x160 box while keeping its aspect ratio.
                PictureBox l_pic_Captura = new PictureBox { Image = l_kvp_Captura.Value, Tag = l_kvp_Captura.Key, Size = new Size(240, 160), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
                l_pic_Captura.Click += (sender, e) =>
                {
                    // Reads the key back from the clicked box's Tag rather than from the loop
                    // variable.
                    g_str_identificador = ((PictureBox)sender).Tag.ToString();
                    Close();
                };
                g_flp_Capturas.Controls.Add(l_pic_Captura);
            }
        }
    }
}
