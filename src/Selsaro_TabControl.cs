/*
 * Draws each tab header of a WinForms TabControl itself, choosing one of three configurable
 * background and text colour pairs per page. The constructor switches the control to owner drawing
 * and hooks DrawItem. The handler picks a pair from the page's Tag and its selection state, fills
 * the header bounds, and draws the page text with a small offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WelneVan
{
    public class Selsaro_TabControl : TabControl
    {


        #region "PROPIEDADES"

        /// <summary>
        /// Colour pair for any page whose Tag reads "1". That check runs first, so such a page
        /// keeps these colours even while it is selected.
        /// </summary>
        public Color Selsaro_TabControl_Fondo_TabPage_Cambiado { get { return g_clr_Fondo_Cambiado; } set { g_clr_Fondo_Cambiado = value; } }
        internal Color g_clr_Fondo_Cambiado = Color.WhiteSmoke;

        public Color Selsaro_TabControl_Letra_TabPage_Cambiado { get { return g_clr_Letra_Cambiado; } set { g_clr_Letra_Cambiado = value; } }
        internal Color g_clr_Letra_Cambiado = Color.Black;



        /// <summary>
        /// Colour pair for pages that are neither tagged "1" nor drawn as selected.
        /// </summary>
        public Color Selsaro_TabControl_Fondo_TabPage_Normal { get { return g_clr_Fondo_Normal; } set { g_clr_Fondo_Normal = value; } }
        internal Color g_clr_Fondo_Normal = Color.WhiteSmoke;

        public Color Selsaro_TabControl_Letra_TabPage_Normal { get { return g_clr_Letra_Normal; } set { g_clr_Letra_Normal = value; } }
        internal Color g_clr_Letra_Normal = Color.Black;


        /// <summary>
        /// Colour pair for the selected page when its Tag is not "1".
        /// </summary>
        public Color Selsaro_TabControl_Fondo_TabPage_Seleccionado { get { return g_clr_Fondo_Seleccionado; } set { g_clr_Fondo_Seleccionado = value; } }
        internal Color g_clr_Fondo_Seleccionado = Color.WhiteSmoke;

        public Color Selsaro_TabControl_Letra_TabPage_Seleccionado { get { return g_clr_Letra_Seleccionado; } set { g_clr_Letra_Seleccionado = value; } }
        internal Color g_clr_Letra_Seleccionado = Color.Black;


        #endregion

        #region " CONSTRUCTOR / DESTRUCTOR "

        public Selsaro_TabControl() : base()
        {
            SuspendLayout();

            // OwnerDrawFixed is what makes WinForms raise DrawItem for each tab; without it the
            // handler never runs and the system draws the headers.
            DrawMode = TabDrawMode.OwnerDrawFixed;
            DrawItem += new DrawItemEventHandler(Selsaro_TabControl_DrawItem);

            ResumeLayout(false);
        }

        #endregion

        #region "EVENTOS CONTROL"

        /// <summary>
        /// Cambia el color de fondo de los controles tab page
        /// converitmos la posícion del tab control, en la posición del array del tab page 
        /// posicion 0 = tabpage 0
        /// posicion 1 = tabpage 1
        /// </summary>
        private void Selsaro_TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the header's position, which matches the page's position in TabPages; for
            // example, index 1 draws TabPages[1].
            TabPage _page = this.TabPages[e.Index];
            Int32 buffer = 1;

            System.Drawing.Color cr_ColorTexto = Color.Black;

            // Tag is compared through ToString, so both the string "1" and the integer 1 take this
            // branch.
            if ((_page.Tag != null && _page.Tag.ToString().Equals("1")))
            {
                e.Graphics.FillRectangle(new SolidBrush(g_clr_Fondo_Cambiado), e.Bounds);
                cr_ColorTexto = Selsaro_TabControl_Letra_TabPage_Cambiado;
            }
            else if (e.State == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(g_clr_Fondo_Seleccionado), e.Bounds);
                cr_ColorTexto = Selsaro_TabControl_Letra_TabPage_Seleccionado;
                // The selected tab's text is moved 2 pixels up, while unselected text goes 1 pixel
                // down, a 3-pixel difference.
                buffer = -2;
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(g_clr_Fondo_Normal), e.Bounds);
                cr_ColorTexto = Selsaro_TabControl_Letra_TabPage_Normal;
                buffer = 1;
            }


            Rectangle rec_Posición = e.Bounds;
            // Every header's text is shifted 1 pixel right and drawn in the control's Font; the
            // vertical shift comes from buffer.
            rec_Posición.Offset(1, buffer);

            TextRenderer.DrawText(e.Graphics, _page.Text, Font, rec_Posición, cr_ColorTexto);
        }
        #endregion

    }
}
