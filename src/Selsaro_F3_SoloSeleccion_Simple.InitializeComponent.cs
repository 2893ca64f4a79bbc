/*
 * Builds a one-row selector of title label, code text box, F3 button and hidden auxiliary label,
 * and wires their events to handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using WelneVan.Properties;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion_Simple : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true; base cleanup runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ex_btn_F3_Codigo = new Selsaro_Button();
            ex_txt_Codigo = new Selsaro_TextBox();
            ex_lbl_Titulo = new Selsaro_Label();
            ex_lbl_DatoAuxiliar = new Selsaro_Label_SinColor();
            SuspendLayout();
            // 
            // ex_btn_F3_Codigo
            // 
            ex_btn_F3_Codigo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ex_btn_F3_Codigo.BackColor = Color.Maroon;
            ex_btn_F3_Codigo.BackgroundImageLayout = ImageLayout.Center;
            ex_btn_F3_Codigo.Selsaro_Button_Bloqueable = true;
            ex_btn_F3_Codigo.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.F3_24;
            ex_btn_F3_Codigo.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            ex_btn_F3_Codigo.Selsaro_Button_ReadOnly = false;
            ex_btn_F3_Codigo.Selsaro_Button_TabStop = false;
            ex_btn_F3_Codigo.Selsaro_Button_ToolTip = "Seleccionar registro";
            ex_btn_F3_Codigo.FlatAppearance.BorderSize = 0;
            ex_btn_F3_Codigo.FlatStyle = FlatStyle.Flat;
            ex_btn_F3_Codigo.Location = new Point(404, 2);
            ex_btn_F3_Codigo.Name = "ex_btn_F3_Codigo";
            ex_btn_F3_Codigo.Size = new Size(20, 20);
            ex_btn_F3_Codigo.TabIndex = 246;
            ex_btn_F3_Codigo.TabStop = false;
            ex_btn_F3_Codigo.TextAlign = ContentAlignment.BottomCenter;
            ex_btn_F3_Codigo.UseVisualStyleBackColor = false;
            ex_btn_F3_Codigo.Click += ex_btn_F3_Codigo_Click;
            // 
            // ex_txt_Codigo
            // 
            ex_txt_Codigo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ex_txt_Codigo.Selsaro_TextBox_BordeColor_Foco = Color.Red;
            ex_txt_Codigo.Selsaro_TextBox_BordeColor_Normal = Color.Black;
            ex_txt_Codigo.Selsaro_TextBox_Fondo = Color.FromArgb(255, 255, 255);
            ex_txt_Codigo.Selsaro_TextBox_MaxLength = 32767;
            ex_txt_Codigo.Selsaro_TextBox_Multiline = false;
            ex_txt_Codigo.Selsaro_TextBox_NoBloquear = true;
            ex_txt_Codigo.Selsaro_TextBox_Obligatorio = false;
            ex_txt_Codigo.Selsaro_TextBox_PasswordChar = '\0';
            ex_txt_Codigo.Selsaro_TextBox_ReadOnly = false;
            ex_txt_Codigo.Selsaro_TextBox_ScrollBars = ScrollBars.None;
            ex_txt_Codigo.Selsaro_TextBox_SelectionLength = 0;
            ex_txt_Codigo.Selsaro_TextBox_SelectionStart = 0;
            ex_txt_Codigo.Selsaro_TextBox_TabStop_Txt = true;
            ex_txt_Codigo.Selsaro_TextBox_TextAlign = HorizontalAlignment.Left;
            ex_txt_Codigo.Selsaro_TextBox_Texto_Inicial = "";
            ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            ex_txt_Codigo.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.General;
            ex_txt_Codigo.Selsaro_TextBox_UseSystemPasswordChar = false;
            ex_txt_Codigo.Location = new Point(106, 2);
            ex_txt_Codigo.Name = "ex_txt_Codigo";
            ex_txt_Codigo.Padding = new Padding(2);
            ex_txt_Codigo.Size = new Size(292, 20);
            ex_txt_Codigo.TabIndex = 239;
            ex_txt_Codigo.Tag = "0";
            ex_txt_Codigo.Selsaro_TextBox_Evento_KeyDown += ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown;
            ex_txt_Codigo.Selsaro_TextBox_Evento_TextChanged += ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged;
            ex_txt_Codigo.Selsaro_TextBox_Evento_GotFocus += ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus;
            ex_txt_Codigo.Selsaro_TextBox_Evento_LostFocus += ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus;
            // 
            // ex_lbl_Titulo
            // 
            ex_lbl_Titulo.Location = new Point(0, 3);
            ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            ex_lbl_Titulo.Size = new Size(100, 18);
            ex_lbl_Titulo.TabIndex = 0;
            ex_lbl_Titulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ex_lbl_DatoAuxiliar
            // 
            ex_lbl_DatoAuxiliar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ex_lbl_DatoAuxiliar.BackColor = Color.Gainsboro;
            ex_lbl_DatoAuxiliar.Location = new Point(268, 2);
            ex_lbl_DatoAuxiliar.Name = "ex_lbl_DatoAuxiliar";
            ex_lbl_DatoAuxiliar.Size = new Size(158, 18);
            ex_lbl_DatoAuxiliar.TabIndex = 247;
            ex_lbl_DatoAuxiliar.TextAlign = ContentAlignment.MiddleLeft;
            ex_lbl_DatoAuxiliar.Visible = false;
            // 
            // Selsaro_F3_SoloSeleccion_Simple
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(ex_btn_F3_Codigo);
            Controls.Add(ex_txt_Codigo);
            Controls.Add(ex_lbl_Titulo);
            Controls.Add(ex_lbl_DatoAuxiliar);
            Name = "Selsaro_F3_SoloSeleccion_Simple";
            Size = new Size(429, 22);
            Load += Selsaro_F3_SoloSeleccion_Simple_Load;
            ResumeLayout(false);
        }
    }
}
