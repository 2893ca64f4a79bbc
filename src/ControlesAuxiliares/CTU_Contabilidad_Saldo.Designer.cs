namespace WelneVan.ControlesAuxiliares
{
    partial class CTU_Contabilidad_Saldo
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ex_lbl_Cargando = new Selsaro_Label_SinColor();
            this.ex_pgb_BarraProgreso = new Selsaro_BarraProgreso();
            this.ex_dgv_Saldos = new Selsaro_DataGridView();
            this.ex_lbl_Mayor_Descripcion = new Selsaro_Label_SinColor();
            this.ex_lbl_Mayor_Codigo = new Selsaro_Label_SinColor();
            this.Periodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Haber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Saldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ex_dgv_Saldos)).BeginInit();
            this.SuspendLayout();
            // 
            // ex_lbl_Cargando
            // 
            this.ex_lbl_Cargando.BackColor = System.Drawing.Color.White;
            this.ex_lbl_Cargando.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ex_lbl_Cargando.Location = new System.Drawing.Point(66, 163);
            this.ex_lbl_Cargando.Name = "ex_lbl_Cargando";
            this.ex_lbl_Cargando.Size = new System.Drawing.Size(209, 54);
            this.ex_lbl_Cargando.TabIndex = 243;
            this.ex_lbl_Cargando.Text = "CARGANDO ...";
            this.ex_lbl_Cargando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ex_lbl_Cargando.Visible = false;
            // 
            // ex_pgb_BarraProgreso
            // 
            this.ex_pgb_BarraProgreso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_pgb_BarraProgreso.BackColor = System.Drawing.Color.Transparent;
            this.ex_pgb_BarraProgreso.Selsaro_BarraProgreso_Total = 0;
            this.ex_pgb_BarraProgreso.Location = new System.Drawing.Point(13, 375);
            this.ex_pgb_BarraProgreso.Name = "ex_pgb_BarraProgreso";
            this.ex_pgb_BarraProgreso.Size = new System.Drawing.Size(511, 21);
            this.ex_pgb_BarraProgreso.TabIndex = 242;
            // 
            // ex_dgv_Saldos
            // 
            this.ex_dgv_Saldos.AllowUserToAddRows = false;
            this.ex_dgv_Saldos.AllowUserToDeleteRows = false;
            this.ex_dgv_Saldos.AllowUserToResizeColumns = false;
            this.ex_dgv_Saldos.AllowUserToResizeRows = false;
            this.ex_dgv_Saldos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_dgv_Saldos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ex_dgv_Saldos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ex_dgv_Saldos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Periodo,
            this.Debe,
            this.Haber,
            this.Saldo});
            this.ex_dgv_Saldos.EnableHeadersVisualStyles = false;
            this.ex_dgv_Saldos.Location = new System.Drawing.Point(13, 35);
            this.ex_dgv_Saldos.Name = "ex_dgv_Saldos";
            this.ex_dgv_Saldos.RowHeadersVisible = false;
            this.ex_dgv_Saldos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ex_dgv_Saldos.Size = new System.Drawing.Size(511, 334);
            this.ex_dgv_Saldos.TabIndex = 241;
            this.ex_dgv_Saldos.TabStop = false;
            // 
            // ex_lbl_Mayor_Descripcion
            // 
            this.ex_lbl_Mayor_Descripcion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_lbl_Mayor_Descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ex_lbl_Mayor_Descripcion.Location = new System.Drawing.Point(120, 11);
            this.ex_lbl_Mayor_Descripcion.Name = "ex_lbl_Mayor_Descripcion";
            this.ex_lbl_Mayor_Descripcion.Size = new System.Drawing.Size(153, 21);
            this.ex_lbl_Mayor_Descripcion.TabIndex = 74;
            this.ex_lbl_Mayor_Descripcion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ex_lbl_Mayor_Codigo
            // 
            this.ex_lbl_Mayor_Codigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ex_lbl_Mayor_Codigo.Location = new System.Drawing.Point(10, 11);
            this.ex_lbl_Mayor_Codigo.Name = "ex_lbl_Mayor_Codigo";
            this.ex_lbl_Mayor_Codigo.Size = new System.Drawing.Size(104, 21);
            this.ex_lbl_Mayor_Codigo.TabIndex = 73;
            this.ex_lbl_Mayor_Codigo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Periodo
            // 
            this.Periodo.HeaderText = "Periodo";
            this.Periodo.Name = "Periodo";
            this.Periodo.ReadOnly = true;
            this.Periodo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Periodo.Width = 120;
            // 
            // Debe
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = "0,00";
            this.Debe.DefaultCellStyle = dataGridViewCellStyle1;
            this.Debe.HeaderText = "Debe";
            this.Debe.Name = "Debe";
            this.Debe.ReadOnly = true;
            this.Debe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Haber
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = "0,00";
            this.Haber.DefaultCellStyle = dataGridViewCellStyle2;
            this.Haber.HeaderText = "Haber";
            this.Haber.Name = "Haber";
            this.Haber.ReadOnly = true;
            this.Haber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Saldo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0,00";
            this.Saldo.DefaultCellStyle = dataGridViewCellStyle3;
            this.Saldo.HeaderText = "Saldo";
            this.Saldo.Name = "Saldo";
            this.Saldo.ReadOnly = true;
            this.Saldo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CTU_Contabilidad_Saldo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.ex_lbl_Cargando);
            this.Controls.Add(this.ex_pgb_BarraProgreso);
            this.Controls.Add(this.ex_dgv_Saldos);
            this.Controls.Add(this.ex_lbl_Mayor_Descripcion);
            this.Controls.Add(this.ex_lbl_Mayor_Codigo);
            this.Name = "CTU_Contabilidad_Saldo";
            this.Size = new System.Drawing.Size(531, 399);
            this.Load += new System.EventHandler(this.CTU_Contabilidad_Saldo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ex_dgv_Saldos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Selsaro_Label_SinColor ex_lbl_Mayor_Descripcion;
        private Selsaro_Label_SinColor ex_lbl_Mayor_Codigo;
        private Selsaro_Label_SinColor ex_lbl_Cargando;
        private Selsaro_BarraProgreso ex_pgb_BarraProgreso;
        private Selsaro_DataGridView ex_dgv_Saldos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Periodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Debe;
        private System.Windows.Forms.DataGridViewTextBoxColumn Haber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Saldo;
    }
}
