using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// TextBox de IBAN
    /// </summary>
    public partial class Selsaro_TextBox_IBAN : UserControl
    {
        #region "Variables públicas"

        /// <exclude/>
        internal bool g_bol_Obligatorio = false;

        /// <summary>
        /// Activa o desactiva la lectura
        /// </summary>
        public bool Selsaro_TextBox_IBAN_ReadOnly
        {
            // Read-only is passed straight to the inner box; the required flag and background are
            // not touched.
            get { return ex_txt_IBAN.Selsaro_TextBox_ConMascara_ReadOnly; }
            set { ex_txt_IBAN.Selsaro_TextBox_ConMascara_ReadOnly = value; }
        }

        /// <summary>
        /// Activa o desactiva la obligación de rellenar un campo de texto
        /// </summary>
        public bool Selsaro_TextBox_IBAN_Obligatorio
        {
            // Marking the field as required only changes its background colour here; whether an
            // empty value is accepted is decided in Validar_IBAN.
            get { return g_bol_Obligatorio; }
            set
            {
                g_bol_Obligatorio = value;

                if (g_bol_Obligatorio)
                {
                    ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    // Clearing the flag goes back to plain white, which matches the colour set in
                    // the designer.
                    ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = Color.White;
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la cantidad de caracteres máxima que se pueden escribir
        /// </summary>
        public int Selsaro_TextBox_IBAN_MaxLength
        {
            get { return ex_txt_IBAN.Selsaro_TextBox_ConMascara_MaxLength; }
            set { ex_txt_IBAN.Selsaro_TextBox_ConMascara_MaxLength = value; }
        }

        /// <summary>
        /// Permite poner un título a la caja de texto
        /// </summary>
        public string Selsaro_TextBox_IBAN_Titulo
        {
            get { return ex_lbl_Titulo.Text; }
            set { ex_lbl_Titulo.Text = value; }
        }

        /// <summary>
        /// Obtiene o establece el texto que tiene la caja de texto
        /// </summary>
        public string Selsaro_TextBox_IBAN_Valor
        {
            get { return ex_txt_IBAN.Text; }
            set { ex_txt_IBAN.Text = value; }
        }
        #endregion

        #region "Eventos públicos"

        /// <summary>
        /// Evento que salta cuando se ha escrito un caracter en la caja de texto
        /// </summary>
        public event KeyPressEventHandler Selsaro_TextBox_IBAN_Evento_KeyPress;

        /// <summary>
        /// Evento que salta cuando la caja de texto ha sufrido un cambio en el texto
        /// </summary>
        public event EventHandler Selsaro_TextBox_IBAN_Evento_TextChanged;
        #endregion

        #region "Métodos públicos"

        /// <summary>
        /// Añade el foco del cursus a la caja de texto
        /// </summary>
        public void Selsaro_TextBox_IBAN_Foco()
        {
            // The inner box takes the focus; the redraw is asked of this control as a whole.
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Focus();
            Invalidate();
        }
        #endregion

        #region "Constructores de clase"

        /// <exclude/>
        public Selsaro_TextBox_IBAN()
        {
            InitializeComponent();
        }
        #endregion

        #region "Métodos privados"

        /// <summary>
        /// Valida que contiene un IBAN válido
        /// </summary>
        public bool Validar_IBAN()
        {
            // Empty or blank text counts as valid even when the field is required; only a
            // non-blank value that fails the check returns false.
            bool bol_bRetVal = true;

            // Trim keeps the blank spaces of the initial text from counting as content, so an
            // untouched field takes the empty branch.
            if (ex_txt_IBAN.Text.Trim().Length > 0)
            {
                // The untrimmed text is passed, spaces of the mask included, so the shared
                // validator must cope with them.
                if (Selsaro_Aplicacion.General.Funciones.Validar_IBAN(ex_txt_IBAN.Text))
                {
                    if (g_bol_Obligatorio)
                    {
                        ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = Color.White;
                    }
                }
                else
                {
                    // The error colour replaces the required colour until the next validation that
                    // passes or finds the field empty.
                    ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                    bol_bRetVal = false;
                }
            }
            else
            {
                if (g_bol_Obligatorio)
                {
                    ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = Color.White;
                }
            }

            return bol_bRetVal;
        }
        #endregion

        #region "Eventos privados"

        private void ex_txt_IBAN_Selsaro_TextBox_ConMascara_Evento_LostFocus(object sender, EventArgs e)
        {
            // The result is dropped here; losing focus only recolours the field and never keeps
            // the focus on it.
            Validar_IBAN();
        }

        private void ex_txt_IBAN_Selsaro_TextBox_ConMascara_Evento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The inner box, not this control, is passed as sender, so handlers that cast the
            // sender get the masked text box.
            if (Selsaro_TextBox_IBAN_Evento_KeyPress != null) Selsaro_TextBox_IBAN_Evento_KeyPress(ex_txt_IBAN, e);
        }

        private void ex_txt_IBAN_Selsaro_TextBox_ConMascara_Evento_TextChanged(object sender, EventArgs e)
        {
            if (Selsaro_TextBox_IBAN_Evento_TextChanged != null) Selsaro_TextBox_IBAN_Evento_TextChanged(ex_txt_IBAN, e);
        }
        #endregion
    }
}
