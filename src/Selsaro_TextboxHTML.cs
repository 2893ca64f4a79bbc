/*
 * A WinForms user control that turns an embedded WebBrowser into a rich-text HTML editor with a
 * formatting toolbar. Toolbar clicks and the font combos send editing commands through the managed
 * HtmlDocument.ExecCommand, while the current formatting is read back through the MSHTML
 * IHTMLDocument2 captured at construction. A timer started on Load polls that document every 200
 * ms once its readyState is complete. Each poll syncs the toggle buttons and combos to the
 * formatting at the caret, attaches the Enter-key listener once, and raises the public change and
 * tick events. Boolean flags stop the control's own programmatic combo updates from being
 * re-applied to the document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Security;
using Microsoft.Win32;
using System.Reflection;
using MSHTML;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq.Expressions;
using System.Security.Authentication.ExtendedProtection;
using System.Resources;
using Microsoft.Win32.SafeHandles;

namespace WelneVan
{
    public partial class Selsaro_TextboxHTML : UserControl
    {
        #region * Miembros privados *

        /// <summary>
        /// COM view of the editor document, captured once in Configurar_Navegador. It is used for
        /// queryCommandState and queryCommandValue reads and for adding the stylesheet. It stays
        /// null when no document exists, and ReadyState then reports Uninitialized.
        /// </summary>
        IHTMLDocument2 g_obj_IHTMLDocument2;
        /// <summary>
        /// Set on the first timer tick, when the parent form handler is hooked; ParentForm is not
        /// yet available while the constructor runs.
        /// </summary>
        private bool g_bol_Timer_Iniciado = false;
        private DateTime g_dtt_UltimaEntrada = DateTime.Now;
        /// <summary>
        /// True once Body_KeyDown has been attached to the document body, so repeated ticks do not
        /// add the handler again.
        /// </summary>
        private bool g_bol_Configuracion = false;
        /// <summary>
        /// Raised while code sets the font-name combo text, so the combo's handler does not push
        /// that value back into the document.
        /// </summary>
        private bool g_bol_Actualizando_NombreFuente = false;
        /// <summary>
        /// Raised while the timer writes the size combo text. Without it, the "0" shown for an
        /// unknown size would fall through to the default case and apply size 7.
        /// </summary>
        private bool g_bol_Actualizando_DimensionFuente = false;
        /// <summary>
        /// Makes the paragraph-margin stylesheet be added only on the first focus that has a
        /// document. It is never reset here.
        /// </summary>
        private bool g_bol_SeAplicoEstilo = false;

        #endregion

        #region * Propiedades *

        [Browsable(false)]
        public string Selsaro_TextboxHTML_HTML
        {
            // Whole document text including head, as opposed to Selsaro_TextboxHTML_CuerpoHTML,
            // which is only the body's inner HTML.
            get
            {
                // Reads the browser's DocumentText, which is the whole document string including
                // the head.
                if (wbr_Principal.DocumentText != null)
                {
                    string h_str_HTML = wbr_Principal.DocumentText;
                    return h_str_HTML;
                }
                return string.Empty;
            }
            set
            {
                // Assigning DocumentText loads a new document into the browser in place of the
                // current one.
                if (wbr_Principal.DocumentText != null) wbr_Principal.DocumentText = value;
            }
        }

        /// <summary>
        /// Only the inner HTML of the body, without html or head markup.
        /// </summary>
        public string Selsaro_TextboxHTML_CuerpoHTML
        {
            get
            {
                if ((wbr_Principal.Document != null) && (wbr_Principal.Document.Body != null))
                {
                    // Returns the live DOM state, so edits made in design mode are included.
                    return wbr_Principal.Document.Body.InnerHtml;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // Does nothing when the document has no body yet.
                if (wbr_Principal.Document.Body != null) wbr_Principal.Document.Body.InnerHtml = value;
            }
        }

        #endregion

        #region * Eventos Selsaro *

        /// <summary>
        /// Raised from the browser's own GotFocus and LostFocus, so hosts see focus changes of the
        /// editing surface rather than of the UserControl.
        /// </summary>
        public event EventHandler Selsaro_TextboxHTML_Evento_GotFocus;
        public event EventHandler Selsaro_TextboxHTML_Evento_LostFocus;

        #endregion

        #region * Eventos internos *

        /// <summary>
        /// Forwarded from the toolbar buttons' CheckedChanged. In this class only the timer refresh
        /// sets Checked, so these fire when the polled state at the caret changes.
        /// </summary>
        public event MethodInvoker g_evt_Negrita_Changed;
        public event MethodInvoker g_evt_Italica_Changed;
        public event MethodInvoker g_evt_Subrayado_Changed;
        public event MethodInvoker g_evt_Numeracion_Changed;
        public event MethodInvoker g_evt_Listado_Changed;
        public event MethodInvoker g_evt_JustificadoIzquierda_Changed;
        public event MethodInvoker g_evt_JustificadoCentro_Changed;
        public event MethodInvoker g_evt_JustificadoDerecha_Changed;
        public event MethodInvoker g_evt_JustificadoCompleto_Changed;
        /// <summary>
        /// Raised by the timer refresh only when it writes a different value into the font-name or
        /// font-size combo.
        /// </summary>
        public event MethodInvoker g_evt_HtmlFuenteNombre_Changed;
        public event MethodInvoker g_evt_HtmlFuenteDimension_Changed;
        /// <summary>
        /// Raised when Enter is pressed without Shift; a handler can set Cancel to block the
        /// default line break.
        /// </summary>
        public event EventHandler<EnterKeyEventArgs> g_evt_EnterKeyEvent;
        /// <summary>
        /// Raised at the end of every timer tick that found the document complete.
        /// </summary>
        public event TickDelegate g_evt_Tick;

        #endregion

        #region * Tipos *

        public delegate void TickDelegate();

        /// <summary>
        /// Passed to g_evt_EnterKeyEvent; Cancel starts false, so the key goes through unless a
        /// handler changes it.
        /// </summary>
        public class EnterKeyEventArgs : EventArgs
        {
            public bool Cancel
            {
                get { return _cancel; }
                set { _cancel = value;  }
            }

            private bool _cancel = false;

            public EnterKeyEventArgs() : base() { }
        }

        #endregion

        #region * Constructor *

        public Selsaro_TextboxHTML()
        {
            // Must run first, because every Configurar_ call below works on controls that
            // InitializeComponent creates.
            InitializeComponent();
            Configurar_Eventos();
            Configurar_Timer();
            // Loads the empty document and switches design mode on; the font combos are filled
            // afterwards.
            Configurar_Navegador();
            Configurar_Fuente_Nombres();
            Configurar_Fuente_Dimension();

            // * Eventos internos
            btn_Negrita.CheckedChanged += (e, m) =>
            {
                // The MethodInvoker events take no arguments, so subscribers query the Esta_
                // methods or the buttons to learn the new state.
                if (g_evt_Negrita_Changed != null) g_evt_Negrita_Changed();
            };

            btn_Italica.CheckedChanged += (e, m) =>
            {
                if (g_evt_Italica_Changed != null) g_evt_Italica_Changed();
            };

            btn_Subrayado.CheckedChanged += (e, m) =>
            {
                if (g_evt_Subrayado_Changed != null) g_evt_Subrayado_Changed();
            };

            btn_Numeracion.CheckedChanged += (e, m) =>
            {
                if (g_evt_Numeracion_Changed != null) g_evt_Numeracion_Changed();
            };

            btn_Listado.CheckedChanged += (e, m) =>
            {
                if (g_evt_Listado_Changed != null) g_evt_Listado_Changed();
            };

            btn_Justificado_Izquierda.CheckedChanged += (e, m) =>
            {
                if (g_evt_JustificadoIzquierda_Changed != null) g_evt_JustificadoIzquierda_Changed();
            };

            btn_Justificado_Centrado.CheckedChanged += (e, m) =>
            {
                if (g_evt_JustificadoCentro_Changed != null) g_evt_JustificadoCentro_Changed();
            };

            btn_Justificado_Derecha.CheckedChanged += (e, m) =>
            {
                if (g_evt_JustificadoDerecha_Changed != null) g_evt_JustificadoDerecha_Changed();
            };

            btn_Justificado_Completo.CheckedChanged += (e, m) =>
            {
                if (g_evt_JustificadoCompleto_Changed != null) g_evt_JustificadoCompleto_Changed();
            };
        }

        #endregion

        #region * Métodos Selsaro*

        public void Selsaro_TextboxHTML_Limpiar()
        {
            // Clears the content while keeping the loaded document and its design mode; nothing
            // happens when there is no body.
            if (wbr_Principal.Document.Body != null) wbr_Principal.Document.Body.InnerHtml = "";
        }
        public void Pegar_Texto_Portapapeles()
        {
            // Focus goes to the browser first because the Paste command inserts at the browser's
            // current selection.
            wbr_Principal.Focus();
            wbr_Principal.Document.ExecCommand("Paste", false, null);
        }

        #endregion

        #region * Métodos privados *

        #region Eventos

        private void Selsaro_TextboxHTML_Load(object sender, EventArgs e)
        {
            // Polling starts only once the control is loaded into its container, since the first
            // tick needs ParentForm.
            timer.Start();
        }

        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling and removes the handler, so a later close of the same form does not
            // run it again.
            timer.Stop();
            ParentForm.FormClosed -= ParentForm_FormClosed;
        }

        private void Configurar_Eventos()
        {
            wbr_Principal.GotFocus += new EventHandler(wbr_Principal_GotFocus);
            wbr_Principal.LostFocus += new EventHandler(wbr_Principal_LostFocus);
            // contentEditable is added only for browser versions 9 and up; older engines rely on
            // the designMode set in Configurar_Navegador.
            if (wbr_Principal.Version.Major >= 9) wbr_Principal.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbr_Principal_DocumentCompleted);
        }

        private void wbr_Principal_GotFocus(object sender, EventArgs e)
        {
            // Moves focus into the body element so typing goes into the editable content.
            Poner_Foco();

            if (!g_bol_SeAplicoEstilo && g_obj_IHTMLDocument2 != null)
            {
                // Sets paragraph margins to zero, so each Enter-created paragraph sits without
                // extra vertical space.
                IHTMLStyleSheet h_obj_IHTMLStyleSheet = g_obj_IHTMLDocument2.createStyleSheet("", 0);
                h_obj_IHTMLStyleSheet.cssText = "p { margin: 0; }";
                g_bol_SeAplicoEstilo = true;
            }

            Selsaro_TextboxHTML_Evento_GotFocus?.Invoke(this, e);
        }

        private void Poner_Foco()
        {
            if ((wbr_Principal.Document != null) && (wbr_Principal.Document.Body != null)) wbr_Principal.Document.Body.Focus();
        }

        private void wbr_Principal_LostFocus(object sender, EventArgs e)
        {
            Selsaro_TextboxHTML_Evento_LostFocus?.Invoke(this, e);
        }

        private void wbr_Principal_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (wbr_Principal.Document.Body != null)
            {
                // Applied after every completed load, including loads started by setting
                // Selsaro_TextboxHTML_HTML.
                wbr_Principal.Document.Body.SetAttribute("contentEditable", "true");
            }
        }

        #endregion

        #region Configuración

        private void Configurar_Navegador()
        {
            // Gives the editor a minimal empty document, so body and head exist for the rest of
            // the setup.
            wbr_Principal.DocumentText = "<html><head></head><body></body></html>";
            g_obj_IHTMLDocument2 = wbr_Principal.Document?.DomDocument as IHTMLDocument2;
            // Without a browser engine there is no document yet; the editor then stays uninitialized.
            if (g_obj_IHTMLDocument2 != null) g_obj_IHTMLDocument2.designMode = "On";
        }

        private void Configurar_Timer()
        {
            // 200 ms between ticks means the toolbar refreshes about five times a second.
            timer.Interval = 200;
            timer.Tick += new System.EventHandler(timer_Pulsacion);
        }

        private void Configurar_Fuente_Nombres()
        {
            AutoCompleteStringCollection h_coll_CadenaAutoCompletado = new AutoCompleteStringCollection();

            // Fills both the drop-down list and the autocomplete suggestions with the installed
            // font families.
            foreach (FontFamily h_fnt_Familia in FontFamily.Families)
            {
                cbo_Fuente_Nombre.Items.Add(h_fnt_Familia.Name);
                h_coll_CadenaAutoCompletado.Add(h_fnt_Familia.Name);
            }

            // The name is committed when the combo loses focus, not on every keystroke, so partly
            // typed names are not applied.
            cbo_Fuente_Nombre.Leave += new EventHandler(cbo_Fuente_Nombre_TextChanged);
            cbo_Fuente_Nombre.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbo_Fuente_Nombre.AutoCompleteSource = AutoCompleteSource.CustomSource;
            cbo_Fuente_Nombre.AutoCompleteCustomSource = h_coll_CadenaAutoCompletado;
        }

        private void Configurar_Fuente_Dimension()
        {
            // Items "1" to "7" match the seven sizes the HTML FontSize command accepts.
            for (int h_int_Iterador = 1; h_int_Iterador <= 7; h_int_Iterador++)
            {
                cbo_Fuente_Dimension.Items.Add(h_int_Iterador.ToString());
            }

            // KeyPress limits typing to single digits, and TextChanged applies each new value at
            // once.
            cbo_Fuente_Dimension.TextChanged += new EventHandler(cbo_Fuente_Dimension_TextChanged);
            cbo_Fuente_Dimension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cbo_Fuente_Dimension_KeyPress);
        }

        #endregion

        #region Eventos de controles

        private void cbo_Fuente_Nombre_TextChanged(object sender, EventArgs e)
        {
            if (g_bol_Actualizando_NombreFuente) return;

            FontFamily h_fnt_Familia;

            try
            {
                // Constructing a FontFamily checks that the typed name is an installed font; an
                // unknown name throws.
                h_fnt_Familia = new FontFamily(cbo_Fuente_Nombre.Text);
            }
            catch (Exception)
            {
                g_bol_Actualizando_NombreFuente = true;
                // On an invalid name the combo falls back to the font at the caret, or to empty
                // text when that cannot be read. The flag brackets the write so it is not taken as
                // new input.
                cbo_Fuente_Nombre.Text = FontName?.GetName(0) ?? string.Empty;
                g_bol_Actualizando_NombreFuente = false;
                return;
            }

            // Goes through the FontName setter, which runs the FontName command on the current
            // selection.
            FontName = h_fnt_Familia;
        }

        private void cbo_Fuente_Dimension_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A digit replaces the whole text instead of being appended. For example, typing '5'
            // sets the text to "5", while '0', '8' and '9' are swallowed.
            if (char.IsNumber(e.KeyChar))
            {
                e.Handled = true;
                if (e.KeyChar <= '7' && e.KeyChar > '0') this.cbo_Fuente_Dimension.Text = e.KeyChar.ToString();
            }
            else if (!char.IsControl(e.KeyChar))
            {
                // Letters and symbols are blocked, but control keys such as Backspace still reach
                // the combo.
                e.Handled = true;
            }
        }

        private void cbo_Fuente_Dimension_TextChanged(object sender, EventArgs e)
        {
            if (g_bol_Actualizando_DimensionFuente) return;

            // Trim lets " 3" count as "3". Any other text, including empty or "0", falls to the
            // default case and applies size 7.
            switch (cbo_Fuente_Dimension.Text.Trim())
            {
                case "1":
                    FontSize = FontSize.One;
                    break;
                case "2":
                    FontSize = FontSize.Two;
                    break;
                case "3":
                    FontSize = FontSize.Three;
                    break;
                case "4":
                    FontSize = FontSize.Four;
                    break;
                case "5":
                    FontSize = FontSize.Five;
                    break;
                case "6":
                    FontSize = FontSize.Six;
                    break;
                case "7":
                    FontSize = FontSize.Seven;
                    break;
                default:
                    FontSize = FontSize.Seven;
                    break;
            }

        }

        #endregion

        #region Actualización

        private void timer_Pulsacion(object sender, EventArgs e)
        {
            if (!g_bol_Timer_Iniciado)
            {
                // ParentForm is read here rather than in the constructor because the control has a
                // parent form only once it is hosted.
                ParentForm.FormClosed += ParentForm_FormClosed;
                g_bol_Timer_Iniciado = true;
                g_dtt_UltimaEntrada = DateTime.Now;
            }

            // Until the document reports complete, the tick does nothing else, which also keeps
            // g_evt_Tick from firing.
            if (ReadyState != ReadyState.Complete) return;

            // Called each tick but attaches the body listener only once; it waits for a complete
            // document so that Body exists.
            SetupKeyListener();

            // Each Checked assignment raises CheckedChanged only when the value differs, which
            // drives the g_evt_ events above.
            btn_Negrita.Checked = Esta_En_Negrita();
            btn_Italica.Checked = Esta_En_Italica();
            btn_Subrayado.Checked = Esta_Subrayado();
            btn_Justificado_Izquierda.Checked = Esta_Justificado_Izquierda();
            btn_Justificado_Centrado.Checked = Esta_Justificado_Centro();
            btn_Justificado_Derecha.Checked = Esta_Justificado_Derecha();
            btn_Justificado_Completo.Checked = Esta_Justificado_Completo();
            btn_Numeracion.Checked = Esta_En_Numeracion();
            btn_Listado.Checked = Esta_En_Listado();
            Actualizar_Combo_FuenteNombre();
            Actualizar_Combo_FuenteDimension();

            if (g_evt_Tick != null) g_evt_Tick();
        }

        /// <summary>
        /// Tells us the current state of the editor
        /// </summary>
        public ReadyState ReadyState
        {
            get
            {
                // Any readyState string not listed, or no document, is treated as Uninitialized,
                // which keeps the timer idle.
                switch (g_obj_IHTMLDocument2?.readyState.ToLower())
                {
                    case "uninitialized": return ReadyState.Uninitialized;
                    case "loading": return ReadyState.Loading;
                    case "loaded": return ReadyState.Loaded;
                    case "interactive": return ReadyState.Interactive;
                    case "complete": return ReadyState.Complete;
                }

                return ReadyState.Uninitialized;
            }
        }

        private void SetupKeyListener()
        {
            if (!g_bol_Configuracion)
            {
                this.wbr_Principal.Document.Body.KeyDown += new HtmlElementEventHandler(Body_KeyDown);
                g_bol_Configuracion = true;
            }
        }

        private void Body_KeyDown(object sender, HtmlElementEventArgs e)
        {
            // Only a plain Enter is intercepted; Shift+Enter always keeps the browser's default
            // behavior.
            if (e.KeyPressedCode == (int)Keys.Return && e.ShiftKeyPressed == false)
            {
                bool cancel = false;

                if (this.g_evt_EnterKeyEvent != null)
                {
                    EnterKeyEventArgs args = new EnterKeyEventArgs();
                    g_evt_EnterKeyEvent(this, args);
                    cancel = args.Cancel;
                }

                // Setting ReturnValue to false cancels the browser's default handling of the key,
                // so no line break is inserted.
                e.ReturnValue = (cancel == false);
            }
        }

        #endregion

        #region Métodos del editor

        /// <summary>
        /// Gets/Sets the font family used
        /// </summary>
        [Browsable(false)]
        public System.Drawing.FontFamily FontName
        {
            get
            {
                // Returns null when the document is not complete, the command value is not a
                // string, or the font is not installed.
                if (ReadyState != ReadyState.Complete) return null;
                string h_str_Nombre = g_obj_IHTMLDocument2.queryCommandValue("FontName") as string;
                if (h_str_Nombre == null) return null;
                try
                {
                    return new FontFamily(h_str_Nombre);
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }

            set
            {
                // A null value is ignored and the document is left unchanged.
                if (value != null)
                    wbr_Principal.Document.ExecCommand("FontName", false, value.Name);
            }
        }

        private void Actualizar_Combo_FuenteNombre()
        {
            // Skipped while the combo has focus, so the poll does not overwrite a name the user is
            // still typing.
            if (!cbo_Fuente_Nombre.Focused)
            {
                FontFamily h_fam_Familia = this.FontName;
                // When the font at the caret cannot be resolved, the combo keeps its last text.
                if (h_fam_Familia != null)
                {
                    string h_str_Nombre = h_fam_Familia.Name;
                    if (h_str_Nombre != cbo_Fuente_Nombre.Text)
                    {
                        g_bol_Actualizando_NombreFuente = true;
                        cbo_Fuente_Nombre.Text = h_str_Nombre;
                        // Raised inside the flagged section, so handlers that set the combo text
                        // do not push the value back into the document.
                        if (this.g_evt_HtmlFuenteNombre_Changed != null) g_evt_HtmlFuenteNombre_Changed();
                        g_bol_Actualizando_NombreFuente = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the Font Size used
        /// </summary>
        [Browsable(false)]
        public FontSize FontSize { get
            {
                if (ReadyState != ReadyState.Complete) return WelneVan.FontSize.NA;
                // The command value is compared as text, so any value outside "1" to "7" reports
                // NA.
                switch(g_obj_IHTMLDocument2.queryCommandValue("FontSize").ToString())
                {
                    case "1":
                        return WelneVan.FontSize.One;
                    case "2":
                        return WelneVan.FontSize.Two;
                    case "3":
                        return WelneVan.FontSize.Three;
                    case "4":
                        return WelneVan.FontSize.Four;
                    case "5":
                        return WelneVan.FontSize.Five;
                    case "6":
                        return WelneVan.FontSize.Six;
                    case "7":
                        return WelneVan.FontSize.Seven;
                }

                return WelneVan.FontSize.NA;

            } set
            {
                int h_int_Tamaño;

                switch (value)
                {
                    case WelneVan.FontSize.One: h_int_Tamaño = 1; break;
                    case WelneVan.FontSize.Two: h_int_Tamaño = 2; break;
                    case WelneVan.FontSize.Three: h_int_Tamaño = 3; break;
                    case WelneVan.FontSize.Four: h_int_Tamaño = 4; break;
                    case WelneVan.FontSize.Five: h_int_Tamaño = 5; break;
                    case WelneVan.FontSize.Six: h_int_Tamaño = 6; break;
                    case WelneVan.FontSize.Seven: h_int_Tamaño = 7; break;
                    // NA and any unlisted value apply size 7, the same fallback the size combo
                    // uses.
                    default: h_int_Tamaño = 7; break;
                }

                wbr_Principal.Document.ExecCommand("FontSize", false, h_int_Tamaño.ToString());
            }
        }

        private void Actualizar_Combo_FuenteDimension()
        {
            // Skipped while the size combo has focus, for the same reason as the font-name combo.
            if (!cbo_Fuente_Dimension.Focused)
            {
                int h_int_Tamaño;

                switch (this.FontSize)
                {
                    case WelneVan.FontSize.One: h_int_Tamaño = 1; break;
                    case WelneVan.FontSize.Two: h_int_Tamaño = 2; break;
                    case WelneVan.FontSize.Three: h_int_Tamaño = 3; break;
                    case WelneVan.FontSize.Four: h_int_Tamaño = 4; break;
                    case WelneVan.FontSize.Five: h_int_Tamaño = 5; break;
                    case WelneVan.FontSize.Six: h_int_Tamaño = 6; break;
                    case WelneVan.FontSize.Seven: h_int_Tamaño = 7; break;
                    // NA is shown as "0". The flag set below keeps that text from being applied,
                    // because TextChanged would map "0" to size 7.
                    case WelneVan.FontSize.NA: h_int_Tamaño = 0; break;
                    default: h_int_Tamaño = 7; break;
                }

                string h_str_Tamaño = Convert.ToString(h_int_Tamaño);

                // For example, with the caret in size-4 text and the combo already showing "4",
                // nothing is written and no event fires.
                if (h_str_Tamaño != cbo_Fuente_Dimension.Text)
                {
                    g_bol_Actualizando_DimensionFuente = true;
                    cbo_Fuente_Dimension.Text = h_str_Tamaño;
                    if (this.g_evt_HtmlFuenteDimension_Changed != null) g_evt_HtmlFuenteDimension_Changed();
                    g_bol_Actualizando_DimensionFuente = false;
                }
            }
        }

        /// <summary>
        /// The Esta_ methods report whether the named formatting command is active at the current
        /// selection. The timer uses them for the toggle buttons, and they read the COM document
        /// directly.
        /// </summary>
        public bool Esta_En_Negrita()
        {
            return g_obj_IHTMLDocument2.queryCommandState("Bold");
        }

        public bool Esta_En_Italica()
        {
            return g_obj_IHTMLDocument2.queryCommandState("Italic");
        }

        public bool Esta_Subrayado()
        {
            return g_obj_IHTMLDocument2.queryCommandState("Underline");
        }

        public bool Esta_Justificado_Izquierda()
        {
            return g_obj_IHTMLDocument2.queryCommandState("JustifyLeft");
        }

        public bool Esta_Justificado_Centro()
        {
            return g_obj_IHTMLDocument2.queryCommandState("JustifyCenter");
        }

        public bool Esta_Justificado_Derecha()
        {
            return g_obj_IHTMLDocument2.queryCommandState("JustifyRight");
        }

        public bool Esta_Justificado_Completo()
        {
            return g_obj_IHTMLDocument2.queryCommandState("JustifyFull");
        }

        public bool Esta_En_Numeracion()
        {
            return g_obj_IHTMLDocument2.queryCommandState("InsertOrderedList");
        }

        public bool Esta_En_Listado()
        {
            return g_obj_IHTMLDocument2.queryCommandState("InsertUnorderedList");
        }

        #endregion

        #region Acciones del editor

        private void btn_Negrita_Click(object sender, EventArgs e)
        {
            // The toolbar buttons never set Checked themselves; the next timer tick reflects the
            // new state.
            wbr_Principal.Document.ExecCommand("Bold", false, null);
        }

        private void btn_Italica_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("Italic", false, null);
        }

        private void btn_Subrayado_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("Underline", false, null);
        }

        private void btn_ColorLetra_Click(object sender, EventArgs e)
        {
            // Starts the dialog at the color at the caret, and applies a color only when the
            // dialog returns OK.
            Color h_clr_Texto = this.EditorForeColor;
            if (this.ShowColorDialog(ref h_clr_Texto)) this.EditorForeColor = h_clr_Texto;
        }

        private void btn_ColorFondoLetra_Click(object sender, EventArgs e)
        {
            Color h_clr_Fondo = this.EditorBackColor;
            if (this.ShowColorDialog(ref h_clr_Fondo)) this.EditorBackColor = h_clr_Fondo;
        }

        private void btn_Justificado_Izquierda_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("JustifyLeft", false, null);
        }

        private void btn_Justificado_Centrado_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("JustifyCenter", false, null);
        }

        private void btn_Justificado_Derecha_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("JustifyRight", false, null);
        }

        private void btn_Justificado_Completo_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("JustifyFull", false, null);
        }

        private void btn_Numeracion_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("InsertOrderedList", false, null);
        }

        private void btn_Listado_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("InsertUnorderedList", false, null);
        }

        /// <summary>
        /// Outdent and Indent have no toggle state, so the timer does not poll them.
        /// </summary>
        private void btn_Disminuir_Identacion_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("Outdent", false, null);
        }

        private void btn_Aumentar_Identacion_Click(object sender, EventArgs e)
        {
            wbr_Principal.Document.ExecCommand("Indent", false, null);
        }

        /// <summary>
        /// Gets/Sets the current font Color.
        /// </summary>
        [Browsable(false)]
        public Color EditorForeColor
        {
            get
            {
                // Black is returned when the document is not complete and cannot be queried.
                if (ReadyState != ReadyState.Complete) return Color.Black;
                return ConvertToColor(g_obj_IHTMLDocument2.queryCommandValue("ForeColor").ToString());
            }

            set
            {
                // Alpha is dropped. For example, Color.FromArgb(255, 128, 0) becomes "#FF8000".
                string h_str_Color = string.Format("#{0:X2}{1:X2}{2:X2}", value.R, value.G, value.B);
                wbr_Principal.Document.ExecCommand("ForeColor", false, h_str_Color);
            }
        }

        /// <summary>
        /// Gets/Sets the current background color.
        /// </summary>
        [Browsable(false)]
        public Color EditorBackColor
        {
            get
            {
                // White is returned when the document is not complete and cannot be queried.
                if (ReadyState != ReadyState.Complete) return Color.White;
                return ConvertToColor(g_obj_IHTMLDocument2.queryCommandValue("BackColor").ToString());
            }

            set
            {
                string h_str_Color = string.Format("#{0:X2}{1:X2}{2:X2}", value.R, value.G, value.B);
                wbr_Principal.Document.ExecCommand("BackColor", false, h_str_Color);
            }
        }
        /// <summary>
        /// Accepts either "#RRGGBB" hex text or a decimal integer, and the two forms use opposite
        /// byte orders.
        /// </summary>
        private static Color ConvertToColor(string _str_Color)
        {
            int h_int_Rojo, h_int_Verde, h_int_Azul;

            if (_str_Color.StartsWith("#"))
            {
                // For example, "#FF8000" parses to 0xFF8000, giving red 255, green 128 and blue 0.
                int h_int_ValorTotal = Convert.ToInt32(_str_Color.Substring(1), 16);

                h_int_Rojo = (h_int_ValorTotal >> 16) & 0xFF;
                h_int_Verde = (h_int_ValorTotal >> 8) & 0xFF;
                h_int_Azul = (h_int_ValorTotal >> 0) & 0xFF;
            }
            else
            {
                // In the numeric form the low byte is red, so "32768" (0x008000) gives red 0,
                // green 128 and blue 0, and "255" gives pure red.
                int h_int_ValorTotal = Convert.ToInt32(_str_Color);

                h_int_Rojo = (h_int_ValorTotal >> 0) & 0xFF;
                h_int_Verde = (h_int_ValorTotal >> 8) & 0xFF;
                h_int_Azul = (h_int_ValorTotal >> 16) & 0xFF;
            }

            Color color = Color.FromArgb(h_int_Rojo, h_int_Verde, h_int_Azul);
            return color;
        }

        private bool ShowColorDialog(ref Color _clr_Color)
        {
            bool resultado;

            using (ColorDialog dlg = new ColorDialog())
            {
                // Limits the dialog to the basic palette without the custom-color panel.
                dlg.SolidColorOnly = true;
                dlg.AllowFullOpen = false;
                dlg.AnyColor = false;
                dlg.FullOpen = false;
                dlg.CustomColors = null;
                dlg.Color = _clr_Color;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    resultado = true;
                    // The ref color changes only when OK is pressed; on Cancel the caller's value
                    // is kept and false is returned.
                    _clr_Color = dlg.Color;
                }
                else
                {
                    resultado = false;
                }
            }

            return resultado;
        }

        #endregion

        #endregion
    }
}
