namespace WelneVan
{
    partial class Selsaro_MenuSuperior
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_Pantallas = new System.Windows.Forms.Panel();
            this.pnl_Contenedor = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_CerrarTodasPantallas = new WelneVan.Selsaro_Button();
            this.btn_MostrarImagenesPantallas = new WelneVan.Selsaro_Button();
            this.label_Personalizado1 = new WelneVan.Selsaro_Label();
            this.lbl_TotalProcesosAbiertos = new WelneVan.Selsaro_Label();
            this.btn_Mover_Derecha = new WelneVan.Selsaro_Button();
            this.btn_Mover_Izquierda = new WelneVan.Selsaro_Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_Contenedor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Pantallas
            // 
            this.pnl_Pantallas.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Pantallas.Location = new System.Drawing.Point(0, 0);
            this.pnl_Pantallas.Name = "pnl_Pantallas";
            this.pnl_Pantallas.Size = new System.Drawing.Size(0, 29);
            this.pnl_Pantallas.TabIndex = 26;
            // 
            // pnl_Contenedor
            // 
            this.pnl_Contenedor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_Contenedor.BackColor = System.Drawing.Color.FromArgb(237, 235, 249);
            this.pnl_Contenedor.Controls.Add(this.pnl_Pantallas);
            this.pnl_Contenedor.Location = new System.Drawing.Point(221, 0);
            this.pnl_Contenedor.Name = "pnl_Contenedor";
            this.pnl_Contenedor.Size = new System.Drawing.Size(491, 33);
            this.pnl_Contenedor.TabIndex = 27;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_CerrarTodasPantallas);
            this.panel1.Controls.Add(this.btn_MostrarImagenesPantallas);
            this.panel1.Controls.Add(this.label_Personalizado1);
            this.panel1.Controls.Add(this.pnl_Contenedor);
            this.panel1.Controls.Add(this.lbl_TotalProcesosAbiertos);
            this.panel1.Controls.Add(this.btn_Mover_Derecha);
            this.panel1.Controls.Add(this.btn_Mover_Izquierda);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(823, 33);
            this.panel1.TabIndex = 30;
            // 
            // btn_CerrarTodasPantallas
            // 
            this.btn_CerrarTodasPantallas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CerrarTodasPantallas.BackColor = System.Drawing.Color.Transparent;
            this.btn_CerrarTodasPantallas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_CerrarTodasPantallas.Selsaro_Button_Bloqueable = true;
            this.btn_CerrarTodasPantallas.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.CerrarTodasPantallas;
            this.btn_CerrarTodasPantallas.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.btn_CerrarTodasPantallas.Selsaro_Button_ReadOnly = false;
            this.btn_CerrarTodasPantallas.Selsaro_Button_TabStop = false;
            this.btn_CerrarTodasPantallas.Selsaro_Button_ToolTip = "Cerrar todas las pantallas";
            this.btn_CerrarTodasPantallas.FlatAppearance.BorderSize = 0;
            this.btn_CerrarTodasPantallas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_CerrarTodasPantallas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_CerrarTodasPantallas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CerrarTodasPantallas.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CerrarTodasPantallas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_CerrarTodasPantallas.Location = new System.Drawing.Point(759, 4);
            this.btn_CerrarTodasPantallas.Name = "btn_CerrarTodasPantallas";
            this.btn_CerrarTodasPantallas.Size = new System.Drawing.Size(23, 23);
            this.btn_CerrarTodasPantallas.TabIndex = 31;
            this.btn_CerrarTodasPantallas.TabStop = false;
            this.btn_CerrarTodasPantallas.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_CerrarTodasPantallas.UseVisualStyleBackColor = false;
            this.btn_CerrarTodasPantallas.Click += new System.EventHandler(this.btn_CerrarTodasPantallas_Click);
            // 
            // btn_MostrarImagenesPantallas
            // 
            this.btn_MostrarImagenesPantallas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_MostrarImagenesPantallas.BackColor = System.Drawing.Color.Transparent;
            this.btn_MostrarImagenesPantallas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_MostrarImagenesPantallas.Selsaro_Button_Bloqueable = true;
            this.btn_MostrarImagenesPantallas.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.CapturasPantallas;
            this.btn_MostrarImagenesPantallas.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.btn_MostrarImagenesPantallas.Selsaro_Button_ReadOnly = false;
            this.btn_MostrarImagenesPantallas.Selsaro_Button_TabStop = false;
            this.btn_MostrarImagenesPantallas.Selsaro_Button_ToolTip = "";
            this.btn_MostrarImagenesPantallas.FlatAppearance.BorderSize = 0;
            this.btn_MostrarImagenesPantallas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_MostrarImagenesPantallas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_MostrarImagenesPantallas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MostrarImagenesPantallas.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MostrarImagenesPantallas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MostrarImagenesPantallas.Location = new System.Drawing.Point(794, 4);
            this.btn_MostrarImagenesPantallas.Name = "btn_MostrarImagenesPantallas";
            this.btn_MostrarImagenesPantallas.Size = new System.Drawing.Size(23, 23);
            this.btn_MostrarImagenesPantallas.TabIndex = 30;
            this.btn_MostrarImagenesPantallas.TabStop = false;
            this.btn_MostrarImagenesPantallas.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_MostrarImagenesPantallas.UseVisualStyleBackColor = false;
            this.btn_MostrarImagenesPantallas.Click += new System.EventHandler(this.btn_MostrarImagenesPantallas_Click);
            // 
            // label_Personalizado1
            // 
            this.label_Personalizado1.AutoSize = true;
            this.label_Personalizado1.BackColor = System.Drawing.Color.Transparent;
            this.label_Personalizado1.Font = new System.Drawing.Font("Corbel", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Personalizado1.ForeColor = System.Drawing.Color.FromArgb(80, 72, 136);
            this.label_Personalizado1.Location = new System.Drawing.Point(3, 7);
            this.label_Personalizado1.Name = "label_Personalizado1";
            this.label_Personalizado1.Size = new System.Drawing.Size(156, 17);
            this.label_Personalizado1.TabIndex = 28;
            this.label_Personalizado1.Text = "Nº de Procesos Abiertos:";
            // 
            // lbl_TotalProcesosAbiertos
            // 
            this.lbl_TotalProcesosAbiertos.AutoSize = true;
            this.lbl_TotalProcesosAbiertos.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TotalProcesosAbiertos.Font = new System.Drawing.Font("Corbel", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TotalProcesosAbiertos.ForeColor = System.Drawing.Color.FromArgb(80, 72, 136);
            this.lbl_TotalProcesosAbiertos.Location = new System.Drawing.Point(164, 7);
            this.lbl_TotalProcesosAbiertos.Name = "lbl_TotalProcesosAbiertos";
            this.lbl_TotalProcesosAbiertos.Size = new System.Drawing.Size(15, 17);
            this.lbl_TotalProcesosAbiertos.TabIndex = 29;
            this.lbl_TotalProcesosAbiertos.Text = "0";
            // 
            // btn_Mover_Derecha
            // 
            this.btn_Mover_Derecha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Mover_Derecha.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mover_Derecha.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Mover_Derecha.Selsaro_Button_Bloqueable = true;
            this.btn_Mover_Derecha.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Ninguna;
            this.btn_Mover_Derecha.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.btn_Mover_Derecha.Selsaro_Button_ReadOnly = false;
            this.btn_Mover_Derecha.Selsaro_Button_TabStop = false;
            this.btn_Mover_Derecha.Selsaro_Button_ToolTip = "";
            this.btn_Mover_Derecha.FlatAppearance.BorderSize = 0;
            this.btn_Mover_Derecha.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_Mover_Derecha.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_Mover_Derecha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Mover_Derecha.Font = new System.Drawing.Font("Fuentes_SigmaERP", 14F);
            this.btn_Mover_Derecha.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Mover_Derecha.Location = new System.Drawing.Point(719, -2);
            this.btn_Mover_Derecha.Name = "btn_Mover_Derecha";
            this.btn_Mover_Derecha.Size = new System.Drawing.Size(34, 33);
            this.btn_Mover_Derecha.TabIndex = 3;
            this.btn_Mover_Derecha.TabStop = false;
            this.btn_Mover_Derecha.Text = "2";
            this.btn_Mover_Derecha.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_Mover_Derecha.UseVisualStyleBackColor = false;
            this.btn_Mover_Derecha.Click += new System.EventHandler(this.btn_Mover_Derecha_Click);
            // 
            // btn_Mover_Izquierda
            // 
            this.btn_Mover_Izquierda.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mover_Izquierda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Mover_Izquierda.Selsaro_Button_Bloqueable = true;
            this.btn_Mover_Izquierda.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.Ninguna;
            this.btn_Mover_Izquierda.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.btn_Mover_Izquierda.Selsaro_Button_ReadOnly = false;
            this.btn_Mover_Izquierda.Selsaro_Button_TabStop = false;
            this.btn_Mover_Izquierda.Selsaro_Button_ToolTip = "";
            this.btn_Mover_Izquierda.FlatAppearance.BorderSize = 0;
            this.btn_Mover_Izquierda.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_Mover_Izquierda.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(214, 205, 247);
            this.btn_Mover_Izquierda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Mover_Izquierda.Font = new System.Drawing.Font("Fuentes_SigmaERP", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Mover_Izquierda.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Mover_Izquierda.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_Mover_Izquierda.Location = new System.Drawing.Point(187, 0);
            this.btn_Mover_Izquierda.Name = "btn_Mover_Izquierda";
            this.btn_Mover_Izquierda.Size = new System.Drawing.Size(34, 33);
            this.btn_Mover_Izquierda.TabIndex = 4;
            this.btn_Mover_Izquierda.TabStop = false;
            this.btn_Mover_Izquierda.Text = "1";
            this.btn_Mover_Izquierda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_Mover_Izquierda.UseVisualStyleBackColor = false;
            this.btn_Mover_Izquierda.Click += new System.EventHandler(this.btn_Mover_Izquierda_Click);
            // 
            // Selsaro_MenuSuperior
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.panel1);
            this.Name = "Selsaro_MenuSuperior";
            this.Size = new System.Drawing.Size(827, 37);
            this.pnl_Contenedor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Selsaro_Button btn_Mover_Izquierda;
        private Selsaro_Button btn_Mover_Derecha;
        private System.Windows.Forms.Panel pnl_Pantallas;
        private System.Windows.Forms.Panel pnl_Contenedor;
        private Selsaro_Label label_Personalizado1;
        private Selsaro_Label lbl_TotalProcesosAbiertos;
        private System.Windows.Forms.Panel panel1;
        private Selsaro_Button btn_MostrarImagenesPantallas;
        private System.Windows.Forms.ToolTip toolTip1;
        private Selsaro_Button btn_CerrarTodasPantallas;
    }
}
