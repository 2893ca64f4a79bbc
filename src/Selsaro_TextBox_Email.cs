/*
 * Wraps a titled email text box with a button that opens the default mail handler. Validation runs
 * each time the inner box loses focus, changed or not, and colours its background. It runs again
 * when the button is clicked, which starts a mailto address only if validation passes. Key presses
 * and text changes of the inner box are re-raised with the inner box as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.Visualizacion;

namespace WelneVan
{
    public partial class Selsaro_TextBox_Email : UserControl
    {

        /// <summary>
        /// Required flag, also read by Validar_Email so that valid or empty input goes back to the
        /// required colour rather than white.
        /// </summary>
        internal bool g_bol_Obligatorio = false;
        public bool Selsaro_TextBox_Email_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                g_bol_Obligatorio = value;

                if (g_bol_Obligatorio)
                {
                    this.ex_txt_Email.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    this.ex_txt_Email.Selsaro_TextBox_Fondo = Color.White;
                }
            }
        }

        public int Selsaro_TextBox_Email_MaxLength
        {
            get
            {
                return ex_txt_Email.Selsaro_TextBox_MaxLength;
            }
            set
            {
                ex_txt_Email.Selsaro_TextBox_MaxLength = value;
            }
        }

        public string Selsaro_TextBox_Email_Titulo
        {
            get
            {
                return ex_lbl_Titulo.Text;
            }
            set
            {
                ex_lbl_Titulo.Text = value;
            }
        }

        public string Selsaro_TextBox_Email_Valor
        {
            get
            {
                return ex_txt_Email.Text;
            }
            set
            {
                ex_txt_Email.Text = value;
            }
        }

        public void Selsaro_TextBox_Email_Foco()
        {
            ex_txt_Email.Selsaro_TextBox_Foco();
            this.Invalidate();
        }

        public Selsaro_TextBox_Email()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true for empty or whitespace text, and otherwise the email validator's result on
        /// the trimmed text. Example: "  " gives true with the required or white background, while
        /// a rejected address gives false with the error colour.
        /// </summary>
        public bool Validar_Email()
        {
            if (ex_txt_Email.Text.Trim().Length > 0)
            {
                bool l_email = Selsaro_Aplicacion.General.Funciones.Email_Validacion(ex_txt_Email.Text.Trim());
                if (l_email)
                {
                    if (g_bol_Obligatorio)
                    {
                        this.ex_txt_Email.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        this.ex_txt_Email.Selsaro_TextBox_Fondo = Color.White;
                    }
                }
                else
                {
                    this.ex_txt_Email.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_ERROR;
                }
                return l_email;
            }
            else
            {
                if (g_bol_Obligatorio)
                {
                    this.ex_txt_Email.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    this.ex_txt_Email.Selsaro_TextBox_Fondo = Color.White;
                }
                return true;
            }
        }

        private void ex_txt_Email_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {
            // The result is ignored here and shows only through the background colour.
            Validar_Email();
        }

        public event KeyPressEventHandler Selsaro_TextBox_Email_Evento_KeyPress;
        private void ex_txt_Email_Selsaro_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.Selsaro_TextBox_Email_Evento_KeyPress != null) Selsaro_TextBox_Email_Evento_KeyPress(ex_txt_Email, e);
        }

        public event EventHandler Selsaro_TextBox_Email_Evento_TextChanged;
        private void ex_txt_Email_Selsaro_TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.Selsaro_TextBox_Email_Evento_TextChanged != null) Selsaro_TextBox_Email_Evento_TextChanged(ex_txt_Email, e);
        }

        private void ex_btn_Ver_Click(object sender, EventArgs e)
        {
            // Empty text passes validation, so clicking with an empty box still starts a bare
            // "mailto:".
            if (Validar_Email())
            {
                try
                {
                    // The address is appended untrimmed, while validation used the trimmed text.
                    System.Diagnostics.Process.Start("mailto:" + ex_txt_Email.Text);
                }
                catch (Exception ex)
                {
                    // If starting the handler fails, the error is logged and the click otherwise
                    // does nothing.
                    Selsaro_Aplicacion.General.Control_Errores.Errores_Log("", ex, "Selsaro_TextBox_Emailex_btn_Ver_Click");
                }
            }
        }

    }
}
