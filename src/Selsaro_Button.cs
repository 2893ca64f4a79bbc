/*
 * Flat, borderless button that keeps a copy of its background image, shows a greyscale version of
 * it while disabled and puts the copy back on re-enable. BackgroundImageChanged captures the copy
 * into g_bmp_Original, and EnabledChanged swaps between that copy and the grey bitmap from
 * Funciones.Bitmap_EscalaGrises. A read-only flag suppresses Click without disabling the control,
 * so the image stays in colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    public class Selsaro_Button : Button
    {
        /// <summary>
        /// Each set replaces the text that the private ToolTip shows for this button.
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

        public bool Selsaro_Button_ReadOnly
        {
            get { return g_bol_ReadOnly; }
            set { g_bol_ReadOnly = value; }
        }

        public bool Selsaro_Button_Bloqueable
        {
            get { return g_bol_Bloqueable; }
            set { g_bol_Bloqueable = value; }
        }

        /// <summary>
        /// Pass-through to the standard TabStop property, exposed under the prefixed name.
        /// </summary>
        public bool Selsaro_Button_TabStop
        {
            get { return this.TabStop; }
            set { this.TabStop = value; }
        }

        public Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES Selsaro_Button_Imagen
        {
            get { return g_Imagen; }
            set { g_Imagen = value; }
        }

        #region VARIABLES_INTERNAS

        private ToolTip g_tootlTip = new ToolTip();

        /// <summary>
        /// Stays true until the first non-null image is copied, so an image assigned while the
        /// button is still disabled is captured too.
        /// </summary>
        private bool g_bol_PrimeraCarga = true;

        private string g_str_TootTip = "";

        private bool g_bol_CambioTipoFuente = true;

        private bool g_bol_ReadOnly = false;

        private bool g_bol_Bloqueable = true;

        private Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES g_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.IMAGEN_SIN_IMAGEN;

        /// <summary>
        /// Independent copy made with new Bitmap, so later BackgroundImage reassignments do not
        /// change it.
        /// </summary>
        private Bitmap g_bmp_Original;

        #endregion

        public Selsaro_Button()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.TextAlign = ContentAlignment.BottomCenter;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            // Subscribed in the constructor so images set afterwards, for example by designer
            // code, are captured.
            EnabledChanged += Selsaro_Button_EnabledChanged;
            BackgroundImageChanged += Selsaro_Button_BackgroundImageChanged;
        }

        private void Selsaro_Button_BackgroundImageChanged(object sender, EventArgs e)
        {
            // The first image, and any image assigned while the button is enabled, is kept; the
            // grey one set on disable is not, so re-enabling restores the last image assigned.
            if(g_bol_PrimeraCarga || this.Enabled)
                if (this.BackgroundImage != null)
                {
                    // Copying the image keeps the colour original even after BackgroundImage is
                    // pointed at the grey bitmap.
                    g_bmp_Original = new Bitmap(this.BackgroundImage);
                    g_bol_PrimeraCarga = false;
                }
        }

        private void Selsaro_Button_EnabledChanged(object sender, EventArgs e)
        {
            // With no background image nothing is swapped, whatever the new Enabled value.
            if(this.BackgroundImage != null)
                if (!this.Enabled)
                {
                    Bitmap l_bmp_Resultado = Selsaro_Aplicacion.General.Funciones.Bitmap_EscalaGrises(g_bmp_Original);

                    // This assignment raises BackgroundImageChanged, but Enabled is now false and
                    // the first load is done, so the grey bitmap does not overwrite
                    // g_bmp_Original.
                    this.BackgroundImage = l_bmp_Resultado;
                    // Forces an immediate repaint of the invalidated area instead of waiting for
                    // the next paint message.
                    this.Update();
                }
                else
                {
                    // Restores the last bitmap captured while enabled.
                    this.BackgroundImage = g_bmp_Original;
                    this.Update();
                }        
        }

        protected override void OnClick(EventArgs e)
        {
            // When read-only, base.OnClick is skipped, so Click subscribers never run, yet the
            // button stays enabled and coloured.
            if (!Selsaro_Button_ReadOnly)
            {
                base.OnClick(e);
            }
        }
    }
}
