namespace WelneVan
{
    partial class Selsaro_TextboxHTML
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

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Selsaro_TextboxHTML));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cbo_Fuente_Nombre = new System.Windows.Forms.ToolStripComboBox();
            this.cbo_Fuente_Dimension = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Negrita = new System.Windows.Forms.ToolStripButton();
            this.btn_Italica = new System.Windows.Forms.ToolStripButton();
            this.btn_Subrayado = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_ColorLetra = new System.Windows.Forms.ToolStripButton();
            this.btn_ColorFondoLetra = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Justificado_Izquierda = new System.Windows.Forms.ToolStripButton();
            this.btn_Justificado_Centrado = new System.Windows.Forms.ToolStripButton();
            this.btn_Justificado_Derecha = new System.Windows.Forms.ToolStripButton();
            this.btn_Justificado_Completo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Numeracion = new System.Windows.Forms.ToolStripButton();
            this.btn_Listado = new System.Windows.Forms.ToolStripButton();
            this.btn_Disminuir_Identacion = new System.Windows.Forms.ToolStripButton();
            this.btn_Aumentar_Identacion = new System.Windows.Forms.ToolStripButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wbr_Principal = new System.Windows.Forms.WebBrowser();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbo_Fuente_Nombre,
            this.cbo_Fuente_Dimension,
            this.toolStripSeparator1,
            this.btn_Negrita,
            this.btn_Italica,
            this.btn_Subrayado,
            this.toolStripSeparator4,
            this.btn_ColorLetra,
            this.btn_ColorFondoLetra,
            this.toolStripSeparator2,
            this.btn_Justificado_Izquierda,
            this.btn_Justificado_Centrado,
            this.btn_Justificado_Derecha,
            this.btn_Justificado_Completo,
            this.toolStripSeparator5,
            this.btn_Numeracion,
            this.btn_Listado,
            this.btn_Disminuir_Identacion,
            this.btn_Aumentar_Identacion});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(775, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cbo_Fuente_Nombre
            // 
            this.cbo_Fuente_Nombre.Name = "cbo_Fuente_Nombre";
            this.cbo_Fuente_Nombre.Size = new System.Drawing.Size(140, 25);
            this.cbo_Fuente_Nombre.ToolTipText = "Font";
            // 
            // cbo_Fuente_Dimension
            // 
            this.cbo_Fuente_Dimension.Name = "cbo_Fuente_Dimension";
            this.cbo_Fuente_Dimension.Size = new System.Drawing.Size(75, 25);
            this.cbo_Fuente_Dimension.ToolTipText = "Font Size";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Negrita
            // 
            this.btn_Negrita.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Negrita.Image = ((System.Drawing.Image)(resources.GetObject("btn_Negrita.Image")));
            this.btn_Negrita.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Negrita.Name = "btn_Negrita";
            this.btn_Negrita.Size = new System.Drawing.Size(23, 22);
            this.btn_Negrita.Text = "toolStripButton1";
            this.btn_Negrita.ToolTipText = "Bold";
            this.btn_Negrita.Click += new System.EventHandler(this.btn_Negrita_Click);
            // 
            // btn_Italica
            // 
            this.btn_Italica.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Italica.Image = ((System.Drawing.Image)(resources.GetObject("btn_Italica.Image")));
            this.btn_Italica.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Italica.Name = "btn_Italica";
            this.btn_Italica.Size = new System.Drawing.Size(23, 22);
            this.btn_Italica.Text = "toolStripButton2";
            this.btn_Italica.ToolTipText = "Italic";
            this.btn_Italica.Click += new System.EventHandler(this.btn_Italica_Click);
            // 
            // btn_Subrayado
            // 
            this.btn_Subrayado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Subrayado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Subrayado.Image")));
            this.btn_Subrayado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Subrayado.Name = "btn_Subrayado";
            this.btn_Subrayado.Size = new System.Drawing.Size(23, 22);
            this.btn_Subrayado.Text = "toolStripButton3";
            this.btn_Subrayado.ToolTipText = "Underline";
            this.btn_Subrayado.Click += new System.EventHandler(this.btn_Subrayado_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_ColorLetra
            // 
            this.btn_ColorLetra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ColorLetra.Image = ((System.Drawing.Image)(resources.GetObject("btn_ColorLetra.Image")));
            this.btn_ColorLetra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ColorLetra.Name = "btn_ColorLetra";
            this.btn_ColorLetra.Size = new System.Drawing.Size(23, 22);
            this.btn_ColorLetra.Text = "toolStripButton3";
            this.btn_ColorLetra.ToolTipText = "Font Color";
            this.btn_ColorLetra.Click += new System.EventHandler(this.btn_ColorLetra_Click);
            // 
            // btn_ColorFondoLetra
            // 
            this.btn_ColorFondoLetra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ColorFondoLetra.Image = ((System.Drawing.Image)(resources.GetObject("btn_ColorFondoLetra.Image")));
            this.btn_ColorFondoLetra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ColorFondoLetra.Name = "btn_ColorFondoLetra";
            this.btn_ColorFondoLetra.Size = new System.Drawing.Size(23, 22);
            this.btn_ColorFondoLetra.Text = "toolStripButton3";
            this.btn_ColorFondoLetra.ToolTipText = "Back Color";
            this.btn_ColorFondoLetra.Click += new System.EventHandler(this.btn_ColorFondoLetra_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Justificado_Izquierda
            // 
            this.btn_Justificado_Izquierda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Izquierda.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Izquierda.Image")));
            this.btn_Justificado_Izquierda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Izquierda.Name = "btn_Justificado_Izquierda";
            this.btn_Justificado_Izquierda.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Izquierda.Text = "toolStripButton3";
            this.btn_Justificado_Izquierda.ToolTipText = "Justify Left";
            this.btn_Justificado_Izquierda.Click += new System.EventHandler(this.btn_Justificado_Izquierda_Click);
            // 
            // btn_Justificado_Centrado
            // 
            this.btn_Justificado_Centrado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Centrado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Centrado.Image")));
            this.btn_Justificado_Centrado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Centrado.Name = "btn_Justificado_Centrado";
            this.btn_Justificado_Centrado.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Centrado.Text = "toolStripButton4";
            this.btn_Justificado_Centrado.ToolTipText = "Justify Center";
            this.btn_Justificado_Centrado.Click += new System.EventHandler(this.btn_Justificado_Centrado_Click);
            // 
            // btn_Justificado_Derecha
            // 
            this.btn_Justificado_Derecha.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Derecha.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Derecha.Image")));
            this.btn_Justificado_Derecha.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Derecha.Name = "btn_Justificado_Derecha";
            this.btn_Justificado_Derecha.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Derecha.Text = "toolStripButton5";
            this.btn_Justificado_Derecha.ToolTipText = "Justify Right";
            this.btn_Justificado_Derecha.Click += new System.EventHandler(this.btn_Justificado_Derecha_Click);
            // 
            // btn_Justificado_Completo
            // 
            this.btn_Justificado_Completo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Completo.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Completo.Image")));
            this.btn_Justificado_Completo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Completo.Name = "btn_Justificado_Completo";
            this.btn_Justificado_Completo.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Completo.Text = "toolStripButton6";
            this.btn_Justificado_Completo.ToolTipText = "Justify Full";
            this.btn_Justificado_Completo.Click += new System.EventHandler(this.btn_Justificado_Completo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Numeracion
            // 
            this.btn_Numeracion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Numeracion.Image = ((System.Drawing.Image)(resources.GetObject("btn_Numeracion.Image")));
            this.btn_Numeracion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Numeracion.Name = "btn_Numeracion";
            this.btn_Numeracion.Size = new System.Drawing.Size(23, 22);
            this.btn_Numeracion.Text = "toolStripButton3";
            this.btn_Numeracion.ToolTipText = "Ordered List";
            this.btn_Numeracion.Click += new System.EventHandler(this.btn_Numeracion_Click);
            // 
            // btn_Listado
            // 
            this.btn_Listado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Listado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Listado.Image")));
            this.btn_Listado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Listado.Name = "btn_Listado";
            this.btn_Listado.Size = new System.Drawing.Size(23, 22);
            this.btn_Listado.Text = "toolStripButton4";
            this.btn_Listado.ToolTipText = "Unordered List";
            this.btn_Listado.Click += new System.EventHandler(this.btn_Listado_Click);
            // 
            // btn_Disminuir_Identacion
            // 
            this.btn_Disminuir_Identacion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Disminuir_Identacion.Image = ((System.Drawing.Image)(resources.GetObject("btn_Disminuir_Identacion.Image")));
            this.btn_Disminuir_Identacion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Disminuir_Identacion.Name = "btn_Disminuir_Identacion";
            this.btn_Disminuir_Identacion.Size = new System.Drawing.Size(23, 22);
            this.btn_Disminuir_Identacion.Text = "toolStripButton3";
            this.btn_Disminuir_Identacion.ToolTipText = "Outdent";
            this.btn_Disminuir_Identacion.Click += new System.EventHandler(this.btn_Disminuir_Identacion_Click);
            // 
            // btn_Aumentar_Identacion
            // 
            this.btn_Aumentar_Identacion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Aumentar_Identacion.Image = ((System.Drawing.Image)(resources.GetObject("btn_Aumentar_Identacion.Image")));
            this.btn_Aumentar_Identacion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Aumentar_Identacion.Name = "btn_Aumentar_Identacion";
            this.btn_Aumentar_Identacion.Size = new System.Drawing.Size(23, 22);
            this.btn_Aumentar_Identacion.Text = "toolStripButton4";
            this.btn_Aumentar_Identacion.ToolTipText = "Indent";
            this.btn_Aumentar_Identacion.Click += new System.EventHandler(this.btn_Aumentar_Identacion_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem1,
            this.copyToolStripMenuItem2,
            this.pasteToolStripMenuItem3,
            this.deleteToolStripMenuItem,
            this.backgroundColorToolStripMenuItem,
            this.cSSToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 136);
            // 
            // cutToolStripMenuItem1
            // 
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            this.cutToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.cutToolStripMenuItem1.Text = "Cut";
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            this.copyToolStripMenuItem2.Size = new System.Drawing.Size(170, 22);
            this.copyToolStripMenuItem2.Text = "Copy";
            // 
            // pasteToolStripMenuItem3
            // 
            this.pasteToolStripMenuItem3.Name = "pasteToolStripMenuItem3";
            this.pasteToolStripMenuItem3.Size = new System.Drawing.Size(170, 22);
            this.pasteToolStripMenuItem3.Text = "Paste";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // backgroundColorToolStripMenuItem
            // 
            this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
            this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.backgroundColorToolStripMenuItem.Text = "Background Color";
            // 
            // cSSToolStripMenuItem
            // 
            this.cSSToolStripMenuItem.Name = "cSSToolStripMenuItem";
            this.cSSToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            // 
            // wbr_Principal
            // 
            this.wbr_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbr_Principal.Location = new System.Drawing.Point(0, 25);
            this.wbr_Principal.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbr_Principal.Name = "wbr_Principal";
            this.wbr_Principal.Size = new System.Drawing.Size(775, 125);
            this.wbr_Principal.TabIndex = 4;
            // 
            // Selsaro_TextboxHTML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wbr_Principal);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Selsaro_TextboxHTML";
            this.Size = new System.Drawing.Size(775, 150);
            this.Load += new System.EventHandler(this.Selsaro_TextboxHTML_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox cbo_Fuente_Nombre;
        private System.Windows.Forms.ToolStripComboBox cbo_Fuente_Dimension;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_Negrita;
        private System.Windows.Forms.ToolStripButton btn_Italica;
        private System.Windows.Forms.ToolStripButton btn_Subrayado;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btn_ColorLetra;
        private System.Windows.Forms.ToolStripButton btn_ColorFondoLetra;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_Justificado_Izquierda;
        private System.Windows.Forms.ToolStripButton btn_Justificado_Centrado;
        private System.Windows.Forms.ToolStripButton btn_Justificado_Derecha;
        private System.Windows.Forms.ToolStripButton btn_Justificado_Completo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btn_Numeracion;
        private System.Windows.Forms.ToolStripButton btn_Listado;
        private System.Windows.Forms.ToolStripButton btn_Disminuir_Identacion;
        private System.Windows.Forms.ToolStripButton btn_Aumentar_Identacion;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSSToolStripMenuItem;
        private System.Windows.Forms.WebBrowser wbr_Principal;
    }
}
