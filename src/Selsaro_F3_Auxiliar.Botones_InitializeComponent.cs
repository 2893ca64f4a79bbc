/*
 * Opens the View and Add actions of this lookup control and also holds its Dispose and designer
 * layout. Each button click first checks the user's permission for the option named in
 * g_str_NombreOpcion_BuscarDatos. If allowed, it loads a library assembly from disk by name and
 * creates an instance of a type found by naming convention. It then calls a non-public instance
 * method on that instance through reflection, passing this control and the container's shared
 * values. Any exception inside the try is logged and reported to the user as a message.
 */
using Selsaro_Aplicacion.General;
using Selsaro_General;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3_Auxiliar : UserControl
    {
        private void ex_btn_Ver_Click(object sender, EventArgs e)
        {
            Registro_Ver();
        }

        private void Registro_Ver()
        {
            // Checks the VER permission; when it is denied nothing else runs.
            if (Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, (int)GlobalEnums.SyranorEnums.ACCIONES.VER, true))
            {
                // Both boxes empty, or holding only spaces, means there is nothing to open.
                if (ex_txt_Codigo.Text.Trim().Length == 0 && ex_txt_Descripcion.Text.Trim().Length == 0)
                {
                    Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_NOPUEDEESTARVACIO_VER());
                }
                else if ((ex_txt_Codigo.Text.Trim().Length > 0 || ex_txt_Descripcion.Text.Trim().Length > 0) && g_lng_id == -1)
                {
                    // Reached when some text was typed but g_lng_id still holds -1; for example,
                    // code "A1" with id -1 shows the incorrect-view message instead of opening
                    // anything.
                    Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_INCORRECTO_VER());
                }
                else
                {
                    try
                    {
                        // The path is the base folder, a backslash, the library name and ".dll"; a
                        // missing file makes LoadFrom throw, and the catch below handles it.
                        System.Reflection.Assembly ASM_Selsaro = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                        // GetType returns null when no such type exists, so CreateInstance then
                        // throws and the catch handles it.
                        Type clase = ASM_Selsaro.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                        object mc = System.Activator.CreateInstance(clase);
                        // Only non-public instance methods are searched, so a public method with
                        // this name is not found and Invoke fails.
                        MethodInfo m = mc.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO, BindingFlags.Instance | BindingFlags.NonPublic);
                        // The eleven arguments are matched by position to the target method's
                        // parameters; the current g_lng_id is passed so the existing record opens,
                        // with empty code and description.
                        object[] parametros = { g_str_NombreOpcion_BuscarDatos, null, this, g_P_Base_Contenedor.P_Base_ValoresGenerales, g_P_Base_Contenedor.P_Base_FechaTrabajo, g_mdl_INTERNO_OpcionesDetalle_Modelo, g_lng_id, "", "", g_lng_SelsaroF3_Relacionado_Padre_ID, null };
                        m.Invoke(mc, parametros);
                    }
                    catch (Exception EX)
                    {
                        Control_Errores.Errores_Log("", EX, "Selsaro_F3/Registro_Ver");
                        Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_INCORRECTO_VER());
                    }
                }
            }
        }

        private void ex_btn_Add_Click(object sender, EventArgs e)
        {
            Registro_Add();
        }
        private void Registro_Add()
        {
            // Same reflective call as Registro_Ver, but gated on the ALTA permission and without
            // the empty-text checks.
            if (Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, (int)GlobalEnums.SyranorEnums.ACCIONES.ALTA, true))
            {
                try
                {
                    System.Reflection.Assembly ASM_Selsaro = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                    Type clase = ASM_Selsaro.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    object mc = System.Activator.CreateInstance(clase);
                    MethodInfo m = mc.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO, BindingFlags.Instance | BindingFlags.NonPublic);
                    // Id -1 asks for a new record. The typed code and description are forwarded
                    // only while no record is selected: with g_lng_id 5 both go as "", and with -1
                    // the box contents go as given.
                    object[] parametros = { g_str_NombreOpcion_BuscarDatos, null, this, g_P_Base_Contenedor.P_Base_ValoresGenerales, g_P_Base_Contenedor.P_Base_FechaTrabajo, g_mdl_INTERNO_OpcionesDetalle_Modelo, -1, (g_lng_id > -1 ? "" : ex_txt_Codigo.Text), (g_lng_id > -1 ? "" : ex_txt_Descripcion.Text), g_lng_SelsaroF3_Relacionado_Padre_ID, null };
                    m.Invoke(mc, parametros);
                }
                catch (Exception EX)
                {
                    Selsaro_Aplicacion.General.Control_Errores.Errores_Log("", EX, "Selsaro_F3/Registro_Add");
                    Selsaro_Aplicacion.General.Mensajes.MostrarMensaje(Selsaro_Aplicacion.General.Mensajes.G_SELSARO_F3_INCORRECTO_ADD());
                }
            }
        }


        #region Dispose y Código generado por el Diseñador de componentes
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no components, hence the null check.
            if (disposing && components != null)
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
            this.ex_btn_F3_Codigo = new WelneVan.Selsaro_Button();
            this.ex_btn_Add = new WelneVan.Selsaro_Button();
            this.ex_btn_Ver = new WelneVan.Selsaro_Button();
            this.ex_txt_Descripcion = new WelneVan.Selsaro_TextBox();
            this.ex_txt_Codigo = new WelneVan.Selsaro_TextBox();
            this.ex_lbl_Titulo = new WelneVan.Selsaro_Label();
            this.SuspendLayout();
            // 
            // ex_btn_F3_Codigo
            // 
            this.ex_btn_F3_Codigo.BackColor = System.Drawing.Color.Maroon;
            this.ex_btn_F3_Codigo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ex_btn_F3_Codigo.Selsaro_Button_Bloqueable = true;
            this.ex_btn_F3_Codigo.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.ICONO_041_LUPA_NEGRA;
            this.ex_btn_F3_Codigo.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_F3_Codigo.Selsaro_Button_ReadOnly = false;
            this.ex_btn_F3_Codigo.Selsaro_Button_TabStop = false;
            this.ex_btn_F3_Codigo.Selsaro_Button_ToolTip = "Seleccionar registro";
            this.ex_btn_F3_Codigo.FlatAppearance.BorderSize = 0;
            this.ex_btn_F3_Codigo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_F3_Codigo.Location = new System.Drawing.Point(200, 1);
            this.ex_btn_F3_Codigo.Name = "ex_btn_F3_Codigo";
            this.ex_btn_F3_Codigo.Size = new System.Drawing.Size(20, 20);
            this.ex_btn_F3_Codigo.TabIndex = 246;
            this.ex_btn_F3_Codigo.TabStop = false;
            this.ex_btn_F3_Codigo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_F3_Codigo.UseVisualStyleBackColor = false;
            this.ex_btn_F3_Codigo.Click += new System.EventHandler(this.ex_btn_F3_Codigo_Click);
            // 
            // ex_btn_Add
            // 
            this.ex_btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_btn_Add.BackColor = System.Drawing.Color.Maroon;
            this.ex_btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ex_btn_Add.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Add.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.ICONO_007_CRUZ_BLANCA;
            this.ex_btn_Add.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Add.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Add.Selsaro_Button_TabStop = false;
            this.ex_btn_Add.Selsaro_Button_ToolTip = "Añadir";
            this.ex_btn_Add.FlatAppearance.BorderSize = 0;
            this.ex_btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Add.Location = new System.Drawing.Point(449, 1);
            this.ex_btn_Add.Name = "ex_btn_Add";
            this.ex_btn_Add.Size = new System.Drawing.Size(20, 20);
            this.ex_btn_Add.TabIndex = 244;
            this.ex_btn_Add.TabStop = false;
            this.ex_btn_Add.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Add.UseVisualStyleBackColor = false;
            this.ex_btn_Add.Click += new System.EventHandler(this.ex_btn_Add_Click);
            // 
            // ex_btn_Ver
            // 
            this.ex_btn_Ver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_btn_Ver.BackColor = System.Drawing.Color.Maroon;
            this.ex_btn_Ver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ex_btn_Ver.Selsaro_Button_Bloqueable = true;
            this.ex_btn_Ver.Selsaro_Button_Imagen = Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES.ICONO_078_FLECHA_VER_BLANCO;
            this.ex_btn_Ver.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Ver.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Ver.Selsaro_Button_TabStop = false;
            this.ex_btn_Ver.Selsaro_Button_ToolTip = "Ver";
            this.ex_btn_Ver.FlatAppearance.BorderSize = 0;
            this.ex_btn_Ver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ex_btn_Ver.Location = new System.Drawing.Point(476, 1);
            this.ex_btn_Ver.Name = "ex_btn_Ver";
            this.ex_btn_Ver.Size = new System.Drawing.Size(20, 20);
            this.ex_btn_Ver.TabIndex = 243;
            this.ex_btn_Ver.TabStop = false;
            this.ex_btn_Ver.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ex_btn_Ver.UseVisualStyleBackColor = false;
            this.ex_btn_Ver.Click += new System.EventHandler(this.ex_btn_Ver_Click);
            // 
            // ex_txt_Descripcion
            // 
            this.ex_txt_Descripcion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_txt_Descripcion.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_Descripcion.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_txt_Descripcion.Selsaro_TextBox_MaxLength = 32767;
            this.ex_txt_Descripcion.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Descripcion.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Descripcion.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_Descripcion.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Descripcion.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Descripcion.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_Descripcion.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Descripcion.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.TEXTO;
            this.ex_txt_Descripcion.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Descripcion.Location = new System.Drawing.Point(228, 1);
            this.ex_txt_Descripcion.Name = "ex_txt_Descripcion";
            this.ex_txt_Descripcion.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_Descripcion.Size = new System.Drawing.Size(215, 20);
            this.ex_txt_Descripcion.TabIndex = 240;
            this.ex_txt_Descripcion.Tag = "0";
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_TextChanged);
            this.ex_txt_Descripcion.Selsaro_TextBox_Evento_GotFocus += new System.EventHandler(this.ex_txt_Descripcion_Selsaro_TextBox_Evento_GotFocus);
            // 
            // ex_txt_Codigo
            // 
            this.ex_txt_Codigo.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_txt_Codigo.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_txt_Codigo.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_txt_Codigo.Selsaro_TextBox_MaxLength = 32767;
            this.ex_txt_Codigo.Selsaro_TextBox_Multiline = false;
            this.ex_txt_Codigo.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_Codigo.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_Codigo.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_Codigo.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_Codigo.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ex_txt_Codigo.Selsaro_TextBox_SelectionLength = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_SelectionStart = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_Codigo.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_txt_Codigo.Selsaro_TextBox_Texto_Inicial = "";
            this.ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Decimales = 0;
            this.ex_txt_Codigo.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_Codigo.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.TEXTO;
            this.ex_txt_Codigo.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_Codigo.Location = new System.Drawing.Point(106, 1);
            this.ex_txt_Codigo.Name = "ex_txt_Codigo";
            this.ex_txt_Codigo.Padding = new System.Windows.Forms.Padding(2);
            this.ex_txt_Codigo.Size = new System.Drawing.Size(91, 20);
            this.ex_txt_Codigo.TabIndex = 239;
            this.ex_txt_Codigo.Tag = "0";
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_TextChanged += new System.EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_GotFocus += new System.EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus);
            this.ex_txt_Codigo.Selsaro_TextBox_Evento_LostFocus += new System.EventHandler(this.ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus);
            // 
            // ex_lbl_Titulo
            // 
            this.ex_lbl_Titulo.Location = new System.Drawing.Point(0, 1);
            this.ex_lbl_Titulo.Name = "ex_lbl_Titulo";
            this.ex_lbl_Titulo.Size = new System.Drawing.Size(100, 18);
            this.ex_lbl_Titulo.TabIndex = 0;
            this.ex_lbl_Titulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Selsaro_F3_Auxiliar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ex_btn_F3_Codigo);
            this.Controls.Add(this.ex_btn_Add);
            this.Controls.Add(this.ex_btn_Ver);
            this.Controls.Add(this.ex_txt_Descripcion);
            this.Controls.Add(this.ex_txt_Codigo);
            this.Controls.Add(this.ex_lbl_Titulo);
            this.Name = "Selsaro_F3_Auxiliar";
            this.Size = new System.Drawing.Size(506, 22);
            this.Load += new System.EventHandler(this.Selsaro_F3_Auxiliar_Load);
            this.ResumeLayout(false);

        }


        #endregion

        #endregion
    }
}
