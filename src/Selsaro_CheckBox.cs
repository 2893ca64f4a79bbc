/*
 * Extends the WinForms CheckBox with a tooltip, a Bloqueable flag that is only stored, an
 * Obligatorio flag whose setter switches the background between two Colores values, and its own
 * painting. The constructor turns on UserPaint and hooks the Paint handler. That handler draws the
 * checked state as a green glyph in the Wingdings 2 font and draws the unchecked state in red.
 */
namespace WelneVan
{
    using System.Drawing;
    using System.Windows.Forms;
    using Selsaro_Aplicacion.Visualizacion;

    /// <summary>
    // CHECKBOX PROPIO DE LA APLICACION
    /// </summary>
    public class Selsaro_CheckBox : CheckBox
    {
        /// <summary>
        /// Each control instance has its own ToolTip, and the tooltip property registers its text
        /// on it again every time the property is set.
        /// </summary>
        private ToolTip g_tootlTip = new ToolTip();
        private string g_str_TootTip = "";
        /// <summary>
        /// This is internal so other classes in the assembly can read the flag directly, while the
        /// property setter is what also recolours the control.
        /// </summary>
        internal bool g_bol_Obligatorio = false;
        private bool g_bol_Bloqueable = true;

        #region enCAPSULADORES

        /// <summary>
        /// VALORES ToolTip DEL TEXTBOX
        /// </summary>
        public string Selsaro_CheckBox_ToolTip
        {
            get { return this.g_str_TootTip; }
            set
            {
                this.g_str_TootTip = value;
                this.g_tootlTip.SetToolTip(this, this.g_str_TootTip);
            }
        }

        /// <summary>
        /// VALOR PARA PONER COMO OBLIGATORIO EL CHECKBOX
        /// </summary>
        public bool Selsaro_CheckBox_Obligatorio
        {
            get { return this.g_bol_Obligatorio; }
            set
            {
                this.g_bol_Obligatorio = value;

                // True selects Colores.G_COLOR_FONDO_OBLIGATORIO; false goes to
                // Colores.G_COLOR_FONDO_ETIQUETAS, not back to whatever colour the control had
                // before.
                if (this.g_bol_Obligatorio)
                    this.BackColor = Colores.G_COLOR_FONDO_OBLIGATORIO;
                else
                    this.BackColor = Colores.G_COLOR_FONDO_ETIQUETAS;

            }
        }
        /// <summary>
        /// VALOR PARA PONER QUE EL CHECKBOX PUEDA O NO BLOQUEARSE
        /// </summary>
        public bool Selsaro_CheckBox_Bloqueable
        {
            get { return this.g_bol_Bloqueable; }
            set
            {
                this.g_bol_Bloqueable = value;
            }
        }

        #endregion enCAPSULADORES

        /// <summary>
        /// CONSTRUCTORES
        /// </summary>
        public Selsaro_CheckBox()
        {
            // With UserPaint on, the control paints itself and raises Paint, so the handler hooked
            // below draws the state glyph.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, true);

            this.Paint += new PaintEventHandler(this.Selsaro_CheckBox_Paint);
        }

        private void Selsaro_CheckBox_Paint(object sender, PaintEventArgs e)
        {
            this.ForeColor = this.ForeColor;
            // This offset centres a glyph about 14 pixels high: for a box 17 pixels high, 17 / 2 -
            // 7 = 1 in integer division, so the checked glyph is drawn at y = 2.
            int ypos = (this.Height / 2) - 7;

            if (this.Checked == true)
            {
                using (SolidBrush bl = new SolidBrush(Color.Green))
                {
                    using (Font f = new Font("Wingdings 2", 11))
                    {
                        e.Graphics.DrawString("P", f, bl, -1, ypos + 1);
                    }

                }

            }
            else
            {
                using (SolidBrush bl = new SolidBrush(Color.Red))
                {
                    using (Font f = new Font("Wingdings 2", 11))
                    {
                        e.Graphics.DrawString("", f, bl, 0, ypos);
                    }

                }
            }
        }
    }
}
