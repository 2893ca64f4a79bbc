/*
 * A label that draws its text vertically instead of across.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WelneVan
{
    public class Selsaro_Label_Vertical : Label
    {
        public Selsaro_Label_Vertical()
        {

        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush drawBrush = new SolidBrush(this.ForeColor);
            // Text is drawn at the origin with DirectionVertical in the fore colour, and
            // base.OnPaint is not called.
            g.DrawString(this.Text, this.Font, drawBrush, 0, 0, new StringFormat(StringFormatFlags.DirectionVertical));
        }
    }
}
