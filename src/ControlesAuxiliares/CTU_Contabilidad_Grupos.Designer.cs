namespace WelneVan.ControlesAuxiliares
{
    partial class CTU_Contabilidad_Grupos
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
            this.ex_lbl_Cargando = new Selsaro_Label_SinColor();
            this.ex_dgv_Grupos = new Selsaro_DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ex_dgv_Grupos)).BeginInit();
            this.SuspendLayout();
            // 
            // ex_lbl_Cargando
            // 
            this.ex_lbl_Cargando.BackColor = System.Drawing.Color.White;
            this.ex_lbl_Cargando.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ex_lbl_Cargando.Location = new System.Drawing.Point(56, 131);
            this.ex_lbl_Cargando.Name = "ex_lbl_Cargando";
            this.ex_lbl_Cargando.Size = new System.Drawing.Size(209, 54);
            this.ex_lbl_Cargando.TabIndex = 246;
            this.ex_lbl_Cargando.Text = "CARGANDO ...";
            this.ex_lbl_Cargando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ex_lbl_Cargando.Visible = false;
            // 
            // ex_dgv_Grupos
            // 
            this.ex_dgv_Grupos.AllowUserToAddRows = false;
            this.ex_dgv_Grupos.AllowUserToDeleteRows = false;
            this.ex_dgv_Grupos.AllowUserToResizeColumns = false;
            this.ex_dgv_Grupos.AllowUserToResizeRows = false;
            this.ex_dgv_Grupos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_dgv_Grupos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ex_dgv_Grupos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ex_dgv_Grupos.EnableHeadersVisualStyles = false;
            this.ex_dgv_Grupos.Location = new System.Drawing.Point(3, 3);
            this.ex_dgv_Grupos.Name = "ex_dgv_Grupos";
            this.ex_dgv_Grupos.RowHeadersVisible = false;
            this.ex_dgv_Grupos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ex_dgv_Grupos.Size = new System.Drawing.Size(990, 361);
            this.ex_dgv_Grupos.TabIndex = 244;
            this.ex_dgv_Grupos.TabStop = false;
            this.ex_dgv_Grupos.Paint += new System.Windows.Forms.PaintEventHandler(this.ex_dgv_Grupos_Paint);
            // 
            // CTU_Contabilidad_Grupos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ex_lbl_Cargando);
            this.Controls.Add(this.ex_dgv_Grupos);
            this.Name = "CTU_Contabilidad_Grupos";
            this.Size = new System.Drawing.Size(996, 367);
            this.Load += new System.EventHandler(this.CTU_Contabilidad_Grupos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ex_dgv_Grupos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Selsaro_Label_SinColor ex_lbl_Cargando;
        private Selsaro_DataGridView ex_dgv_Grupos;
    }
}
