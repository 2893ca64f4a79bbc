// Stand-in for the program's module library of master records: the list of an option's records.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Selsaro_Maestros
{
    public class FRM_Listado : Form
    {
        public event EventHandler<Registro> Registro_Seleccionado;
        public DataGridView g_dgv_Registros = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        public List<Registro> g_lst_Registros;

        public FRM_Listado(List<Registro> _lst_Registros)
        {
            g_lst_Registros = _lst_Registros;
            Size = new Size(500, 300);
            StartPosition = FormStartPosition.CenterScreen;
            g_dgv_Registros.DataSource = _lst_Registros;
            g_dgv_Registros.CellDoubleClick += (sender, e) => Seleccionar(e.RowIndex);
            Controls.Add(g_dgv_Registros);
        }

        public void Seleccionar(int _int_Fila)
        {
            if (_int_Fila >= 0 && _int_Fila < g_lst_Registros.Count)
            {
                Registro_Seleccionado?.Invoke(this, g_lst_Registros[_int_Fila]);
                Close();
            }
        }
    }
}
