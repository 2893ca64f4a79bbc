/*
 * Draws a one-pixel border around a borderless MaskedTextBox that fills the panel inside a
 * two-pixel padding. The border uses the focus colour while the inner box has focus and the normal
 * colour otherwise. The inner box's Enter, Leave, Resize and EnabledChanged events invalidate the
 * panel so the border is redrawn in the right colour. Most public properties pass straight through
 * to the inner box, and its key, text and focus events are re-raised under the panel's own event
 * names. The required flag changes the inner box's background, not anything drawn in OnPaint.
 */
using Selsaro_Aplicacion.Visualizacion;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    public class Selsaro_TextBox_ConMascara : Panel
    {
        /// <summary>
        /// Assigned only in the constructor; every pass-through property reads or writes it.
        /// </summary>
        private MaskedTextBox g_mtxt_Principal;

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Clearing to the window colour fills the padding strip around the inner box, which is
            // where the border is drawn.
            e.Graphics.Clear(SystemColors.Window);

            using (Pen l_pen = new Pen(g_mtxt_Principal.Focused ? g_clr_BordeColorFoco : g_clr_BordeColorNormal))
            {
                // One is subtracted because DrawRectangle with a one-pixel pen covers one pixel
                // beyond its size; for a 200 by 22 panel the border spans x 0 to 199 and y 0 to
                // 21, the last visible pixels.
                e.Graphics.DrawRectangle(l_pen, new System.Drawing.Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1));
            }

            base.OnPaint(e);

        }

        /// <summary>
        /// Shared handler for Enter, Leave, Resize and EnabledChanged; invalidating lets OnPaint
        /// choose the focus or normal border colour again after each one.
        /// </summary>
        private void MaskedTextBox_Refresh(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        public event System.Windows.Forms.KeyPressEventHandler Selsaro_TextBox_ConMascara_Evento_KeyPress;
        private void MaskedTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The forwarders pass the inner MaskedTextBox as sender and the original event
            // arguments, so setting Handled in a KeyPress subscriber affects the inner box.
            if (this.Selsaro_TextBox_ConMascara_Evento_KeyPress != null) Selsaro_TextBox_ConMascara_Evento_KeyPress(sender, e);
        }

        public event System.Windows.Forms.KeyEventHandler Selsaro_TextBox_ConMascara_Evento_KeyDown;
        private void MaskedTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.Selsaro_TextBox_ConMascara_Evento_KeyDown != null) Selsaro_TextBox_ConMascara_Evento_KeyDown(sender, e);
        }

        public event System.Windows.Forms.KeyEventHandler Selsaro_TextBox_ConMascara_Evento_KeyUp;
        private void MaskedTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.Selsaro_TextBox_ConMascara_Evento_KeyUp != null) Selsaro_TextBox_ConMascara_Evento_KeyUp(sender, e);
        }

        public event System.EventHandler Selsaro_TextBox_ConMascara_Evento_TextChanged;
        private void MaskedTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (this.Selsaro_TextBox_ConMascara_Evento_TextChanged != null) Selsaro_TextBox_ConMascara_Evento_TextChanged(sender, e);
        }

        public event System.EventHandler Selsaro_TextBox_ConMascara_Evento_GotFocus;
        private void MaskedTextBox_GotFocus(object sender, System.EventArgs e)
        {
            if (this.Selsaro_TextBox_ConMascara_Evento_GotFocus != null) Selsaro_TextBox_ConMascara_Evento_GotFocus(sender, e);
        }

        public event System.EventHandler Selsaro_TextBox_ConMascara_Evento_LostFocus;
        private void MaskedTextBox_LostFocus(object sender, System.EventArgs e)
        {
            // Unlike the other forwarders, this one passes the panel itself as sender.
            if (this.Selsaro_TextBox_ConMascara_Evento_LostFocus != null) Selsaro_TextBox_ConMascara_Evento_LostFocus(this, e);
        }

        public bool Selsaro_TextBox_ConMascara_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                // Writing the flag immediately swaps the inner background between the required
                // colour and the base colour.
                g_bol_Obligatorio = value;

                if (g_bol_Obligatorio)
                {
                    this.Selsaro_TextBox_ConMascara_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    this.Selsaro_TextBox_ConMascara_Fondo = Colores.G_COLOR_FONDO_BASE;
                }
            }
        }

        /// <summary>
        /// The background belongs to the inner box; OnPaint fills the panel's own area with the
        /// window colour regardless of this value.
        /// </summary>
        public Color Selsaro_TextBox_ConMascara_Fondo
        {
            get
            {
                return g_mtxt_Principal.BackColor;
            }
            set
            {
                g_mtxt_Principal.BackColor = value;
            }
        }

        public void Selsaro_TextBox_ConMascara_ColorTexto(Color _clr_ColorTexto)
        {
            g_mtxt_Principal.ForeColor = _clr_ColorTexto;
        }

        public void Selsaro_TextBox_ConMascara_FuenteTexto(Font _fnt_Texto)
        {
            g_mtxt_Principal.Font = _fnt_Texto;
        }

        /// <summary>
        /// Changing a border colour does not invalidate, so the new colour appears at the next
        /// repaint, such as a focus change or resize.
        /// </summary>
        public Color Selsaro_TextBox_ConMascara_BordeColor_Normal
        {
            get
            {
                return g_clr_BordeColorNormal;
            }
            set
            {
                g_clr_BordeColorNormal = value;
            }
        }

        public Color Selsaro_TextBox_ConMascara_BordeColor_Foco
        {
            get
            {
                return g_clr_BordeColorFoco;
            }
            set
            {
                g_clr_BordeColorFoco = value;
            }
        }

        public int Selsaro_TextBox_ConMascara_MaxLength
        {
            get
            {
                return g_mtxt_Principal.MaxLength;
            }
            set
            {
                g_mtxt_Principal.MaxLength = value;
            }
        }

        public bool Selsaro_TextBox_ConMascara_Multiline
        {
            get
            {
                return g_mtxt_Principal.Multiline;
            }
            set
            {
                g_mtxt_Principal.Multiline = value;
            }
        }

        public char Selsaro_TextBox_ConMascara_PasswordChar
        {
            get
            {
                return g_mtxt_Principal.PasswordChar;
            }
            set
            {
                g_mtxt_Principal.PasswordChar = value;
            }
        }

        public bool Selsaro_TextBox_ConMascara_UseSystemPasswordChar
        {
            get
            {
                return g_mtxt_Principal.UseSystemPasswordChar;
            }
            set
            {
                g_mtxt_Principal.UseSystemPasswordChar = value;
            }
        }

        public int Selsaro_TextBox_ConMascara_SelectionStart
        {
            get
            {
                return g_mtxt_Principal.SelectionStart;
            }
            set
            {
                g_mtxt_Principal.SelectionStart = value;
            }
        }

        public int Selsaro_TextBox_ConMascara_SelectionLength
        {
            get
            {
                return g_mtxt_Principal.SelectionLength;
            }
            set
            {
                g_mtxt_Principal.SelectionLength = value;
            }
        }

        /// <summary>
        /// Text and Selsaro_TextBox_ConMascara_Texto_Inicial both read and write the inner box's
        /// Text, so setting either one replaces the value seen through the other.
        /// </summary>
        public override string Text
        {
            get
            {
                return g_mtxt_Principal.Text;
            }
            set
            {
                g_mtxt_Principal.Text = value;
            }
        }

        public string Selsaro_TextBox_ConMascara_Texto_Inicial
        {
            get
            {
                return g_mtxt_Principal.Text;
            }
            set
            {
                g_mtxt_Principal.Text = value;
            }
        }

        public bool Selsaro_TextBox_ConMascara_TabStop
        {
            get
            {
                return g_mtxt_Principal.TabStop;
            }
            set
            {
                g_mtxt_Principal.TabStop = value;
            }
        }

        public HorizontalAlignment Selsaro_TextBox_ConMascara_TextAlign
        {
            get
            {
                return g_mtxt_Principal.TextAlign;
            }
            set
            {
                g_mtxt_Principal.TextAlign = value;
            }
        }

        /// <summary>
        /// The getter reads the inner box's Enabled, which WinForms reports as false whenever the
        /// panel is disabled, so it reflects what the setter did to the panel.
        /// </summary>
        public bool Selsaro_TextBox_ConMascara_NoBloquear
        {
            get
            {
                return g_mtxt_Principal.Enabled;
            }
            set
            {
                this.Focus();
                this.Enabled = value;
            }
        }

        /// <summary>
        /// Focuses the inner box and invalidates so the border switches to the focus colour
        /// straight away.
        /// </summary>
        public void Selsaro_TextBox_ConMascara_Focus()
        {
            g_mtxt_Principal.Focus();
            this.Invalidate();
        }

        public bool Selsaro_TextBox_ConMascara_ReadOnly
        {
            get
            {
                return g_mtxt_Principal.ReadOnly;
            }
            set
            {
                g_mtxt_Principal.ReadOnly = value;
            }
        }

        public string Selsaro_TextBox_ConMascara_Mask
        {
            get
            {
                return g_mtxt_Principal.Mask;
            }
            set
            {
                g_mtxt_Principal.Mask = value;
            }
        }

        internal bool g_bol_Obligatorio = false;
        /// <summary>
        /// Border colours read by OnPaint: black by default while unfocused, red while the inner
        /// box has focus.
        /// </summary>
        public Color g_clr_BordeColorNormal = Color.Black;
        public Color g_clr_BordeColorFoco = Color.Red;

        public Selsaro_TextBox_ConMascara()
        {
            // Double buffering avoids a visible flash between Clear and DrawRectangle.
            this.DoubleBuffered = true;
            // The two-pixel padding keeps the docked inner box away from the edge, so the border
            // drawn on the outermost pixels stays visible.
            this.Padding = new Padding(2);
            this.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));

            // With two pixels of padding at top and bottom, a height of 22 leaves the inner box 18
            // pixels.
            this.Height = 22;

            // Configuración del MaskedTextBox.
            g_mtxt_Principal = new MaskedTextBox();
            // With AutoSize off, Dock.Fill sets the inner box's height instead of the font.
            g_mtxt_Principal.AutoSize = false;
            g_mtxt_Principal.UseSystemPasswordChar = false;
            // The inner box has no border of its own; the panel's OnPaint supplies it.
            g_mtxt_Principal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            g_mtxt_Principal.Dock = DockStyle.Fill;
            // Enter and Leave drive the border colour change; Resize and EnabledChanged cause
            // redraws after layout or enabled-state changes.
            g_mtxt_Principal.Enter += MaskedTextBox_Refresh;
            g_mtxt_Principal.Leave += MaskedTextBox_Refresh;
            g_mtxt_Principal.Resize += MaskedTextBox_Refresh;
            g_mtxt_Principal.EnabledChanged += MaskedTextBox_Refresh;
            g_mtxt_Principal.KeyPress += MaskedTextBox_KeyPress;
            g_mtxt_Principal.KeyDown += MaskedTextBox_KeyDown;
            g_mtxt_Principal.KeyUp += MaskedTextBox_KeyUp;
            g_mtxt_Principal.TextChanged += MaskedTextBox_TextChanged;
            g_mtxt_Principal.GotFocus += MaskedTextBox_GotFocus;
            g_mtxt_Principal.LostFocus += MaskedTextBox_LostFocus;

            // Configurando el comportamiento del panel MaskedTextbox.
            this.Controls.Add(g_mtxt_Principal);
        }
    }
}
