/*
 * Paints a Panel with a linear gradient from one colour to another and, when BorderStyle is not
 * None, a 2-pixel border in a third colour after each WM_PAINT. Every property setter stores its
 * value and invalidates. ResizeRedraw and the OnScroll override also repaint on resize and scroll,
 * so the gradient follows the current colours and client area.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WelneVan
{
    /// <summary>
    /// Same gradient panel as the CambioColor version, but painting and border drawing sit inside
    /// try blocks that swallow every exception.
    /// </summary>
    public class Selsaro_Panel_Degradado : Panel
    {
        // COLORES BÁSICOS
        Color g_crl_Color_Desde = Color.White;
        Color g_clr_Color_Hasta = Color.White;
        Color g_clr_Color_Borde = Color.White;
        /// <summary>
        /// All three colours start as white, so until the properties are set the panel paints plain
        /// white with a white border.
        /// </summary>
        LinearGradientMode g_lgd_TipoDegradado = LinearGradientMode.Vertical;


        #region "Variables"
        public Color Selsaro_Panel_Degradado_Color_Desde
        {
            get { return g_crl_Color_Desde; }
            set 
            {
                g_crl_Color_Desde = value;
                this.Invalidate();
            }
        }

        public Color Selsaro_Panel_Degradado_Color_Hasta
        {
            get { return g_clr_Color_Hasta; }
            set
            {
                g_clr_Color_Hasta = value;
                this.Invalidate();
            }
        }

        public Color Selsaro_Panel_Degradado_Color_Borde
        {
            get { return g_clr_Color_Borde; }
            set
            {
                g_clr_Color_Borde = value;
                this.Invalidate();
            }
        }

        public LinearGradientMode Selsaro_Panel_Degradado_TipoDegradado
        {
            get { return g_lgd_TipoDegradado; }
            set 
            {
                g_lgd_TipoDegradado = value;
                this.Invalidate();
            }
        }
        #endregion

        public Selsaro_Panel_Degradado()
        {
            // UserPaint makes the control paint itself and raise Paint, which carries the
            // gradient. ResizeRedraw repaints the whole area on resize instead of only the exposed
            // strip, which a stretched gradient needs.
            this.ResizeRedraw = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            
            this.Paint += new PaintEventHandler(Selsaro_Panel_Degradado_Paint);
        }

        private void Selsaro_Panel_Degradado_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // A client area with zero width or height makes LinearGradientBrush throw, and the
                // empty catch turns that into painting nothing.
                Brush l_Brocha = new LinearGradientBrush(this.ClientRectangle, Selsaro_Panel_Degradado_Color_Desde, Selsaro_Panel_Degradado_Color_Hasta, Selsaro_Panel_Degradado_TipoDegradado);
                e.Graphics.FillRectangle(l_Brocha, this.ClientRectangle);
            }
            catch (Exception)
            {
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            // Todo esto es para q se repinta al haber un scroll
            this.Invalidate();
            base.OnScroll(se);
        }

        /// <summary>
        /// Evalua eventos windows
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The catch covers only the custom border drawing; exceptions raised by base.WndProc
            // propagate normally.
            base.WndProc(ref m);
            try
            {
                // 0xF is the Win32 WM_PAINT message. Drawing after base.WndProc has handled it
                // puts the border on top of the gradient just painted, through a separate Graphics
                // from CreateGraphics rather than the paint event's.
                const int l_int_WM_PAINT = 0xF;
                if (m.Msg == l_int_WM_PAINT)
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
            catch (Exception)
            {
            }
        }
    }
}
