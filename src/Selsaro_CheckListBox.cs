namespace WelneVan
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// LISTBOX DE CHECKBOX ESPECIAL PARA TICAR Y DESTICAR
    /// </summary>
    public class Selsaro_CheckListBox : CheckedListBox
    {
        #region CONSTANTES
        #endregion CONSTANTES

        #region VARIABLES
        /// <summary>
        /// Items are locked by their displayed text or by their position. An item found in either
        /// list is drawn as locked.
        /// </summary>
        private List<string> g_lst_ListaObjetos_Textos = new List<string>();
        private List<int> g_lst_ListaObjetos_Indices = new List<int>();
        #endregion VARIABLES

        #region CONSTRUCTORES
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public Selsaro_CheckListBox()
        {
        }
        #endregion CONSTRUCTORES

        #region METODOS
        /// <summary>
        /// SOBREESCRIBIENDO EL DIBUJADO DE LOS CHECKBOX
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An index of -1 means an empty list or no item, so it goes straight to the default
            // drawing.
            if (e.Index > -1)
            {
                try
                {
                    // Get the text of the current item
                    string listItem = this.Items[e.Index].ToString();

                    // Blocked items are drawn as a checked and disabled CheckBox.
                    if (Bloqueado(e.Index))
                    {
                        var checkBoxstate = CheckBoxState.CheckedDisabled;
                        Size size = CheckBoxRenderer.GetGlyphSize(e.Graphics, checkBoxstate);
                        // The glyph sits 1 px inside the item bounds. The text starts 3 px after
                        // the glyph: with a 13 px glyph, at Bounds.X + 16.
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 1, e.Bounds.Y + 1), new Rectangle(new Point(e.Bounds.X + size.Width + 3, e.Bounds.Y), new Size(e.Bounds.Width - size.Width, e.Bounds.Height)), listItem, this.Font, TextFormatFlags.Default, false, checkBoxstate);
                    }
                    else /////< SI NO ES EL ELEMENTO A NO PINTAR ESTO
                    {
                        // Draw the current item and the focus rectangle over the item as the user
                        // passes the mouse over the ListBox control.
                        base.OnDrawItem(e);
                    }
                }
                catch (Exception)
                {
                    // If custom drawing throws, the item is still drawn the default way.
                    base.OnDrawItem(e);
                }
            }
            else /////< SI EL INDICE ES MENOR QUE 0
            {
                // Draw the current item and the focus rectangle over the item as the user
                // passes the mouse over the ListBox control.
                base.OnDrawItem(e);
            }
        }
        /// <summary>
        /// PASANDO  A BLOQUEAR UN ELEMENTO POR SU VALOR STRING VISUALIZADO
        /// </summary>
        /// <param name="_str_Elemento"></param>
        public void Selsaro_CheckListBox_CheckAndDisable(string _str_Elemento)
        {
            // Adding the same text twice does no harm, because only Contains is checked. Every
            // item showing that text is locked.
            this.g_lst_ListaObjetos_Textos.Add(_str_Elemento);
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i].ToString() == _str_Elemento)
                {
                    this.SetItemChecked(i, true);
                }
            }
            this.Refresh();
        }
        /// <summary>
        /// PASANDO A BLOQUEAR UN ELEMENTO POR SU INDICE INTERNO
        /// </summary>
        /// <param name="_int_Indice"></param>
        public void Selsaro_CheckListBox_CheckAndDisable(int _int_Indice)
        {
            // Index locks stay with the position, not with the item. If items are removed or
            // inserted, a different item becomes locked.
            this.g_lst_ListaObjetos_Indices.Add(_int_Indice);
            if (_int_Indice >= 0 && _int_Indice < this.Items.Count)
            {
                this.SetItemChecked(_int_Indice, true);
            }
            this.Refresh();
        }

        /// <summary>
        /// An item is locked by its displayed text or by its position.
        /// </summary>
        private bool Bloqueado(int _int_Indice)
        {
            return this.g_lst_ListaObjetos_Textos.Contains(this.Items[_int_Indice].ToString()) || this.g_lst_ListaObjetos_Indices.Contains(_int_Indice);
        }

        /// <summary>
        /// Locked items always keep the checked state.
        /// </summary>
        /// <param name="ice"></param>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ice.Index > -1 && ice.Index < this.Items.Count && Bloqueado(ice.Index))
            {
                ice.NewValue = CheckState.Checked;
            }
            base.OnItemCheck(ice);
        }

        /// <summary>
        /// VACIA LOS ELEMENTOS QUE ESTAN BLOQUEADOS EN EL LISTBOX
        /// </summary>
        public void Selsaro_CheckListBox_Vaciar_Desabilitados()
        {
            // Both lock lists are emptied together. Refresh repaints at once so the items show as
            // unlocked.
            this.g_lst_ListaObjetos_Textos.Clear();
            this.g_lst_ListaObjetos_Indices.Clear();
            this.Refresh();
        }

        #endregion METODOS
    }
}
