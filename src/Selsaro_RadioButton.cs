/*
 * A RadioButton with designer-visible flags. Selsaro_RadioButton_Obligatorio switches the
 * background between two shared palette colours, and Selsaro_RadioButton_ReadOnly stops clicks
 * from reaching the base handler. Selsaro_RadioButton_Bloqueable and
 * Selsaro_RadioButton_Repintar_ColorFondoLetra are only stored here.
 */
using Selsaro_Aplicacion.Visualizacion;
using System;
using System.Windows.Forms;

namespace WelneVan
{
    [System.ComponentModel.DesignerCategory("Selsaro_RadioButton")]
    public class Selsaro_RadioButton : RadioButton
    {
        #region Variables

        /// <summary>
        /// Internal, so code elsewhere in the assembly can change it directly, and doing so skips
        /// the background update that the property setter performs.
        /// </summary>
        internal bool g_bol_Obligatorio = false;
        /// <summary>
        /// Indica si el control es obligatorio
        /// </summary>
        [System.ComponentModel.Category("Radiobutton_Selsaro")]
        [System.ComponentModel.Description("Indica si el control es obligatorio")]
        public bool Selsaro_RadioButton_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                // The background changes only when this setter runs, so a new control keeps its
                // default BackColor until the property is assigned.
                g_bol_Obligatorio = value;
                if (g_bol_Obligatorio)
                {
                    this.BackColor = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    this.BackColor = Colores.G_COLOR_FONDO_RADIOBUTTON;
                }
            }
        }


        private bool g_bol_Bloqueable = true;
        /// <summary>
        /// Determina si el control es bloqueable o no
        /// </summary>
        [System.ComponentModel.Category("Radiobutton_Selsaro")]
        [System.ComponentModel.Description("Determina si el control es bloqueable o no")]
        public bool Selsaro_RadioButton_Bloqueable
        {
            get { return g_bol_Bloqueable; }
            set { g_bol_Bloqueable = value; }
        }

        private bool g_bol_Repintar_ColorFondoLetra = true;
        /// <summary>
        /// Permite pintar el elemento en color de activacion.
        /// </summary>
        [System.ComponentModel.Category("Radiobutton_Selsaro")]
        [System.ComponentModel.Description("Permite pintar el elemento en color de activacion.")]
        public bool Selsaro_RadioButton_Repintar_ColorFondoLetra
        {
            get { return g_bol_Repintar_ColorFondoLetra; }
            set { g_bol_Repintar_ColorFondoLetra = value; }
        }

        internal bool g_bol_ReadOnly = false;
        /// <summary>
        /// Permite habilitar o deshabilitar del control.
        /// </summary>
        [System.ComponentModel.Category("Radiobutton_Selsaro")]
        [System.ComponentModel.Description("Permite habilitar o deshabilitar del control.")]
        public bool Selsaro_RadioButton_ReadOnly
        {
            get { return g_bol_ReadOnly; }
            set { g_bol_ReadOnly = value; }
        }
        #endregion

        #region "Evento_Onclick"
        public Selsaro_RadioButton()
        {
            // Every instance gets 3-pixel side margins and 4-pixel top and bottom margins, and
            // takes part in tab order.
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TabStop = true;
        }

        /// <summary>
        /// With ReadOnly set, base.OnClick is skipped. A mouse click then neither checks the button
        /// through RadioButton's own click handling nor raises Click, while setting Checked from
        /// code still works.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if(!Selsaro_RadioButton_ReadOnly)
                base.OnClick(e);
        }
        #endregion
    }
}
