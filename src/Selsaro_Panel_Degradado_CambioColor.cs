/*
 * A Panel that fills its client area with a linear gradient between two colours and, when
 * BorderStyle is not None, draws a 2-pixel rectangle in a border colour over it after each
 * WM_PAINT. The property setters store their value and invalidate, and ResizeRedraw and the
 * OnScroll override make resizing and scrolling repaint too. Exceptions from painting or border
 * drawing are not caught here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace WelneVan
{
    public class Selsaro_Panel_Degradado_CambioColor : Panel
    {
        // COLORES BÁSICOS
        Color g_crl_Color_Desde = Color.White;
        Color g_clr_Color_Hasta = Color.White;
        Color g_clr_Color_Borde = Color.White;
        /// <summary>
        /// The colours start as white and the direction as vertical, so a panel whose properties
        /// are unset paints plain white.
        /// </summary>
        LinearGradientMode g_lgd_TipoDegradado = LinearGradientMode.Vertical;
        #region "Variables"
        public Color Selsaro_Panel_Degradado_CambioColor_Color_Desde
        {
            get { return g_crl_Color_Desde;}
            set 
            { 
                g_crl_Color_Desde = value;
                this.Invalidate();
            }
        }
        
        public Color Selsaro_Panel_Degradado_CambioColor_Color_Hasta
        {
            get { return g_clr_Color_Hasta;}
            set 
            {
                g_clr_Color_Hasta = value;
                 this.Invalidate();
            }
        }

        public Color Selsaro_Panel_Degradado_CambioColor_Color_Borde
        {
            get { return g_clr_Color_Borde; }
            set
            {
                g_clr_Color_Borde = value;
                 this.Invalidate();
            }
        }
        
        public LinearGradientMode Selsaro_Panel_Degradado_CambioColor_TipoDegradado
        {
            get { return g_lgd_TipoDegradado;}
            set 
            { 
                g_lgd_TipoDegradado = value;
                 this.Invalidate();
            }
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// UserPaint routes drawing through the Paint handler attached here. With ResizeRedraw, the
        /// gradient is recomputed for the new size rather than only for the uncovered strip.
        /// </summary>
        public Selsaro_Panel_Degradado_CambioColor()
        {
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this.Paint += new PaintEventHandler(Selsaro_Panel_Degradado_CambioColor_Paint);
            
        }

        private void Selsaro_Panel_Degradado_CambioColor_Paint(object sender, PaintEventArgs e)
        {
            // LinearGradientBrush throws on an empty rectangle, so a panel with zero
            // width or height paints nothing.
            if (this.ClientRectangle.Width <= 0 || this.ClientRectangle.Height <= 0)
                return;
            Brush l_Brocha = new LinearGradientBrush(this.ClientRectangle, Selsaro_Panel_Degradado_CambioColor_Color_Desde, Selsaro_Panel_Degradado_CambioColor_Color_Hasta, Selsaro_Panel_Degradado_CambioColor_TipoDegradado);
            e.Graphics.FillRectangle(l_Brocha, this.ClientRectangle);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            // The gradient is drawn against the client area, so the whole panel is repainted after
            // a scroll.
            this.Invalidate();
            base.OnScroll(se);
        }

        protected override void WndProc(ref Message m)
        {
            // base.WndProc runs first so the border is drawn over what the paint message produced.
            // 0xF is the Win32 WM_PAINT message.
            base.WndProc(ref m);
            const int WM_PAINT = 0xF;
            if (m.Msg == WM_PAINT)
            {
                if (this.BorderStyle != System.Windows.Forms.BorderStyle.None)
                {
                    using (Graphics l_Graficos = this.CreateGraphics())
                    using (Pen l_lapiz = new Pen(g_clr_Color_Borde, 2))
                    {
                        l_Graficos.DrawRectangle(l_lapiz, this.ClientRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// components is released only when disposing is true, that is, from Dispose() rather than
        /// the finalizer. The Panel's own cleanup runs after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
