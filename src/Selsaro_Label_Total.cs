/*
 * A label preset to a fixed 19 by 22 box with right-aligned text.
 */
using System.Windows.Forms;

namespace WelneVan
{
    public class Selsaro_Label_Total : Label
    {
        public Selsaro_Label_Total()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // AutoSize is off so the fixed width and height below are kept.
            AutoSize = false;
            Width = 19;
            Height = 22;
            Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }
    }
}
