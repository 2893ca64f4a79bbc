namespace WelneVan
{
    public partial class Selsaro_TextBox_URL
    {
        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox ex_txt_URL;
        private Selsaro_Button ex_btn_Ver;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ex_lbl_Titulo = new Selsaro_Label();
            ex_txt_URL = new Selsaro_TextBox();
            ex_txt_URL.Selsaro_TextBox_Evento_KeyPress += new System.Windows.Forms.KeyPressEventHandler(ex_txt_URL_Selsaro_TextBox_KeyPress);
            ex_txt_URL.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(ex_txt_URL_Selsaro_TextBox_TextChanged);
            ex_txt_URL.Selsaro_TextBox_Evento_LostFocus += new System.EventHandler(ex_txt_URL_Selsaro_TextBox_Evento_LostFocus);
            ex_btn_Ver = new Selsaro_Button();
            ex_btn_Ver.Click += new System.EventHandler(ex_btn_Ver_Click);
            SuspendLayout();
            // 
            // ex_lbl_Titulo
            // 
            ex_lbl_Titulo.Location = new System.Drawing.Point(0, 4);
            ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            ex_lbl_Titulo.Size = new System.Drawing.Size(96, 13);
            ex_lbl_Titulo.TabIndex = 8;
            ex_lbl_Titulo.Text = "selsaro_Label1";
            // 
            // ex_txt_URL
            // 
            ex_txt_URL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ex_txt_URL.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            ex_txt_URL.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            ex_txt_URL.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(255,255,255);
            ex_txt_URL.Selsaro_TextBox_MaxLength = 200;
            ex_txt_URL.Selsaro_TextBox_Multiline = false;
            ex_txt_URL.Selsaro_TextBox_NoBloquear = true;
            ex_txt_URL.Selsaro_TextBox_Obligatorio = false;
            ex_txt_URL.Selsaro_TextBox_PasswordChar = '\0';
            ex_txt_URL.Selsaro_TextBox_ReadOnly = false;
            ex_txt_URL.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            ex_txt_URL.Selsaro_TextBox_SelectionStart = 0;
            ex_txt_URL.Selsaro_TextBox_TabStop_Txt = true;
            ex_txt_URL.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            ex_txt_URL.Selsaro_TextBox_Texto_Inicial = "";
            ex_txt_URL.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            ex_txt_URL.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            ex_txt_URL.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO._0___Normal;
            ex_txt_URL.Selsaro_TextBox_UseSystemPasswordChar = false;
            ex_txt_URL.Location = new System.Drawing.Point(105, 0);
            ex_txt_URL.Name = "ex_txt_URL";
            ex_txt_URL.Padding = new System.Windows.Forms.Padding(2);
            ex_txt_URL.Size = new System.Drawing.Size(252, 20);
            ex_txt_URL.TabIndex = 6;
            // 
            // ex_btn_Ver
            // 
            ex_btn_Ver.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ex_btn_Ver.BackColor = System.Drawing.Color.Maroon;
            ex_btn_Ver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ex_btn_Ver.Selsaro_Button_Bloqueable = true;
            ex_btn_Ver.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES._16___Unidades_ver__win__GIF;
            ex_btn_Ver.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            ex_btn_Ver.Selsaro_Button_ReadOnly = false;
            ex_btn_Ver.Selsaro_Button_ToolTip = "Abrir página web";
            ex_btn_Ver.FlatAppearance.BorderSize = 0;
            ex_btn_Ver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ex_btn_Ver.Location = new System.Drawing.Point(363, 0);
            ex_btn_Ver.Name = "ex_btn_Ver";
            ex_btn_Ver.Size = new System.Drawing.Size(21, 21);
            ex_btn_Ver.TabIndex = 245;
            ex_btn_Ver.TabStop = false;
            ex_btn_Ver.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            ex_btn_Ver.UseVisualStyleBackColor = false;
            // 
            // Selsaro_TextBox_URL
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ex_btn_Ver);
            Controls.Add(ex_lbl_Titulo);
            Controls.Add(ex_txt_URL);
            Name = "Selsaro_TextBox_URL";
            Size = new System.Drawing.Size(386, 20);
            ResumeLayout(false);

        }
    }
}
