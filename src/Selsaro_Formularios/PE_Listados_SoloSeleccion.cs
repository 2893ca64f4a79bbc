/*
 * Binds a read-only grid that selects a whole row at a time to the listing's Registros, and lets a
 * double-click pick one record. The bound object of that row goes into g_dnm_RegistroSeleccionado
 * and the form closes. The caller reads the field afterwards; it stays null if nothing was picked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.ListadosSeleccion_Generales;

namespace Selsaro_Formularios
{
    /// <summary>Listado modal para elegir uno de los registros; el elegido queda en g_dnm_RegistroSeleccionado.</summary>
    public class PE_Listados_SoloSeleccion : Form
    {
        public dynamic g_dnm_RegistroSeleccionado = null;
        internal DataGridView g_dgv_Listado = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

        public PE_Listados_SoloSeleccion(ABS_ListadoSeleccion_Variables _obj_Listado, INTERNO_ValoresGenerales_Modelo _mdl_ValoresGenerales, DateTime _dtt_FechaTrabajo)
        {
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(500, 300);
            Controls.Add(g_dgv_Listado);
            g_dgv_Listado.DataSource = _obj_Listado.Registros;
            g_dgv_Listado.CellDoubleClick += (sender, e) => Seleccionar(e.RowIndex);
        }

        internal void Seleccionar(int _int_Fila)
        {
            // Double-clicking a column header gives a RowIndex of -1, which is ignored.
            if (_int_Fila >= 0)
            {
                g_dnm_RegistroSeleccionado = g_dgv_Listado.Rows[_int_Fila].DataBoundItem;
                Close();
            }
        }
    }
}
