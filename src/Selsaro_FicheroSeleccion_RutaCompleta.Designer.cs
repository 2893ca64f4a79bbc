namespace WelneVan
{
    partial class Selsaro_FicheroSeleccion_RutaCompleta
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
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
            this.ex_lbl_Descripcion = new WelneVan.Selsaro_Label();
            this.ex_btn_FicheroSeleccion_RutaCompleta = new WelneVan.Selsaro_Button();
            this.ex_txt_Ruta = new WelneVan.Selsaro_TextBox();
            this.SuspendLayout();
            // 
            // ex_lbl_Descripcion
            // 
            this.ex_lbl_Descripcion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_lbl_Descripcion.Location = new System.Drawing.Point(3, 8);
            this.ex_lbl_Descripcion.Name = "ex_lbl_Descripcion";
            this.ex_lbl_Descripcion.Size = new System.Drawing.Size(55, 16);
            this.ex_lbl_Descripcion.TabIndex = 238;
            this.ex_lbl_Descripcion.Text = "Fichero";
            // 
            // ex_btn_FicheroSeleccion_RutaCompleta
            // 
            this.ex_btn_FicheroSeleccion_RutaCompleta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_btn_FicheroSeleccion_RutaCompleta.BackColor = System.Drawing.Color.Maroon;
            this.ex_btn_FicheroSeleccion_RutaCompleta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Selsaro_Button_Bloqueable = true;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.ArrowDown;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Selsaro_Button_ReadOnly = false;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Selsaro_Button_TabStop = false;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Selsaro_Button_ToolTip = "Seleccionar fichero";
            this.ex_btn_FicheroSeleccion_RutaCompleta.FlatAppearance.BorderSize = 0;
            this.ex_btn_FicheroSeleccion_RutaCompleta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Location = new System.Drawing.Point(143, 3);
            this.ex_btn_FicheroSeleccion_RutaCompleta.Name = "ex_btn_FicheroSeleccion_RutaCompleta";
            this.ex_btn_FicheroSeleccion_RutaCompleta.Size = new System.Drawing.Size(21, 21);
            this.ex_btn_FicheroSeleccion_RutaCompleta.TabIndex = 239;
            this.ex_btn_FicheroSeleccion_RutaCompleta.TabStop = false;
            this.ex_btn_FicheroSeleccion_RutaCompleta.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_FicheroSeleccion_RutaCompleta.UseVisualStyleBackColor = false;
            this.ex_btn_FicheroSeleccion_RutaCompleta.Click += new System.EventHandler(this.ex_btn_FicheroSeleccion_RutaCompleta_Click);
            // 
            // ex_txt_Ruta
            // 
            this.ex_txt_Ruta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_txt_Ruta.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_Ruta.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_Ruta.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_txt_Ruta.Selsaro_TextBox_MaxLength = 250;
            this.ex_txt_Ruta.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Ruta.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Ruta.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Ruta.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Ruta.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Ruta.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_Ruta.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Ruta.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Ruta.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Ruta.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_Ruta.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Ruta.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.ex_txt_Ruta.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Ruta.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.TEXTO;
            this.ex_txt_Ruta.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Ruta.Location = new System.Drawing.Point(64, 4);
            this.ex_txt_Ruta.Name = "ex_txt_Ruta";
            this.ex_txt_Ruta.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_Ruta.Size = new System.Drawing.Size(75, 20);
            this.ex_txt_Ruta.TabIndex = 240;
            this.ex_txt_Ruta.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(this.ex_txt_Ruta_Selsaro_TextBox_Evento_TextChanged);
            // 
            // Selsaro_FicheroSeleccion_RutaCompleta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ex_txt_Ruta);
            this.Controls.Add(this.ex_btn_FicheroSeleccion_RutaCompleta);
            this.Controls.Add(this.ex_lbl_Descripcion);
            this.Name = "Selsaro_FicheroSeleccion_RutaCompleta";
            this.Size = new System.Drawing.Size(175, 26);
            this.ResumeLayout(false);

        }


        #endregion

        private Selsaro_Button ex_btn_FicheroSeleccion_RutaCompleta;
        private Selsaro_Label ex_lbl_Descripcion;
        private Selsaro_TextBox ex_txt_Ruta;

        public string Selsaro_FicheroSeleccion_RutaCompleta_Descripcion
        {
            get
            {
                return ex_lbl_Descripcion.Text;
            }
            set
            {
                ex_lbl_Descripcion.Text = value;
            }
        }

        internal bool g_bol_Obligatorio = false;
        public bool Selsaro_FicheroSeleccion_RutaCompleta_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                g_bol_Obligatorio = value;
                if (g_bol_Obligatorio)
                {
                    ex_txt_Ruta.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    ex_txt_Ruta.Selsaro_TextBox_Fondo = System.Drawing.Color.White;
                }
            }
        }

        public string Selsaro_FicheroSeleccion_RutaCompleta_NombreFichero
        {
            get
            {
                return ex_txt_Ruta.Text;
            }
            set
            {
                ex_txt_Ruta.Text = value;
            }
        }
        public bool Selsaro_FicheroSeleccion_RutaCompleta_ReadOnlyRuta
        {
            get
            {
                return ex_txt_Ruta.Selsaro_TextBox_ReadOnly;
            }
            set
            {
                ex_txt_Ruta.Selsaro_TextBox_ReadOnly = value;
            }
        }

        public event System.EventHandler Selsaro_FicheroSeleccion_RutaCompleta_Evento_TextChanged;
    }
}
