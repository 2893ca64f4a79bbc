using System;
using System.Windows.Forms;
using System.Drawing;
using Selsaro_Aplicacion.Visualizacion;

namespace WelneVan
{
    public partial class Selsaro_DateTimePicker : Panel
    {
        private DateTimePicker_Principal g_obj_DateTimePicker_Principal;

        #region Propiedades Publicas
        internal bool g_bol_Obligatorio = false;

        public bool Selsaro_DateTimePicker_Obligatorio
        {
            get { return g_bol_Obligatorio; }
            set
            {
                g_bol_Obligatorio = value;

                if(g_bol_Obligatorio)
                {
                    g_obj_DateTimePicker_Principal.BackColor = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    g_obj_DateTimePicker_Principal.BackColor = Colores.G_COLOR_FONDO_BASE;
                }
            }
        }

        public Color Selsaro_DateTimePicker_Fondo
        {
            get
            {
                return g_obj_DateTimePicker_Principal.BackColor;
            }
            set
            {
                g_obj_DateTimePicker_Principal.BackColor = value;
            }
        }

        public void Selsaro_DateTimePicker_ColorTexto(Color _clr_ColorTexto)
        {
            g_obj_DateTimePicker_Principal.ForeColor = _clr_ColorTexto;
        }

        public void Selsaro_DateTimePicker_FuenteTexto(Font _fnt_Texto)
        {
            g_obj_DateTimePicker_Principal.Font = _fnt_Texto;
        }

        Color g_clr_BordeColor_Normal = Color.Black;
        public Color Selsaro_DateTimePicker_BordeColor
        {
            get
            {
                return g_clr_BordeColor_Normal;
            }
            set
            {
                g_clr_BordeColor_Normal = value;
            }
        }

        public Color g_clr_BordeColorFoco = Color.Red;
        public Color Selsaro_DatetimePicker_BordeColor_Foco
        {
            get
            {
                return g_clr_BordeColorFoco;
            }
            set
            {
                g_clr_BordeColorFoco = value;
            }
        }

        public DateTimePickerFormat Selsaro_DateTimePicker_Format
        {
            get
            {
                return g_obj_DateTimePicker_Principal.DTP_Format;
            }
            set
            {
                g_obj_DateTimePicker_Principal.DTP_Format = value;
            }
        }

        public string Selsaro_DateTimePicker_CustomFormat
        {
            get
            {
                return g_obj_DateTimePicker_Principal.DTP_CustomFormat;
            }
            set
            {
                g_obj_DateTimePicker_Principal.DTP_CustomFormat = value;
            }
        }

        public bool Selsaro_DateTiemPicker_ShowUpDown
        {
            get
            {
                return g_obj_DateTimePicker_Principal.ShowUpDown;
            }
            set
            {
                g_obj_DateTimePicker_Principal.ShowUpDown = value;
            }
        }

        public DateTime Selsaro_DateTimePicker_Value
        {
            get
            {
                return g_obj_DateTimePicker_Principal.Value;
            }
            set
            {
                g_obj_DateTimePicker_Principal.Value = value;
            }
        }

        public int Selsaro_DateTimePicker_Mes
        {
            get
            {
                return g_obj_DateTimePicker_Principal.Value.Month;
            }
        }

        public bool Selsaro_DateTimePicker_NoBloquear
        {
            get
            {
                return g_obj_DateTimePicker_Principal.DTP_NoBloquer;
            }
            set
            {
                this.Focus();
                g_obj_DateTimePicker_Principal.DTP_NoBloquer = value;
            }
        }
        public void Selsaro_DateTimePicker_Foco()
        {
            g_obj_DateTimePicker_Principal.DTP_Foco();
            this.Invalidate();
        }

        public bool Selsaro_DateTimePicker_TieneFoco
        {
            get
            {
                return g_obj_DateTimePicker_Principal.g_bol_TieneFoco;
            }
        }

        #endregion

        #region Elementos del diseñador

        private System.ComponentModel.IContainer components = null;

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

        #endregion

        public Selsaro_DateTimePicker()
        {
            DoubleBuffered = true;
            Padding = new Padding(1);
            Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            Height = 22;

            g_obj_DateTimePicker_Principal = new DateTimePicker_Principal();
            g_obj_DateTimePicker_Principal.DateTimePicker_Inicial_Refresh += DateTimePicker_Principal_Refresh;
            g_obj_DateTimePicker_Principal.DateTimePicker_Inicial_ValueChanged += DateTiemPicker_Principal_ValueChanged;

            Controls.Add(g_obj_DateTimePicker_Principal);
        }

        #region Pruebas
        public void prueba()
        {
        }
        #endregion

        #region Eventos
        private void DateTimePicker_Principal_Refresh(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        public event EventHandler Selsaro_DateTimePicker_Evento_ValueChanged;
        private void DateTiemPicker_Principal_ValueChanged(object sender, EventArgs e)
        {
            Selsaro_DateTimePicker_Evento_ValueChanged?.Invoke(this, e);
        }
        #endregion

        #region Pintado
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Window);
            using (Pen borderPen = new Pen(g_obj_DateTimePicker_Principal.Focused ? g_clr_BordeColorFoco : g_clr_BordeColor_Normal))
            {
                e.Graphics.DrawRectangle(borderPen, new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1));
            }
            base.OnPaint(e);
        }
        #endregion
    }
}
