/*
 * Wraps a borderless NumericUpDown inside a padded panel so the panel can draw its own one-pixel
 * border, in one colour while the inner control has focus and another otherwise. The inner control
 * relays Enter, Leave, Resize and EnabledChanged through a refresh event, and the panel answers it
 * by invalidating itself so the border is repainted. The inner ValueChanged is raised again as the
 * panel's own event. Most public members forward to the inner control, and the inner control's
 * painting is replaced by drawing only its text.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_NumericUpDown : Panel
    {
        /// <summary>
        /// Created in the constructor. Every forwarding member below dereferences it.
        /// </summary>
        private NumericUpDown_Principal g_obj_NumericUpDown_Principal;

        public bool Selsaro_NumericUpDown_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                // The flag is stored first so the getter agrees with the colour chosen here.
                // Turning it off restores the base colour, not whatever
                // Selsaro_NumericUpDown_Fondo last set.
                g_bol_Obligatorio = value;
                if (g_bol_Obligatorio)
                {
                    g_obj_NumericUpDown_Principal.BackColor = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    g_obj_NumericUpDown_Principal.BackColor = Colores.G_COLOR_FONDO_BASE;
                }
            }
        }

        /// <summary>
        /// A colour set here is overwritten by any later assignment to
        /// Selsaro_NumericUpDown_Obligatorio.
        /// </summary>
        public Color Selsaro_NumericUpDown_Fondo
        {
            get
            {
                return g_obj_NumericUpDown_Principal.BackColor;
            }
            set
            {
                g_obj_NumericUpDown_Principal.BackColor = value;
            }
        }

        public void Selsaro_NumericUpDown_ColorTexto(Color _clr_ColorTexto)
        {
            // The inner OnPaint builds its brush from ForeColor, so this colour is used for the
            // drawn digits.
            g_obj_NumericUpDown_Principal.ForeColor = _clr_ColorTexto;
        }

        public void SelsaRo_NumericUpDown_FuenteTexto(Font _fnt_Texto)
        {
            // The inner OnPaint draws Text with this font.
            g_obj_NumericUpDown_Principal.Font = _fnt_Texto;
        }

        public Color Selsaro_NumericUpDown_BordeColor_Normal
        {
            get
            {
                return g_clr_BordeColorNormal;
            }
            set
            {
                // The value is only stored. OnPaint reads it while the inner control is unfocused,
                // but nothing here invalidates the panel, so the new colour shows on the next
                // repaint.
                g_clr_BordeColorNormal = value;
            }
        }

        public Color Selsaro_NumericUpDown_BordeColor_Foco
        {
            get
            {
                return g_clr_BordeColorFoco;
            }
            set
            {
                // Used by OnPaint while the inner control has focus; like the normal colour, it is
                // not repainted immediately.
                g_clr_BordeColorFoco = value;
            }
        }

        public decimal Selsaro_NumericUpDown_Maximum
        {
            get
            {
                return g_obj_NumericUpDown_Principal.NUD_Maximum;
            }
            set
            {
                // As with NumericUpDown.Maximum, a value below the current minimum also lowers the
                // minimum, and the current value is clamped into the new range.
                g_obj_NumericUpDown_Principal.NUD_Maximum = value;
            }
        }

        public decimal Selsaro_NumericUpDown_Minimum
        {
            get
            {
                return g_obj_NumericUpDown_Principal.NUD_Minimum;
            }
            set
            {
                // As with NumericUpDown.Minimum, a value above the current maximum also raises the
                // maximum, and the current value is clamped.
                g_obj_NumericUpDown_Principal.NUD_Minimum = value;
            }
        }

        public HorizontalAlignment Selsaro_NumericUpDown_TextAlign
        {
            get
            {
                return g_obj_NumericUpDown_Principal.NUD_TextAlign;
            }
            set
            {
                g_obj_NumericUpDown_Principal.NUD_TextAlign = value;
            }
        }

        public decimal Selsaro_NumericUpDown_Value
        {
            get
            {
                return g_obj_NumericUpDown_Principal.Value;
            }
            set
            {
                // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
                // Minimum..Maximum, so set the limits first.
                g_obj_NumericUpDown_Principal.Value = value;
            }
        }

        public bool Selsaro_NumericUpDown_NoBloquear
        {
            get
            {
                return g_obj_NumericUpDown_Principal.NUD_NoBloquear;
            }
            set
            {
                // The panel is focused, and then the inner setter focuses the inner control before
                // changing Enabled. The resulting EnabledChanged goes through the refresh path and
                // repaints the border.
                this.Focus();
                g_obj_NumericUpDown_Principal.NUD_NoBloquear = value;
            }
        }

        public void Selsaro_numericUpDown_Foco()
        {
            g_obj_NumericUpDown_Principal.NUD_Foco();
            // The Enter raised by the focus also invalidates the panel through the refresh path.
            this.Invalidate();
        }

        public bool Selsaro_NumericUpDown_ReadOnly
        {
            get
            {
                return g_obj_NumericUpDown_Principal.NUD_ReadOnly;
            }
            set
            {
                g_obj_NumericUpDown_Principal.NUD_ReadOnly = value;
            }
        }

        public bool Selsaro_NumericUpDown_TieneFoco
        {
            get
            {
                // Reads the inner g_bol_TieneFoco field, which is separate from the Focused value
                // OnPaint uses to pick the border colour.
                return g_obj_NumericUpDown_Principal.g_bol_TieneFoco;
            }
        }

        internal bool g_bol_Obligatorio = false;
        /// <summary>
        /// Defaults: black border while unfocused, red while the inner control is focused.
        /// </summary>
        public Color g_clr_BordeColorNormal = Color.Black;
        public Color g_clr_BordeColorFoco = Color.Red;

        public Selsaro_NumericUpDown()
        {
            // Double buffering reduces flicker, since each refresh clears and redraws the whole
            // panel.
            this.DoubleBuffered = true;
            // The 2-pixel padding keeps the fill-docked inner control clear of the 1-pixel frame
            // drawn in OnPaint.
            this.Padding = new Padding(2);
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.Height = 22;
            g_obj_NumericUpDown_Principal = new NumericUpDown_Principal();
            // Focus, size and enabled changes of the inner control arrive here and invalidate the
            // panel.
            g_obj_NumericUpDown_Principal.NumericUpDown_Inicial_Refresh += new System.EventHandler(NumericUpDown_Principal_Refresh);
            g_obj_NumericUpDown_Principal.NumericUpDown_Inicial_ValueChanged += new System.EventHandler(NumericUpDown_Principal_ValueChanged);
            this.Controls.Add(g_obj_NumericUpDown_Principal);
        }

        private void NumericUpDown_Principal_Refresh(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        public event EventHandler Selsaro_NumericUpDown_Evento_ValueChanged;

        private void NumericUpDown_Principal_ValueChanged(object sender, EventArgs e)
        {
            Selsaro_NumericUpDown_Evento_ValueChanged?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Window);
            // The border colour depends on the inner control's focus, which is why its Enter and
            // Leave events trigger a repaint.
            using (Pen xPen = new Pen(g_obj_NumericUpDown_Principal.Focused ? g_clr_BordeColorFoco : g_clr_BordeColorNormal))
            {
                // DrawRectangle covers width+1 by height+1 pixels. With a 100 by 22 client area,
                // the frame spans 0..99 by 0..21 and stays fully visible.
                e.Graphics.DrawRectangle(xPen, new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1));
            }
            // Called after the border is drawn, so Paint subscribers draw on top of it.
            base.OnPaint(e);
        }

        /// <summary>
        /// A borderless, fill-docked NumericUpDown whose events are relayed to the outer panel and
        /// whose painting is limited to its text.
        /// </summary>
        internal class NumericUpDown_Principal : NumericUpDown
        {
            public NumericUpDown_Principal()
            {
                this.AutoSize = false;
                this.BorderStyle = BorderStyle.None;
                this.Dock = DockStyle.Fill;
                this.Enter += new System.EventHandler(nud_Refresh);
                this.Leave += new System.EventHandler(nud_Refresh);
                this.Resize += new System.EventHandler(nud_Refresh);
                this.EnabledChanged += new System.EventHandler(nud_Refresh);
                this.ValueChanged += new System.EventHandler(nud_ValueChanged);
                // With UserPaint set, the OnPaint override below decides what this control draws.
                this.SetStyle(ControlStyles.UserPaint, true);
            }


            public event EventHandler NumericUpDown_Inicial_ValueChanged;
            public event  EventHandler NumericUpDown_Inicial_Refresh;

            public decimal NUD_Maximum
            {
                get
                {
                    return this.Maximum;
                }
                set
                {
                    this.Maximum = value;
                }
            }

            public decimal NUD_Minimum
            {
                get
                {
                    return this.Minimum;
                }
                set
                {
                    this.Minimum = value;
                }
            }

            public HorizontalAlignment NUD_TextAlign
            {
                get
                {
                    return this.TextAlign;
                }
                set
                {
                    this.TextAlign = value;
                }
            }


            public bool NUD_NoBloquear
            {
                get
                {
                    return this.Enabled;
                }
                set
                {
                    // Focus is requested before Enabled changes. When value is false, the control
                    // ends up disabled after taking focus.
                    this.Focus();
                    this.Enabled = value;
                }
            }

            public void NUD_Foco()
            {
                this.Focus();
                this.Invalidate();
            }

            public bool NUD_ReadOnly
            {
                get
                {
                    return this.ReadOnly;
                }
                set
                {
                    this.ReadOnly = value;
                }
            }

            public bool g_bol_TieneFoco = false;


            protected override void OnPaint(PaintEventArgs e)
            {
                // Draws Text in ForeColor at offset 3,2, aligned according to TextAlign.
                using (SolidBrush xBrush = new SolidBrush(ForeColor))
                using (StringFormat xFormato = new StringFormat())
                {
                    // Right maps to Far and Center to Center, and anything else (Left) maps to
                    // Near.
                    xFormato.Alignment = TextAlign == HorizontalAlignment.Right ? StringAlignment.Far : (TextAlign == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near);
                    // The text box is inset 3 pixels on each side and starts 2 pixels down, so a
                    // 96 by 18 client area gives a 90 by 16 box at (3,2). Because base.OnPaint is
                    // not called, only this text is drawn.
                    e.Graphics.DrawString(Text, Font, xBrush, new RectangleF(3, 2, ClientSize.Width - 6, ClientSize.Height - 2), xFormato);
                }
            }

            private void nud_Refresh(object sender, EventArgs e)
            {
                // Relays to the outer panel's NumericUpDown_Principal_Refresh, which invalidates
                // the panel.
                NumericUpDown_Inicial_Refresh?.Invoke(this, e);
            }

            private void nud_ValueChanged(object sender, EventArgs e)
            {
                // Relays to the outer panel, which raises
                // Selsaro_NumericUpDown_Evento_ValueChanged with itself as sender.
                NumericUpDown_Inicial_ValueChanged?.Invoke(this, e);
            }
        }
    }
}
