/*
 * Handles the view and add buttons of this lookup strip and builds its layout. Each button action
 * first checks a permission. It then loads the library named in
 * g_mdl_INTERNO_OpcionesDetalle_Modelo by reflection, creates its options type and calls a
 * non-public method on it with eleven arguments, passing this control as the third. View passes
 * the current g_lng_id, while add passes -1 with the typed code and name. InitializeComponent
 * places a title label, two text boxes and four 20-pixel buttons in a 506×22 strip and wires their
 * events.
 */
using Selsaro_Aplicacion.General;
using Selsaro_General;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {
        #region "Funciones y Procedimientos"

        #region "Botones"

        private void ex_btn_Ver_Click(object sender, EventArgs e)
        {
            Registro_Ver();
        }
        /// <summary>
        /// Does nothing without the view permission. It refuses when both boxes are blank, and also
        /// when text is present but g_lng_id is still -1.
        /// </summary>
        private void Registro_Ver()
        {
            if (Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, (short)Permisos.Ver, true))
            {
                if ((ex_txt_Codigo.Text.Trim().Length == 0) && (ex_txt_Descripcion.Text.Trim().Length == 0))
                {
                    Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_NOPUEDEESTARVACIO_VER());
                }
                else if (((ex_txt_Codigo.Text.Trim().Length != 0 || ex_txt_Descripcion.Text.Trim().Length != 0) && g_lng_id == -1))
                {
                    Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_INCORRECTO_VER());
                }
                else
                {
                    try
                    {
                        Assembly objAssembly;
                        Type objType;
                        object obj;
                        MethodInfo objMethodInfo;
                        object[] args;

                        // Any failure here is caught below: a missing file, a missing type, or a
                        // null MethodInfo when the method name does not match a non-public
                        // instance method.
                        objAssembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                        objType = objAssembly.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                        obj = Activator.CreateInstance(objType);
                        objMethodInfo = obj.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO, BindingFlags.NonPublic | BindingFlags.Instance);
                        // Passes the current g_lng_id with empty code and name strings. The tenth
                        // argument falls back to g_lng_SelsaroF3_Relacionado_Padre_ID when no
                        // object is set.
                        args = new object[] { this.g_str_NombreOpcion_BuscarDatos, null, this, g_P_Base_Contenedor.P_Base_ValoresGenerales, g_P_Base_Contenedor.P_Base_FechaTrabajo, g_mdl_INTERNO_OpcionesDetalle_Modelo, g_lng_id, "", "", Selsaro_F3_Objeto_ParaEnviarAMantenimiento != null ? Selsaro_F3_Objeto_ParaEnviarAMantenimiento : g_lng_SelsaroF3_Relacionado_Padre_ID, g_lst_Argumentos };
                        objMethodInfo.Invoke(obj, args);
                    }
                    catch (Exception ex)
                    {
                        Control_Errores.Errores_Log("", ex, "Selsaro_F3/Registro_Ver");
                        Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_INCORRECTO_VER());
                    }
                }
            }
        }
        private void ex_btn_Add_Click(object sender, EventArgs e)
        {
            Registro_Add();
        }
        /// <summary>
        /// Needs the add permission. It always opens the target with id -1 so a new record is
        /// created rather than an existing one shown.
        /// </summary>
        private void Registro_Add()
        {
            if (Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, (short)Permisos.Add, true))
            {
                try
                {
                    Assembly objAssembly;
                    Type objType;
                    object obj;
                    MethodInfo objMethodInfo;
                    object[] args;
                    string strRazonScial = "";

                    objAssembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                    objType = objAssembly.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    obj = Activator.CreateInstance(objType);
                    objMethodInfo = obj.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO, BindingFlags.NonPublic | BindingFlags.Instance);

                    // The name default is filled only when g_lng_id is 0 or less.
                    // g_str_RazonSocialCuentas is preferred when it is not blank; otherwise the
                    // description text is used.
                    if (g_lng_id <= 0)
                    {
                        if (g_str_RazonSocialCuentas.Trim().Length > 0) { strRazonScial = g_str_RazonSocialCuentas; } else { strRazonScial = ex_txt_Descripcion.Text; }
                    }

                    // The typed code goes through only when g_lng_id is -1 or lower. For example,
                    // g_lng_id = 0 sends an empty code but a name, and g_lng_id = 5 sends both
                    // empty.
                    args = new object[] { this.g_str_NombreOpcion_BuscarDatos, null, this, g_P_Base_Contenedor.P_Base_ValoresGenerales, g_P_Base_Contenedor.P_Base_FechaTrabajo, g_mdl_INTERNO_OpcionesDetalle_Modelo, -1, g_lng_id > -1 ? "" : ex_txt_Codigo.Text, strRazonScial, Selsaro_F3_Objeto_ParaEnviarAMantenimiento != null ? Selsaro_F3_Objeto_ParaEnviarAMantenimiento : g_lng_SelsaroF3_Relacionado_Padre_ID, null };
                    objMethodInfo.Invoke(obj, args);
                }
                catch (Exception ex)
                {
                    Control_Errores.Errores_Log("", ex, "Selsaro_F3/Registro_Add");
                    Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_INCORRECTO_ADD());
                }
            }
        }

        #endregion

        #endregion

        #region "Diseñador"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the controls are built. The buttons have TabStop false, so
        /// Tab moves only between the text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.ex_btn_F3_Codigo = new Selsaro_Button();
            this.ex_btn_F3_Descripcion = new Selsaro_Button();
            this.ex_btn_Add = new Selsaro_Button();
            this.ex_btn_Ver = new Selsaro_Button();
            this.ex_txt_Descripcion = new Selsaro_TextBox();
            this.ex_txt_Codigo = new Selsaro_TextBox();
            this.ex_lbl_Titulo = new Selsaro_Label();
            this.SuspendLayout();
            // 
            // ex_btn_F3_Codigo
            // 
            this.ex_btn_F3_Codigo.BackColor = Color.Maroon;
            this.ex_btn_F3_Codigo.BackgroundImageLayout = ImageLayout.Center;
            this.ex_btn_F3_Codigo.Selsaro_Button_Bloqueable = true;
            this.ex_btn_F3_Codigo.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.Buscar;
            this.ex_btn_F3_Codigo.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_F3_Codigo.Selsaro_Button_ReadOnly = false;
            this.ex_btn_F3_Codigo.Selsaro_Button_TabStop = false;
            this.ex_btn_F3_Codigo.Selsaro_Button_ToolTip = "Seleccionar registro";
            this.ex_btn_F3_Codigo.FlatAppearance.BorderSize = 0;
            this.ex_btn_F3_Codigo.FlatStyle = FlatStyle.Flat;
            this.ex_btn_F3_Codigo.Location = new Point(200, 0);
            this.ex_btn_F3_Codigo.Name = "ex_btn_F3_Codigo";
            this.ex_btn_F3_Codigo.Size = new Size(20, 20);
            this.ex_btn_F3_Codigo.TabIndex = 246;
            this.ex_btn_F3_Codigo.TabStop = false;
            this.ex_btn_F3_Codigo.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_F3_Codigo.UseVisualStyleBackColor = false;
            this.ex_btn_F3_Codigo.Click += new EventHandler(this.ex_btn_F3_Codigo_Click);
            // 
            // ex_btn_F3_Descripcion
            // 
            this.ex_btn_F3_Descripcion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ex_btn_F3_Descripcion.BackColor = Color.Maroon;
            this.ex_btn_F3_Descripcion.BackgroundImageLayout = ImageLayout.Center;
            this.ex_btn_F3_Descripcion.Selsaro_Button_Bloqueable = true;
            this.ex_btn_F3_Descripcion.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.Buscar;
            this.ex_btn_F3_Descripcion.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_F3_Descripcion.Selsaro_Button_ReadOnly = false;
            this.ex_btn_F3_Descripcion.Selsaro_Button_TabStop = false;
            this.ex_btn_F3_Descripcion.Selsaro_Button_ToolTip = "Seleccionar registro";
            this.ex_btn_F3_Descripcion.FlatAppearance.BorderSize = 0;
            this.ex_btn_F3_Descripcion.FlatStyle = FlatStyle.Flat;
            this.ex_btn_F3_Descripcion.Location = new Point(423, 0);
            this.ex_btn_F3_Descripcion.Name = "ex_btn_F3_Descripcion";
            this.ex_btn_F3_Descripcion.Size = new Size(20, 20);
            this.ex_btn_F3_Descripcion.TabIndex = 245;
            this.ex_btn_F3_Descripcion.TabStop = false;
            this.ex_btn_F3_Descripcion.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_F3_Descripcion.UseVisualStyleBackColor = false;
            this.ex_btn_F3_Descripcion.Click += new EventHandler(this.ex_btn_F3_Descripcion_Click);
            // 
            // ex_btn_Add
            // 
            this.ex_btn_Add.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ex_btn_Add.BackColor = Color.Maroon;
            this.ex_btn_Add.BackgroundImageLayout = ImageLayout.Center;
            this.ex_btn_Add.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Add.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.Add;
            this.ex_btn_Add.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Add.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Add.Selsaro_Button_TabStop = false;
            this.ex_btn_Add.Selsaro_Button_ToolTip = "Añadir";
            this.ex_btn_Add.FlatAppearance.BorderSize = 0;
            this.ex_btn_Add.FlatStyle = FlatStyle.Flat;
            this.ex_btn_Add.Location = new Point(449, 0);
            this.ex_btn_Add.Name = "ex_btn_Add";
            this.ex_btn_Add.Size = new Size(20, 20);
            this.ex_btn_Add.TabIndex = 244;
            this.ex_btn_Add.TabStop = false;
            this.ex_btn_Add.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_Add.UseVisualStyleBackColor = false;
            this.ex_btn_Add.Click += new EventHandler(this.ex_btn_Add_Click);
            // 
            // ex_btn_Ver
            // 
            this.ex_btn_Ver.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ex_btn_Ver.BackColor = Color.Maroon;
            this.ex_btn_Ver.BackgroundImageLayout = ImageLayout.Center;
            this.ex_btn_Ver.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Ver.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.Ver;
            this.ex_btn_Ver.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Ver.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Ver.Selsaro_Button_TabStop = false;
            this.ex_btn_Ver.Selsaro_Button_ToolTip = "Ver";
            this.ex_btn_Ver.FlatAppearance.BorderSize = 0;
            this.ex_btn_Ver.FlatStyle = FlatStyle.Flat;
            this.ex_btn_Ver.Location = new Point(476, 0);
            this.ex_btn_Ver.Name = "ex_btn_Ver";
            this.ex_btn_Ver.Size = new Size(20, 20);
            this.ex_btn_Ver.TabIndex = 243;
            this.ex_btn_Ver.TabStop = false;
            this.ex_btn_Ver.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_Ver.UseVisualStyleBackColor = false;
            this.ex_btn_Ver.Click += new EventHandler(this.ex_btn_Ver_Click);
            // 
            // ex_txt_Descripcion
            // 
            this.ex_txt_Descripcion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ex_txt_Descripcion.Selsaro_TextBox_BordeColor_Foco = Color.Red;
            this.ex_txt_Descripcion.Selsaro_TextBox_BordeColor_Normal = Color.Black;
            this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Color.FromArgb(255, 255, 255);
            this.ex_txt_Descripcion.Selsaro_TextBox_MaxLength = 32767;
            this.ex_txt_Descripcion.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Descripcion.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_ScrollBars = ScrollBars.None;
            this.ex_txt_Descripcion.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_TextAlign = HorizontalAlignment.Left;
            this.ex_txt_Descripcion.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipo_Decimal_Decimales = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_Descripcion.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Descripcion.Location = new Point(228, 1);
            this.ex_txt_Descripcion.Name = "ex_txt_Descripcion";
            this.ex_txt_Descripcion.Padding = new Padding(2);
            this.ex_txt_Descripcion.Size = new Size(189, 20);
            this.ex_txt_Descripcion.TabIndex = 240;
            this.ex_txt_Descripcion.Tag = "0";
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_KeyDown += new KeyEventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_KeyDown);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_TextChanged += new EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_TextChanged);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_GotFocus += new EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_LostFocus += new EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_LostFocus);
            // 
            // ex_txt_Codigo
            // 
            this.ex_txt_Codigo.Selsaro_TextBox_BordeColor_Foco = Color.Red;
            this.ex_txt_Codigo.Selsaro_TextBox_BordeColor_Normal = Color.Black;
            this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Color.FromArgb(255, 255, 255);
            this.ex_txt_Codigo.Selsaro_TextBox_MaxLength = 32767;
            this.ex_txt_Codigo.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Codigo.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Codigo.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Codigo.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Codigo.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Codigo.Selsaro_TextBox_ScrollBars = ScrollBars.None;
            this.ex_txt_Codigo.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Codigo.Selsaro_TextBox_TextAlign = HorizontalAlignment.Left;
            this.ex_txt_Codigo.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Decimales = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Codigo.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_Codigo.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Codigo.Location = new Point(106, 1);
            this.ex_txt_Codigo.Name = "ex_txt_Codigo";
            this.ex_txt_Codigo.Padding = new Padding(2);
            this.ex_txt_Codigo.Size = new Size(91, 20);
            this.ex_txt_Codigo.TabIndex = 239;
            this.ex_txt_Codigo.Tag = "0";
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_KeyDown += new KeyEventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_TextChanged += new EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_GotFocus += new EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_LostFocus += new EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus);
            // 
            // ex_lbl_Titulo
            // 
            this.ex_lbl_Titulo.Location = new Point(0, 1);
            this.ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            this.ex_lbl_Titulo.Size = new Size(100, 18);
            this.ex_lbl_Titulo.TabIndex = 0;
            this.ex_lbl_Titulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Selsaro_F3
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ex_btn_F3_Codigo);
            this.Controls.Add(this.ex_btn_F3_Descripcion);
            this.Controls.Add(this.ex_btn_Add);
            this.Controls.Add(this.ex_btn_Ver);
            this.Controls.Add(this.ex_txt_Descripcion);
            this.Controls.Add(this.ex_txt_Codigo);
            this.Controls.Add(this.ex_lbl_Titulo);
            this.Name = "Selsaro_F3";
            this.Size = new Size(506, 22);
            this.Load += new EventHandler(this.Selsaro_F3_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
