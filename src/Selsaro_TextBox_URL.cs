using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// TextBox de URL
    /// </summary>
    public partial class Selsaro_TextBox_URL : UserControl
    {
        #region "Variables públicas"

        /// <exclude/>
        internal bool g_bol_Obligatorio = false;

        /// <summary>
        /// Activa o desactiva la obligación de rellenar un campo de texto
        /// </summary>
        public bool Selsaro_TextBox_URL_Obligatorio
        {
            get { return g_bol_Obligatorio; }
            set
            {
                g_bol_Obligatorio = value;

                if (g_bol_Obligatorio)
                {
                    ex_txt_URL.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    ex_txt_URL.Selsaro_TextBox_Fondo = Color.White;
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la cantidad de caracteres máxima que se pueden escribir
        /// </summary>
        public int Selsaro_TextBox_URL_MaxLength
        {
            get { return ex_txt_URL.Selsaro_TextBox_MaxLength; }
            set { ex_txt_URL.Selsaro_TextBox_MaxLength = value; }
        }

        /// <summary>
        /// Permite poner un título a la caja de texto
        /// </summary>
        public string Selsaro_TextBox_URL_Titulo
        {
            get { return ex_lbl_Titulo.Text; }
            set { ex_lbl_Titulo.Text = value; }
        }

        /// <summary>
        /// Obtiene o establece el texto que tiene la caja de texto
        /// </summary>
        public string Selsaro_TextBox_URL_Valor
        {
            get { return ex_txt_URL.Text; }
            set { ex_txt_URL.Text = value; }
        }
        #endregion

        #region "Eventos públicos"

        /// <summary>
        /// Evento que salta cuando se ha escrito un caracter en la caja de texto
        /// </summary>
        public event KeyPressEventHandler Selsaro_TextBox_URL_Evento_KeyPress;

        /// <summary>
        /// Evento que salta cuando la caja de texto ha sufrido un cambio en el texto
        /// </summary>
        public event EventHandler Selsaro_TextBox_URL_Evento_TextChanged;
        #endregion

        #region "Métodos públicos"

        /// <summary>
        /// Añade el foco del cursus a la caja de texto
        /// </summary>
        public void Selsaro_TextBox_URL_Foco()
        {
            ex_txt_URL.Selsaro_TextBox_Foco();
            Invalidate();
        }
        #endregion

        #region "Constructores de clase"

        /// <exclude/>
        public Selsaro_TextBox_URL()
        {
            InitializeComponent();
        }
        #endregion

        #region "Métodos privados"

        /// <summary>
        /// Comprueba que el formato del texto introducido sea una URL
        /// </summary>
        /// <returns></returns>
        public bool Validar_URL()
        {
            // Empty or blank text is valid whatever the required flag; only the colour tells the
            // two cases apart.
            if (ex_txt_URL.Text.Trim().Length > 0)
            {
                if (ex_txt_URL.Text.Trim().Contains("http://") == false && ex_txt_URL.Text.Trim().Contains("https://") == false)
                {
                    // This rewrites the visible text, so it fires TextChanged and the prefix stays
                    // even when the check then fails. The untrimmed text is used, so leading
                    // spaces end up after the prefix.
                    ex_txt_URL.Text = "http://" + ex_txt_URL.Text;
                }

                // The trimmed text is checked, so spaces around the address do not make it fail.
                bool bol_bRetVal = Selsaro_Aplicacion.General.Funciones.URL_Validacion(ex_txt_URL.Text.Trim());

                if (bol_bRetVal)
                {
                    if (g_bol_Obligatorio)
                    {
                        ex_txt_URL.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        ex_txt_URL.Selsaro_TextBox_Fondo = Color.White;
                    }
                }
                else
                {
                    ex_txt_URL.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                }

                // Unlike the empty case, a failed check leaves the error colour on until the next
                // validation.
                return bol_bRetVal;
            }
            else
            {
                if (g_bol_Obligatorio)
                {
                    ex_txt_URL.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    ex_txt_URL.Selsaro_TextBox_Fondo = Color.White;
                }

                return true;
            }
        }
        #endregion
        
        #region "Eventos privados"

        private void ex_txt_URL_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {
            // The result is dropped here; losing focus only recolours the field and may add the
            // prefix.
            Validar_URL();
        }

        private void ex_txt_URL_Selsaro_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The inner box, not this control, is passed as sender.
            if (Selsaro_TextBox_URL_Evento_KeyPress != null) Selsaro_TextBox_URL_Evento_KeyPress(ex_txt_URL, e);
        }

        private void ex_txt_URL_Selsaro_TextBox_TextChanged(object sender, EventArgs e)
        {
            if (Selsaro_TextBox_URL_Evento_TextChanged != null) Selsaro_TextBox_URL_Evento_TextChanged(ex_txt_URL, e);
        }

        private void ex_btn_Ver_Click(object sender, EventArgs e)
        {
            // Validar_URL may add the prefix before the text is read again below, so a bare host
            // name still opens.
            if (Validar_URL())
            {
                try
                {
                    Uri uri_Direccion;
                    // Only absolute http or https addresses are handed to the shell; anything else
                    // is ignored with no message.
                    if (Uri.TryCreate(ex_txt_URL.Text.Trim(), UriKind.Absolute, out uri_Direccion) &&
                        (uri_Direccion.Scheme == Uri.UriSchemeHttp || uri_Direccion.Scheme == Uri.UriSchemeHttps))
                    {
                        // The shell opens the address with the default handler for its scheme,
                        // which for these schemes is the browser.
                        Process.Start(uri_Direccion.AbsoluteUri);
                    }
                }
                catch (Exception ex)
                {
                    // Errors from starting the process are only logged, and the user sees nothing.
                    Selsaro_Aplicacion.General.Control_Errores.Errores_Log("", ex, "Selsaro_TextBox_URLex_btn_Ver_Click");
                }
            }
        }
        #endregion
    }
}
