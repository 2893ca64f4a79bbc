using Selsaro_Aplicacion.Visualizacion;
using System;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// Controlador para la situacion de trabajo usado en la capa de entrada.
    /// </summary>
    public class Selsaro_Button_Situacion: Button
    {
        /// <summary>
        /// Texto de informacion
        /// </summary>
        public string Selsaro_Button_Situacion_ToolTip { get { return (g_str_TootTip); } set { g_str_TootTip = value; g_tootlTip.SetToolTip(this, g_str_TootTip); } }

        /// <summary>
        /// Si se debe o no cambiar la fuente del texto del botón automáticamente.
        /// </summary>
        public bool Selsaro_Button_Situacion_Permitir_CambioFuenteAutomatico { get { return (g_bol_CambioTipoFuente); } set { g_bol_CambioTipoFuente = value; } }

        /// <summary>
        /// Propiedad para indicar si se encuentra seleccionado fijadamente a la situación.
        /// </summary>
        public bool Selsaro_Button_Situacion_Seleccionado
        {
            get
            {
                return (g_bol_Seleccionado);
            }
            set
            {
                // Only the stored flag changes here; the colour follows from it, and selected wins
                // over disabled, so a selected button keeps its selected colour even while
                // disabled.
                g_bol_Seleccionado = value;
                if (g_bol_Seleccionado)
                {
                    // Pintamos uno diferente.
                    BackColor = Colores.G_COLOR_FONDO_BOTON_SITUACION_SELECCIONADO;
                    // Update forces an immediate repaint of the invalidated area so the new colour
                    // shows before any long work on the UI thread finishes.
                    Update();
                }
                else
                {
                    // Not selected: the colour depends on Enabled, matching what the
                    // EnabledChanged handler paints for the same state.
                    if (!Enabled)
                    {
                        BackColor = Colores.G_COLOR_FONDO_BOTON_SITUACION_BLOQUEADO;
                        Update();
                    }
                    else
                    {
                        BackColor = Colores.G_COLOR_FONDO_BOTON_SITUACION;
                        Update();
                    }
                }
            }
        }

        /// <summary>
        /// Indica si el botón está en solo lectura (no activamos cuando hacemos click y no utilizamos la propiedad enabled para pintarlo de forma inhabilitada).
        /// </summary>
        public bool Selsaro_Button_Situacion_ReadOnly
        {
            get
            {
                return g_bol_ReadOnly;
            }
            set
            {
                g_bol_ReadOnly = value;
            }
        }

        /// <summary>
        /// Indica si el botón se va a poder bloquear o no. De lo contrario, se mantendrá siempre habilitado.
        /// </summary>
        public bool Selsaro_Button_Situacion_Bloqueable
        {
            get
            {
                return g_bol_Bloqueable;
            }

            set
            {
                g_bol_Bloqueable = value;
            }

        }

        /// <summary>
        /// Mantenemos el valor del tabstop, pero evitamos que el foco llegue hasta los botones mediante el estilo.
        /// </summary>
        public bool Selsaro_Button_Situacion_TabStop
        {
            get
            {
                return TabStop;
            }

            set
            {
                TabStop = value;
                // TabStop alone still lets the button take focus on click; clearing the Selectable
                // style keeps focus off it entirely, so both must be set together.
                SetStyle(ControlStyles.Selectable, value);
            }
        }

        #region "DECLARACIONES"

        /// <summary>
        /// Tooltip que usaremos para el campo.
        /// </summary>
        private ToolTip g_tootlTip = new ToolTip();
        
        /// <summary>
        /// Información.
        /// </summary>
        private string g_str_TootTip = "";

        /// <summary>
        /// Si debe o no cambiar automáticamente la fuente del texto del botón.
        /// </summary>
        private bool g_bol_CambioTipoFuente = true;

        /// <summary>
        /// Si el botón de la situación está seleccionado fijadamente.
        /// </summary>
        private bool g_bol_Seleccionado = false;

        /// <summary>
        /// Indica si en botón está en solo lectura.
        /// </summary>
        private bool g_bol_ReadOnly = false;

        /// <summary>
        /// Indica si el botón se puede bloquear o no. Significa que datos_situación no hará nada con él.
        /// </summary>
        private bool g_bol_Bloqueable = true;

        /// <summary>
        /// Contenedor de componentes.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region "FUNCIONES Y PROCEDIMIENTOS"


        /// <summary>
        /// Constructor del botón personalizado Selsaro para la navegación.
        /// </summary>
        public Selsaro_Button_Situacion()
        {
            // The button starts unfocusable; use Selsaro_Button_Situacion_TabStop rather than
            // TabStop to change this, or the Selectable style will stay off.
            TabStop = false;
            SetStyle(ControlStyles.Selectable, false);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 1;
            FlatAppearance.BorderColor = Colores.G_COLOR_BORDE_BOTON_SITUACION;
            TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Colours are applied only on state changes, so until Enabled or the selected flag
            // changes the button keeps the inherited BackColor.
            this.EnabledChanged += Selsaro_Button_Situacion_EnabledChanged;
        }

        /// <summary>
        /// Detectamos el cambio a enabled, para que en caso de estar seleccionado no se ponga automáticamente en gris el color del botón haciendo que parezca que no está seleccionado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selsaro_Button_Situacion_EnabledChanged(object sender, EventArgs e)
        {
            // Disabled always shows the locked colour, even when selected; re-enabling restores
            // the selected colour from the stored flag, which the setter keeps while disabled.
            if (!Enabled)
            {
                BackColor = Colores.G_COLOR_FONDO_BOTON_SITUACION_BLOQUEADO;
                Update();
            }
            else
            {
                if (g_bol_Seleccionado)
                {
                    BackColor = Colores.G_COLOR_FONDO_BOTON_SITUACION_SELECCIONADO;
                    Update();
                }
                else
                {
                    BackColor = Colores.G_COLOR_FONDO_BOTON_SITUACION;
                    Update();
                }
            }
        }

        /// <summary>
        /// Sobrescritura del método OnClick para bloquear la acción cada vez que el control esté en solo lectura.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Read-only blocks only the Click event, not mouse or key events, and leaves Enabled
            // untouched so the button keeps its normal or selected colour instead of the locked
            // one.
            if (!Selsaro_Button_Situacion_ReadOnly)
            {
                base.OnClick(e);
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent is called, and the constructor
            // never calls it, so normally only base.Dispose runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion
    }
}
