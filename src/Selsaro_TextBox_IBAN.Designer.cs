namespace WelneVan
{
    public partial class Selsaro_TextBox_IBAN
    {
        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox_ConMascara ex_txt_IBAN;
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
            ex_txt_IBAN = new Selsaro_TextBox_ConMascara();
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Evento_KeyPress += new System.Windows.Forms.KeyPressEventHandler(ex_txt_IBAN_Selsaro_TextBox_ConMascara_Evento_KeyPress);
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Evento_TextChanged += new System.EventHandler(ex_txt_IBAN_Selsaro_TextBox_ConMascara_Evento_TextChanged);
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Evento_LostFocus += new System.EventHandler(ex_txt_IBAN_Selsaro_TextBox_ConMascara_Evento_LostFocus);
            ex_lbl_Titulo = new Selsaro_Label();
            SuspendLayout();
            // 
            // ex_txt_IBAN
            // 
            ex_txt_IBAN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_BordeColor_Foco = System.Drawing.Color.Red;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_BordeColor_Normal = System.Drawing.Color.Black;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Fondo = System.Drawing.Color.FromArgb(255,255,255);
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Mask = "aa00  0000  0000  0000  0000  0000  0000  0000  00";
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_MaxLength = 32767;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Multiline = false;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_NoBloquear = true;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Obligatorio = false;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_PasswordChar = '\0';
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_ReadOnly = false;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_TabStop = true;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_Texto_Inicial = "                                                ";
            ex_txt_IBAN.Selsaro_TextBox_ConMascara_UseSystemPasswordChar = false;
            ex_txt_IBAN.Location = new System.Drawing.Point(105, 0);
            ex_txt_IBAN.Name = "ex_txt_IBAN";
            ex_txt_IBAN.Padding = new System.Windows.Forms.Padding(2);
            ex_txt_IBAN.Size = new System.Drawing.Size(291, 20);
            ex_txt_IBAN.TabIndex = 240;
            ex_txt_IBAN.Text = "                                                ";
            // 
            // ex_lbl_Titulo
            // 
            ex_lbl_Titulo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ex_lbl_Titulo.Location = new System.Drawing.Point(0, 3);
            ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            ex_lbl_Titulo.Size = new System.Drawing.Size(96, 17);
            ex_lbl_Titulo.TabIndex = 238;
            ex_lbl_Titulo.Text = "selsaro_Label1";
            // 
            // Selsaro_TextBox_IBAN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(ex_txt_IBAN);
            Controls.Add(ex_lbl_Titulo);
            Name = "Selsaro_TextBox_IBAN";
            Size = new System.Drawing.Size(401, 20);
            ResumeLayout(false);

        }
    }
}
