/*
 * Draws a combo box's items itself and reads each item as INTERNO_ComboBox_Modelo. Per-row fill
 * and text colours come from a dictionary keyed by the item's Identificador, and items whose
 * FechaBorrado has a value are drawn in Fuentes.G_FONT_TEXTOS_NEGRITA_TACHADA and
 * Colores.G_COLOR_ATENCION whatever their row colour. After the base window procedure runs, a
 * border in the chosen colour is painted over the control, and the border setters invalidate the
 * control so it repaints. The constructor sets the owner-draw mode that makes the DrawItem handler
 * run, and Actualizar_ListadoColores swaps the dictionary that handler reads.
 */
namespace WelneVan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Selsaro_Aplicacion.Visualizacion;
    using Selsaro_Aplicacion.General;

    /// <summary>
    /// COMBOBOX PROPIO DE LA APLICACION
    /// </summary>
    public class Selsaro_ComboBox : ComboBox
    {
        #region CONSTANTES
        #endregion CONSTANTES

        #region VARIABLES
        /// <summary>
        /// This maps an item's Identificador to "fill|text" colours in HTML notation. An empty
        /// dictionary sends every row down the plain path, which highlights the selected row.
        /// </summary>
        private Dictionary<string, string> g_dct_ColoresFila = new Dictionary<string, string>();
        private Color g_clr_borderColor = Color.Black;
        private ButtonBorderStyle g_bbs_borderStyle = ButtonBorderStyle.Solid;
        internal bool g_bol_Obligatorio = false;
        private bool g_bol_Bloqueable = true;
        #endregion VARIABLES

        #region PROPIEADES
        #region enCAPSULADORES
        public Color Selsaro_ComboBox_BorderColor
        {
            get
            {
                return this.g_clr_borderColor;
            }
            set
            {
                this.g_clr_borderColor = value;
                this.Invalidate();
            }
        }
        public ButtonBorderStyle Selsaro_ComboBox_BorderStyle
        {
            get
            {
                return this.g_bbs_borderStyle;
            }
            set
            {
                this.g_bbs_borderStyle = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// VALOR PARA PONER COMO OBLIGATORIO EL TEXTBOX
        /// </summary>
        public bool Selsaro_ComboBox_Obligatorio
        {
            get { return this.g_bol_Obligatorio; }
            set
            {
                this.g_bol_Obligatorio = value;
                // True uses Colores.G_COLOR_FONDO_OBLIGATORIO; false uses
                // Colores.G_COLOR_FONDO_BASE. Rows without a colour entry are filled with
                // BackColor, so this choice also sets their fill.
                if (this.g_bol_Obligatorio)
                    this.BackColor = Colores.G_COLOR_FONDO_OBLIGATORIO;
                else
                    this.BackColor = Colores.G_COLOR_FONDO_BASE;
            }
        }

        /// <summary>
        /// VALOR PARA PONER QUE EL TEXTBOX PUEDA O NO BLOQUEARSE
        /// </summary>
        public bool Selsaro_ComboBox_Bloqueable
        {
            get { return this.g_bol_Bloqueable; }
            set
            {
                this.g_bol_Bloqueable = value;
            }
        }
        #endregion enCAPSULADORES
        #endregion PROPIEADES

        #region CONSTRUCTORES

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public Selsaro_ComboBox()
        {
            // DropDownList blocks free typing, so the box only ever shows one of its items.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawItem += this.Selsaro_ComboBox_DrawItem;
            // Without an owner-draw mode the DrawItem handler hooked above would never be called.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }
        #endregion CONSTRUCTORES

        #region OVERRIDES
        protected override void WndProc(ref Message m)
        {
            // The base handles every message first. Only for message 0xF is a 2-pixel border then
            // drawn straight onto the control through CreateGraphics, on top of what the base
            // drew.
            base.WndProc(ref m);
            if (m.Msg == 0xF)
            {
                using (Graphics g = this.CreateGraphics())
                using (Pen p = new Pen(this.g_clr_borderColor, 2))
                {
                    g.DrawRectangle(p, this.ClientRectangle);
                }
            }
        }
        #endregion OVERRIDES

        #region PRIVADOS
        /// <summary>
        /// PASANDO A PINTAR LOS COLORES DEL COMBO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Selsaro_ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Any exception raised while drawing is caught below and the rest of that item is left
            // undrawn. Examples are an item that is not INTERNO_ComboBox_Modelo, or a stored value
            // with no '|'.
            try
            {
                // Index -1 arrives when there is no item to draw, such as an empty selection, so
                // nothing is painted.
                if (e.Index < 0) return;
                ComboBox combo = sender as ComboBox;
                Color colorFuente = combo.ForeColor;

                // With any colour entries present, rows take their stored or BackColor fill and
                // the selected row gets no highlight. Only the plain branch below fills the
                // selected row with Colores.G_COLOR_PRINCIPAL_TRASLUCIDO.
                if (this.g_dct_ColoresFila != null && this.g_dct_ColoresFila.Count > 0)
                {
                    if (this.g_dct_ColoresFila.ContainsKey(((INTERNO_ComboBox_Modelo)combo.Items[e.Index]).Identificador))
                    {
                        // A blank value falls back to BackColor. Otherwise a value such as
                        // "#FFFFCC|#000000" splits so that index 0 is the fill and index 1 is the
                        // text colour.
                        if (this.g_dct_ColoresFila[((INTERNO_ComboBox_Modelo)combo.Items[e.Index]).Identificador].Trim().Length > 0)
                        {
                            // Separar los dos colores
                            string[] coloresSeparados = this.g_dct_ColoresFila[((INTERNO_ComboBox_Modelo)combo.Items[e.Index]).Identificador].Split('|');
                            // Color Orden: Fondo - Fuente
                            colorFuente = ColorTranslator.FromHtml(coloresSeparados[1]);
                            e.Graphics.FillRectangle(new SolidBrush(ColorTranslator.FromHtml(coloresSeparados[0])), e.Bounds);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(new SolidBrush(combo.BackColor), e.Bounds);
                        }

                    }
                    else
                    {
                        e.Graphics.FillRectangle(new SolidBrush(combo.BackColor), e.Bounds);
                    }
                }
                else
                {
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        e.Graphics.FillRectangle(new SolidBrush(Colores.G_COLOR_PRINCIPAL_TRASLUCIDO), e.Bounds);
                    else
                        e.Graphics.FillRectangle(new SolidBrush(combo.BackColor), e.Bounds);
                }

                // Pintando el texto
                e.Graphics.DrawString(((INTERNO_ComboBox_Modelo)combo.Items[e.Index]).Descripcion.ToString(), ((INTERNO_ComboBox_Modelo)combo.Items[e.Index]).FechaBorrado.HasValue ? Fuentes.G_FONT_TEXTOS_NEGRITA_TACHADA : Fuentes.G_FONT_TEXTOS_NEGRITA, ((INTERNO_ComboBox_Modelo)combo.Items[e.Index]).FechaBorrado.HasValue ? new SolidBrush(Colores.G_COLOR_ATENCION) : new SolidBrush(colorFuente), new Point(e.Bounds.X, e.Bounds.Y));

                // Pintando el cuadro de foco
                e.DrawFocusRectangle();
            }
            catch (Exception)
            {
            }
        }

        #endregion PRIVADOS

        #region METODOS
        /// <summary>
        /// ACTUALIZAR EL LISTADO DE COLORES A PINTAR
        /// </summary>
        /// <param name="_dct_ColoresFila"></param>
        public void Actualizar_ListadoColores(Dictionary<string, string> _dct_ColoresFila)
        {
            // Stores the caller's dictionary reference, not a copy, and does not invalidate, so
            // new colours show on the next item redraw. Null is tolerated by the handler's null
            // check.
            this.g_dct_ColoresFila = _dct_ColoresFila;
        }
        #endregion METODOS
    }
}
