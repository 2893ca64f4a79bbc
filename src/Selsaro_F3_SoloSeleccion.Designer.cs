namespace WelneVan
{
    partial class Selsaro_F3_SoloSeleccion
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ex_lbl_Titulo = new WelneVan.Selsaro_Label();
            this.ex_btn_F3_Descripcion = new WelneVan.Selsaro_Button();
            this.ex_btn_F3_Codigo = new WelneVan.Selsaro_Button();
            this.ex_txt_Codigo = new WelneVan.Selsaro_TextBox();
            this.ex_txt_Descripcion = new WelneVan.Selsaro_TextBox();
            this.SuspendLayout();
            // 
            // ex_lbl_Titulo
            // 
            this.ex_lbl_Titulo.Selsaro_Label_AnchoCampoAutoAjuste = true;
            this.ex_lbl_Titulo.Selsaro_Label_Fondo = System.Drawing.SystemColors.Control;
            this.ex_lbl_Titulo.Selsaro_Label_Texto = "F3 Nombre";
            this.ex_lbl_Titulo.Selsaro_Label_TipoBorde = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TIPO_BORDE_CONTORNO._0_Standar;
            this.ex_lbl_Titulo.Location = new System.Drawing.Point(0, 3);
            this.ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            this.ex_lbl_Titulo.Size = new System.Drawing.Size(91, 20);
            this.ex_lbl_Titulo.TabIndex = 0;
            this.ex_lbl_Titulo.Text = "F3 Nombre";
            // 
            // ex_btn_F3_Descripcion
            // 
            this.ex_btn_F3_Descripcion.Selsaro_Button_Fondo = System.Drawing.SystemColors.Control;
            this.ex_btn_F3_Descripcion.Selsaro_Button_Titulo = "...";
            this.ex_btn_F3_Descripcion.Location = new System.Drawing.Point(294, 1);
            this.ex_btn_F3_Descripcion.Name = "ex_btn_F3_Descripcion";
            this.ex_btn_F3_Descripcion.Size = new System.Drawing.Size(22, 22);
            this.ex_btn_F3_Descripcion.TabIndex = 3;
            this.ex_btn_F3_Descripcion.Text = "...";
            this.ex_btn_F3_Descripcion.Click += new System.EventHandler(this.ex_btn_F3_Descripcion_Click);
            // 
            // ex_btn_F3_Codigo
            // 
            this.ex_btn_F3_Codigo.Selsaro_Button_Fondo = System.Drawing.SystemColors.Control;
            this.ex_btn_F3_Codigo.Selsaro_Button_Titulo = "...";
            this.ex_btn_F3_Codigo.Location = new System.Drawing.Point(182, 1);
            this.ex_btn_F3_Codigo.Name = "ex_btn_F3_Codigo";
            this.ex_btn_F3_Codigo.Size = new System.Drawing.Size(22, 22);
            this.ex_btn_F3_Codigo.TabIndex = 1;
            this.ex_btn_F3_Codigo.Text = "...";
            this.ex_btn_F3_Codigo.Click += new System.EventHandler(this.ex_btn_F3_Codigo_Click);
            // 
            // ex_txt_Codigo
            // 
            this.ex_txt_Codigo.Selsaro_TextBox_AmpliarTextoAlPasarEncimaEnableFalse = false;
            this.ex_txt_Codigo.Selsaro_TextBox_EditableConBloqueoEditarCampos = true;
            this.ex_txt_Codigo.Selsaro_TextBox_Enable = true;
            this.ex_txt_Codigo.Selsaro_TextBox_Filtro_KeyPress = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_FILTRO_KEYPRESS._0_Ninguno;
            this.ex_txt_Codigo.Selsaro_TextBox_Fondo = System.Drawing.Color.White;
            this.ex_txt_Codigo.Selsaro_TextBox_MaximoCaracteres = 1000;
            this.ex_txt_Codigo.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Codigo.Selsaro_TextBox_Multiline_MaximoLineas = 3;
            this.ex_txt_Codigo.Selsaro_TextBox_OpcionElegida = null;
            this.ex_txt_Codigo.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Codigo.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO._0_Letras_Numeros_Simbolos;
            this.ex_txt_Codigo.Location = new System.Drawing.Point(97, 1);
            this.ex_txt_Codigo.Name = "ex_txt_Codigo";
            this.ex_txt_Codigo.Size = new System.Drawing.Size(79, 22);
            this.ex_txt_Codigo.TabIndex = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_GotFocus += new System.EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_LostFocus += new System.EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged);
            // 
            // ex_txt_Descripcion
            // 
            this.ex_txt_Descripcion.Selsaro_TextBox_AmpliarTextoAlPasarEncimaEnableFalse = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_EditableConBloqueoEditarCampos = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_Enable = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_Filtro_KeyPress = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_FILTRO_KEYPRESS._0_Ninguno;
            this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = System.Drawing.Color.White;
            this.ex_txt_Descripcion.Selsaro_TextBox_MaximoCaracteres = 1000;
            this.ex_txt_Descripcion.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_Multiline_MaximoLineas = 3;
            this.ex_txt_Descripcion.Selsaro_TextBox_OpcionElegida = null;
            this.ex_txt_Descripcion.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO._0_Letras_Numeros_Simbolos;
            this.ex_txt_Descripcion.Location = new System.Drawing.Point(206, 1);
            this.ex_txt_Descripcion.Name = "ex_txt_Descripcion";
            this.ex_txt_Descripcion.Size = new System.Drawing.Size(85, 22);
            this.ex_txt_Descripcion.TabIndex = 2;
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_GotFocus += new System.EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_KeyDown);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_LostFocus += new System.EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_LostFocus);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_TextChanged);
            // 
            // Selsaro_F3_SoloSeleccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ex_txt_Descripcion);
            this.Controls.Add(this.ex_txt_Codigo);
            this.Controls.Add(this.ex_btn_F3_Descripcion);
            this.Controls.Add(this.ex_btn_F3_Codigo);
            this.Controls.Add(this.ex_lbl_Titulo);
            this.MaximumSize = new System.Drawing.Size(950, 26);
            this.MinimumSize = new System.Drawing.Size(318, 26);
            this.Name = "Selsaro_F3_SoloSeleccion";
            this.Size = new System.Drawing.Size(318, 26);
            this.Load += new System.EventHandler(this.Selsaro_F3_SoloSeleccion_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox ex_txt_Codigo;
        private Selsaro_TextBox ex_txt_Descripcion;
        private Selsaro_Button ex_btn_F3_Descripcion;
        private Selsaro_Button ex_btn_F3_Codigo;
    }
}
