/*
 * A fixed-size label anchored top-left that shows a centred "E".
 */
using System.Windows.Forms;
using System.Drawing;

namespace WelneVan
{
    /// <summary>
    /// Control para las Ctrl_Error
    /// </summary>
    public class Selsaro_Label_Error : Label
    {
        public Selsaro_Label_Error()
        {
            this.TextAlign = ContentAlignment.TopCenter;

            // With AutoSize off, the 19 by 13 size set below is kept instead of being fitted to
            // the text.
            this.AutoSize = false;
            this.Width = 19;
            this.Height = 13;
            this.Text = "E";

            this.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
        }
    }
}
