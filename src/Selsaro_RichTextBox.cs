/*
 * Wraps a borderless RichTextBox in a double-buffered Panel that paints its own one-pixel border,
 * black by default when idle and red by default while the inner box has focus. Most public
 * properties and methods pass straight through to the nested RichTextBox_Principal. The panel
 * re-raises the box's key, text and focus events with itself as sender. The inner box raises a
 * refresh event on enter, leave, resize and enabled changes, and the panel answers by invalidating
 * itself so OnPaint picks the right border colour. When an INTERNO_ValoresGenerales_Modelo has
 * been supplied, losing focus rewrites trimmed text that contains a dot by putting zeros where the
 * dot was, up to a digit count. Only after that does the panel's lost-focus step run, which can
 * copy the result into a linked Selsaro_TextBox.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// The inner box is docked with Fill inside a 2-pixel padding, so the panel's own surface shows
    /// only in that 2-pixel ring, which is where the border from OnPaint lands.
    /// </summary>
    public class Selsaro_RichTextBox : Panel
    {
        //Objetos
        private RichTextBox_Principal g_obj_RichTextBox_Principal;

        public void Prueba()
{

}
        /// <summary>
        /// Works through SelectionAlignment, so it acts on the paragraphs touched by the current
        /// selection or caret, not on the whole text.
        /// </summary>
        public HorizontalAlignment Selsaro_RichTextBox_Aligment
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.SelectionAlignment;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.SelectionAlignment = value;
            }
        }
        public void Selsaro_RichTextBox_Copiar()
        {
            this.g_obj_RichTextBox_Principal.Copy();
        }
        public void Selsaro_RichTextBox_Cortar()
        {
            this.g_obj_RichTextBox_Principal.Cut();
        }
        /// <summary>
        /// Pastes the clipboard contents only in the given data format, unlike
        /// Selsaro_RichTextBox_Paste further down, which lets the box pick the format.
        /// </summary>
        public void Selsaro_RichTextBox_Pegar(DataFormats.Format _valor)
        {
            this.g_obj_RichTextBox_Principal.Paste(_valor);
        }
        //Variables
        internal bool g_bol_Obligatorio = false;

        public bool Selsaro_RichTextBox_Obligatorio
        {
            get
            {
                return this.g_bol_Obligatorio;
            }
            set
            {
                // Setting the flag immediately repaints the background with one of the two Colores
                // constants; a later assignment to Selsaro_RichTextBox_Fondo overrides that colour
                // without touching the flag.
                this.g_bol_Obligatorio = value;
                if (this.g_bol_Obligatorio == true)
                {
                    this.Selsaro_RichTextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    this.Selsaro_RichTextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                }
            }
        }
        /// <summary>
        /// Background of the inner box, not of the panel, so the 2-pixel ring cleared in OnPaint
        /// keeps SystemColors.Window.
        /// </summary>
        public Color Selsaro_RichTextBox_Fondo
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.BackColor;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.BackColor = value;
            }
        }
        /// <summary>
        /// Applies to the whole box through ForeColor; colour a selected range with
        /// Selsaro_RichTextBox_SelectionColor instead.
        /// </summary>
        public void Selsaro_RichTextBox_ColorTexto(Color _clr_ColorTexto)
        {
            this.g_obj_RichTextBox_Principal.ForeColor = _clr_ColorTexto;
        }
        public void Selsaro_RichTextBox_FuenteTexto(Font _fnt_Texto)
        {
            this.g_obj_RichTextBox_Principal.Font = _fnt_Texto;
        }
        //Nuevas funciones
        public Color g_clr_BordeColorNormal = Color.Black;

        public Color Selsaro_RichTextBox_BordeColor_Normal
        {
            get
            {
                return this.g_clr_BordeColorNormal;
            }
            set
            {
                this.g_clr_BordeColorNormal = value;
            }
        }
        /// <summary>
        /// Border colour OnPaint uses while the inner box reports Focused.
        /// </summary>
        public Color g_clr_BordeColorFoco = Color.Red;

        public Color Selsaro_RichTextBox_BordeColor_Foco
        {
            get
            {
                return this.g_clr_BordeColorFoco;
            }
            set
            {
                this.g_clr_BordeColorFoco = value;
            }
        }


        /// <summary>
        /// MaxLength is also raised by Selsaro_RichTextBox_AutoCompletar_Mayor when the model's
        /// digit count exceeds 4, so whichever of the two is set last wins.
        /// </summary>
        public int Selsaro_RichTextBox_MaxLength
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_MaxLength;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_MaxLength = value;
            }
        }
        /// <summary>
        /// Setting SelectedText replaces the current selection, or inserts at the caret when
        /// nothing is selected.
        /// </summary>
        public string Selsaro_RichTextBox_SelectedText
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_SelectedText;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_SelectedText = value;
            }
        }
        public int Selsaro_RichTextBox_SelectionStart
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_SelectionStart;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_SelectionStart = value;
            }
        }
        public int Selsaro_RichTextBox_SelectionLength
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_SelectionLength;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_SelectionLength = value;
            }
        }
        /// <summary>
        /// This and the other Selection properties below act on the current selection, so call
        /// Selsaro_RichTexBox_Select first to target a range.
        /// </summary>
        public Font Selsaro_RichTextBox_SelectionFont
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.SelectionFont;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.SelectionFont = value;
            }
        }
        public int Selsaro_RichTextBox_SelectionIndent
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.SelectionIndent;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.SelectionIndent = value;
            }
        }
        public bool Selsaro_RichTextBox_SelectionBullet
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.SelectionBullet;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.SelectionBullet = value;
            }
        }
        public Color Selsaro_RichTextBox_SelectionColor
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.SelectionColor;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.SelectionColor = value;
            }
        }
        public Color Selsaro_RichTextBox_SelectionBackColor
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.SelectionBackColor;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.SelectionBackColor = value;
            }
        }
        /// <summary>
        /// Assigning an array replaces the whole text, one element per line.
        /// </summary>
        public string[] Selsaro_RichTextBox_Lines
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.Lines;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.Lines = value;
            }
        }
        /// <summary>
        /// Recomputed from the caret position on every read, so the value changes as the selection
        /// moves.
        /// </summary>
        public int Selsaro_RichTextBox_GetFirstCharIndexOfCurrentLine
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.GetFirstCharIndexOfCurrentLine();
            }
        }
        /// <summary>
        /// Returns the zero-based line that holds the character at int_indice.
        /// </summary>
        public int Selsaro_RichTextBox_GetLineFromCharIndex(int int_indice)
        {
            return this.g_obj_RichTextBox_Principal.GetLineFromCharIndex(int_indice);
        }
        public void Selsaro_RichTexBox_Select(int int_start, int int_Tamanio)
        {
            this.g_obj_RichTextBox_Principal.Select(int_start, int_Tamanio);
        }
        /// <summary>
        /// Vertical offset of the selected text; RichTextBox treats positive values as raised above
        /// the baseline and negative ones as lowered.
        /// </summary>
        public int Selsaro_RichTexBox_CharOffset
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.SelectionCharOffset;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.SelectionCharOffset = value;
            }
        }
        public bool Selsaro_RichTextBox_Multiline
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_Multiline;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_Multiline = value;
            }
        }
        /// <summary>
        /// Overrides the panel's Text so reading or writing it goes to the inner box; the panel's
        /// own Text never holds the content.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_Text;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_Text = value;
            }
        }
        public string Selsaro_RichTextBox_RTF
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.Rtf;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.Rtf = value;
            }
        }
        /// <summary>
        /// Reads and writes the same inner Text as the Text property, so both names reach one
        /// value.
        /// </summary>
        public string Selsaro_RichTextBox_Texto_Inicial
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_Texto_Inicial;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_Texto_Inicial = value;
            }
        }
        public bool Selsaro_RichTextBox_TabStop_Txt
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_TabStop;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_TabStop = value;
            }
        }
        /// <summary>
        /// Maps to the inner box's Enabled state.
        /// </summary>
        public bool Selsaro_RichTextBox_NoBloquear
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_NoBloquear;
            }
            set
            {
                // The panel requests focus here, and RTXT_NoBloquear has the inner box request it
                // again, before Enabled is assigned.
                this.Focus();
                this.g_obj_RichTextBox_Principal.RTXT_NoBloquear = value;
            }
        }
        public void Selsaro_RichTextBox_Foco()
        {
            // Focuses the inner box, then the invalidate below makes OnPaint redraw the border in
            // the focus colour right away.
            this.g_obj_RichTextBox_Principal.RTXT_Foco();
            this.Invalidate();
        }
        public RichTextBoxScrollBars Selsaro_RichTextBox_ScrollBars
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.RTXT_ScrollBars;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.RTXT_ScrollBars = value;
            }
        }
        public bool Selsaro_RichTextBox_ReadOnly
        {
            get
            {
                return this.g_obj_RichTextBox_Principal.TXT_ReadOnly;
            }
            set
            {
                this.g_obj_RichTextBox_Principal.TXT_ReadOnly = value;
            }
        }
        public void Selsaro_RichTextBox_AutoCompletar_Mayor(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo)
        {
            // The model sets MaxLength now and drives the dot-to-zeros formatting on every later
            // focus loss; passing null switches that formatting off but leaves MaxLength as it
            // was.
            this.g_obj_RichTextBox_Principal.TXT_AutoCompletar_Mayor = _mdl_INTERNO_ValoresGenerales_Modelo;
        }

        public bool Selsaro_RichTextBox_TieneFoco
        {
            get
            {
                // Reads the flag the inner box keeps in its own GotFocus and LostFocus handlers.
                return this.g_obj_RichTextBox_Principal.g_bol_TieneFoco;
            }
        }

        //Otros
        //--------------------------------------------------------//
        internal Selsaro_TextBox g_ex_txt_paraCopiado = null;

        /// <summary>
        /// Write-only, so callers cannot read the linked box back through this control.
        /// </summary>
        public Selsaro_TextBox Selsaro_TextBox_Objeto_CopiarInformacion
        {
            set
            {
                this.g_ex_txt_paraCopiado = value;
            }
        }

        //--------------------------------------------------------//

        //Objetos
        //--------------------------------------------------------//

        private System.ComponentModel.IContainer components = null;

        public Selsaro_RichTextBox()
        {
            //Evitar Parpadeo
            this.DoubleBuffered = true;
            //Padding
            this.Padding = new Padding(2);
            //------------------------------//
            //Alto por defecto
            //Solo se refleja en diseño
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Default height of 22 pixels; with the 2-pixel padding on each side this leaves 18
            // for the inner box.
            this.Height = 22;
            // The inner box's events are wired before it is added to Controls, so the handlers are
            // in place before it joins the panel.
            this.g_obj_RichTextBox_Principal = new RichTextBox_Principal();
            // Enter, Leave, Resize and EnabledChanged on the box all arrive here as one refresh
            // event, which only invalidates the panel.
            this.g_obj_RichTextBox_Principal.RichTextBox_Inicial_Refresh += new EventHandler(RichTextBox_Principal_Refresh);
            this.g_obj_RichTextBox_Principal.RichTextBox_Inicial_KeyPress += new KeyPressEventHandler(RichTextBox_Principal_KeyPress);
            this.g_obj_RichTextBox_Principal.RichTextBox_Inicial_KeyDown += new KeyEventHandler(RichTextBox_Principal_KeyDown);
            this.g_obj_RichTextBox_Principal.RichTextBox_Inicial_KeyUp += new KeyEventHandler(RichTextBox_Principal_KeyUp);
            this.g_obj_RichTextBox_Principal.RichTextBox_Inicial_TextChanged += new EventHandler(RichTextBox_Principal_TextChanged);
            this.g_obj_RichTextBox_Principal.RichTextBox_Inicial_GotFocus += new EventHandler(RichTextBox_Principal_GotFocus);
            this.g_obj_RichTextBox_Principal.RichTextBox_Inicial_LostFocus += new EventHandler(RichTextBox_Principal_LostFocus);
            // Added last; the Dock Fill set in the box's constructor then fits it inside the
            // panel's padding.
            this.Controls.Add(this.g_obj_RichTextBox_Principal);
        }
        //------------------------------------------------------------------------//

        private void RichTextBox_Principal_Refresh(object sender, EventArgs e)
        {
            // Invalidation is what makes the border switch between the normal and focus colours,
            // because OnPaint reads the inner box's Focused state.
            this.Invalidate();
        }
        /// <summary>
        /// Pastes in whatever clipboard format RichTextBox chooses.
        /// </summary>
        public void Selsaro_RichTextBox_Paste()
        {
            this.g_obj_RichTextBox_Principal.Paste();
        }

        public event KeyPressEventHandler Selsaro_RichTextBox_Evento_KeyPress;

        private void RichTextBox_Principal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Re-raised with the panel as sender, so subscribers see this control rather than the
            // inner box; the same args object is passed, so setting Handled still reaches the box.
            this.Selsaro_RichTextBox_Evento_KeyPress?.Invoke(this, e);
        }

        public event KeyEventHandler Selsaro_RichTextBox_Evento_KeyDown;

        private void RichTextBox_Principal_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown is forwarded only while the box is editable; in read-only mode subscribers
            // still get KeyPress and KeyUp but not KeyDown.
            if (this.g_obj_RichTextBox_Principal.TXT_ReadOnly == false)
            {
                this.Selsaro_RichTextBox_Evento_KeyDown?.Invoke(this, e);
            }
        }

        public event KeyEventHandler Selsaro_RichTextBox_Evento_KeyUp;

        private void RichTextBox_Principal_KeyUp(object sender, KeyEventArgs e)
        {
            this.Selsaro_RichTextBox_Evento_KeyUp?.Invoke(this, e);
        }

        public event EventHandler Selsaro_RichTextBox_Evento_TextChanged;

        private void RichTextBox_Principal_TextChanged(object sender, EventArgs e)
        {
            // Also fires when the lost-focus formatting rewrites the text, not only on typing.
            this.Selsaro_RichTextBox_Evento_TextChanged?.Invoke(this, e);
        }

        public event EventHandler Selsaro_RichTextBox_Evento_GotFocus;

        private void RichTextBox_Principal_GotFocus(object sender, EventArgs e)
        {
            this.Selsaro_RichTextBox_Evento_GotFocus?.Invoke(this, e);
        }

        public event EventHandler Selsaro_RichTextBox_Evento_LostFocus;

        private void RichTextBox_Principal_LostFocus(object sender, EventArgs e)
        {
            // Copies only when a target is linked and its text is empty or whitespace, so existing
            // content in the target is never overwritten.
            if (this.g_ex_txt_paraCopiado != null)
            {
                if (this.g_ex_txt_paraCopiado.Text.Trim().Length == 0)
                {
                    // The inner box's LostFocus handler has already applied the dot-to-zeros
                    // formatting, so the target receives the formatted text.
                    this.g_ex_txt_paraCopiado.Text = this.g_obj_RichTextBox_Principal.RTXT_Text;
                }
            }
            // Raised after the copy, so subscribers can rely on the target already being filled.
            this.Selsaro_RichTextBox_Evento_LostFocus?.Invoke(this, e);
        }

        //--------------------------------------------------------------------------//

        protected override void OnPaint(PaintEventArgs e)
        {
            // Clears the whole panel surface, including the 2-pixel padding ring around the box.
            e.Graphics.Clear(SystemColors.Window);
            // Colour depends on the inner box's Focused rather than the panel's, because keyboard
            // focus lives in the child.
            using (Pen pen = new Pen(g_obj_RichTextBox_Principal.Focused
                   ? g_clr_BordeColorFoco : this.g_clr_BordeColorNormal))
            {
                // Width and height minus 1 keep the right and bottom edges inside the client area,
                // since DrawRectangle covers width plus one pixel.
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, this.ClientSize.Width - 1,
                    this.ClientSize.Height - 1));
            }
            base.OnPaint(e);
        }

        //--------------------------------------------------------------------------//

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when it exists; base.Dispose then disposes
            // child controls, including the inner box.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        //--------------------------------------------------------------------------//
        // CODIGO DEL CONTENEDOR

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Borderless RichTextBox docked to fill the host; it turns its own events into the
        /// RichTextBox_Inicial_* events the host subscribes to, and holds the formatting model used
        /// on focus loss.
        /// </summary>
        internal class RichTextBox_Principal : RichTextBox
        {
            public event KeyPressEventHandler RichTextBox_Inicial_KeyPress;
            public event KeyEventHandler RichTextBox_Inicial_KeyDown;
            public event KeyEventHandler RichTextBox_Inicial_KeyUp;
            public event EventHandler RichTextBox_Inicial_TextChanged;
            public event EventHandler RichTextBox_Inicial_GotFocus;
            public event EventHandler RichTextBox_Inicial_LostFocus;
            public event EventHandler RichTextBox_Inicial_Refresh;
            /// <summary>
            /// Null until TXT_AutoCompletar_Mayor sets it; while null, rtxt_LostFocus leaves the
            /// text untouched.
            /// </summary>
            private INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo = null;
            public INTERNO_ValoresGenerales_Modelo TXT_AutoCompletar_Mayor
            {
                set
                {
                    this.g_mdl_INTERNO_ValoresGenerales_Modelo = value;
                    // MaxLength follows the model's digit count only when the model and
                    // Control_Contabilidad are both present and the count is above 4; for 4 or
                    // less, MaxLength keeps its previous value.
                    if(this.g_mdl_INTERNO_ValoresGenerales_Modelo != null)
                    {
                        if(this.g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad != null)
                        {
                            if(this.g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad > 4)
                            {
                                this.MaxLength = this.g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad;
                            }
                        }
                    }
                }
            }
            public int RTXT_MaxLength
            {
                get
                {
                    return this.MaxLength;
                }
                set
                {
                    this.MaxLength = value;
                }
            }
            public string RTXT_SelectedText
            {
                get
                {
                    return this.SelectedText;
                }
                set
                {
                    this.SelectedText = value;
                }
            }
            public int RTXT_SelectionStart
            {
                get
                {
                    return this.SelectionStart;
                }
                set
                {
                    this.SelectionStart = value;
                }
            }
            public int RTXT_SelectionLength
            {
                get
                {
                    return this.SelectionLength;
                }
                set
                {
                    this.SelectionLength = value;
                }
            }
            public bool RTXT_Multiline
            {
                get
                {
                    return this.Multiline;
                }
                set
                {
                    this.Multiline = value;
                }
            }
            public string RTXT_Text
            {
                get
                {
                    return this.Text;
                }
                set
                {
                    this.Text = value;
                }
            }
            public string RTXT_Texto_Inicial
            {
                get
                {
                    return this.Text;
                }
                set
                {
                    this.Text = value;
                }
            }
            public bool RTXT_TabStop
            {
                get
                {
                    return this.TabStop;
                }
                set
                {
                    this.TabStop = value;
                }
            }
            public bool RTXT_NoBloquear
            {
                get
                {
                    return Enabled;
                }
                set
                {
                    this.Focus();
                    this.Enabled = value;
                }
            }
            public void RTXT_Foco()
            {
                // Focuses and invalidates only the box; the host's Selsaro_RichTextBox_Foco also
                // invalidates the panel so the border updates.
                Focus();
                this.Invalidate();
            }

            public RichTextBoxScrollBars RTXT_ScrollBars
            {
                get
                {
                    return this.ScrollBars;
                }
                set
                {
                    this.ScrollBars = value;
                }
            }
            public bool TXT_ReadOnly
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

            /// <summary>
            /// True between GotFocus and LostFocus; public so the host can expose it through
            /// Selsaro_RichTextBox_TieneFoco.
            /// </summary>
            public bool g_bol_TieneFoco = false;

            public RichTextBox_Principal()
            {
                // With AutoSize off and Dock Fill, the box's size comes only from the panel's
                // client area less its padding.
                this.AutoSize = false;
                // No native border, since the host panel draws one.
                this.BorderStyle = BorderStyle.None;
                this.Dock = DockStyle.Fill;
                //--------------------------------------//
                //EVENTOS INTERNOS PARA REPINTADO
                this.Enter += new EventHandler(this.rtxt_Refresh);
                // These four events only ask the host to repaint and carry no data of their own.
                this.Leave += new EventHandler(this.rtxt_Refresh);
                this.Resize += new EventHandler(this.rtxt_Refresh);
                this.EnabledChanged += new EventHandler(this.rtxt_Refresh);
                //--------------------------------------//
                //EVENTOS INTERNOS PARA LAS ACCIONES
                this.KeyPress += new KeyPressEventHandler(this.rtxt_KeyPress);
                // Action events go through private handlers that re-raise them as
                // RichTextBox_Inicial_* events, which the host wires up in its constructor.
                this.KeyDown += new KeyEventHandler(this.rtxt_KeyDown);
                this.KeyUp += new KeyEventHandler(this.rtxt_KeyUp);
                this.TextChanged += new EventHandler(this.rtxt_TextChanged);
                this.GotFocus += new EventHandler(this.rtxt_GotFocus);
                this.LostFocus += new EventHandler(this.rtxt_LostFocus);
            }
            //------------------- Eventos -------------------
            private void rtxt_Refresh(object sender, EventArgs e)
            {
                this.RichTextBox_Inicial_Refresh?.Invoke(this, e);
            }
            private void rtxt_KeyPress(object sender, KeyPressEventArgs e)
            {
                this.RichTextBox_Inicial_KeyPress?.Invoke(this, e);
            }
            private void rtxt_KeyDown(object sender, KeyEventArgs e)
            {
                this.RichTextBox_Inicial_KeyDown?.Invoke(this, e);
            }
            private void rtxt_KeyUp(object sender, KeyEventArgs e)
            {
                this.RichTextBox_Inicial_KeyUp?.Invoke(this, e);
            }
            private void rtxt_TextChanged(object sender, EventArgs e)
            {
                this.RichTextBox_Inicial_TextChanged?.Invoke(this, e);
            }
            private void rtxt_GotFocus(object sender, EventArgs e)
            {
                this.g_bol_TieneFoco = true;

                // Selects all existing text on focus so typing replaces it; empty text is skipped
                // since there is nothing to select.
                if (string.IsNullOrEmpty(this.Text) == false)
                {
                    this.SelectionStart = 0;
                    this.SelectionLength = this.Text.Length;
                }
                // Raised after the selection, so host subscribers already see the whole text
                // selected.
                this.RichTextBox_Inicial_GotFocus?.Invoke(this, e);
            }
            private void rtxt_LostFocus(object sender, EventArgs e)
            {
                // Cleared before the formatting, so the flag is false even if formatting throws.
                this.g_bol_TieneFoco = false;
                //Mejorado para la cuenta contable
                //Sustituye el punto por ceros hasta completar los digitos de la cuenta (minimo 4)
                string lstr_Formateado = this.Text;
                try
                {
                    if (this.g_mdl_INTERNO_ValoresGenerales_Modelo != null)
                    {
                        // Minimum digit count of 4, raised to numeroDigitosContabilidad only when
                        // Control_Contabilidad is present and its count is above 4.
                        int lint_DigitosFormateado = 4;
                        if (this.g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad != null)
                        {
                            if (this.g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad > 4)
                            {
                                lint_DigitosFormateado = this.g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad;
                            }
                        }

                        // Whitespace-only text is left as it was; the trimmed value is written
                        // back only when it contains a dot, so text without a dot keeps its
                        // spaces.
                        if (lstr_Formateado.Trim().Length > 0)
                        {
                            lstr_Formateado = lstr_Formateado.Trim();
                            // Only the first dot splits the text; with 4 digits, "1.2.3" gives "1"
                            // and "2.3", a combined length of 4, so the result is "12.3".
                            int lint_IndiceDelPunto = lstr_Formateado.IndexOf('.');
                            if (lint_IndiceDelPunto > -1)
                            {
                                string lstr_Primeros = lstr_Formateado.Substring(0, lint_IndiceDelPunto);
                                string lstr_Segundos = "";
                                if (lint_IndiceDelPunto > -1)
                                {
                                    // A dot at the end leaves the trailing part empty; with 4
                                    // digits, "43." gives "43" plus two zeros, i.e. "4300".
                                    if (lint_IndiceDelPunto != lstr_Formateado.Length - 1)
                                    {
                                        lstr_Segundos = lstr_Formateado.Substring(lint_IndiceDelPunto + 1, lstr_Formateado.Length - (lint_IndiceDelPunto + 1));
                                    }
                                }

                                // Length of the text without the first dot, counting every other
                                // character, digits or not.
                                int lint_ParteUno = lstr_Primeros.Length + lstr_Segundos.Length;

                                //GUARDAR
                                if (lint_DigitosFormateado > lint_ParteUno)
                                {
                                    // Zeros fill the gap where the dot was: with 8 digits, "43.1"
                                    // has length 3, so 5 zeros go in, giving "43000001"; with 4
                                    // digits, ".5" becomes "0005".
                                    int lint_AgregarCeros = lint_DigitosFormateado - lint_ParteUno;
                                    // Assigning Text raises TextChanged, which the host re-raises
                                    // as Selsaro_RichTextBox_Evento_TextChanged.
                                    this.Text = lstr_Primeros + "".PadRight(lint_AgregarCeros, '0') + lstr_Segundos;
                                }
                                else
                                {
                                    // When the parts already reach the digit count the dot is just
                                    // removed: with 4 digits, "12345.6" becomes "123456".
                                    this.Text = lstr_Primeros + lstr_Segundos;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during formatting is logged and swallowed, so the text stays
                    // as far as it got and the event below is still raised.
                    Control_Errores.Errores_Log("", ex, "Selsaro_TextBox/rtxt_LostFocus");
                }
                // Raised last, after any rewrite, so the host's handler sees the final text.
                this.RichTextBox_Inicial_LostFocus?.Invoke(this, e);
            }
        }
    }
}
