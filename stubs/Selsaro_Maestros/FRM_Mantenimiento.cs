// Stand-in for the program's module library of master records: a plain maintenance screen of one record.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selsaro_Maestros
{
    public class FRM_Mantenimiento : Form
    {
        public event EventHandler<Registro> Registro_Grabado;
        public Registro g_reg_Registro;
        public TextBox g_txt_Codigo = new TextBox { Location = new Point(10, 10), Width = 120 };
        public TextBox g_txt_Descripcion = new TextBox { Location = new Point(10, 40), Width = 260 };
        public Button g_btn_Grabar = new Button { Text = "Grabar", Location = new Point(10, 70) };

        public FRM_Mantenimiento(Registro _reg_Registro)
        {
            g_reg_Registro = _reg_Registro;
            Size = new Size(300, 140);
            g_txt_Codigo.Text = _reg_Registro.Codigo;
            g_txt_Descripcion.Text = _reg_Registro.Descripcion;
            g_btn_Grabar.Click += (sender, e) => Grabar();
            Controls.AddRange(new Control[] { g_txt_Codigo, g_txt_Descripcion, g_btn_Grabar });
        }

        public void Grabar()
        {
            g_reg_Registro.Codigo = g_txt_Codigo.Text;
            g_reg_Registro.Descripcion = g_txt_Descripcion.Text;
            Registro_Grabado?.Invoke(this, g_reg_Registro);
            Close();
        }
    }
}
