namespace WelneVan
{
    partial class Selsaro_TextBox_Email
    {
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
            this.ex_btn_Ver = new WelneVan.Selsaro_Button();
            this.ex_lbl_Titulo = new WelneVan.Selsaro_Label();
            this.ex_txt_Email = new WelneVan.Selsaro_TextBox();
            this.SuspendLayout();
            // 
            // ex_btn_Ver
            // 
            this.ex_btn_Ver.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ex_btn_Ver.BackColor = System.Drawing.Color.Maroon;
            this.ex_btn_Ver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ex_btn_Ver.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Ver.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Email;
            this.ex_btn_Ver.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Ver.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Ver.Selsaro_Button_ToolTip = "Enviar email";
            this.ex_btn_Ver.FlatAppearance.BorderSize = 0;
            this.ex_btn_Ver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Ver.Location = new System.Drawing.Point(361, 0);
            this.ex_btn_Ver.Name = "ex_btn_Ver";
            this.ex_btn_Ver.Size = new System.Drawing.Size(21, 21);
            this.ex_btn_Ver.TabIndex = 244;
            this.ex_btn_Ver.TabStop = false;
            this.ex_btn_Ver.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Ver.UseVisualStyleBackColor = false;
            this.ex_btn_Ver.Click += new System.EventHandler(this.ex_btn_Ver_Click);
            // 
            // ex_lbl_Titulo
            // 
            this.ex_lbl_Titulo.Location = new System.Drawing.Point(0, 4);
            this.ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            this.ex_lbl_Titulo.Size = new System.Drawing.Size(96, 13);
            this.ex_lbl_Titulo.TabIndex = 5;
            this.ex_lbl_Titulo.Text = "selsaro_Label1";
            // 
            // ex_txt_Email
            // 
            this.ex_txt_Email.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ex_txt_Email.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_Email.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_Email.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ex_txt_Email.Selsaro_TextBox_MaxLength = 200;
            this.ex_txt_Email.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Email.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Email.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Email.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Email.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Email.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_Email.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Email.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Email.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_Email.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Email.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.ex_txt_Email.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Email.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_Email.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Email.Location = new System.Drawing.Point(105, 0);
            this.ex_txt_Email.Name = "ex_txt_Email";
            this.ex_txt_Email.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_Email.Size = new System.Drawing.Size(250, 20);
            this.ex_txt_Email.TabIndex = 3;
            this.ex_txt_Email.Selsaro_TextBox_Evento_KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ex_txt_Email_Selsaro_TextBox_KeyPress);
            this.ex_txt_Email.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(this.ex_txt_Email_Selsaro_TextBox_TextChanged);
            this.ex_txt_Email.Selsaro_TextBox_Evento_LostFocus += new System.EventHandler(this.ex_txt_Email_Selsaro_TextBox_Evento_LostFocus);
            // 
            // Selsaro_TextBox_Email
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ex_btn_Ver);
            this.Controls.Add(this.ex_lbl_Titulo);
            this.Controls.Add(this.ex_txt_Email);
            this.Name = "Selsaro_TextBox_Email";
            this.Size = new System.Drawing.Size(384, 20);
            this.ResumeLayout(false);
        }

        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox ex_txt_Email;
        private Selsaro_Button ex_btn_Ver;
    }
}
