/*
 * Wraps a borderless WinForms TextBox in a Panel that paints its own one-pixel border, red while
 * the inner box has focus and black otherwise by default. The inner TextBox_Principal filters
 * keystrokes by content type: digits, decimals with a comma separator, or text limited to digits
 * after its first dot. It also reformats its value when it loses focus and re-raises its key, text
 * and focus events, which the panel forwards again under its own event names with itself as
 * sender. Most public properties pass straight through to the inner box, while Text applies the
 * content type on read and write.
 */
using Selsaro_Aplicacion.General;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Selsaro_Aplicacion.General.Enumerados;



namespace WelneVan
{

    public class Selsaro_TextBox : Panel
    {

        /// <summary>
        /// The only child control, created in the constructor; nearly every property and event of
        /// the panel is routed through it.
        /// </summary>
        private TextBox_Principal g_obj_TextBox_Principal;
        public void Prueba()
        {
        }

        #region "PROPRIEDADES"

        public bool Selsaro_TextBox_Bloqueable { get { return g_bol_Bloqueable; } set { g_bol_Bloqueable = value; } }
        private bool g_bol_Bloqueable = true;


        public bool Selsaro_TextBox_Permitir_CambioFuenteAutomatico { get { return g_bol_Permitir_CambioFuenteAutomatico; } set { g_bol_Permitir_CambioFuenteAutomatico = value; } }
        internal bool g_bol_Permitir_CambioFuenteAutomatico = true;


        #region " TEXTBOX OBLIGATORIO (COLOR FONDO)"

        /// <summary>
        /// Setting this also replaces the inner box's background colour, so any earlier
        /// Selsaro_TextBox_Fondo value is lost whenever this is set, including when it is set to
        /// false.
        /// </summary>
        public bool Selsaro_TextBox_Obligatorio
        {
            get { return g_bol_Obligatorio; }
            set
            {
                g_bol_Obligatorio = value;
                if (g_bol_Obligatorio)
                {
                    Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                }
            }
        }
        internal bool g_bol_Obligatorio = false;

        #endregion " TEXTBOX OBLIGATORIO (COLOR FONDO)"



        #region " TEXTBOX BACKCOLOR "

        /// <summary>
        /// Reads and writes the inner box's BackColor, not the panel's; the panel area around it is
        /// painted by OnPaint's clear.
        /// </summary>
        public Color Selsaro_TextBox_Fondo { get { return g_obj_TextBox_Principal.BackColor; } set { g_obj_TextBox_Principal.BackColor = value; } }

        public void Selsaro_TextBox_ColorTexto(Color _clr_ColorTexto)
        {
            g_obj_TextBox_Principal.ForeColor = _clr_ColorTexto;
        }

        public void Selsaro_TextBox_FuenteTexto(Font _fnt_Texto)
        {
            g_obj_TextBox_Principal.Font = _fnt_Texto;
        }

        /// <summary>
        /// Border colours are read only in OnPaint, and setting them does not invalidate the
        /// control, so a new colour shows on the next repaint.
        /// </summary>
        public Color Selsaro_TextBox_BordeColor_Normal { get { return g_clr_BordeColorNormal; } set { g_clr_BordeColorNormal = value; } }
        public Color g_clr_BordeColorNormal = System.Drawing.Color.Black;

        public Color Selsaro_TextBox_BordeColor_Foco { get { return g_clr_BordeColorFoco; } set { g_clr_BordeColorFoco = value; } }
        public Color g_clr_BordeColorFoco = System.Drawing.Color.Red;

        #endregion " TEXTBOX BACKCOLOR "



        #region "TIPOS CONTENIDOS"

        #region "DECIMALES / DIGITOS"

        /// <summary>
        /// The content type is stored on the inner box, where it selects the key filter in
        /// txt_KeyPress and the focus-loss formatting; it also changes how Text reads and writes.
        /// </summary>
        [System.ComponentModel.Category("Tipo")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Tipo de contenido que validará. 0-Textos, 1-Digitos, 2-Decimales, 3-AutoCompletadoMayor")]
        public G_ENUM_TEXTBOX_TIPODATO Selsaro_TextBox_Tipos
        {
            get { return g_obj_TextBox_Principal.TXT_Tipos; }
            set { g_obj_TextBox_Principal.TXT_Tipos = value; }
        }

        /// <summary>
        /// MODO -2: Enteros / Decimales  para que valide el total de caracteres
        /// </summary>
        [System.ComponentModel.Category("Tipo")]
        [System.ComponentModel.Browsable(true)]
        public int Selsaro_TextBox_Tipo_Decimal_Enteros
        {
            // Integer-digit limit (default 9) used by both numeric key filters; in decimal mode it
            // also caps the merged digit count when the comma is removed.
            get { return g_obj_TextBox_Principal.TXT_Tipo_Decimal_Enteros; }
            set { g_obj_TextBox_Principal.TXT_Tipo_Decimal_Enteros = value; }
        }
        /// <summary>
        /// MODO -3: Decimales
        /// </summary>
        [System.ComponentModel.Category("Modo")]
        [System.ComponentModel.Browsable(true)]
        public int Selsaro_TextBox_Tipo_Decimal_Decimales { get { return g_obj_TextBox_Principal.TXT_Tipo_Decimal_Decimales; } set { g_obj_TextBox_Principal.TXT_Tipo_Decimal_Decimales = value; } }

        #endregion "DECIMALES / DIGITOS"

        /// <summary>
        /// Selection values refer to the inner box's raw text, which can differ from what Text
        /// returns for numeric types.
        /// </summary>
        public int Selsaro_TextBox_MaxLength { get { return g_obj_TextBox_Principal.TXT_MaxLength; } set { g_obj_TextBox_Principal.TXT_MaxLength = value; } }
        public string Selsaro_TextBox_SelectedText { get { return g_obj_TextBox_Principal.TXT_SelectedText; } }
        public int Selsaro_TextBox_SelectionStart { get { return g_obj_TextBox_Principal.TXT_SelectionStart; } set { g_obj_TextBox_Principal.TXT_SelectionStart = value; } }
        public int Selsaro_TextBox_SelectionLength { get { return g_obj_TextBox_Principal.TXT_SelectionLength; } set { g_obj_TextBox_Principal.TXT_SelectionLength = value; } }
        public bool Selsaro_TextBox_Multiline { get { return g_obj_TextBox_Principal.TXT_Multiline; } set { g_obj_TextBox_Principal.TXT_Multiline = value; } }
        public char Selsaro_TextBox_PasswordChar { get { return g_obj_TextBox_Principal.TXT_PasswordChar; } set { g_obj_TextBox_Principal.TXT_PasswordChar = value; } }
        public bool Selsaro_TextBox_UseSystemPasswordChar { get { return g_obj_TextBox_Principal.TXT_UseSystemPasswordChar; } set { g_obj_TextBox_Principal.TXT_UseSystemPasswordChar = value; } }



        #region " PROPIEDADES PARA ENVIAR A TEXTBOX "

        /// <summary>
        /// Overrides Panel.Text so that code setting or reading Text reaches the inner box.
        /// </summary>
        public override string Text
        {
            get
            {
                // Starts empty, so for Digitos and Decimales a blank value, or one
                // Funciones.IsNumeric rejects, reads back as an empty string; an accepted value is
                // returned trimmed.
                string _str_Text = "";

                //CONVIERTE EL TIPO DE DATO DEL TEXTO ANTES DE ENVIARLO
                if (Selsaro_TextBox_Tipos.Equals(G_ENUM_TEXTBOX_TIPODATO.Digitos) || Selsaro_TextBox_Tipos.Equals(G_ENUM_TEXTBOX_TIPODATO.Decimales))
                {
                    if (g_obj_TextBox_Principal.TXT_Text.Trim().Length > 0)
                    {
                        if (Funciones.IsNumeric(g_obj_TextBox_Principal.TXT_Text.Trim()))
                        {
                            _str_Text = g_obj_TextBox_Principal.TXT_Text.Trim();
                        }
                    }
                }
                else
                {
                    // Other content types return the inner text unchanged and untrimmed.
                    _str_Text = g_obj_TextBox_Principal.TXT_Text;
                }

                return _str_Text;
            }
            set
            {
                // Only Decimales values are normalised on write, through FormatearValor. Digitos
                // values are stored as given, because KeyPress does not fire for programmatic
                // changes and so no key filter applies.
                if (Selsaro_TextBox_Tipos.Equals(G_ENUM_TEXTBOX_TIPODATO.Decimales))
                {
                    g_obj_TextBox_Principal.TXT_Text = g_obj_TextBox_Principal.FormatearValor(value);
                }
                else
                {
                    g_obj_TextBox_Principal.TXT_Text = value;
                }
            }

        }

        /// <summary>
        /// Writes the same inner Text as the Text property, but without the Decimales formatting,
        /// and reads it without the numeric check.
        /// </summary>
        public string Selsaro_TextBox_Texto_Inicial { get { return g_obj_TextBox_Principal.TXT_Texto_Inicial; } set { g_obj_TextBox_Principal.TXT_Texto_Inicial = value; } }



        public bool Selsaro_TextBox_TabStop_Txt { get { return g_obj_TextBox_Principal.TXT_TabStop; } set { g_obj_TextBox_Principal.TXT_TabStop = value; } }
        public HorizontalAlignment Selsaro_TextBox_TextAlign { get { return g_obj_TextBox_Principal.TXT_TextAlign; } set { g_obj_TextBox_Principal.TXT_TextAlign = value; } }
        public bool Selsaro_TextBox_NoBloquear
        {
            get { return g_obj_TextBox_Principal.TXT_NoBloquear; }
            set
            {
                // Focus moves to the panel before the inner box's Enabled flag changes. Setting
                // false disables only the inner box; the panel itself stays enabled.
                Focus();
                g_obj_TextBox_Principal.TXT_NoBloquear = value;
            }
        }
        public void Selsaro_TextBox_Foco()
        {
            g_obj_TextBox_Principal.TXT_Foco();
            // Invalidate lets the border repaint in the focus colour right after focusing.
            Invalidate();
        }

        public ScrollBars Selsaro_TextBox_ScrollBars { get { return g_obj_TextBox_Principal.TXT_ScrollBars; } set { g_obj_TextBox_Principal.TXT_ScrollBars = value; } }
        public bool Selsaro_TextBox_ReadOnly { get { return g_obj_TextBox_Principal.TXT_ReadOnly; } set { g_obj_TextBox_Principal.TXT_ReadOnly = value; } }

        /// <summary>
        /// Passing a model can raise the inner MaxLength, and it switches focus-loss handling from
        /// FormatearValor to the digit-count padding in txt_LostFocus.
        /// </summary>
        public void Selsaro_TextBox_AutoCompletar_Mayor(Selsaro_Aplicacion.General.INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo)
        {
            g_obj_TextBox_Principal.TXT_AutoCompletar_Mayor = _mdl_INTERNO_ValoresGenerales_Modelo;
        }

        #endregion " PROPIEDADES PARA ENVIAR A TEXTBOX "



        /// <summary>
        /// Follows the inner box's GotFocus and LostFocus, not the panel's, so it is false while
        /// only the panel holds focus.
        /// </summary>
        public bool Selsaro_TextBox_TieneFoco { get { return g_obj_TextBox_Principal.g_bol_TieneFoco; } }

        /// <summary>
        /// Variable para modificar el txt que recibe el cambio cuando se pierde el focus en el caso de que este vacio
        /// </summary>
        public Selsaro_TextBox Selsaro_TextBox_Objeto_CopiarInformacion { set { g_ex_txt_paraCopiado = value; } }
        /// <summary>
        /// Write-only link used in TextBox_Principal_LostFocus; while it is null, nothing is
        /// copied.
        /// </summary>
        internal Selsaro_TextBox g_ex_txt_paraCopiado = null;

        #endregion "TIPOS CONTENIDOS"

        #endregion "PROPRIEDADES"




        #region " CONSTRUCTOR / DESTRUCTOR "

        public Selsaro_TextBox()
        {
            DoubleBuffered = true;
            // The 2-pixel padding keeps the docked inner box clear of the one-pixel border OnPaint
            // draws.
            Padding = new Padding(2);
            Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // With 2 pixels of padding on each side, a height of 22 leaves 18 pixels for the inner
            // box.
            Height = 22;

            g_obj_TextBox_Principal = new TextBox_Principal();
            // Refresh fires on the inner box's Enter, Leave, Resize and EnabledChanged;
            // invalidating the panel then redraws the border for the new focus state.
            g_obj_TextBox_Principal.TextBox_Inicial_Refresh += new EventHandler(TextBox_Principal_Refresh);

            // Each inner event is re-raised below with the panel as sender, so subscribers never
            // see the inner box.
            g_obj_TextBox_Principal.TextBox_Inicial_KeyPress += new KeyPressEventHandler(TextBox_Principal_KeyPress);
            g_obj_TextBox_Principal.TextBox_Inicial_KeyDown += TextBox_Principal_KeyDown;
            g_obj_TextBox_Principal.TextBox_Inicial_KeyUp += TextBox_Principal_KeyUp;
            g_obj_TextBox_Principal.TextBox_Inicial_TextChanged += TextBox_Principal_TextChanged;
            g_obj_TextBox_Principal.TextBox_Inicial_GotFocus += TextBox_Principal_GotFocus;
            g_obj_TextBox_Principal.TextBox_Inicial_LostFocus += TextBox_Principal_LostFocus;
            // Dock Fill, set in the inner constructor, makes the box fill the panel's padded
            // client area once it is added.
            Controls.Add(g_obj_TextBox_Principal);
        }

        void TextBox_Principal_Refresh(object sender, EventArgs e)
        {
            Invalidate();
        }

        #endregion



        #region "EVENTOS TEXTBOX (MODIFICADOS) "


        public event KeyPressEventHandler Selsaro_TextBox_Evento_KeyPress;
        void TextBox_Principal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Selsaro_TextBox_Evento_KeyPress != null)
            {
                Selsaro_TextBox_Evento_KeyPress(this, e);
            }
        }
        public event KeyEventHandler Selsaro_TextBox_Evento_KeyDown;
        void TextBox_Principal_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown reaches subscribers only while the inner box is editable; KeyPress, KeyUp
            // and the other events are forwarded regardless.
            if (!g_obj_TextBox_Principal.TXT_ReadOnly)
            {
                if (Selsaro_TextBox_Evento_KeyDown != null)
                {
                    Selsaro_TextBox_Evento_KeyDown(this, e);
                }
            }
        }
        public event KeyEventHandler Selsaro_TextBox_Evento_KeyUp;
        void TextBox_Principal_KeyUp(object sender, KeyEventArgs e)
        {
            if (Selsaro_TextBox_Evento_KeyUp != null)
            {
                Selsaro_TextBox_Evento_KeyUp(this, e);
            }
        }

        public event EventHandler Selsaro_TextBox_Evento_TextChanged;
        void TextBox_Principal_TextChanged(object sender, EventArgs e)
        {
            if (Selsaro_TextBox_Evento_TextChanged != null)
            {
                Selsaro_TextBox_Evento_TextChanged(this, e);
            }
        }

        public event EventHandler Selsaro_TextBox_Evento_GotFocus;
        void TextBox_Principal_GotFocus(object sender, EventArgs e)
        {
            if (Selsaro_TextBox_Evento_GotFocus != null)
            {
                Selsaro_TextBox_Evento_GotFocus(this, e);
            }
        }

        public event EventHandler Selsaro_TextBox_Evento_LostFocus;
        void TextBox_Principal_LostFocus(object sender, EventArgs e)
        {

            // Copies this box's raw inner text only when the linked box's Text reads as blank. For
            // a numeric linked box, non-numeric content also reads as blank and gets overwritten.
            // The text copied is already reformatted, because the inner handler formats before it
            // raises this event.
            if (g_ex_txt_paraCopiado != null)
            {
                if (g_ex_txt_paraCopiado.Text.Trim().Length == 0)
                {
                    // The linked box's Text setter applies its own content type, so the copy is
                    // formatted if that box is Decimales.
                    g_ex_txt_paraCopiado.Text = g_obj_TextBox_Principal.TXT_Text;
                }
            }

            if (Selsaro_TextBox_Evento_LostFocus != null)
            {
                Selsaro_TextBox_Evento_LostFocus(this, e);
            }
        }




        #endregion

        #region "EVENTOS DEL PROPIO TEXTBOX (DIBUJO RECTANGULO)"


        /// <summary>
        /// Es donde se dibuja el rectangulo defiende, ya que en el textbox propio lo perderia con 
        /// el cambio de control de textbox a panel
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Clearing with the Window colour fills the padding strip between the border and the
            // inner box.
            e.Graphics.Clear(SystemColors.Window);

            using (Pen _pl_ColorBorde = new Pen(g_obj_TextBox_Principal.Focused ? g_clr_BordeColorFoco : g_clr_BordeColorNormal))
            {
                // Width and height minus one keep the right and bottom lines inside the client
                // area, since GDI+ DrawRectangle covers width + 1 pixels.
                e.Graphics.DrawRectangle(_pl_ColorBorde, new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1));
            }

            base.OnPaint(e);
        }
        #endregion



        #region "TEXTBOX PRINCIPAL"

        #region "CLASE TEXTBOX_PRINCIPAL"

        /// <summary>
        /// Holds the actual text, filters keys by TXT_Tipos, and re-raises its events to the outer
        /// panel.
        /// </summary>
        internal class TextBox_Principal : TextBox
        {


            #region "EVENTOS TEXTBOX (MODIFICADOS)"

            public event KeyPressEventHandler TextBox_Inicial_KeyPress;
            public event KeyEventHandler TextBox_Inicial_KeyDown;
            public event KeyEventHandler TextBox_Inicial_KeyUp;
            public event EventHandler TextBox_Inicial_TextChanged;
            public event EventHandler TextBox_Inicial_GotFocus;
            public event EventHandler TextBox_Inicial_LostFocus;
            public event EventHandler TextBox_Inicial_Refresh;


            #endregion


            #region "PROPIEDADES TEXTBOX"
            /// <summary>
            /// A model whose Control_Contabilidad.numeroDigitosContabilidad is above 4 sets
            /// MaxLength to that count; for example, 8 limits input to 8 characters. A count of 4
            /// or less, a null model, or a null Control_Contabilidad leaves MaxLength as it was.
            /// The model is kept either way and, when non-null, changes txt_LostFocus.
            /// </summary>
            public INTERNO_ValoresGenerales_Modelo TXT_AutoCompletar_Mayor { set { g_mdl_INTERNO_ValoresGenerales_Modelo = value; if (g_mdl_INTERNO_ValoresGenerales_Modelo != null) { if (g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad != null) { if (g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad > 4) { MaxLength = g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad; } } } } }
            private INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo = null;

            #region "DECIMALES / DIGITOS"

            public G_ENUM_TEXTBOX_TIPODATO TXT_Tipos { get { return enum_tipos; } set { enum_tipos = value; } }
            private G_ENUM_TEXTBOX_TIPODATO enum_tipos = G_ENUM_TEXTBOX_TIPODATO.Textos;


            /// <summary>
            /// MODO -2: Enteros / Decimales  para que valide el total de caracteres
            /// </summary>
            [System.ComponentModel.Category("Tipo")]
            [System.ComponentModel.Browsable(true)]
            public int TXT_Tipo_Decimal_Enteros { get { return int_Entero; } set { int_Entero = value; } }
            /// <summary>
            /// Defaults allow 9 digits before the comma and 2 after it, for example 123456789,12.
            /// </summary>
            private int int_Entero = 9;
            /// <summary>
            /// MODO -3: Decimales
            /// </summary>
            [System.ComponentModel.Category("Modo")]
            [System.ComponentModel.Browsable(true)]
            public int TXT_Tipo_Decimal_Decimales { get { return int_Decimal; } set { int_Decimal = value; } }
            private int int_Decimal = 2;
            #endregion "DECIMALES / DIGITOS"

            public int TXT_MaxLength { get { return MaxLength; } set { MaxLength = value; } }
            public string TXT_SelectedText { get { return SelectedText; } }
            public int TXT_SelectionStart { get { return SelectionStart; } set { SelectionStart = value; } }
            public int TXT_SelectionLength { get { return SelectionLength; } set { SelectionLength = value; } }
            public bool TXT_Multiline { get { return Multiline; } set { Multiline = value; } }
            public char TXT_PasswordChar { get { return this.PasswordChar; } set { this.PasswordChar = value; } }
            public bool TXT_UseSystemPasswordChar { get { return UseSystemPasswordChar; } set { UseSystemPasswordChar = value; } }



            #region " PROPIEDADES PARA ENVIAR A TEXTBOX "

            public string TXT_Text { get { return Text; } set { Text = value; } }
            public string TXT_Texto_Inicial { get { return Text; } set { Text = value; } }

            public bool TXT_TabStop { get { return TabStop; } set { TabStop = value; } }
            public HorizontalAlignment TXT_TextAlign { get { return TextAlign; } set { TextAlign = value; } }
            public bool TXT_NoBloquear
            {
                get { return Enabled; }
                set
                {
                    Focus();
                    Enabled = value;
                }
            }
            public void TXT_Foco()
            {
                Focus();
                Invalidate();
            }

            public ScrollBars TXT_ScrollBars { get { return ScrollBars; } set { ScrollBars = value; } }
            public bool TXT_ReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }

            #endregion " PROPIEDADES PARA ENVIAR A TEXTBOX "

            #endregion



            #region " CONSTRUCTOR / DESTRUCTOR "

            public TextBox_Principal()
            {
                // With AutoSize off and no border, Dock Fill sizes the box to the panel's padded
                // area instead of to its font height.
                AutoSize = false;
                UseSystemPasswordChar = false;
                BorderStyle = System.Windows.Forms.BorderStyle.None;
                Dock = System.Windows.Forms.DockStyle.Fill;

                Enter += new EventHandler(txt_Refresh);
                Leave += new EventHandler(txt_Refresh);
                Resize += new EventHandler(txt_Refresh);
                EnabledChanged += new EventHandler(txt_Refresh);

                KeyPress += new KeyPressEventHandler(txt_KeyPress);
                KeyDown += new KeyEventHandler(txt_KeyDown);
                KeyUp += new KeyEventHandler(txt_KeyUp);
                TextChanged += new EventHandler(txt_TextChanged);
                GotFocus += new EventHandler(txt_GotFocus);
                LostFocus += new EventHandler(txt_LostFocus);

            }

            private void txt_Refresh(object sender, EventArgs e)
            {
                if (TextBox_Inicial_Refresh != null)
                {
                    TextBox_Inicial_Refresh(this, e);
                }
            }


            #endregion



            #region " FUNCIONES DE PINTADO "


            #region "EVENTOS TEXTBOX (MODIFICADOS)"


            /// <summary>
            /// Subscribers get the key first, as typed; the type filter then runs and may change
            /// KeyChar or Handled. ControlDigitos and ControlAutoCompletado_Mayor also set Handled
            /// back to false for keys they allow, overriding a subscriber.
            /// </summary>
            private void txt_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (TextBox_Inicial_KeyPress != null)
                {
                    TextBox_Inicial_KeyPress(this, e);
                }

                // Any type other than these three is not filtered.
                if (enum_tipos == G_ENUM_TEXTBOX_TIPODATO.Decimales)
                {
                    ControlDecimales(e);
                }
                else if (enum_tipos == G_ENUM_TEXTBOX_TIPODATO.Digitos)
                {
                    ControlDigitos(e);
                }
                else if (enum_tipos == G_ENUM_TEXTBOX_TIPODATO.AutoCompletado_Mayor)
                {
                    ControlAutoCompletado_Mayor(e);
                }
            }
            private void txt_KeyDown(object sender, KeyEventArgs e)
            {
                if (TextBox_Inicial_KeyDown != null)
                {
                    TextBox_Inicial_KeyDown(this, e);
                }

            }
            private void txt_KeyUp(object sender, KeyEventArgs e)
            {
                if (TextBox_Inicial_KeyUp != null)
                {
                    TextBox_Inicial_KeyUp(this, e);
                }
            }
            private void txt_TextChanged(object sender, EventArgs e)
            {
                if (TextBox_Inicial_TextChanged != null)
                {
                    TextBox_Inicial_TextChanged(this, e);
                }
            }
            private void txt_GotFocus(object sender, EventArgs e)
            {
                // Set before the event is raised, so subscribers already read true; LostFocus
                // clears it the same way.
                g_bol_TieneFoco = true;

                if (TextBox_Inicial_GotFocus != null)
                {
                    TextBox_Inicial_GotFocus(this, e);
                }
            }

            //Variable para saber si el textbox tiene el foco o no
            public bool g_bol_TieneFoco = false;
            private void txt_LostFocus(object sender, EventArgs e)
            {
                g_bol_TieneFoco = false;


                // Works on a copy. Text is reassigned only in the branches below, so trimming on
                // its own never changes the box.
                String _str_Valor = Text;

                try
                {


                    //CONVIERTE EL VALOR SEGÚN LA CONFIGU DE CONTABILIDAD SOBRE LOS TOTAL DE LOS CARACTERES DECIMALES
                    if (g_mdl_INTERNO_ValoresGenerales_Modelo != null)
                    {
                        // The target digit count is 4 unless the accounting setting is larger, the
                        // same rule TXT_AutoCompletar_Mayor uses for MaxLength.
                        int _int_CaracteresContabilidad = 4;

                        if (g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad != null)
                        {
                            if (g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad > 4)
                            {
                                _int_CaracteresContabilidad = g_mdl_INTERNO_ValoresGenerales_Modelo.Control_Contabilidad.numeroDigitosContabilidad;
                            }
                        }

                        if (_str_Valor.Trim().Length > 0)
                        {
                            _str_Valor = _str_Valor.Trim();

                            // Only values containing a '.' are rebuilt; without one, the text
                            // stays as typed.
                            int _int_Indexar = _str_Valor.IndexOf('.');

                            if (_int_Indexar > -1)
                            {
                                string _str_Valor_Entero = _str_Valor.Substring(0, _int_Indexar);
                                string _str_Valor_Decimal = "";

                                // A trailing dot leaves the decimal part empty; for example, "12."
                                // gives integer "12" and decimal "".
                                if (_int_Indexar > -1 && _int_Indexar != _str_Valor.Length - 1)
                                {
                                    _str_Valor_Decimal = _str_Valor.Substring(_int_Indexar + 1, _str_Valor.Length - (_int_Indexar + 1));
                                }


                                // Counts characters on both sides of the dot, and the dot itself
                                // is dropped from the result.
                                int _int_CaracteresEnteroDecimal = _str_Valor_Entero.Length + _str_Valor_Decimal.Length;

                                if (_int_CaracteresContabilidad > _int_CaracteresEnteroDecimal)
                                {
                                    int _int_Limite = _int_CaracteresContabilidad - _int_CaracteresEnteroDecimal;

                                    // Zeros go between the two parts until the target is reached.
                                    // For example, target 6 and "12.3": 3 characters, limit 3,
                                    // result "120003". With target 4, "12." becomes "1200".
                                    Text = _str_Valor_Entero + "".PadRight(_int_Limite, '0') + _str_Valor_Decimal;
                                }
                                else
                                {
                                    // When the parts already reach the target, only the dot is
                                    // removed; for example, target 4 and "123.45" gives "12345".
                                    Text = _str_Valor_Entero + _str_Valor_Decimal;
                                }
                            }

                        }
                    }
                    else
                    {
                        // Without a model, only Decimales boxes are reformatted, to
                        // TXT_Tipo_Decimal_Decimales places.
                        if (TXT_Tipos.Equals(G_ENUM_TEXTBOX_TIPODATO.Decimales))
                        {
                            Text = FormatearValor(Text);
                        }
                    }
                }
                catch (Exception _e)
                {
                    // Errors are logged and swallowed, so the LostFocus event below is still
                    // raised.
                    Control_Errores.Errores_Log("", _e, "Selsaro_TextBox/txt_LostFocus");
                }

                if (TextBox_Inicial_LostFocus != null)
                {
                    TextBox_Inicial_LostFocus(this, e);
                }
            }

            /// <summary>
            /// Allows an optional leading '-', digits up to int_Entero before a single ',',
            /// TXT_Tipo_Decimal_Decimales digits after it, and backspace. Each branch drops a key
            /// by setting Handled to true, and nothing here sets it back to false.
            /// </summary>
            private void ControlDecimales(KeyPressEventArgs e)
            {

                // A typed '.' becomes ',', so both keys enter the same separator and every later
                // check sees ','.
                if (e.KeyChar == '.')
                {
                    e.KeyChar = ',';
                }

                char _chr_Letra = e.KeyChar;

                // '-' is refused if one is already present, or if the caret is past position 0 in
                // a non-empty box, so it can only be the first character.
                if (_chr_Letra == '-' && (Text.IndexOf('-') != -1))
                {
                    e.Handled = true;
                }
                else if (_chr_Letra == '-' && Text.Length > 0 && SelectionStart > 0)
                {
                    e.Handled = true;
                }
                else if (_chr_Letra == ',' && (Text.IndexOf(',') != -1))
                {
                    e.Handled = true;
                }
                else if (_chr_Letra == ',' && Text.Length == 0)
                {
                    e.Handled = true;
                }
                else if (_chr_Letra == ',' && Text.Length > 0 && Text.Substring(0, 1).Equals("-") && SelectionStart < 2)
                {
                    e.Handled = true;
                }
                else if (_chr_Letra == ',' && Text.Length > 0 && !Text.Substring(0, 1).Equals("-") && SelectionStart < 1)
                {
                    e.Handled = true;
                }
                else
                {
                    // Anything other than digits, code 8 (ASCII backspace), ',' and '-' is
                    // dropped, including other control characters.
                    if (!(char.IsDigit(_chr_Letra)) && _chr_Letra != 8 && _chr_Letra != ',' && _chr_Letra != '-')
                    {
                        e.Handled = true;
                    }
                    if (char.IsDigit(_chr_Letra))
                    {
                        int _int_Caso = 0;

                        // Case 1 means the caret is after the comma, so the digit would go into
                        // the decimal part.
                        if (Text.IndexOf(',') > -1 && SelectionStart > Text.IndexOf(','))
                        {
                            _int_Caso = 1;
                        }

                        if (_int_Caso == 0)
                        {
                            string _str_ParteEntera = "";
                            if (Text.Length > 0)
                            {
                                if (Text.IndexOf(',') != -1)
                                {
                                    _str_ParteEntera = Text.Substring(0, Text.IndexOf(','));
                                }
                                else
                                {
                                    _str_ParteEntera = Text;
                                }
                            }



                            // The integer part is everything before the comma, counting a leading
                            // '-'. With the default 9, "123456789" refuses a tenth digit unless
                            // some text is selected, since typing would then replace it.
                            if (_str_ParteEntera.Length >= int_Entero && SelectedText.Length == 0)
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            string _str_ParteDecimal = "";
                            //Se añade la longitud de la parte decimal
                            if (Text.IndexOf(',') < Text.Length - 1)
                            {
                                // Stays empty when the comma is the last character.
                                _str_ParteDecimal = Text.Substring(Text.IndexOf(',') + 1,
                                                  Text.Length - (Text.IndexOf(',') + 1));
                            }
                            // With 2 decimals, "12,34" refuses another digit after the comma
                            // unless text is selected.
                            if (_str_ParteDecimal.Length >= TXT_Tipo_Decimal_Decimales && SelectedText.Length == 0)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        if (_chr_Letra == ',')
                        {
                            // When ',' is typed among digits and more than the allowed decimals
                            // follow the caret, the text is rebuilt keeping only that many. For
                            // example, "123456" with the caret at 2 and 2 decimals becomes "12,34"
                            // with the caret at 3. Otherwise the comma is inserted normally.
                            int _int_LongitudP2 = Text.Length - SelectionStart;
                            string _str_Temporal = Text.Substring(0, SelectionStart);
                            if (_int_LongitudP2 > TXT_Tipo_Decimal_Decimales)
                            {
                                // Handled is set after the manual insert so the comma is not typed
                                // a second time.
                                Text = _str_Temporal + "," + Text.Substring(SelectionStart, TXT_Tipo_Decimal_Decimales);
                                SelectionStart = _str_Temporal.Length + 1;
                                e.Handled = true;
                            }
                        }
                    }

                    // Overtyping or deleting a selection that contains the comma removes it, which
                    // merges both parts into one integer part.
                    if (SelectedText.Contains(","))
                    {
                        if (!SelectedText.Equals(","))
                        {
                            // The selection contains a comma, so Text does too, and both splits
                            // have a second element.
                            string _str_ParteEnteraT = Text.Substring(0, Text.IndexOf(','));
                            //Capturar Parte Decimal del Texto Total
                            string _str_ParteDecimalT = Text.Split(',')[1];
                            string _str_ParteDecimalF = Text.Substring(Text.IndexOf(',') + 1, _str_ParteDecimalT.Length);
                            //Capturar Parte Entera del Texto Seleccionado
                            string _str_ParteEnteraS = SelectedText.Split(',')[0];
                            //Capturar Parte Decimal del Texto Seleccionado
                            string _str_ParteDecimalS = SelectedText.Split(',')[1];

                            // Digits left after replacing the selection, plus one for the typed
                            // character unless it is backspace, must fit within int_Entero. For
                            // example, "1234,56" with "4,5" selected leaves 3 + 1, and a typed
                            // digit makes 5, which is accepted while int_Entero is at least 5.
                            int _int_NumeroEnteros = _str_ParteEnteraT.Length - _str_ParteEnteraS.Length;
                            int _int_NumeroDecimales = _str_ParteDecimalF.Length - _str_ParteDecimalS.Length;

                            int _int_Buffer = 0;

                            if (_chr_Letra != 8)
                            {
                                _int_Buffer = 1;
                            }

                            if (_int_NumeroEnteros + _int_NumeroDecimales + _int_Buffer > int_Entero)
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            // Selecting only the comma blocks every key, so the comma cannot be
                            // overtyped or deleted on its own this way.
                            e.Handled = true;
                        }

                    }


                    // Backspace with the caret right after the comma deletes it. That is refused
                    // when the merged digits exceed int_Entero; for example, "12345678,90" gives
                    // 10 > 9 with the default.
                    if (_chr_Letra == 8 && this.Text.Contains(","))
                    {
                        string _str_ParteEnteraT = this.Text.Substring(0, Text.IndexOf(','));

                        if (this.SelectionStart == _str_ParteEnteraT.Length + 1)
                        {
                            //Capturar Parte Decimal del Texto Total
                            string _str_ParteDecimalT = this.Text.Split(',')[1];

                            string _str_ParteDecimalF = this.Text.Substring(this.Text.IndexOf(',') + 1, _str_ParteDecimalT.Length);

                            if (_str_ParteEnteraT.Length + _str_ParteDecimalF.Length > this.int_Entero)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }

            }
            /// <summary>
            /// Allows digits up to int_Entero, not counting a leading '-', a single '-' at position
            /// 0, and control characters; everything else is dropped. Unlike ControlDecimales, it
            /// ignores selected text, so "-123456789" with 9 allowed refuses every digit even when
            /// part of it is selected.
            /// </summary>
            private void ControlDigitos(KeyPressEventArgs e)
            {
                if (char.IsDigit(e.KeyChar))
                {
                    string _str_Texto = Text;
                    if (_str_Texto.Length > 0 && _str_Texto.Substring(0, 1).Equals("-"))
                    {
                        _str_Texto = _str_Texto.Substring(1, _str_Texto.Length - 1);
                    }

                    if (!(_str_Texto.Length < int_Entero))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if (e.KeyChar == '-' && (Text.IndexOf('-') != -1))
                    {
                        e.Handled = true;
                    }
                    else if (e.KeyChar == '-' && Text.Length > 0 && SelectionStart > 0)
                    {
                        e.Handled = true;
                    }
                    else if (e.KeyChar == '-')
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }


            /// <summary>
            /// Controla que solo escriban en txt los caracteres permitidos
            /// </summary>
            /// <param name="e"></param>
            private void ControlAutoCompletado_Mayor(KeyPressEventArgs e)
            {
                // ',' becomes '.', so both keys enter a dot.
                if (e.KeyChar == ',')
                {
                    e.KeyChar = '.';
                }

                // Until the text holds a '.', every key passes, letters included; afterwards only
                // digits and control characters do. For example, "12." accepts "3" but not "." or
                // "a".
                if (Text.IndexOf('.') == -1)
                {
                    e.Handled = false;
                }
                else if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }

            #endregion

            #region "FUNCIONES PÚBLICAS TXT"

            /// <summary>
            /// Calcula el formato de valor
            /// </summary>
            /// <param name="_str_valor">Valor</param>
            /// <returns>Valor Formateado</returns>
            public string FormatearValor(string _str_valor)
            {
                // Trims the value and, if Funciones.IsNumeric accepts it, parses it as a decimal
                // and formats it to TXT_Tipo_Decimal_Decimales fixed places, using the current
                // culture for both parsing and output. Blank, rejected or unparsable input comes
                // back as passed in, because the catch ignores the exception.
                try
                {
                    if (_str_valor.Trim().Length > 0)
                    {
                        if (Funciones.IsNumeric(_str_valor.Trim()))
                        {
                            // With 0 places the value is rounded to a whole number; with 2 places,
                            // 1.5 becomes 1.50 (separator per culture).
                            if (TXT_Tipo_Decimal_Decimales == 0)
                            {
                                _str_valor = string.Format("{0:0}", decimal.Parse(_str_valor.Trim()));
                            }
                            else if (TXT_Tipo_Decimal_Decimales == 1)
                            {
                                _str_valor = string.Format("{0:0.0}", decimal.Parse(_str_valor.Trim()));
                            }
                            else if (TXT_Tipo_Decimal_Decimales == 2)
                            {
                                _str_valor = string.Format("{0:0.00}", decimal.Parse(_str_valor.Trim()));
                            }
                            else if (TXT_Tipo_Decimal_Decimales == 4)
                            {
                                _str_valor = string.Format("{0:0.0000}", decimal.Parse(_str_valor.Trim()));
                            }
                            else if (TXT_Tipo_Decimal_Decimales == 5)
                            {
                                _str_valor = string.Format("{0:0.00000}", decimal.Parse(_str_valor.Trim()));
                            }
                            else
                            {
                                // Any place count not listed, such as 3, 6 or a negative value,
                                // gives three decimals; for example, 1.5 becomes 1.500.
                                _str_valor = string.Format("{0:0.000}", decimal.Parse(_str_valor.Trim()));
                            }

                        }
                    }
                }
                catch (Exception)
                {
                }
                return _str_valor;
            }


            #endregion

            #endregion


        }

        #endregion "CLASE TEXTBOX_PRINCIPAL"
        #endregion "TEXTBOX"
    }







}
