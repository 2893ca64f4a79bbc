/*
 * Flat button with a one-pixel border that shows a greyscale copy of its background image while
 * disabled and its stored colour copy when enabled. Assigning a background image stores a copy in
 * g_bmp_Original, and the EnabledChanged handler builds the grey version from that copy. Setting
 * the read-only property blocks Click while leaving the control enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    public class Selsaro_Button_ConBorde : Button
    {
        /// <summary>
        /// The text is also kept in g_str_TootTip so the getter can return it.
        /// </summary>
        public string Selsaro_Button_ToolTip
        {
            get { return g_str_TootTip; }
            set
            {
                g_str_TootTip = value;
                g_tootlTip.SetToolTip(this, g_str_TootTip);
            }
        }

        public bool Selsaro_Button_Permitir_CambioFuenteAutomatico
        {
            get { return g_bol_CambioTipoFuente; }
            set { g_bol_CambioTipoFuente = value; }
        }

        public bool Selsaro_Button_ConBorde_ReadOnly
        {
            get { return g_bol_ReadOnly; }
            set { g_bol_ReadOnly = value; }
        }

        public bool Selsaro_Button_ConBorde_Bloqueable
        {
            get { return g_bol_Bloqueable; }
            set { g_bol_Bloqueable = value; }
        }

        public Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES Selsaro_Button_ConBorde_Imagen
        {
            get { return g_Imagen; }
            set { g_Imagen = value; }
        }

        #region VARIABLES_INTERNAS

        private ToolTip g_tootlTip = new ToolTip();

        /// <summary>
        /// True until a non-null background image has been copied, which lets a first image set
        /// while disabled still be stored.
        /// </summary>
        private bool g_bol_PrimeraCarga = true;

        private string g_str_TootTip = "";

        private bool g_bol_CambioTipoFuente = true;

        private bool g_bol_ReadOnly = false;

        private bool g_bol_Bloqueable = true;

        private Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES g_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.IMAGEN_SIN_IMAGEN;

        /// <summary>
        /// Colour source used both for building the grey image and for restoring on re-enable.
        /// </summary>
        private Bitmap g_bmp_Original;

        #endregion

        public Selsaro_Button_ConBorde()
        {
            this.FlatStyle = FlatStyle.Flat;
            // Border width 1 is the only construction setting that differs from Selsaro_Button.
            this.FlatAppearance.BorderSize = 1;
            this.TextAlign = ContentAlignment.BottomCenter;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            // Both handlers are attached before any image can be assigned, so the first image is
            // never missed.
            EnabledChanged += Selsaro_Button_EnabledChanged;
            BackgroundImageChanged += Selsaro_Button_BackgroundImageChanged;
        }

        private void Selsaro_Button_BackgroundImageChanged(object sender, EventArgs e)
        {
            // The first image, and any image assigned while the button is enabled, is kept; the
            // grey one set on disable is not.
            if(g_bol_PrimeraCarga || this.Enabled)
                if (this.BackgroundImage != null)
                {
                    // A separate bitmap is kept, not a reference to BackgroundImage, so replacing
                    // BackgroundImage leaves it intact.
                    g_bmp_Original = new Bitmap(this.BackgroundImage);
                    g_bol_PrimeraCarga = false;
                }
        }

        private void Selsaro_Button_EnabledChanged(object sender, EventArgs e)
        {
            // A button without a background image is left untouched on enable or disable.
            if(this.BackgroundImage != null)
                if (!this.Enabled)
                {
                    Bitmap l_bmp_Resultado = Selsaro_Aplicacion.General.Funciones.Bitmap_EscalaGrises(g_bmp_Original);

                    // Raises BackgroundImageChanged again; because Enabled is false by now, the
                    // stored colour copy is not replaced by the grey bitmap.
                    this.BackgroundImage = l_bmp_Resultado;
                    this.Update();
                }
                else
                {
                    // Puts back the last image captured while enabled.
                    this.BackgroundImage = g_bmp_Original;
                    this.Update();
                }        
        }

        protected override void OnClick(EventArgs e)
        {
            // Read-only skips base.OnClick, so no Click event reaches handlers although the button
            // looks enabled.
            if (!Selsaro_Button_ConBorde_ReadOnly)
            {
                base.OnClick(e);
            }
        }
    }
}
