using System.Windows.Forms;
using System.Drawing;

namespace WelneVan
{
    /// <summary>
    /// Configuración de Label Amarillo de Aviso
    /// </summary>
    public class Selsaro_Label_InformacionEmpresa : Label
    {
        /// <summary>
        /// Configuración de Label Amarillo de Aviso
        /// </summary>
        public Selsaro_Label_InformacionEmpresa()
        { 
            // AutoSize is off so the 23 pixel height holds; with left and right anchors the label
            // stretches across its parent's width.
            this.AutoSize = false;
            this.Height = 23;

            this.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));

            this.TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}
