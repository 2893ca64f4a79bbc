/*
 * Takes an accounting account either as free text that may contain parameter codes or, when the
 * Fija check box is ticked, as a record picked through the Selsaro_F3 control. The check box's
 * CheckedChanged handler shows exactly one input: the panel with the label, text box and
 * add-parameters button, or the F3 control. Validar checks only the F3 side, and Vaciar resets
 * both sides. The add-parameters button opens a selection dialog built from the container form and
 * appends the chosen code to the text.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.ListadosSeleccion_Generales;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace WelneVan
{
    /// <summary>
    /// CLASE PARA TABLAS QUE SEAN CUENTAS CONTABLES
    /// </summary>
    public class Selsaro_Cuentas : UserControl
    {
        #region CONTROLES
        private System.Windows.Forms.Panel pnl_P_Concepto_CuentaContable;
        private Selsaro_Label ex_lbl_Descripcion;
        private Selsaro_Button_ConBorde ex_btn_AddVariables;
        private Selsaro_TextBox ex_txt_Cuenta_Variable;
        private Selsaro_CheckBox ex_chk_Fija;
        private Selsaro_F3 ex_usc_F3_Mayor;
        private System.ComponentModel.IContainer components = null;
        #endregion CONTROLES

        #region VARIABLES
        /// <summary>
        /// This is internal so other classes in the assembly can read it, while the property setter
        /// also pushes it to the text box background and to the F3 control.
        /// </summary>
        internal bool g_bol_Obligatorio = false;
        /// <summary>
        /// Must be set through Selsaro_Cuentas_PantallaContenedora before the add-parameters
        /// button is used, because its click reads this container.
        /// </summary>
        internal Selsaro_Formularios.P_Base g_P_Base_Contenedor = null;
        #endregion VARIABLES

        #region PROPIEDADES
        #region enCAPSULADORES

        /// <summary>
        /// This reads and writes the check box directly, so setting it raises CheckedChanged when
        /// the value changes and swaps the visible inputs.
        /// </summary>
        public bool Selsaro_Cuentas_Fija
        {
            get { return this.ex_chk_Fija.Checked; }
            set
            {
                this.ex_chk_Fija.Checked = value;
            }
        }

        public Selsaro_F3 Selsaro_Cuentas_Selsaro_F3
        {
            get { return this.ex_usc_F3_Mayor; }
        }

        public string Selsaro_Cuentas_CuentaVariable
        {
            get { return this.ex_txt_Cuenta_Variable.Text; }
            set
            {
                this.ex_txt_Cuenta_Variable.Text = value;
            }
        }

        public string Selsaro_Cuentas_Descripcion
        {
            get { return this.ex_lbl_Descripcion.Text; }
            set
            {
                this.ex_lbl_Descripcion.Text = value;
                // The F3 title is set as well, so a failed Validar message names the field with
                // this same text.
                this.ex_usc_F3_Mayor.Selsaro_F3_Titulo = value;
            }
        }

        /// <summary>
        /// VALOR PARA PONER COMO OBLIGATORIO EL TEXTBOX
        /// </summary>
        public bool Selsaro_Cuentas_Obligatorio
        {
            get { return this.g_bol_Obligatorio; }
            set
            {
                this.g_bol_Obligatorio = value;
                // A required field gets the Obligatorio background and an optional one gets plain
                // white; the F3 control receives the same flag.
                if (this.g_bol_Obligatorio)
                    this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                else
                    this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Fondo = System.Drawing.Color.White;

                this.ex_usc_F3_Mayor.Selsaro_F3_PRINCIPAL_Obligatorio = this.g_bol_Obligatorio;
            }
        }

        public Selsaro_Formularios.P_Base Selsaro_Cuentas_PantallaContenedora
        {
            set { this.g_P_Base_Contenedor = value; }
        }

        #endregion enCAPSULADORES
        #endregion PROPIEADES

        #region CONSTRUCTORES
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public Selsaro_Cuentas()
        {
            InitializeComponent();
        }
        #endregion CONSTRUCTORES

        #region METODOS

        /// <summary>
        /// VACIA EL CONTROL
        /// </summary>
        public void Vaciar()
        {
            // Id -1 is the value that Validar treats as no record chosen.
            this.ex_usc_F3_Mayor.Selsaro_F3_Id = -1;
            this.ex_usc_F3_Mayor.Selsaro_F3_Codigo = "";
            this.ex_usc_F3_Mayor.Selsaro_F3_Descripcion = "";
            this.ex_usc_F3_Mayor.Selsaro_F3_FechaBorrado = null;

            this.ex_txt_Cuenta_Variable.Text = "";
            // Unchecking a checked box raises CheckedChanged, which shows the text panel again and
            // hides the F3 control.
            this.ex_chk_Fija.Checked = false;
        }

        /// <summary>
        /// VALIDA EL CONTROL
        /// </summary>
        /// <returns></returns>
        public INTERNO_ValorDevuelto_Modelo Validar()
        {
            INTERNO_ValorDevuelto_Modelo vdm = new INTERNO_ValorDevuelto_Modelo();
            vdm.TodoCorrecto = true;

            // With Fija unchecked the result is always correct, and the free-text account is not
            // checked.
            if (this.ex_chk_Fija.Checked)
            {
                // Fails when a code or description was typed but no record was resolved (Id -1).
                // Both empty with Id -1 passes, so an empty fixed account is accepted here.
                if (((this.ex_usc_F3_Mayor.Selsaro_F3_Codigo.Trim().Length > 0 || this.ex_usc_F3_Mayor.Selsaro_F3_Descripcion.Trim().Length > 0) && this.ex_usc_F3_Mayor.Selsaro_F3_Id == -1))
                {
                    vdm.TodoCorrecto = false;
                    vdm.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(this.ex_usc_F3_Mayor.Selsaro_F3_Titulo);
                    vdm.Objeto = this.ex_usc_F3_Mayor.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }
            }

            return vdm;
        }
        #endregion METODOS


        #region EVENTOS
        /// <summary>
        /// CAMBIO ESTADO CAMPO CUENTA VARIABLE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ex_chk_Fija_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ex_chk_Fija.Checked)
            {
                this.pnl_P_Concepto_CuentaContable.Visible = false;
                this.ex_usc_F3_Mayor.Visible = true;
            }
            else
            {
                this.ex_usc_F3_Mayor.Visible = false;
                this.pnl_P_Concepto_CuentaContable.Visible = true;
            }
        }

        /// <summary>
        /// SACANDO UN LISTADO CON VARIABLES PARA PODER AÑADIRLAS AL TEXTO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ex_btn_AddVariables_Click(object sender, EventArgs e)
        {
            ABS_ListadoSeleccion_Variables ls = new ABS_ListadoSeleccion_Variables();
            List<INTERNO_CodigoDescripcion_Modelo> lstParametros = new List<INTERNO_CodigoDescripcion_Modelo>();
            // Only these two parameters are offered, and the dialog receives them as plain
            // objects.
            lstParametros.Add(Variables.G_MDL_PARAMETRO_SELSARO_CUENTAS_MES_DOSDIGITOS);
            lstParametros.Add(Variables.G_MDL_PARAMETRO_SELSARO_CUENTAS_PROVEEDOR_CODIGO);
            ls.Registros = lstParametros.Cast<object>().ToList();

            Selsaro_Formularios.PE_Listados_SoloSeleccion pls = new Selsaro_Formularios.PE_Listados_SoloSeleccion(ls, this.g_P_Base_Contenedor.P_Base_ValoresGenerales, this.g_P_Base_Contenedor.P_Base_FechaTrabajo);
            // ShowDialog blocks until the dialog closes, so the selection is read only once the
            // user is done.
            pls.ShowDialog();

            // A null selection leaves the text unchanged, for example when the dialog closes with
            // nothing chosen. Otherwise the code is added at the end of the text, not at the
            // caret.
            if (pls.g_dnm_RegistroSeleccionado != null)
            {
                string texto = pls.g_dnm_RegistroSeleccionado.Codigo;
                this.ex_txt_Cuenta_Variable.Text += texto;
            }
        }
        #endregion EVENTOS

        #region DISEÑO
        /// <summary>
        /// LIBERANDO LOS RECURSOS
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer; child controls are disposed by the base class.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// INICIALIZANDO LOS CONTROLES
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_P_Concepto_CuentaContable = new System.Windows.Forms.Panel();
            this.ex_lbl_Descripcion = new Selsaro_Label();
            this.ex_btn_AddVariables = new Selsaro_Button_ConBorde();
            this.ex_txt_Cuenta_Variable = new Selsaro_TextBox();
            this.ex_chk_Fija = new Selsaro_CheckBox();
            this.ex_usc_F3_Mayor = new Selsaro_F3();
            this.pnl_P_Concepto_CuentaContable.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_P_Concepto_CuentaContable
            // 
            this.pnl_P_Concepto_CuentaContable.Controls.Add(this.ex_lbl_Descripcion);
            this.pnl_P_Concepto_CuentaContable.Controls.Add(this.ex_btn_AddVariables);
            this.pnl_P_Concepto_CuentaContable.Controls.Add(this.ex_txt_Cuenta_Variable);
            this.pnl_P_Concepto_CuentaContable.Location = new System.Drawing.Point(52, 0);
            this.pnl_P_Concepto_CuentaContable.Name = "pnl_P_Concepto_CuentaContable";
            this.pnl_P_Concepto_CuentaContable.Size = new System.Drawing.Size(461, 24);
            this.pnl_P_Concepto_CuentaContable.TabIndex = 1041;
            // 
            // ex_lbl_Descripcion
            // 
            this.ex_lbl_Descripcion.BackColor = System.Drawing.Color.Transparent;
            this.ex_lbl_Descripcion.Location = new System.Drawing.Point(6, 6);
            this.ex_lbl_Descripcion.Name = "ex_lbl_Descripcion";
            this.ex_lbl_Descripcion.Size = new System.Drawing.Size(105, 17);
            this.ex_lbl_Descripcion.TabIndex = 1037;
            this.ex_lbl_Descripcion.Text = "C. Contable";
            // 
            // ex_btn_AddVariables
            // 
            this.ex_btn_AddVariables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ex_btn_AddVariables.Selsaro_Button_ConBorde_Bloqueable = true;
            this.ex_btn_AddVariables.Selsaro_Button_ConBorde_Imagen = Imagenes.G_ENUM_IMAGENES.Ninguna;
            this.ex_btn_AddVariables.Selsaro_Button_ConBorde_ReadOnly = false;
            this.ex_btn_AddVariables.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_AddVariables.Selsaro_Button_ToolTip = "";
            this.ex_btn_AddVariables.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_AddVariables.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ex_btn_AddVariables.Location = new System.Drawing.Point(346, 1);
            this.ex_btn_AddVariables.Name = "ex_btn_AddVariables";
            this.ex_btn_AddVariables.Size = new System.Drawing.Size(113, 22);
            this.ex_btn_AddVariables.TabIndex = 1037;
            this.ex_btn_AddVariables.TabStop = false;
            this.ex_btn_AddVariables.Text = "Añadir Parametros";
            this.ex_btn_AddVariables.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ex_btn_AddVariables.UseVisualStyleBackColor = true;
            this.ex_btn_AddVariables.Click += new System.EventHandler(this.ex_btn_AddVariables_Click);
            // 
            // ex_txt_Cuenta_Variable
            // 
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_MaxLength = 50;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Permitir_CambioFuenteAutomatico = true;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Tipo_Decimal_Decimales = 0;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Tipo_Decimal_Enteros = 16;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_Cuenta_Variable.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Cuenta_Variable.Location = new System.Drawing.Point(112, 3);
            this.ex_txt_Cuenta_Variable.Name = "ex_txt_Cuenta_Variable";
            this.ex_txt_Cuenta_Variable.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_Cuenta_Variable.Size = new System.Drawing.Size(232, 20);
            this.ex_txt_Cuenta_Variable.TabIndex = 392;
            // 
            // ex_chk_Fija
            // 
            this.ex_chk_Fija.AutoSize = true;
            this.ex_chk_Fija.BackColor = System.Drawing.Color.Transparent;
            this.ex_chk_Fija.Selsaro_CheckBox_Bloqueable = true;
            this.ex_chk_Fija.Selsaro_CheckBox_Obligatorio = false;
            this.ex_chk_Fija.Selsaro_CheckBox_ToolTip = "Activar/Desactivar (CTRL + A)";
            this.ex_chk_Fija.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ex_chk_Fija.Location = new System.Drawing.Point(4, 4);
            this.ex_chk_Fija.Name = "ex_chk_Fija";
            this.ex_chk_Fija.Size = new System.Drawing.Size(42, 17);
            this.ex_chk_Fija.TabIndex = 1040;
            this.ex_chk_Fija.TabStop = false;
            this.ex_chk_Fija.Text = "Fija";
            this.ex_chk_Fija.UseVisualStyleBackColor = false;
            this.ex_chk_Fija.CheckedChanged += new System.EventHandler(this.ex_chk_Fija_CheckedChanged);
            // 
            // ex_usc_F3_Mayor
            // 
            this.ex_usc_F3_Mayor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ex_usc_F3_Mayor.BackColor = System.Drawing.Color.Transparent;
            this.ex_usc_F3_Mayor.Selsaro_F3_Ancho_Codigo = Enumerados.G_ENUM_F3_CODIGO.Normal;
            this.ex_usc_F3_Mayor.Selsaro_F3_Ancho_Titulo = Enumerados.G_ENUM_F3_TITULO.Normal;
            this.ex_usc_F3_Mayor.Selsaro_F3_Bloquear_F3_Descripcion = false;
            this.ex_usc_F3_Mayor.Selsaro_F3_Codigo = "";
            this.ex_usc_F3_Mayor.Selsaro_F3_DatosAuxiliares_1 = null;
            this.ex_usc_F3_Mayor.Selsaro_F3_DatosAuxiliares_2 = null;
            this.ex_usc_F3_Mayor.Selsaro_F3_DatosAuxiliares_3 = null;
            this.ex_usc_F3_Mayor.Selsaro_F3_Descripcion = "";
            this.ex_usc_F3_Mayor.Selsaro_F3_FechaBorrado = null;
            this.ex_usc_F3_Mayor.Selsaro_F3_Id = -1;
            this.ex_usc_F3_Mayor.Selsaro_F3_IdEjercicio_Baja = null;
            this.ex_usc_F3_Mayor.Selsaro_F3_Objeto_ParaEnviarAMantenimiento = null;
            this.ex_usc_F3_Mayor.Selsaro_F3_PRINCIPAL_Obligatorio = false;
            this.ex_usc_F3_Mayor.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "";
            this.ex_usc_F3_Mayor.Selsaro_F3_PRINCIPAL_PermitirAdd = true;
            this.ex_usc_F3_Mayor.Selsaro_F3_RELACIONADOS_Objetos_Hijos = null;
            this.ex_usc_F3_Mayor.Selsaro_F3_RELACIONAL_TipoRelacion = Selsaro_F3.Selsaro_F3_TipoRelacion.Ninguna;
            this.ex_usc_F3_Mayor.Selsaro_F3_Titulo = "C. Contable";
            this.ex_usc_F3_Mayor.Location = new System.Drawing.Point(58, 2);
            this.ex_usc_F3_Mayor.Margin = new System.Windows.Forms.Padding(4);
            this.ex_usc_F3_Mayor.Name = "ex_usc_F3_Mayor";
            this.ex_usc_F3_Mayor.Size = new System.Drawing.Size(885, 22);
            this.ex_usc_F3_Mayor.TabIndex = 1039;
            this.ex_usc_F3_Mayor.Tag = "";
            this.ex_usc_F3_Mayor.Visible = false;
            // 
            // Selsaro_Cuentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_P_Concepto_CuentaContable);
            this.Controls.Add(this.ex_chk_Fija);
            this.Controls.Add(this.ex_usc_F3_Mayor);
            this.Name = "Selsaro_Cuentas";
            this.Size = new System.Drawing.Size(943, 25);
            this.pnl_P_Concepto_CuentaContable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion DISEÑO
    }
}
