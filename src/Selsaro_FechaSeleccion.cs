/*
 * Builds a date-entry control from a label, a text box masked as "00/00/0000" and a calendar
 * button. Each text change recolours the box: empty or valid text gets the required or white
 * background and raises the outer TextChanged event, while invalid text gets the error colour and
 * raises nothing. Focus events are passed on, and g_bol_Activo tracks whether the control holds
 * focus so that moving to the calendar button does not count as leaving. The button opens a modal
 * picker seeded with the current date and writes back the chosen date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Selsaro_Formularios;
using Selsaro_Aplicacion;
using Visualizacion = Selsaro_Aplicacion.Visualizacion;
using Selsaro_Aplicacion.General;
using Selsaro_EntityFramework;

namespace WelneVan
{
    public class Selsaro_FechaSeleccion: UserControl
    {
        private Selsaro_Label ex_lbl_Descripcion;
        private Selsaro_TextBox_ConMascara ex_txtm_Fecha;
        private Selsaro_Button ex_btn_Calendario;

        public event KeyPressEventHandler Selsaro_FechaSeleccion_TextBox_KeyPress;
        public event EventHandler Selsaro_FechaSeleccion_TextBox_TextChanged;
        public event EventHandler Selsaro_FechaSeleccion_LostFocus;
        public event EventHandler Selsaro_FechaSeleccion_GotFocus;

        public void Prueba()
        {
        }

        public string Selsaro_FechaSeleccion_Descripcion
        {
            get { return ex_lbl_Descripcion.Text; }
            set { ex_lbl_Descripcion.Text = value; }
        }

        /// <summary>
        /// Disabling the calendar button as well keeps a read-only field from being changed through
        /// the picker.
        /// </summary>
        public bool Selsaro_FechaSeleccion_ReadOnly
        {
            get { return ex_txtm_Fecha.Selsaro_TextBox_ConMascara_ReadOnly; }
            set {
                ex_txtm_Fecha.Selsaro_TextBox_ConMascara_ReadOnly = value;
                ex_btn_Calendario.Enabled = !value;
            }
        }
        /// <summary>
        /// Recolouring in the setter makes the background match the new setting right away, without
        /// waiting for a text change.
        /// </summary>
        public bool Selsaro_FechaSeleccion_Obligatorio
        {
            get { return g_bol_Obligatorio; }
            set { 
                g_bol_Obligatorio = value;
                if (g_bol_Obligatorio)
                {
                    ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Fondo = Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Fondo = Color.White;
                }
            }
        }
        public string Selsaro_FechaSeleccion_Fecha
        {
            get { return ex_txtm_Fecha.Text; }
            set { ex_txtm_Fecha.Text = value; }
        }

        public bool Selsaro_FechaSeleccion_Bloqueable
        {
            get { return g_bol_Bloqueable ; }
            set { g_bol_Bloqueable = value; }
        }

        public void Selsaro_FechaSeleccion_Foco()
        {
            ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Focus();
        }

        /// <summary>
        /// Selects the whole text only when there is some; on empty text the selection is left as
        /// it was.
        /// </summary>
        public void Selsaro_FechaSeleccion_SeleccionarTexto()
        {
            if (!string.IsNullOrEmpty(ex_txtm_Fecha.Text))
            {
                ex_txtm_Fecha.Selsaro_TextBox_ConMascara_SelectionStart = 0;
                ex_txtm_Fecha.Selsaro_TextBox_ConMascara_SelectionLength = ex_txtm_Fecha.Text.Length;
            }
        }

        #region Privadas de esta Clase
        #region Componentes del Sistema
        /// <summary>
        /// Set true on GotFocus and cleared on LostFocus, so LostFocus is raised once per focus
        /// period.
        /// </summary>
        public bool g_bol_Activo = false;
        internal bool g_bol_Obligatorio = false;
        private bool g_bol_Bloqueable = true;
        #endregion
        #endregion

        private System.ComponentModel.IContainer components = null;

        public Selsaro_FechaSeleccion()
        {
            InitializeComponent();
        }

        private void ex_txtm_Fecha_TextBox_TextChanged(object sender, EventArgs e)
        {
            // Trimming spaces and slashes turns the blank mask "  /  /" into "", so an untouched
            // field counts as empty rather than invalid; otherwise a result of 0 from
            // Fecha_Validacion is taken as a valid date.
            if (ex_txtm_Fecha.Text.Trim(' ', '/') == "" ||
                 Funciones.Fecha_Validacion(ex_txtm_Fecha.Text) == 0)
            {
                if (g_bol_Obligatorio)
                {
                    ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Fondo = Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Fondo = Color.White;
                }
                // Listeners hear only about empty or valid text; invalid text only changes the
                // colour.
                if (Selsaro_FechaSeleccion_TextBox_TextChanged != null) Selsaro_FechaSeleccion_TextBox_TextChanged(this, e);
            }
            else
            {
                ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Fondo = Visualizacion.Colores.G_COLOR_FONDO_ERROR;
            }
        }

        private void ex_txtm_Fecha_Selsaro_TextBox_ConMascara_Evento_GotFocus(object sender, EventArgs e)
        {
            g_bol_Activo = true;
            if (Selsaro_FechaSeleccion_GotFocus != null) Selsaro_FechaSeleccion_GotFocus(this, e);
        }

        private void ex_txtm_Fecha_Selsaro_TextBox_ConMascara_Evento_LostFocus(object sender, EventArgs e)
        {
            // When focus has moved to the calendar button, LostFocus is held back and g_bol_Activo
            // stays true until focus later leaves from the text box.
            if (g_bol_Activo && !ex_btn_Calendario.Focused)
            {
                g_bol_Activo = false;
                // Envio el evento de fuera de foco
                if (Selsaro_FechaSeleccion_LostFocus != null) Selsaro_FechaSeleccion_LostFocus(this, e);
            }
        }

        private void ex_txtm_Fecha_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Selsaro_FechaSeleccion_TextBox_KeyPress != null) Selsaro_FechaSeleccion_TextBox_KeyPress(this, e);
        }

        private void ex_btn_Calendario_Click(object sender, EventArgs e)
        {
            // Raises GotFocus before showing the picker, so listeners see the control as entered
            // even when the button is clicked first.
            if (Selsaro_FechaSeleccion_GotFocus != null) Selsaro_FechaSeleccion_GotFocus(this, e);
            MostrarCalendario(ex_txtm_Fecha);
        }

        private void MostrarCalendario(Selsaro_TextBox_ConMascara _ex_txtm_Auxilar)
        {
            string f = string.Empty;
            // A blank "  /  /" or an invalid text falls back to today's short date as the seed; a
            // valid date is passed as typed.
            if (_ex_txtm_Auxilar.Text.Trim(' ', '/') != "" &&
                 Funciones.Fecha_Validacion(_ex_txtm_Auxilar.Text) == 0)
            {
                f = _ex_txtm_Auxilar.Text;
            }
            else
            {
                f = DateTime.Today.ToShortDateString();
            }
            PE_Calendario m = new PE_Calendario(f);
            m.TopMost = true;
            // ShowDialog blocks until the picker closes, so the selected date is ready to read on
            // the next line.
            m.ShowDialog();
            // An empty selection leaves the text untouched; a chosen date goes through the
            // TextChanged handler, which recolours the box and raises the outer event.
            if (!string.IsNullOrEmpty(m.PE_Calendario_FechaSeleccionada))
            {
                _ex_txtm_Auxilar.Text = m.PE_Calendario_FechaSeleccionada;
            }
            // Focus returns to the text box whether or not a date was picked.
            _ex_txtm_Auxilar.Selsaro_TextBox_ConMascara_Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button has TabStop off, so tabbing skips it, and the box's initial text "  /  /" is
        /// the blank form of the mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.ex_btn_Calendario = new Selsaro_Button();
            this.ex_txtm_Fecha = new Selsaro_TextBox_ConMascara();
            this.ex_lbl_Descripcion = new Selsaro_Label();
            this.SuspendLayout();
            // 
            // ex_btn_Calendario
            // 
            this.ex_btn_Calendario.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ex_btn_Calendario.BackColor = Color.Maroon;
            this.ex_btn_Calendario.BackgroundImageLayout = ImageLayout.Stretch;
            this.ex_btn_Calendario.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Calendario.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.Calendario;
            this.ex_btn_Calendario.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Calendario.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Calendario.Selsaro_Button_TabStop = false;
            this.ex_btn_Calendario.Selsaro_Button_ToolTip = "Seleccionar Fecha desde el Calendario";
            this.ex_btn_Calendario.FlatAppearance.BorderSize = 0;
            this.ex_btn_Calendario.FlatStyle = FlatStyle.Flat;
            this.ex_btn_Calendario.Location = new Point(146, 1);
            this.ex_btn_Calendario.Name = "ex_btn_Calendario";
            this.ex_btn_Calendario.Size = new Size(21, 21);
            this.ex_btn_Calendario.TabIndex = 237;
            this.ex_btn_Calendario.TabStop = false;
            this.ex_btn_Calendario.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_Calendario.UseVisualStyleBackColor = false;
            this.ex_btn_Calendario.Click += new EventHandler(this.ex_btn_Calendario_Click);
            // 
            // ex_txtm_Fecha
            // 
            this.ex_txtm_Fecha.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_BordeColor_Foco = Color.Red;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_BordeColor_Normal = Color.Black;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Fondo = Color.FromArgb(255, 255, 255);
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Mask = "00/00/0000";
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_MaxLength = 32767;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Multiline = false;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_NoBloquear = true;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Obligatorio = false;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_PasswordChar = '\0';
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_ReadOnly = false;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_SelectionLength = 0;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_SelectionStart = 0;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_TabStop = true;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_TextAlign = HorizontalAlignment.Left;
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Texto_Inicial = "  /  /";
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_UseSystemPasswordChar = false;
            this.ex_txtm_Fecha.Location = new Point(64, 1);
            this.ex_txtm_Fecha.Name = "ex_txtm_Fecha";
            this.ex_txtm_Fecha.Padding = new Padding(2);
            this.ex_txtm_Fecha.Size = new Size(77, 20);
            this.ex_txtm_Fecha.TabIndex = 235;
            this.ex_txtm_Fecha.Text = "  /  /";
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Evento_KeyPress += new KeyPressEventHandler(this.ex_txtm_Fecha_TextBox_KeyPress);
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Evento_TextChanged += new EventHandler(this.ex_txtm_Fecha_TextBox_TextChanged);
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Evento_GotFocus += new EventHandler(this.ex_txtm_Fecha_Selsaro_TextBox_ConMascara_Evento_GotFocus);
            this.ex_txtm_Fecha.Selsaro_TextBox_ConMascara_Evento_LostFocus += new EventHandler(this.ex_txtm_Fecha_Selsaro_TextBox_ConMascara_Evento_LostFocus);
            // 
            // ex_lbl_Descripcion
            // 
            this.ex_lbl_Descripcion.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.ex_lbl_Descripcion.Location = new Point(2, 4);
            this.ex_lbl_Descripcion.Name = "ex_lbl_Descripcion";
            this.ex_lbl_Descripcion.Size = new Size(55, 16);
            this.ex_lbl_Descripcion.TabIndex = 0;
            this.ex_lbl_Descripcion.Text = "Desde";
            // 
            // Selsaro_FechaSeleccion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ex_btn_Calendario);
            this.Controls.Add(this.ex_txtm_Fecha);
            this.Controls.Add(this.ex_lbl_Descripcion);
            this.Name = "Selsaro_FechaSeleccion";
            this.Size = new Size(175, 22);
            this.ResumeLayout(false);
        }
    }
}
