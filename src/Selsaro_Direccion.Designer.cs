namespace WelneVan
{
    partial class Selsaro_Direccion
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
            this.ex_usc_F3_Poblacion = new WelneVan.Selsaro_F3();
            this.ex_usc_F3_Municipio = new WelneVan.Selsaro_F3();
            this.ex_usc_F3_Provincia = new WelneVan.Selsaro_F3();
            this.ex_usc_F3_Pais = new WelneVan.Selsaro_F3();
            this.ex_lbl_CodigoPostal = new WelneVan.Selsaro_Label();
            this.ex_lbl_Direccion = new WelneVan.Selsaro_Label();
            this.ex_txt_Direccion = new WelneVan.Selsaro_TextBox();
            this.ex_txt_CodigoPostal = new WelneVan.Selsaro_TextBox();
            this.ex_btn_Copiar = new WelneVan.Selsaro_Button();
            this.SuspendLayout();
            // 
            // ex_usc_F3_Poblacion
            // 
            this.ex_usc_F3_Poblacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_usc_F3_Poblacion.BackColor = System.Drawing.Color.Transparent;
            this.ex_usc_F3_Poblacion.Enabled = false;
            this.ex_usc_F3_Poblacion.Selsaro_F3_Ancho_Codigo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_CODIGO.F3_CODIGO_95;
            this.ex_usc_F3_Poblacion.Selsaro_F3_Ancho_Titulo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_TITULO.F3_TITULO_672;
            this.ex_usc_F3_Poblacion.Selsaro_F3_Codigo = "";
            this.ex_usc_F3_Poblacion.Selsaro_F3_Descripcion = "";
            this.ex_usc_F3_Poblacion.Selsaro_F3_FechaBorrado = null;
            this.ex_usc_F3_Poblacion.Selsaro_F3_Id = -1;
            this.ex_usc_F3_Poblacion.Selsaro_F3_IdEjercicio_Baja = null;
            this.ex_usc_F3_Poblacion.Selsaro_F3_PRINCIPAL_Obligatorio = false;
            this.ex_usc_F3_Poblacion.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "";
            this.ex_usc_F3_Poblacion.Selsaro_F3_RELACIONADOS_Objetos_Hijos = null;
            this.ex_usc_F3_Poblacion.Selsaro_F3_RELACIONAL_TipoRelacion = WelneVan.Selsaro_F3.Selsaro_F3_TipoRelacion.Ninguna;
            this.ex_usc_F3_Poblacion.Selsaro_F3_Titulo = "Población";
            this.ex_usc_F3_Poblacion.Location = new System.Drawing.Point(2, 148);
            this.ex_usc_F3_Poblacion.Name = "ex_usc_F3_Poblacion";
            this.ex_usc_F3_Poblacion.Size = new System.Drawing.Size(766, 22);
            this.ex_usc_F3_Poblacion.TabIndex = 50;
            this.ex_usc_F3_Poblacion.Tag = "";
            // 
            // ex_usc_F3_Municipio
            // 
            this.ex_usc_F3_Municipio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_usc_F3_Municipio.BackColor = System.Drawing.Color.Transparent;
            this.ex_usc_F3_Municipio.Enabled = false;
            this.ex_usc_F3_Municipio.Selsaro_F3_Ancho_Codigo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_CODIGO.F3_CODIGO_95;
            this.ex_usc_F3_Municipio.Selsaro_F3_Ancho_Titulo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_TITULO.F3_TITULO_672;
            this.ex_usc_F3_Municipio.Selsaro_F3_Codigo = "";
            this.ex_usc_F3_Municipio.Selsaro_F3_Descripcion = "";
            this.ex_usc_F3_Municipio.Selsaro_F3_FechaBorrado = null;
            this.ex_usc_F3_Municipio.Selsaro_F3_Id = -1;
            this.ex_usc_F3_Municipio.Selsaro_F3_IdEjercicio_Baja = null;
            this.ex_usc_F3_Municipio.Selsaro_F3_PRINCIPAL_Obligatorio = false;
            this.ex_usc_F3_Municipio.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "";
            this.ex_usc_F3_Municipio.Selsaro_F3_RELACIONADOS_Objetos_Hijos = null;
            this.ex_usc_F3_Municipio.Selsaro_F3_RELACIONAL_TipoRelacion = WelneVan.Selsaro_F3.Selsaro_F3_TipoRelacion.Ninguna;
            this.ex_usc_F3_Municipio.Selsaro_F3_Titulo = "Municipio";
            this.ex_usc_F3_Municipio.Location = new System.Drawing.Point(2, 120);
            this.ex_usc_F3_Municipio.Name = "ex_usc_F3_Municipio";
            this.ex_usc_F3_Municipio.Size = new System.Drawing.Size(766, 22);
            this.ex_usc_F3_Municipio.TabIndex = 40;
            this.ex_usc_F3_Municipio.Tag = "";
            this.ex_usc_F3_Municipio.Selsaro_F3_Evento_TerminoBusqueda += new System.EventHandler(this.ex_usc_F3_Municipio_Selsaro_F3_Evento_TerminoBusqueda);
            // 
            // ex_usc_F3_Provincia
            // 
            this.ex_usc_F3_Provincia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_usc_F3_Provincia.BackColor = System.Drawing.Color.Transparent;
            this.ex_usc_F3_Provincia.Enabled = false;
            this.ex_usc_F3_Provincia.Selsaro_F3_Ancho_Codigo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_CODIGO.F3_CODIGO_95;
            this.ex_usc_F3_Provincia.Selsaro_F3_Ancho_Titulo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_TITULO.F3_TITULO_672;
            this.ex_usc_F3_Provincia.Selsaro_F3_Codigo = "";
            this.ex_usc_F3_Provincia.Selsaro_F3_Descripcion = "";
            this.ex_usc_F3_Provincia.Selsaro_F3_FechaBorrado = null;
            this.ex_usc_F3_Provincia.Selsaro_F3_Id = -1;
            this.ex_usc_F3_Provincia.Selsaro_F3_IdEjercicio_Baja = null;
            this.ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_Obligatorio = true;
            this.ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "";
            this.ex_usc_F3_Provincia.Selsaro_F3_RELACIONADOS_Objetos_Hijos = null;
            this.ex_usc_F3_Provincia.Selsaro_F3_RELACIONAL_TipoRelacion = WelneVan.Selsaro_F3.Selsaro_F3_TipoRelacion.Ninguna;
            this.ex_usc_F3_Provincia.Selsaro_F3_Titulo = "Provincia";
            this.ex_usc_F3_Provincia.Location = new System.Drawing.Point(2, 92);
            this.ex_usc_F3_Provincia.Name = "ex_usc_F3_Provincia";
            this.ex_usc_F3_Provincia.Size = new System.Drawing.Size(766, 22);
            this.ex_usc_F3_Provincia.TabIndex = 30;
            this.ex_usc_F3_Provincia.Tag = "";
            this.ex_usc_F3_Provincia.Selsaro_F3_Evento_TerminoBusqueda += new System.EventHandler(this.ex_usc_F3_Provincia_Selsaro_F3_Evento_TerminoBusqueda);
            // 
            // ex_usc_F3_Pais
            // 
            this.ex_usc_F3_Pais.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_usc_F3_Pais.BackColor = System.Drawing.Color.Transparent;
            this.ex_usc_F3_Pais.Selsaro_F3_Ancho_Codigo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_CODIGO.F3_CODIGO_95;
            this.ex_usc_F3_Pais.Selsaro_F3_Ancho_Titulo = Selsaro_Aplicacion.General.Enumerados.G_ENUM_F3_TITULO.F3_TITULO_672;
            this.ex_usc_F3_Pais.Selsaro_F3_Codigo = "";
            this.ex_usc_F3_Pais.Selsaro_F3_Descripcion = "";
            this.ex_usc_F3_Pais.Selsaro_F3_FechaBorrado = null;
            this.ex_usc_F3_Pais.Selsaro_F3_Id = -1;
            this.ex_usc_F3_Pais.Selsaro_F3_IdEjercicio_Baja = null;
            this.ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_Obligatorio = true;
            this.ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "";
            this.ex_usc_F3_Pais.Selsaro_F3_RELACIONADOS_Objetos_Hijos = null;
            this.ex_usc_F3_Pais.Selsaro_F3_RELACIONAL_TipoRelacion = WelneVan.Selsaro_F3.Selsaro_F3_TipoRelacion.Ninguna;
            this.ex_usc_F3_Pais.Selsaro_F3_Titulo = "País";
            this.ex_usc_F3_Pais.Location = new System.Drawing.Point(2, 63);
            this.ex_usc_F3_Pais.Name = "ex_usc_F3_Pais";
            this.ex_usc_F3_Pais.Size = new System.Drawing.Size(766, 22);
            this.ex_usc_F3_Pais.TabIndex = 20;
            this.ex_usc_F3_Pais.Tag = "";
            this.ex_usc_F3_Pais.Selsaro_F3_Evento_TerminoBusqueda += new System.EventHandler(this.ex_usc_F3_Pais_Selsaro_F3_Evento_TerminoBusqueda);
            // 
            // ex_lbl_CodigoPostal
            // 
            this.ex_lbl_CodigoPostal.AutoSize = true;
            this.ex_lbl_CodigoPostal.BackColor = System.Drawing.Color.Transparent;
            this.ex_lbl_CodigoPostal.Location = new System.Drawing.Point(2, 41);
            this.ex_lbl_CodigoPostal.Name = "ex_lbl_CodigoPostal";
            this.ex_lbl_CodigoPostal.Size = new System.Drawing.Size(71, 13);
            this.ex_lbl_CodigoPostal.TabIndex = 87;
            this.ex_lbl_CodigoPostal.Text = "Código postal";
            // 
            // ex_lbl_Direccion
            // 
            this.ex_lbl_Direccion.AutoSize = true;
            this.ex_lbl_Direccion.BackColor = System.Drawing.Color.Transparent;
            this.ex_lbl_Direccion.Location = new System.Drawing.Point(2, 16);
            this.ex_lbl_Direccion.Name = "ex_lbl_Direccion";
            this.ex_lbl_Direccion.Size = new System.Drawing.Size(52, 13);
            this.ex_lbl_Direccion.TabIndex = 88;
            this.ex_lbl_Direccion.Text = "Dirección";
            // 
            // ex_txt_Direccion
            // 
            this.ex_txt_Direccion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_txt_Direccion.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_Direccion.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_Direccion.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(237)))), ((int)(((byte)(175)))));
            this.ex_txt_Direccion.Selsaro_TextBox_MaxLength = 200;
            this.ex_txt_Direccion.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Direccion.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Direccion.Selsaro_TextBox_Obligatorio = true;
            this.ex_txt_Direccion.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Direccion.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Direccion.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_Direccion.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Direccion.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Direccion.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_Direccion.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Direccion.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.ex_txt_Direccion.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Direccion.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.NORMAL;
            this.ex_txt_Direccion.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Direccion.Location = new System.Drawing.Point(108, 11);
            this.ex_txt_Direccion.Name = "ex_txt_Direccion";
            this.ex_txt_Direccion.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_Direccion.Size = new System.Drawing.Size(650, 20);
            this.ex_txt_Direccion.TabIndex = 0;
            // 
            // ex_txt_CodigoPostal
            // 
            this.ex_txt_CodigoPostal.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_txt_CodigoPostal.Selsaro_TextBox_MaxLength = 5;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_Multiline = false;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_CodigoPostal.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_CodigoPostal.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.NORMAL;
            this.ex_txt_CodigoPostal.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_CodigoPostal.Location = new System.Drawing.Point(108, 37);
            this.ex_txt_CodigoPostal.Name = "ex_txt_CodigoPostal";
            this.ex_txt_CodigoPostal.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_CodigoPostal.Size = new System.Drawing.Size(60, 20);
            this.ex_txt_CodigoPostal.TabIndex = 10;
            // 
            // ex_btn_Copiar
            // 
            this.ex_btn_Copiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_btn_Copiar.BackColor = System.Drawing.Color.Maroon;
            this.ex_btn_Copiar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_Copiar.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Copiar.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Copiar;
            this.ex_btn_Copiar.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Copiar.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Copiar.Selsaro_Button_ToolTip = "Copiar dirección";
            this.ex_btn_Copiar.FlatAppearance.BorderSize = 0;
            this.ex_btn_Copiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Copiar.Location = new System.Drawing.Point(787, 3);
            this.ex_btn_Copiar.Name = "ex_btn_Copiar";
            this.ex_btn_Copiar.Size = new System.Drawing.Size(25, 25);
            this.ex_btn_Copiar.TabIndex = 89;
            this.ex_btn_Copiar.TabStop = false;
            this.ex_btn_Copiar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Copiar.UseVisualStyleBackColor = false;
            this.ex_btn_Copiar.Click += new System.EventHandler(this.ex_btn_Copiar_click);
            // 
            // Selsaro_Direccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ex_btn_Copiar);
            this.Controls.Add(this.ex_usc_F3_Poblacion);
            this.Controls.Add(this.ex_usc_F3_Municipio);
            this.Controls.Add(this.ex_usc_F3_Provincia);
            this.Controls.Add(this.ex_usc_F3_Pais);
            this.Controls.Add(this.ex_lbl_CodigoPostal);
            this.Controls.Add(this.ex_lbl_Direccion);
            this.Controls.Add(this.ex_txt_Direccion);
            this.Controls.Add(this.ex_txt_CodigoPostal);
            this.Name = "Selsaro_Direccion";
            this.Size = new System.Drawing.Size(815, 179);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Selsaro_Label ex_lbl_CodigoPostal;
        private Selsaro_Label ex_lbl_Direccion;
        private Selsaro_TextBox ex_txt_Direccion;
        private Selsaro_TextBox ex_txt_CodigoPostal;

        private Selsaro_F3 ex_usc_F3_Pais;
        private Selsaro_F3 ex_usc_F3_Provincia;
        private Selsaro_F3 ex_usc_F3_Municipio;
        private Selsaro_F3 ex_usc_F3_Poblacion;
        private Selsaro_Button ex_btn_Copiar;
    }
}
