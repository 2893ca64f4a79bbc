/*
 * Builds a three-column grid (column name, show checkbox, filter text) with one row per non-hidden
 * column of the listing. The rows are pre-filled from the current grid's column visibility and
 * from the existing filters. The row Tag keeps each column's model, so Aceptar can recover its
 * internal name when copying the choices out. The caller checks g_bol_BotonAceptar and then reads
 * g_lst_ColumnasAMostrar and g_dct_ListadoFiltros; the dictionary it passed in is copied, not
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;

namespace Selsaro_Formularios
{
    /// <summary>
    /// Diálogo de las columnas de un listado: cuáles se muestran y el filtro de cada una. Con
    /// Aceptar deja g_bol_BotonAceptar, las columnas a mostrar y los filtros (nombre interno de la
    /// columna y texto del filtro).
    /// </summary>
    public class PE_Listados_Filtros : Form
    {
        public bool g_bol_BotonAceptar = false;
        public bool g_bol_RecargarListado = false;
        public List<string> g_lst_ColumnasAMostrar = new List<string>();
        public Dictionary<string, object> g_dct_ListadoFiltros;
        internal DataGridView g_dgv_Columnas = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
        internal Button g_btn_Aceptar = new Button { Text = "Aceptar", Dock = DockStyle.Bottom };

        public PE_Listados_Filtros(ABS_Listado _obj_ABS_Listado, DataGridViewColumnCollection _dgv_Columnas, Dictionary<string, object> _dct_ListadoFiltros)
        {
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(500, 400);
            // The dialog works on a copy, so closing it without Aceptar leaves the caller's
            // filters as they were; a null input starts with no filters.
            g_dct_ListadoFiltros = _dct_ListadoFiltros == null ? new Dictionary<string, object>() : new Dictionary<string, object>(_dct_ListadoFiltros);
            g_dgv_Columnas.Columns.Add(new DataGridViewTextBoxColumn { Name = "Columna", HeaderText = "Columna", ReadOnly = true });
            g_dgv_Columnas.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Mostrar", HeaderText = "Mostrar" });
            g_dgv_Columnas.Columns.Add(new DataGridViewTextBoxColumn { Name = "Filtro", HeaderText = "Filtro" });
            foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo l_mdl_Columna in _obj_ABS_Listado.LISTADO_COLUMNAS().Values.Where(m => !m.Oculto))
            {
                object l_obj_Filtro;
                g_dct_ListadoFiltros.TryGetValue(l_mdl_Columna.Descripcion_Interna, out l_obj_Filtro);
                // _dgv_Columnas must hold a column named by each shown model's
                // Descripcion_Interna, because that column's Visible value seeds the checkbox. A
                // stored filter that is not a string shows as an empty cell.
                int l_int_Fila = g_dgv_Columnas.Rows.Add(l_mdl_Columna.Descripcion_AMostrar, _dgv_Columnas[l_mdl_Columna.Descripcion_Interna].Visible, l_obj_Filtro as string);
                g_dgv_Columnas.Rows[l_int_Fila].Tag = l_mdl_Columna;
                // Columns marked NoOcultable keep their checkbox locked, so they cannot be
                // unticked here.
                g_dgv_Columnas.Rows[l_int_Fila].Cells["Mostrar"].ReadOnly = l_mdl_Columna.NoOcultable;
            }
            Controls.Add(g_dgv_Columnas);
            Controls.Add(g_btn_Aceptar);
            g_btn_Aceptar.Click += (sender, e) => Aceptar();
        }

        internal void Aceptar()
        {
            // Commits the cell being edited; without this the last checkbox ticked or filter typed
            // would not yet be in Value.
            g_dgv_Columnas.EndEdit();
            // Only rows in the grid are visited, so filters stored for hidden columns pass through
            // the copy untouched.
            foreach (DataGridViewRow l_dgv_Fila in g_dgv_Columnas.Rows)
            {
                string l_str_Columna = ((INTERNO_ABS_Listado_ColumnasDatos_Modelo)l_dgv_Fila.Tag).Descripcion_Interna;
                // Convert.ToBoolean turns a null cell value into false.
                if (Convert.ToBoolean(l_dgv_Fila.Cells["Mostrar"].Value))
                {
                    g_lst_ColumnasAMostrar.Add(l_str_Columna);
                }
                string l_str_Filtro = Convert.ToString(l_dgv_Fila.Cells["Filtro"].Value);
                // A blank or whitespace-only filter removes the column's entry. Any other text is
                // stored trimmed, so "  abc " becomes "abc".
                if (string.IsNullOrWhiteSpace(l_str_Filtro))
                {
                    g_dct_ListadoFiltros.Remove(l_str_Columna);
                }
                else
                {
                    g_dct_ListadoFiltros[l_str_Columna] = l_str_Filtro.Trim();
                }
            }
            g_bol_BotonAceptar = true;
            Close();
        }
    }
}
