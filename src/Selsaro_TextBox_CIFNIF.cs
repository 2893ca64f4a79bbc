/*
 * Wraps a titled text box for a tax identifier, with the caption in a label and the value in the
 * inner text box, both reached through the Selsaro_TextBox_CIFNIF_* properties. The text held when
 * the box gains focus is stored. On losing focus, and only if the text differs, Validar_CIFNIF
 * recolours the background and the value is upper-cased. Checking applies only while the country
 * code is "ES"; otherwise the background just shows the required or normal colour. Key presses and
 * text changes of the inner box are re-raised with the inner box as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.Visualizacion;


namespace WelneVan
{
    public partial class Selsaro_TextBox_CIFNIF : UserControl
    {
        public bool Selsaro_TextBox_CIFNIF_Bloqueable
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
        /// Required flag, also read by Validar_CIFNIF so that a valid or empty value goes back to
        /// the required colour instead of white.
        /// </summary>
        internal bool g_bol_Obligatorio = false;
        public bool Selsaro_TextBox_CIFNIF_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                g_bol_Obligatorio = value;

                // Setting the flag repaints the background at once, which also replaces any error
                // colour left by an earlier validation.
                if (g_bol_Obligatorio)
                {
                    this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Color.White;
                }
            }
        }


        public int Selsaro_TextBox_CIFNIF_MaxLength
        {
            get
            {
                return ex_txt_CIFNIF.Selsaro_TextBox_MaxLength;
            }
            set
            {
                ex_txt_CIFNIF.Selsaro_TextBox_MaxLength = value;
            }
        }

        public string Selsaro_TextBox_CIFNIF_Titulo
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

        public string Selsaro_TextBox_CIFNIF_Valor
        {
            get
            {
                return ex_txt_CIFNIF.Text;
            }
            set
            {
                ex_txt_CIFNIF.Text = value;
            }
        }

        public void Selsaro_TextBox_CIFNIF_Foco()
        {
            ex_txt_CIFNIF.Selsaro_TextBox_Foco();
            this.Invalidate();
        }

        /// <summary>
        /// Country code that switches checking on; with the default empty string no value is
        /// checked and Validar_CIFNIF returns true.
        /// </summary>
        private string g_str_PaisCodigo_Validacion = "";
        public string Selsaro_TextBox_CIFNIF_PaisCodigo_Validacion
        {
            get { return g_str_PaisCodigo_Validacion; }
            set { g_str_PaisCodigo_Validacion = value; }
        }

        public Selsaro_TextBox_CIFNIF()
        {
            InitializeComponent();
            Repintar.Empezar(this);
        }

        /// <summary>
        /// Text captured when focus is gained; LostFocus compares against it so that tabbing
        /// through an untouched box neither revalidates nor rewrites it.
        /// </summary>
        string g_str_CIFNIF_GotFocus = "";
        private void ex_txt_CIFNIF_Selsaro_TextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            g_str_CIFNIF_GotFocus = ex_txt_CIFNIF.Text;
        }

        private void ex_txt_CIFNIF_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {
            string l_str_ahora = ex_txt_CIFNIF.Text;
            // Validation runs on the text as typed, before upper-casing; its return value is
            // ignored here and shows only through the background colour.
            if (l_str_ahora != g_str_CIFNIF_GotFocus)
            {
                Validar_CIFNIF();
                ex_txt_CIFNIF.Text = ex_txt_CIFNIF.Text.ToUpper();
            }
        }

        /// <summary>
        /// Returns false only when the code is ES, the trimmed text is not empty and the validator
        /// rejects it; every other case returns true, including an exception thrown before that
        /// branch. Example: country "es" with "  " gives true and the required or white background;
        /// "ES" with a rejected value gives the error colour and false.
        /// </summary>
        public bool Validar_CIFNIF()
        {
            bool l_bol_true = true;
            try
            {
                // The length test trims but the comparison does not: "es" qualifies through
                // ToUpper, while " ES" fails Equals and is handled like any other country.
                if ((g_str_PaisCodigo_Validacion.Trim().Length > 0) && (g_str_PaisCodigo_Validacion.ToUpper().Equals("ES")))
                {
                    if (ex_txt_CIFNIF.Text.Trim().Length > 0)
                    {
                        // The untrimmed text goes to the validator, although emptiness was judged
                        // on the trimmed text.
                        if (Selsaro_Aplicacion.General.Funciones.Validar_CIFNIFNIE(ex_txt_CIFNIF.Text))
                        {
                            if (g_bol_Obligatorio)
                            {
                                this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                            }
                            else
                            {
                                this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Color.White;
                            }
                        }
                        else
                        {
                            this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_ERROR;
                            l_bol_true = false;
                        }
                    }
                    else
                    {
                        if (g_bol_Obligatorio)
                        {
                            this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                        }
                        else
                        {
                            this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Color.White;
                        }
                    }
                }
                else
                {
                    if (g_bol_Obligatorio)
                    {
                        this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = Color.White;
                    }
                }
            }
            catch (Selsaro_Aplicacion.General.Control_Errores)
            { }
            catch (Exception l_exc_error)
            {
                // Any other exception is logged with this method's location and swallowed, so the
                // caller still gets true.
                Selsaro_Aplicacion.General.Control_Errores.Errores_Log("", l_exc_error, "Selsaro_TextBox_CIFNIF/Validar_CIFNIF");
            }
            return l_bol_true;
        }

        private bool g_bol_Bloqueable = true;

        public event KeyPressEventHandler Selsaro_TextBox_CIFNIF_Evento_KeyPress;
        private void ex_txt_CIFNIF_Selsaro_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.Selsaro_TextBox_CIFNIF_Evento_KeyPress != null) Selsaro_TextBox_CIFNIF_Evento_KeyPress(ex_txt_CIFNIF, e);
        }

        public event EventHandler Selsaro_TextBox_CIFNIF_Evento_TextChanged;
        private void ex_txt_CIFNIF_Selsaro_TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.Selsaro_TextBox_CIFNIF_Evento_TextChanged != null) Selsaro_TextBox_CIFNIF_Evento_TextChanged(ex_txt_CIFNIF, e);
        }
    }
}
