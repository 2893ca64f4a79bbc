/*
 * Lays out a 506x22 strip: a title label, a code box with its search button, and a right-anchored
 * description box and button, with their key, text, focus and click events routed to handlers.
 */
using static Selsaro_Aplicacion.General.Enumerados;
using static Selsaro_Aplicacion.General.Imagenes;
using System;
using System.Drawing;
using System.Windows.Forms;
using static WelneVan.Selsaro_F3_SoloSeleccion;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose, before
            // the base class disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ex_btn_F3_Codigo = new Selsaro_Button();
            this.ex_btn_F3_Descripcion = new Selsaro_Button();
            this.ex_txt_Descripcion = new Selsaro_TextBox();
            this.ex_txt_Codigo = new Selsaro_TextBox();
            this.ex_lbl_Titulo = new Selsaro_Label();
            this.SuspendLayout();
            // 
            // ex_btn_F3_Codigo
            // 
            this.ex_btn_F3_Codigo.BackColor = Color.Maroon;
            this.ex_btn_F3_Codigo.BackgroundImageLayout = ImageLayout.Center;
            this.ex_btn_F3_Codigo.Selsaro_Button_Bloqueable = true;
            this.ex_btn_F3_Codigo.Selsaro_Button_Imagen = G_ENUM_IMAGENES.Buscar;
            this.ex_btn_F3_Codigo.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_F3_Codigo.Selsaro_Button_ReadOnly = false;
            this.ex_btn_F3_Codigo.Selsaro_Button_TabStop = false;
            this.ex_btn_F3_Codigo.Selsaro_Button_ToolTip = "Seleccionar registro";
            this.ex_btn_F3_Codigo.FlatAppearance.BorderSize = 0;
            this.ex_btn_F3_Codigo.FlatStyle = FlatStyle.Flat;
            this.ex_btn_F3_Codigo.Location = new Point(200, 1);
            this.ex_btn_F3_Codigo.Name = "ex_btn_F3_Codigo";
            this.ex_btn_F3_Codigo.Size = new Size(20, 20);
            this.ex_btn_F3_Codigo.TabIndex = 246;
            this.ex_btn_F3_Codigo.TabStop = false;
            this.ex_btn_F3_Codigo.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_F3_Codigo.UseVisualStyleBackColor = false;
            this.ex_btn_F3_Codigo.Click += new EventHandler(this.ex_btn_F3_Codigo_Click);
            // 
            // ex_btn_F3_Descripcion
            // 
            this.ex_btn_F3_Descripcion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ex_btn_F3_Descripcion.BackColor = Color.Maroon;
            this.ex_btn_F3_Descripcion.BackgroundImageLayout = ImageLayout.Center;
            this.ex_btn_F3_Descripcion.Selsaro_Button_Bloqueable = true;
            this.ex_btn_F3_Descripcion.Selsaro_Button_Imagen = G_ENUM_IMAGENES.Buscar;
            this.ex_btn_F3_Descripcion.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_F3_Descripcion.Selsaro_Button_ReadOnly = false;
            this.ex_btn_F3_Descripcion.Selsaro_Button_TabStop = false;
            this.ex_btn_F3_Descripcion.Selsaro_Button_ToolTip = "Seleccionar registro";
            this.ex_btn_F3_Descripcion.FlatAppearance.BorderSize = 0;
            this.ex_btn_F3_Descripcion.FlatStyle = FlatStyle.Flat;
            this.ex_btn_F3_Descripcion.Location = new Point(482, 1);
            this.ex_btn_F3_Descripcion.Name = "ex_btn_F3_Descripcion";
            this.ex_btn_F3_Descripcion.Size = new Size(20, 20);
            this.ex_btn_F3_Descripcion.TabIndex = 245;
            this.ex_btn_F3_Descripcion.TabStop = false;
            this.ex_btn_F3_Descripcion.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_F3_Descripcion.UseVisualStyleBackColor = false;
            this.ex_btn_F3_Descripcion.Click += new EventHandler(this.ex_btn_F3_Descripcion_Click);
            // 
            // ex_txt_Descripcion
            // 
            this.ex_txt_Descripcion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ex_txt_Descripcion.Selsaro_TextBox_BordeColor_Foco = Color.Red;
            this.ex_txt_Descripcion.Selsaro_TextBox_BordeColor_Normal = Color.Black;
            this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Color.FromArgb(255, 255, 255);
            this.ex_txt_Descripcion.Selsaro_TextBox_MaxLength = 32767;
            this.ex_txt_Descripcion.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Descripcion.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_ScrollBars = ScrollBars.None;
            this.ex_txt_Descripcion.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_TextAlign = HorizontalAlignment.Left;
            this.ex_txt_Descripcion.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipo_Decimal_Decimales = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipos = G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_Descripcion.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Descripcion.Location = new Point(228, 1);
            this.ex_txt_Descripcion.Name = "ex_txt_Descripcion";
            this.ex_txt_Descripcion.Padding = new Padding(2);
            this.ex_txt_Descripcion.Size = new Size(248, 20);
            this.ex_txt_Descripcion.TabIndex = 240;
            this.ex_txt_Descripcion.Tag = "0";
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_KeyDown += new KeyEventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_KeyDown);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_TextChanged += new EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_TextChanged);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_GotFocus += new EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_LostFocus += new EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_LostFocus);
            // 
            // ex_txt_Codigo
            // 
            this.ex_txt_Codigo.Selsaro_TextBox_BordeColor_Foco = Color.Red;
            this.ex_txt_Codigo.Selsaro_TextBox_BordeColor_Normal = Color.Black;
            this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Color.FromArgb(255, 255, 255);
            this.ex_txt_Codigo.Selsaro_TextBox_MaxLength = 32767;
            this.ex_txt_Codigo.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Codigo.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Codigo.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Codigo.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Codigo.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Codigo.Selsaro_TextBox_ScrollBars = ScrollBars.None;
            this.ex_txt_Codigo.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Codigo.Selsaro_TextBox_TextAlign = HorizontalAlignment.Left;
            this.ex_txt_Codigo.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Decimales = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Codigo.Selsaro_TextBox_Tipos = G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_Codigo.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Codigo.Location = new Point(106, 1);
            this.ex_txt_Codigo.Name = "ex_txt_Codigo";
            this.ex_txt_Codigo.Padding = new Padding(2);
            this.ex_txt_Codigo.Size = new Size(91, 20);
            this.ex_txt_Codigo.TabIndex = 239;
            this.ex_txt_Codigo.Tag = "0";
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_KeyDown += new KeyEventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_TextChanged += new EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_GotFocus += new EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_LostFocus += new EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus);
            // 
            // ex_lbl_Titulo
            // 
            this.ex_lbl_Titulo.Location = new Point(0, 1);
            this.ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            this.ex_lbl_Titulo.Size = new Size(100, 18);
            this.ex_lbl_Titulo.TabIndex = 0;
            this.ex_lbl_Titulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Selsaro_F3_SoloSeleccion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ex_btn_F3_Codigo);
            this.Controls.Add(this.ex_btn_F3_Descripcion);
            this.Controls.Add(this.ex_txt_Descripcion);
            this.Controls.Add(this.ex_txt_Codigo);
            this.Controls.Add(this.ex_lbl_Titulo);
            this.Name = "Selsaro_F3_SoloSeleccion";
            this.Size = new Size(506, 22);
            this.Load += new EventHandler(this.Selsaro_F3_SoloSeleccion_Load);
            this.ResumeLayout(false);
        }

        public enum Selsaro_F3_SoloSeleccion_TipoRelacion
        {
            Ninguna,
            Padre,
            Hijo
        }
    }
}
