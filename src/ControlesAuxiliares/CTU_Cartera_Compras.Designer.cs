namespace WelneVan.ControlesAuxiliares
{
    partial class CTU_Cartera_Compras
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
            this.ex_btn_Actualizar = new WelneVan.Selsaro_Button();
            this.ex_btn_Excel = new WelneVan.Selsaro_Button();
            this.ex_btn_Ver = new WelneVan.Selsaro_Button();
            this.ex_cbo_OrdenListado = new WelneVan.Selsaro_ComboBox();
            this.ex_btn_OrdenListado = new WelneVan.Selsaro_Button();
            this.selsaro_Label4 = new WelneVan.Selsaro_Label();
            this.ex_dgv_Listado = new WelneVan.Selsaro_DataGridView();
            this.ex_pgb_Listado = new WelneVan.Selsaro_BarraProgreso();
            this.ex_btn_Filtros = new WelneVan.Selsaro_Button();
            ((System.ComponentModel.ISupportInitialize)(this.ex_dgv_Listado)).BeginInit();
            this.SuspendLayout();
            // 
            // ex_btn_Actualizar
            // 
            this.ex_btn_Actualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_btn_Actualizar.BackColor = global::System.Drawing.Color.Maroon;
            this.ex_btn_Actualizar.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_Actualizar.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Actualizar.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Actualizar;
            this.ex_btn_Actualizar.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Actualizar.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Actualizar.Selsaro_Button_TabStop = false;
            this.ex_btn_Actualizar.Selsaro_Button_ToolTip = "Actualizar listado";
            this.ex_btn_Actualizar.FlatAppearance.BorderSize = 0;
            this.ex_btn_Actualizar.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Actualizar.Location = new global::System.Drawing.Point(671, 24);
            this.ex_btn_Actualizar.Name = "ex_btn_Actualizar";
            this.ex_btn_Actualizar.Size = new global::System.Drawing.Size(25, 25);
            this.ex_btn_Actualizar.TabIndex = 1014;
            this.ex_btn_Actualizar.TabStop = false;
            this.ex_btn_Actualizar.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Actualizar.UseVisualStyleBackColor = false;
            this.ex_btn_Actualizar.Click += new global::System.EventHandler(this.ex_btn_Actualizar_Click);
            // 
            // ex_btn_Excel
            // 
            this.ex_btn_Excel.BackColor = global::System.Drawing.Color.Maroon;
            this.ex_btn_Excel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_Excel.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Excel.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Excel;
            this.ex_btn_Excel.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Excel.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Excel.Selsaro_Button_TabStop = false;
            this.ex_btn_Excel.Selsaro_Button_ToolTip = "Enviar a Excel";
            this.ex_btn_Excel.FlatAppearance.BorderSize = 0;
            this.ex_btn_Excel.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Excel.Location = new global::System.Drawing.Point(65, 24);
            this.ex_btn_Excel.Name = "ex_btn_Excel";
            this.ex_btn_Excel.Size = new global::System.Drawing.Size(25, 25);
            this.ex_btn_Excel.TabIndex = 1013;
            this.ex_btn_Excel.TabStop = false;
            this.ex_btn_Excel.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Excel.UseVisualStyleBackColor = false;
            this.ex_btn_Excel.Click += new global::System.EventHandler(this.ex_btn_Excel_Click);
            // 
            // ex_btn_Ver
            // 
            this.ex_btn_Ver.BackColor = global::System.Drawing.Color.Maroon;
            this.ex_btn_Ver.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_Ver.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Ver.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Visualizar;
            this.ex_btn_Ver.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Ver.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Ver.Selsaro_Button_TabStop = false;
            this.ex_btn_Ver.Selsaro_Button_ToolTip = "Ver";
            this.ex_btn_Ver.FlatAppearance.BorderSize = 0;
            this.ex_btn_Ver.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Ver.Location = new global::System.Drawing.Point(3, 24);
            this.ex_btn_Ver.Name = "ex_btn_Ver";
            this.ex_btn_Ver.Size = new global::System.Drawing.Size(25, 25);
            this.ex_btn_Ver.TabIndex = 1012;
            this.ex_btn_Ver.TabStop = false;
            this.ex_btn_Ver.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Ver.UseVisualStyleBackColor = false;
            this.ex_btn_Ver.Click += new global::System.EventHandler(this.ex_btn_Ver_Click);
            // 
            // ex_cbo_OrdenListado
            // 
            this.ex_cbo_OrdenListado.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_cbo_OrdenListado.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ex_cbo_OrdenListado.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ex_cbo_OrdenListado.Selsaro_ComboBox_Bloqueable = true;
            this.ex_cbo_OrdenListado.Selsaro_ComboBox_BorderColor = global::System.Drawing.Color.Black;
            this.ex_cbo_OrdenListado.Selsaro_ComboBox_BorderStyle = global::System.Windows.Forms.ButtonBorderStyle.Solid;
            this.ex_cbo_OrdenListado.Selsaro_ComboBox_Obligatorio = false;
            this.ex_cbo_OrdenListado.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ex_cbo_OrdenListado.FormattingEnabled = true;
            this.ex_cbo_OrdenListado.Location = new global::System.Drawing.Point(47, 1);
            this.ex_cbo_OrdenListado.Name = "ex_cbo_OrdenListado";
            this.ex_cbo_OrdenListado.Size = new global::System.Drawing.Size(246, 21);
            this.ex_cbo_OrdenListado.TabIndex = 1009;
            this.ex_cbo_OrdenListado.SelectedIndexChanged += new global::System.EventHandler(this.ex_cbo_OrdenListado_SelectedIndexChanged);
            // 
            // ex_btn_OrdenListado
            // 
            this.ex_btn_OrdenListado.BackColor = global::System.Drawing.Color.Maroon;
            this.ex_btn_OrdenListado.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_OrdenListado.Selsaro_Button_Bloqueable = true;
            this.ex_btn_OrdenListado.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Flecha_Abajo;
            this.ex_btn_OrdenListado.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_OrdenListado.Selsaro_Button_ReadOnly = false;
            this.ex_btn_OrdenListado.Selsaro_Button_TabStop = false;
            this.ex_btn_OrdenListado.Selsaro_Button_ToolTip = "Cambiar Orden del Listado";
            this.ex_btn_OrdenListado.FlatAppearance.BorderSize = 0;
            this.ex_btn_OrdenListado.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_OrdenListado.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ex_btn_OrdenListado.Location = new global::System.Drawing.Point(298, 1);
            this.ex_btn_OrdenListado.Name = "ex_btn_OrdenListado";
            this.ex_btn_OrdenListado.Size = new global::System.Drawing.Size(21, 21);
            this.ex_btn_OrdenListado.TabIndex = 1011;
            this.ex_btn_OrdenListado.TabStop = false;
            this.ex_btn_OrdenListado.Tag = "1";
            this.ex_btn_OrdenListado.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.ex_btn_OrdenListado.UseVisualStyleBackColor = false;
            this.ex_btn_OrdenListado.Click += new global::System.EventHandler(this.ex_btn_OrdenListado_Click);
            // 
            // selsaro_Label4
            // 
            this.selsaro_Label4.AutoSize = true;
            this.selsaro_Label4.Font = new global::System.Drawing.Font("Corbel", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selsaro_Label4.Location = new global::System.Drawing.Point(5, 4);
            this.selsaro_Label4.Name = "selsaro_Label4";
            this.selsaro_Label4.Size = new global::System.Drawing.Size(36, 13);
            this.selsaro_Label4.TabIndex = 1010;
            this.selsaro_Label4.Text = "Orden";
            // 
            // ex_dgv_Listado
            // 
            this.ex_dgv_Listado.AllowDrop = true;
            this.ex_dgv_Listado.AllowUserToAddRows = false;
            this.ex_dgv_Listado.AllowUserToDeleteRows = false;
            this.ex_dgv_Listado.AllowUserToOrderColumns = true;
            this.ex_dgv_Listado.AllowUserToResizeRows = false;
            this.ex_dgv_Listado.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_dgv_Listado.ColumnHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ex_dgv_Listado.ColumnHeadersHeight = 17;
            this.ex_dgv_Listado.EnableHeadersVisualStyles = false;
            this.ex_dgv_Listado.Location = new global::System.Drawing.Point(1, 51);
            this.ex_dgv_Listado.Name = "ex_dgv_Listado";
            this.ex_dgv_Listado.ReadOnly = true;
            this.ex_dgv_Listado.RowHeadersVisible = false;
            this.ex_dgv_Listado.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ex_dgv_Listado.Size = new global::System.Drawing.Size(695, 224);
            this.ex_dgv_Listado.TabIndex = 1008;
            this.ex_dgv_Listado.TabStop = false;
            this.ex_dgv_Listado.CellDoubleClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.ex_dgv_Listado_CellDoubleClick);
            this.ex_dgv_Listado.CellFormatting += new global::System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ex_dgv_Listado_CellFormatting);
            this.ex_dgv_Listado.ColumnHeaderMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ex_dgv_Listado_ColumnHeaderMouseClick);
            // 
            // ex_pgb_Listado
            // 
            this.ex_pgb_Listado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_pgb_Listado.Selsaro_BarraProgreso_Total = 0;
            this.ex_pgb_Listado.Location = new global::System.Drawing.Point(1, 277);
            this.ex_pgb_Listado.Name = "ex_pgb_Listado";
            this.ex_pgb_Listado.Size = new global::System.Drawing.Size(696, 25);
            this.ex_pgb_Listado.TabIndex = 1007;
            // 
            // ex_btn_Filtros
            // 
            this.ex_btn_Filtros.BackColor = global::System.Drawing.Color.Maroon;
            this.ex_btn_Filtros.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_Filtros.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Filtros.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Mostrar_Filtrar;
            this.ex_btn_Filtros.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Filtros.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Filtros.Selsaro_Button_TabStop = false;
            this.ex_btn_Filtros.Selsaro_Button_ToolTip = "Mostrar/Filtrar ";
            this.ex_btn_Filtros.FlatAppearance.BorderSize = 0;
            this.ex_btn_Filtros.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Filtros.Location = new global::System.Drawing.Point(34, 24);
            this.ex_btn_Filtros.Name = "ex_btn_Filtros";
            this.ex_btn_Filtros.Size = new global::System.Drawing.Size(25, 25);
            this.ex_btn_Filtros.TabIndex = 1006;
            this.ex_btn_Filtros.TabStop = false;
            this.ex_btn_Filtros.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Filtros.UseVisualStyleBackColor = false;
            this.ex_btn_Filtros.Click += new global::System.EventHandler(this.ex_btn_Filtros_Click);
            // 
            // CTU_Cartera_Compras
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ex_btn_Actualizar);
            this.Controls.Add(this.ex_btn_Excel);
            this.Controls.Add(this.ex_btn_Ver);
            this.Controls.Add(this.ex_cbo_OrdenListado);
            this.Controls.Add(this.ex_btn_OrdenListado);
            this.Controls.Add(this.selsaro_Label4);
            this.Controls.Add(this.ex_dgv_Listado);
            this.Controls.Add(this.ex_pgb_Listado);
            this.Controls.Add(this.ex_btn_Filtros);
            this.Name = "CTU_Cartera_Compras";
            this.Size = new global::System.Drawing.Size(697, 303);
            ((global::System.ComponentModel.ISupportInitialize)(this.ex_dgv_Listado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker g_obj_TareaAsincrona_RellenarGrid;
        private Selsaro_Button ex_btn_Filtros;
        private Selsaro_BarraProgreso ex_pgb_Listado;
        private Selsaro_DataGridView ex_dgv_Listado;
        private Selsaro_ComboBox ex_cbo_OrdenListado;
        private Selsaro_Button ex_btn_OrdenListado;
        private Selsaro_Label selsaro_Label4;
        private Selsaro_Button ex_btn_Ver;
        private Selsaro_Button ex_btn_Excel;
        private Selsaro_Button ex_btn_Actualizar;
    }
}
