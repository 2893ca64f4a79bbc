using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelneVan
{
    public class Selsaro_Button_MenuSuperior : UserControl
    {
        #region VARIABLES

        public bool Selsaro_Button_MenuSuperior_Seleccionar
        {
            get { return g_bol_Seleccionado; }
            set
            {
                g_bol_Seleccionado = value;
                Seleccionar(g_bol_Seleccionado);
            }
        }

        public string Selsaro_Button_MenuSuperior_ToolTip
        {
            get { return g_str_ToolTip; }
            set
            {
                g_str_ToolTip = value;
                toolTip1.SetToolTip(this, value);
                toolTip1.SetToolTip(lbl_Empresa_Codigo, value);
                toolTip1.SetToolTip(lbl_NombrePantalla, value);
                toolTip1.SetToolTip(lbl_CodigoAModificar, value);
                toolTip1.SetToolTip(lbl_TipoAccion, value);
                toolTip1.SetToolTip(pnl_Contenedor, value);
                toolTip1.SetToolTip(pnl_Separador_2, value);
                toolTip1.SetToolTip(pnl_Separador_1, value);
                toolTip1.SetToolTip(pnl_Separador_3, value);
            }
        }

        public string Selsaro_Button_MenuSuperior_EmpresaCodigo { get { return lbl_Empresa_Codigo.Text; } set { lbl_Empresa_Codigo.Text = value; } }
        public string Selsaro_Button_MenuSuperior_NombrePantalla { get { return lbl_NombrePantalla.Text; } set { lbl_NombrePantalla.Text = value; } }
        public string Selsaro_Button_MenuSuperior_CodigoAModificar { get { return lbl_CodigoAModificar.Text; } set { lbl_CodigoAModificar.Text = value; } }
        public string Selsaro_Button_MenuSuperior_TipoAccion { get { return lbl_TipoAccion.Text; } set { lbl_TipoAccion.Text = value; } }

        public string Selsaro_Button_MenuSuperior_Indentificador { get; set; }

        #endregion

        public Label Interna_EmpresaCodigo_Label { get { return lbl_Empresa_Codigo; } set { lbl_Empresa_Codigo = value; } }
        public Label Interna_NombrePantalla_Label { get { return lbl_NombrePantalla; } set { lbl_NombrePantalla = value; } }
        public Label Interna_CodigoAModificar_Label { get { return lbl_CodigoAModificar; } set { lbl_CodigoAModificar = value; } }
        public Label Interna_TipoAccion_Label { get { return lbl_TipoAccion; } set { lbl_TipoAccion = value; } }

        public Panel Interna_Separador1_Panel { get { return pnl_Separador_1; } set { pnl_Separador_1 = value; } }
        public Panel Interna_Separador2_Panel { get { return pnl_Separador_2; } set { pnl_Separador_2 = value; } }
        public Panel Interna_Separador3_Panel { get { return pnl_Separador_3; } set { pnl_Separador_3 = value; } }

        public Selsaro_Button Selsaro_Button_Cerrar { get { return btn_Cerrar; } }

        #region VARIABLES_INTERNAS

        private bool g_bol_Seleccionado = false;
        private string g_str_ToolTip = "";
        private bool g_bol_EstaDentro = false;

        #endregion

        public void Cambiar_Fuente()
        {
            lbl_Empresa_Codigo.Font = Selsaro_Aplicacion.Visualizacion.Fuentes.G_FONT_TEXTOS_GRANDE;
            lbl_NombrePantalla.Font = Selsaro_Aplicacion.Visualizacion.Fuentes.G_FONT_TEXTOS_GRANDE;
            lbl_CodigoAModificar.Font = Selsaro_Aplicacion.Visualizacion.Fuentes.G_FONT_TEXTOS_GRANDE;
            lbl_TipoAccion.Font = Selsaro_Aplicacion.Visualizacion.Fuentes.G_FONT_TEXTOS_GRANDE;
        }

        private System.ComponentModel.IContainer components = null;

        public Selsaro_Button_MenuSuperior()
        {
            InitializeComponent();

            Selsaro_Aplicacion.Visualizacion.Repintar.Empezar(this);
        }

        private void ControlPulsado(object sender, MouseEventArgs e)
        {
            Seleccionar(true);
        }

        private void ControlNoPulsado(object sender, MouseEventArgs e)
        {
            Seleccionar(false);
        }

        private void Seleccionar(bool _bol_Valor)
        {
            if (_bol_Valor)
            {
                this.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;

                pnl_Contenedor.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_SELECCION;

                pnl_Separador_2.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                pnl_Separador_1.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                pnl_Separador_3.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;

                lbl_Empresa_Codigo.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                lbl_NombrePantalla.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                lbl_CodigoAModificar.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                lbl_TipoAccion.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
            }
            else
            {
                this.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;

                pnl_Contenedor.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;

                pnl_Separador_2.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                pnl_Separador_1.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                pnl_Separador_3.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;

                lbl_Empresa_Codigo.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                lbl_NombrePantalla.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                lbl_CodigoAModificar.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                lbl_TipoAccion.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
            }
        }

        private void ProcessMouseEvent(object obj, System.EventArgs e)
        {
            if (this.ClientRectangle.Contains(this.PointToClient(Control.MousePosition)))
            {
                if (!g_bol_EstaDentro)
                {
                    g_bol_EstaDentro = true;

                    pnl_Contenedor.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_SELECCION_PASARPORENCIMA;
                    lbl_Empresa_Codigo.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION_PASARPORENCIMA;
                    lbl_NombrePantalla.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION_PASARPORENCIMA;
                    lbl_CodigoAModificar.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION_PASARPORENCIMA;
                    lbl_TipoAccion.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION_PASARPORENCIMA;


                }
            }
            else
            {
                if (g_bol_EstaDentro)
                {
                    g_bol_EstaDentro = false;

                    if (g_bol_Seleccionado)
                    {
                        pnl_Contenedor.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_SELECCION;
                        lbl_Empresa_Codigo.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                        lbl_NombrePantalla.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                        lbl_CodigoAModificar.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                        lbl_TipoAccion.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_LETRA_SELECCION;
                    }
                    else
                    {
                        pnl_Contenedor.BackColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                        lbl_Empresa_Codigo.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                        lbl_NombrePantalla.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                        lbl_CodigoAModificar.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                        lbl_TipoAccion.ForeColor = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE;
                    }
                }
            }
        }

        #region EVENTOS

        public event EventHandler Selsaro_Button_MenuSuperior_Evento_Click;

        private void UserControl_Boton_PantallaAbierta_Click(object sender, EventArgs e)
        {
            if (Selsaro_Button_MenuSuperior_Evento_Click != null)
                Selsaro_Button_MenuSuperior_Evento_Click(this, e);
        }

        public event EventHandler Selsaro_Button_MenuSuperior_Evento_Cerrar;

        private void btn_Cerrar_Click(object sender, EventArgs e)
        {
            if (Selsaro_Button_MenuSuperior_Evento_Cerrar != null)
                Selsaro_Button_MenuSuperior_Evento_Cerrar(this, e);
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_Contenedor = new System.Windows.Forms.Panel();
            this.pnl_Separador_3 = new System.Windows.Forms.Panel();
            this.pnl_Separador_1 = new System.Windows.Forms.Panel();
            this.pnl_Separador_2 = new System.Windows.Forms.Panel();
            this.btn_Cerrar = new WelneVan.Selsaro_Button();
            this.lbl_TipoAccion = new System.Windows.Forms.Label();
            this.lbl_CodigoAModificar = new System.Windows.Forms.Label();
            this.lbl_NombrePantalla = new System.Windows.Forms.Label();
            this.lbl_Empresa_Codigo = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_Contenedor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Contenedor
            // 
            this.pnl_Contenedor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_Contenedor.BackColor = System.Drawing.Color.Gray;
            this.pnl_Contenedor.Controls.Add(this.pnl_Separador_3);
            this.pnl_Contenedor.Controls.Add(this.pnl_Separador_1);
            this.pnl_Contenedor.Controls.Add(this.pnl_Separador_2);
            this.pnl_Contenedor.Controls.Add(this.btn_Cerrar);
            this.pnl_Contenedor.Controls.Add(this.lbl_TipoAccion);
            this.pnl_Contenedor.Controls.Add(this.lbl_CodigoAModificar);
            this.pnl_Contenedor.Controls.Add(this.lbl_NombrePantalla);
            this.pnl_Contenedor.Controls.Add(this.lbl_Empresa_Codigo);
            this.pnl_Contenedor.Location = new System.Drawing.Point(2, 2);
            this.pnl_Contenedor.Name = "pnl_Contenedor";
            this.pnl_Contenedor.Size = new System.Drawing.Size(116, 22);
            this.pnl_Contenedor.TabIndex = 6;
            this.pnl_Contenedor.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.pnl_Contenedor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.pnl_Contenedor.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Contenedor.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Contenedor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // pnl_Separador_3
            // 
            this.pnl_Separador_3.BackColor = System.Drawing.Color.Black;
            this.pnl_Separador_3.Location = new System.Drawing.Point(67, 2);
            this.pnl_Separador_3.Name = "pnl_Separador_3";
            this.pnl_Separador_3.Size = new System.Drawing.Size(1, 18);
            this.pnl_Separador_3.TabIndex = 6;
            this.pnl_Separador_3.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.pnl_Separador_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.pnl_Separador_3.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Separador_3.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Separador_3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // pnl_Separador_1
            // 
            this.pnl_Separador_1.BackColor = System.Drawing.Color.Black;
            this.pnl_Separador_1.Location = new System.Drawing.Point(19, 2);
            this.pnl_Separador_1.Name = "pnl_Separador_1";
            this.pnl_Separador_1.Size = new System.Drawing.Size(1, 18);
            this.pnl_Separador_1.TabIndex = 6;
            this.pnl_Separador_1.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.pnl_Separador_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.pnl_Separador_1.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Separador_1.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Separador_1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // pnl_Separador_2
            // 
            this.pnl_Separador_2.BackColor = System.Drawing.Color.Black;
            this.pnl_Separador_2.Location = new System.Drawing.Point(43, 2);
            this.pnl_Separador_2.Name = "pnl_Separador_2";
            this.pnl_Separador_2.Size = new System.Drawing.Size(1, 18);
            this.pnl_Separador_2.TabIndex = 5;
            this.pnl_Separador_2.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.pnl_Separador_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.pnl_Separador_2.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Separador_2.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.pnl_Separador_2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cerrar.BackColor = System.Drawing.Color.Transparent;
            this.btn_Cerrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Cerrar.Selsaro_Button_Bloqueable = true;
            this.btn_Cerrar.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.IMAGEN_ZZ03;
            this.btn_Cerrar.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.btn_Cerrar.Selsaro_Button_ReadOnly = false;
            this.btn_Cerrar.Selsaro_Button_ToolTip = "";
            this.btn_Cerrar.FlatAppearance.BorderSize = 0;
            this.btn_Cerrar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(205)))), ((int)(((byte)(247)))));
            this.btn_Cerrar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(205)))), ((int)(((byte)(247)))));
            this.btn_Cerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cerrar.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cerrar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cerrar.Location = new System.Drawing.Point(90, 1);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(23, 20);
            this.btn_Cerrar.TabIndex = 0;
            this.btn_Cerrar.TabStop = false;
            this.btn_Cerrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_Cerrar.UseVisualStyleBackColor = false;
            this.btn_Cerrar.Click += new System.EventHandler(this.btn_Cerrar_Click);
            this.btn_Cerrar.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.btn_Cerrar.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            // 
            // lbl_TipoAccion
            // 
            this.lbl_TipoAccion.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TipoAccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TipoAccion.ForeColor = System.Drawing.Color.Black;
            this.lbl_TipoAccion.Location = new System.Drawing.Point(72, 3);
            this.lbl_TipoAccion.Name = "lbl_TipoAccion";
            this.lbl_TipoAccion.Size = new System.Drawing.Size(15, 16);
            this.lbl_TipoAccion.TabIndex = 4;
            this.lbl_TipoAccion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_TipoAccion.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.lbl_TipoAccion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.lbl_TipoAccion.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_TipoAccion.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_TipoAccion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // lbl_CodigoAModificar
            // 
            this.lbl_CodigoAModificar.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CodigoAModificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CodigoAModificar.ForeColor = System.Drawing.Color.Black;
            this.lbl_CodigoAModificar.Location = new System.Drawing.Point(48, 3);
            this.lbl_CodigoAModificar.Name = "lbl_CodigoAModificar";
            this.lbl_CodigoAModificar.Size = new System.Drawing.Size(15, 16);
            this.lbl_CodigoAModificar.TabIndex = 3;
            this.lbl_CodigoAModificar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_CodigoAModificar.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.lbl_CodigoAModificar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.lbl_CodigoAModificar.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_CodigoAModificar.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_CodigoAModificar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // lbl_NombrePantalla
            // 
            this.lbl_NombrePantalla.BackColor = System.Drawing.Color.Transparent;
            this.lbl_NombrePantalla.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NombrePantalla.ForeColor = System.Drawing.Color.Black;
            this.lbl_NombrePantalla.Location = new System.Drawing.Point(24, 3);
            this.lbl_NombrePantalla.Name = "lbl_NombrePantalla";
            this.lbl_NombrePantalla.Size = new System.Drawing.Size(15, 16);
            this.lbl_NombrePantalla.TabIndex = 2;
            this.lbl_NombrePantalla.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_NombrePantalla.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.lbl_NombrePantalla.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.lbl_NombrePantalla.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_NombrePantalla.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_NombrePantalla.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // lbl_Empresa_Codigo
            // 
            this.lbl_Empresa_Codigo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Empresa_Codigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Empresa_Codigo.ForeColor = System.Drawing.Color.Black;
            this.lbl_Empresa_Codigo.Location = new System.Drawing.Point(0, 3);
            this.lbl_Empresa_Codigo.Name = "lbl_Empresa_Codigo";
            this.lbl_Empresa_Codigo.Size = new System.Drawing.Size(15, 16);
            this.lbl_Empresa_Codigo.TabIndex = 1;
            this.lbl_Empresa_Codigo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Empresa_Codigo.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.lbl_Empresa_Codigo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.lbl_Empresa_Codigo.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_Empresa_Codigo.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.lbl_Empresa_Codigo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            // 
            // Selsaro_Button_MenuSuperior
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.pnl_Contenedor);
            this.Name = "Selsaro_Button_MenuSuperior";
            this.Size = new System.Drawing.Size(119, 26);
            this.Click += new System.EventHandler(this.UserControl_Boton_PantallaAbierta_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlPulsado);
            this.MouseEnter += new System.EventHandler(this.ProcessMouseEvent);
            this.MouseLeave += new System.EventHandler(this.ProcessMouseEvent);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ControlNoPulsado);
            this.pnl_Contenedor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Selsaro_Button btn_Cerrar;
        private System.Windows.Forms.Label lbl_Empresa_Codigo;
        private System.Windows.Forms.Label lbl_NombrePantalla;
        private System.Windows.Forms.Label lbl_CodigoAModificar;
        private System.Windows.Forms.Label lbl_TipoAccion;
        private System.Windows.Forms.Panel pnl_Contenedor;
        private System.Windows.Forms.Panel pnl_Separador_2;
        private System.Windows.Forms.Panel pnl_Separador_3;
        private System.Windows.Forms.Panel pnl_Separador_1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
