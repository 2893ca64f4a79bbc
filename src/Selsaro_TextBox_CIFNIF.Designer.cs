namespace WelneVan
{
    partial class Selsaro_TextBox_CIFNIF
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
            this.ex_txt_CIFNIF = new WelneVan.Selsaro_TextBox();
            this.ex_lbl_Titulo = new WelneVan.Selsaro_Label();
            this.SuspendLayout();
            // 
            // ex_txt_CIFNIF
            // 
            this.ex_txt_CIFNIF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Bloqueable = true;
            this.ex_txt_CIFNIF.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_CIFNIF.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ex_txt_CIFNIF.Selsaro_TextBox_MaxLength = 25;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Multiline = false;
            this.ex_txt_CIFNIF.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_CIFNIF.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_CIFNIF.Selsaro_TextBox_Permitir_CambioFuenteAutomatico = true;
            this.ex_txt_CIFNIF.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_CIFNIF.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_CIFNIF.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_CIFNIF.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_CIFNIF.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_CIFNIF.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_CIFNIF.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_CIFNIF.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_CIFNIF.Location = new System.Drawing.Point(88, 0);
            this.ex_txt_CIFNIF.Name = "ex_txt_CIFNIF";
            this.ex_txt_CIFNIF.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_CIFNIF.Size = new System.Drawing.Size(176, 20);
            this.ex_txt_CIFNIF.TabIndex = 0;
            this.ex_txt_CIFNIF.Selsaro_TextBox_Evento_KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ex_txt_CIFNIF_Selsaro_TextBox_KeyPress);
            this.ex_txt_CIFNIF.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(this.ex_txt_CIFNIF_Selsaro_TextBox_TextChanged);
            this.ex_txt_CIFNIF.Selsaro_TextBox_Evento_GotFocus += new System.EventHandler(this.ex_txt_CIFNIF_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_CIFNIF.Selsaro_TextBox_Evento_LostFocus += new System.EventHandler(this.ex_txt_CIFNIF_Selsaro_TextBox_Evento_LostFocus);
            // 
            // ex_lbl_Titulo
            // 
            this.ex_lbl_Titulo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ex_lbl_Titulo.Location = new System.Drawing.Point(0, 4);
            this.ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            this.ex_lbl_Titulo.Size = new System.Drawing.Size(82, 13);
            this.ex_lbl_Titulo.TabIndex = 2;
            this.ex_lbl_Titulo.Text = "selsaro_Label1";
            // 
            // Selsaro_TextBox_CIFNIF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ex_lbl_Titulo);
            this.Controls.Add(this.ex_txt_CIFNIF);
            this.Name = "Selsaro_TextBox_CIFNIF";
            this.Size = new System.Drawing.Size(267, 20);
            this.ResumeLayout(false);
        }

        private Selsaro_TextBox ex_txt_CIFNIF;
        private Selsaro_Label ex_lbl_Titulo;
    }
}
