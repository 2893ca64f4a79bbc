/*
 * Provides a lookup field that pairs a code box and a description box with a title, search
 * buttons, a view button and an add button, and keeps a selected record id in g_lng_id. The option
 * name must be set before the control loads: setting it loads permissions, and loading then
 * fetches the option's details and gets an ABS_F3 object by reflection, which later supplies the
 * code field name for searches. Leaving the code box after a real edit runs Buscar, and F3 or the
 * search buttons call F3_Pulsado. Setting the id on a control marked Padre resets and re-enables
 * every linked child. The deletion date and retirement period share the same two text boxes' font
 * and colour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using WelneVan;
using Selsaro_Formularios;
using Selsaro_General;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_EntityFramework;
using static Selsaro_Aplicacion.General.ABS_F3;
using static Selsaro_Aplicacion.General.Variables;
using static Selsaro_Aplicacion.General.Enumerados;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {
        /// <summary>
        /// Filter text and field name of the last code search. The code box's LostFocus handler
        /// fills them just before calling Buscar.
        /// </summary>
        String g_str_Filtro = "";
        String g_str_CampoBusqueda = "";
        /// <summary>
        /// Stays null until CargaInicial gets it by reflection. The code box's LostFocus handler
        /// calls NOMBRE_CAMPO_CODIGO on it.
        /// </summary>
        ABS_F3 g_obj_ABS_F3 = null;
        /// <summary>
        /// Option details found by option name. CargaInicial uses descripcion_Singular as the title
        /// and nombreLibreria to find the assembly.
        /// </summary>
        INTERNO_OpcionesDetalle_Modelo g_mdl_INTERNO_OpcionesDetalle_Modelo = null;
        /// <summary>
        /// Filled only by the option-name setter, and only for a non-blank name.
        /// </summary>
        internal List<INTERNO_Permisos_Modelo> g_lst_INTERNO_Permisos_Modelo = null;
        /// <summary>
        /// Both workers are built and wired in the constructor with cancellation enabled and
        /// progress reporting off.
        /// </summary>
        BackgroundWorker g_TareaAsincrona_Buscar = null;
        BackgroundWorker g_TareaAsincrona_Buscar_RegistroPorId = null;
        /// <summary>
        /// Set by any key in the code box except F3. The LostFocus handler reads it and clears it,
        /// so a search needs at least one key press since the last focus loss.
        /// </summary>
        Boolean g_bol_Cambio_Codigo = false;
        Boolean g_bol_Cambio_Descripcion = false;
        Boolean g_bol_Bloqueable = true;
        internal P_Base g_P_Base_Contenedor = null;
        ABS_Listado g_obj_ABS_Listado = null;
        internal object g_obj_Filtro_Auxiliar = null;
        internal String g_str_NombreOpcion_BuscarDatos = "";
        internal object g_obj_ObjetoAuxiliar_ParaEnviarAlMantenimiento_SiHicieraFalta = null;
        internal G_ENUM_F3_TITULO g_enum_F3_AnchoTitulo = G_ENUM_F3_TITULO.NORMAL;
        internal G_ENUM_F3_CODIGO g_enum_F3_AnchoCodigo = G_ENUM_F3_CODIGO.NORMAL;
        internal Boolean g_bol_BuscarTitulo_OpcionesDetalle = true;
        internal Boolean g_bol_Bloquear_F3_Descripcion = false;
        internal Boolean g_bol_Obligatorio = false;
        internal Boolean g_bol_AutoCompletadoMayor = false;
        internal Boolean g_bol_BotonAdd_Visible = true;
        internal Selsaro_F3 g_Selsaro_F3_Objeto_CopiarInformacion = null;
        /// <summary>
        /// A value of -1 means no record. CargaInicial and the Id setter treat any value below 1 as
        /// no selection.
        /// </summary>
        internal long g_lng_id = -1;
        /// <summary>
        /// Controls that depend on this one. The Id setter resets them only when
        /// g_enum_TipoRelacion is Padre.
        /// </summary>
        internal List<Selsaro_F3> g_lst_SelsaroF3_Relacionados_Hijos = null;
        internal Selsaro_F3 g_obj_SelsaroF3_Relacionado_Padre = null;
        private String g_str_RazonSocialCuentas = "";
        /// <summary>
        /// Together with g_lng_idEjercicio_baja, decides whether the text is drawn struck through,
        /// and in which colour.
        /// </summary>
        internal DateTime? g_dtt_FechaBorrado = null;
        internal long? g_lng_idEjercicio_baja = null;
        internal Object g_obj_DatosAuxiliares_1 = null;
        internal Object g_obj_DatosAuxiliares_2 = null;
        internal Object g_obj_DatosAuxiliares_3 = null;
        PE_Esperando g_frm_PE_Esperando = null;
        internal List<INTERNO_Filtro_OpcionPadre_Modelo> g_lst_INTERNO_Filtro_OpcionPadre_Modelo = null;

        /// <summary>
        /// Defaults to no relation, so setting Selsaro_F3_Id cascades to children only after this
        /// is set to Padre.
        /// </summary>
        internal Selsaro_F3_TipoRelacion g_enum_TipoRelacion = Selsaro_F3_TipoRelacion.Ninguna;
        internal long g_lng_SelsaroF3_Relacionado_Padre_ID = -1;
        internal string g_str_SelsaroF3_Relacionado_Padre_OPCION = "";

        internal Dictionary<String, Object> g_dct_ListadoFiltros = null;
        internal List<INTERNO_CampoValor_Modelo> g_lst_Argumentos = null;
        /// <summary>
        /// Raised from the code box's TextChanged handler after the container is marked as
        /// modified.
        /// </summary>
        public event EventHandler Selsaro_F3_Evento_TextChanged;
        public event EventHandler Selsaro_F3_Evento_TerminoBusqueda;

        private IContainer components = null;
        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox ex_txt_Codigo;
        private Selsaro_TextBox ex_txt_Descripcion;
        private Selsaro_Button ex_btn_Ver;
        private Selsaro_Button ex_btn_Add;
        private Selsaro_Button ex_btn_F3_Descripcion;
        private Selsaro_Button ex_btn_F3_Codigo;

        /// <summary>
        /// InitializeComponent must run first, because ex_btn_Ver is touched at the end of the
        /// constructor.
        /// </summary>
        public Selsaro_F3()
        {
            InitializeComponent();

            g_TareaAsincrona_Buscar = new BackgroundWorker();
            g_TareaAsincrona_Buscar.DoWork += TareaAsincrona_Buscar_DoWork;
            g_TareaAsincrona_Buscar.RunWorkerCompleted += TareaAsincrona_Buscar_Completed;
            g_TareaAsincrona_Buscar.WorkerReportsProgress = false;
            g_TareaAsincrona_Buscar.WorkerSupportsCancellation = true;

            g_TareaAsincrona_Buscar_RegistroPorId = new BackgroundWorker();
            g_TareaAsincrona_Buscar_RegistroPorId.DoWork += TareaAsincrona_Buscar_RegistroPorId_DoWork;
            g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerCompleted += TareaAsincrona_Buscar_RegistroPorId_Completed;
            g_TareaAsincrona_Buscar_RegistroPorId.WorkerReportsProgress = false;
            g_TareaAsincrona_Buscar_RegistroPorId.WorkerSupportsCancellation = true;

            // Only the view button is set non-lockable here.
            ex_btn_Ver.Selsaro_Button_Bloqueable = false;
        }
        public void Prueba()
        {
        }
        /// <summary>
        /// Loading runs CargaInicial, so the option name and the relationship lists must already be
        /// set by then.
        /// </summary>
        private void Selsaro_F3_Load(object sender, EventArgs e)
        {
            CargaInicial();
        }
        /// <summary>
        /// Reapplies the backgrounds from the current g_bol_Obligatorio value without changing the
        /// flag itself.
        /// </summary>
        public void Colores_Inciales()
        {
            // Same colours as the Selsaro_F3_PRINCIPAL_Obligatorio setter uses for the required
            // case. The optional case here uses G_COLOR_FONDO_BASE, not white.
            if (g_bol_Obligatorio)
            {
                this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
            }
            else
            {
                this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
            }
        }
        /// <summary>
        /// Runs in a fixed order: fetch the option details, then the title, then disable the
        /// children, then load ABS_F3 by reflection. Any exception, such as a null details model
        /// reaching the reflection step, goes to the catch. That leaves g_obj_ABS_F3 as it was.
        /// </summary>
        public void CargaInicial()
        {
            try
            {
                // Can give null. The title step checks for that, but the reflection step reads
                // nombreLibreria without a check.
                g_mdl_INTERNO_OpcionesDetalle_Modelo = Datos_Generales.PRV_Opciones_Buscar_Detalles(g_str_NombreOpcion_BuscarDatos);

                if (g_bol_BuscarTitulo_OpcionesDetalle && g_mdl_INTERNO_OpcionesDetalle_Modelo != null)
                {
                    this.Selsaro_F3_Titulo = g_mdl_INTERNO_OpcionesDetalle_Modelo.descripcion_Singular;
                }

                // With no record selected, every linked child starts disabled. A child only
                // becomes usable once the parent holds a valid id, which the Selsaro_F3_Id setter
                // enforces.
                if (g_lng_id < 1)
                {
                    if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                    {
                        foreach (Selsaro_F3 vr_obj_F3 in g_lst_SelsaroF3_Relacionados_Hijos)
                        {
                            vr_obj_F3.Enabled = false;
                        }
                    }
                }

                ///Aqui obtengo los procedimientos de la opcion que me viene a través
                Assembly vr_tmp_ensamblado = Assembly.LoadFrom(G_STR_LIBRERIA_RUTAINICIAL + @"\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                Type vr_tmp_clase = vr_tmp_ensamblado.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + G_STR_LIBRERIA_OPCIONES);
                // Activator.CreateInstance needs a parameterless constructor on that type.
                object vr_tmp_Instancia = Activator.CreateInstance(vr_tmp_clase);
                // Only non-public instance methods match. If none is found, GetMethod returns null
                // and the Invoke below throws into the catch.
                var vr_tmp_metodo = vr_tmp_Instancia.GetType().GetMethod(G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENCION_ABS_F3, BindingFlags.NonPublic | BindingFlags.Instance);
                object[] parameters = new object[] { g_str_NombreOpcion_BuscarDatos };
                // The option name is passed as the only argument. An invalid cast to ABS_F3 also
                // lands in the catch.
                g_obj_ABS_F3 = (ABS_F3)vr_tmp_metodo.Invoke(vr_tmp_Instancia, parameters);
            }
            catch (Exception ex)
            {
                // Logs the error with the option name and does not rethrow, so the form keeps
                // running with whatever g_obj_ABS_F3 held before.
                Control_Errores.Errores_Log(this.g_str_NombreOpcion_BuscarDatos, ex, "Selsaro_F3/CargaInicial");
            }
        }
        public bool Selsaro_F3_Bloqueable
        {
            get
            {
                return g_bol_Bloqueable;
            }
            set
            {
                g_bol_Bloqueable = value;
            }
        }
        public P_Base Selsaro_F3_PantallaContenedora
        {
            set
            {
                g_P_Base_Contenedor = value;
            }
        }
        public ABS_Listado Selsaro_F3_ABS_Listado
        {
            set
            {
                g_obj_ABS_Listado = value;
            }
        }
        /// <summary>
        /// True when either the code box or the description box has focus.
        /// </summary>
        public Boolean Selsaro_F3_TieneFoco
        {
            get
            {
                Boolean vr_bol_Foco = false;

                if (ex_txt_Codigo.Selsaro_TextBox_TieneFoco)
                {
                    vr_bol_Foco = true;
                }
                else if (!vr_bol_Foco && ex_txt_Descripcion.Selsaro_TextBox_TieneFoco)
                {
                    vr_bol_Foco = true;
                }

                return vr_bol_Foco;
            }
        }
        public Object Selsaro_F3_Filtro_Auxiliar
        {
            set
            {
                g_obj_Filtro_Auxiliar = value;
            }
        }
        public String Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos
        {
            get
            {
                return g_str_NombreOpcion_BuscarDatos;
            }
            // The name is always stored. Permissions reload only for a non-blank name, so null or
            // spaces keep the previous permission list.
            set
            {
                g_str_NombreOpcion_BuscarDatos = value;
                if (value != null && value.Trim().Length > 0)
                {
                    g_lst_INTERNO_Permisos_Modelo = Datos_Generales.Permisos_Buscar(value);
                }
            }
        }
        public Object Selsaro_F3_Objeto_ParaEnviarAMantenimiento
        {
            get
            {
                return g_obj_ObjetoAuxiliar_ParaEnviarAlMantenimiento_SiHicieraFalta;
            }
            set
            {
                g_obj_ObjetoAuxiliar_ParaEnviarAlMantenimiento_SiHicieraFalta = value;
            }
        }
        public G_ENUM_F3_TITULO Selsaro_F3_Ancho_Titulo
        {
            get
            {
                return g_enum_F3_AnchoTitulo;
            }
            // Each layout step depends on the one before it: label width, then code box X, then
            // code F3 button X, then description X, then description width. NORMAL, and any value
            // not listed, gives 100. For GRANDE with a 91-wide code box, the code box sits at 256
            // and the button at 91+250+9=350.
            set
            {
                g_enum_F3_AnchoTitulo = value;

                Int32 vr_int_AnchoPrincipal = 100;

                if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.MINI))
                {
                    vr_int_AnchoPrincipal = 175;
                }
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.GRANDE))
                {
                    vr_int_AnchoPrincipal = 250;
                }
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.SUPER_GRANDE))
                {
                    vr_int_AnchoPrincipal = 350;
                }
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.PEQUENO))
                {
                    vr_int_AnchoPrincipal = 60;
                }
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.SUPER_PEQUENO))
                {
                    vr_int_AnchoPrincipal = 40;
                }
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.EXTRA))
                {
                    vr_int_AnchoPrincipal = 130;
                }

                this.ex_lbl_Titulo.Size = new Size(vr_int_AnchoPrincipal, ex_lbl_Titulo.Size.Height);
                // The code box starts 6 px after the label width. The button below starts at label
                // width + code width + 9, which leaves the same 3 px gap that the code-width
                // setter uses.
                ex_txt_Codigo.Location = new Point(vr_int_AnchoPrincipal + 6, ex_txt_Codigo.Location.Y);
                ex_btn_F3_Codigo.Location = new Point(ex_txt_Codigo.Size.Width + vr_int_AnchoPrincipal + 9, ex_btn_F3_Codigo.Location.Y);
                ex_txt_Descripcion.Location = new Point(ex_btn_F3_Codigo.Size.Width + ex_btn_F3_Codigo.Location.X + 9, ex_txt_Descripcion.Location.Y);
                // The description ends 3 px before the description F3 button, whatever its new X.
                ex_txt_Descripcion.Size = new Size(ex_btn_F3_Descripcion.Location.X - ex_txt_Descripcion.Location.X - 3, ex_txt_Descripcion.Size.Height);
            }
        }
        public G_ENUM_F3_CODIGO Selsaro_F3_Ancho_Codigo
        {
            get
            {
                return g_enum_F3_AnchoCodigo;
            }
            // NORMAL gives 91 and every other value gives 150. Only the code box width changes.
            // The button and description are then moved by the same rule as the title setter. For
            // a code box at X 106 set to 150, the button goes to 106+150+3=259.
            set
            {
                g_enum_F3_AnchoCodigo = value;

                Int32 vr_int_AnchoPrincipal = 91;

                if (g_enum_F3_AnchoCodigo.Equals(G_ENUM_F3_CODIGO.NORMAL))
                {
                    vr_int_AnchoPrincipal = 91;
                }
                else
                {
                    vr_int_AnchoPrincipal = 150;
                }

                ex_txt_Codigo.Size = new Size(vr_int_AnchoPrincipal, ex_txt_Codigo.Size.Height);
                ex_btn_F3_Codigo.Location = new Point(vr_int_AnchoPrincipal + ex_txt_Codigo.Location.X + 3, ex_btn_F3_Codigo.Location.Y);
                ex_txt_Descripcion.Location = new Point(ex_btn_F3_Codigo.Size.Width + ex_btn_F3_Codigo.Location.X + 9, ex_txt_Descripcion.Location.Y);
                ex_txt_Descripcion.Size = new Size(ex_btn_F3_Descripcion.Location.X - ex_txt_Descripcion.Location.X - 3, ex_txt_Descripcion.Size.Height);
            }
        }
        public Boolean Selsaro_F3_PRINCIPAL_BUSCARTITULO
        {
            set
            {
                g_bol_BuscarTitulo_OpcionesDetalle = value;
            }
        }
        public Boolean Selsaro_F3_Bloquear_F3_Descripcion
        {
            get
            {
                return g_bol_Bloquear_F3_Descripcion;
            }
            // When locked, the description F3 button is hidden and the description box stretches
            // to that button's right edge. When unlocked, the button shows again and the box ends
            // 6 px before it.
            set
            {
                g_bol_Bloquear_F3_Descripcion = value;

                if (g_bol_Bloquear_F3_Descripcion)
                {
                    this.ex_btn_F3_Descripcion.Visible = false;
                    ex_txt_Descripcion.Size = new Size(ex_btn_F3_Descripcion.Location.X + ex_btn_F3_Descripcion.Size.Width - ex_txt_Descripcion.Location.X, ex_txt_Descripcion.Size.Height);
                }
                else
                {
                    this.ex_btn_F3_Descripcion.Visible = true;
                    ex_txt_Descripcion.Size = new Size(ex_btn_F3_Descripcion.Location.X - 6 - ex_txt_Descripcion.Location.X, ex_txt_Descripcion.Size.Height);
                }
            }
        }
        public Boolean Selsaro_F3_PRINCIPAL_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            // Applies the colours at once. False uses Color.White, while Colores_Inciales uses
            // G_COLOR_FONDO_BASE for the same case.
            set
            {
                g_bol_Obligatorio = value;

                if (g_bol_Obligatorio)
                {
                    this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Color.White;
                    this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Color.White;
                }
            }
        }
        public Boolean Selsaro_F3_PRINCIPAL_AutoCompletado_Mayor
        {
            // Turning this on needs g_P_Base_Contenedor set first, or only the flag is stored and
            // the code box is left as it was. Turning it off always resets the box type and passes
            // null to its autocomplete.
            set
            {
                g_bol_AutoCompletadoMayor = value;

                if (g_bol_AutoCompletadoMayor)
                {
                    if (g_P_Base_Contenedor != null)
                    {
                        ex_txt_Codigo.Selsaro_TextBox_Tipos = G_ENUM_TEXTBOX_TIPODATO.MAYUSCULAS_SINCOMBO;
                        ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(g_P_Base_Contenedor.P_Base_ValoresGenerales);
                    }
                }
                else
                {
                    ex_txt_Codigo.Selsaro_TextBox_Tipos = G_ENUM_TEXTBOX_TIPODATO.NORMAL_SINCOMBO;
                    ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(null);
                }
            }
        }
        public Boolean Selsaro_F3_PRINCIPAL_PermitirAdd
        {
            get
            {
                return g_bol_BotonAdd_Visible;
            }
            // The description F3 button sits 27 px left of either the Add button or, when Add is
            // hidden, the Ver button. The description width leaves 62 or 89 px at the right; the
            // 27 px difference is the Add slot. For a 600-wide control with the description at X
            // 200, that is 338 or 311.
            set
            {
                g_bol_BotonAdd_Visible = value;

                if (!g_bol_BotonAdd_Visible)
                {
                    ex_btn_Add.Visible = g_bol_BotonAdd_Visible;
                    ex_btn_F3_Descripcion.Location = new Point(ex_btn_Ver.Location.X - 27, ex_btn_F3_Descripcion.Location.Y);
                    ex_txt_Descripcion.Size = new Size(this.Size.Width - ex_txt_Descripcion.Location.X - 62, ex_txt_Descripcion.Size.Height);
                }
                else
                {
                    ex_btn_Add.Visible = g_bol_BotonAdd_Visible;
                    ex_btn_F3_Descripcion.Location = new Point(ex_btn_Add.Location.X - 27, ex_btn_F3_Descripcion.Location.Y);
                    ex_txt_Descripcion.Size = new Size(this.Size.Width - ex_txt_Descripcion.Location.X - 89, ex_txt_Descripcion.Size.Height);
                }
            }
        }
        public Selsaro_TextBox Selsaro_F3_PRINCIPAL_TextBox_Codigo
        {
            get
            {
                return ex_txt_Codigo;
            }
        }
        public Selsaro_TextBox Selsaro_F3_PRINCIPAL_TextBox_Descripcion
        {
            get
            {
                return ex_txt_Descripcion;
            }
        }
        public String Selsaro_F3_Titulo
        {
            get
            {
                return this.ex_lbl_Titulo.Text;
            }
            set
            {
                this.ex_lbl_Titulo.Text = value;
            }
        }
        public Int64 Selsaro_F3_Id
        {
            get
            {
                return g_lng_id;
            }
            // The new id is stored first, and the cascade below compares against it. The cascade
            // runs for a Padre on every assignment, even when the value is unchanged.
            set
            {
                g_lng_id = value;

                if (g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Padre)
                {
                    if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                    {
                        foreach (Selsaro_F3 vr_obj_F3 in g_lst_SelsaroF3_Relacionados_Hijos)
                        {
                            // This goes through the child's own setter, so a child that is itself
                            // a Padre clears its own children in turn.
                            vr_obj_F3.Selsaro_F3_Id = -1;
                            vr_obj_F3.Selsaro_F3_Codigo = "";
                            vr_obj_F3.Selsaro_F3_Descripcion = "";
                            // A null date through the setter also restores the child's normal font
                            // and text colour.
                            vr_obj_F3.Selsaro_F3_FechaBorrado = null;
                            vr_obj_F3.Selsaro_F3_DatosAuxiliares_1 = null;
                            vr_obj_F3.Selsaro_F3_DatosAuxiliares_2 = null;
                            vr_obj_F3.Selsaro_F3_DatosAuxiliares_3 = null;

                            // The child's background follows this parent's required flag, not the
                            // child's own.
                            if (this.g_bol_Obligatorio)
                            {
                                vr_obj_F3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                vr_obj_F3.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                            }
                            else
                            {
                                vr_obj_F3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                vr_obj_F3.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                            }

                            // Children become usable only for an id above 0. An id of 0 or -1
                            // disables them.
                            if (g_lng_id > 0)
                            {
                                vr_obj_F3.Enabled = true;
                            }
                            else
                            {
                                vr_obj_F3.Enabled = false;
                            }
                        }
                    }
                }
            }
        }
        public String Selsaro_F3_Codigo
        {
            get
            {
                return this.ex_txt_Codigo.Text;
            }
            set
            {
                this.ex_txt_Codigo.Text = value;
            }
        }
        public String Selsaro_F3_Descripcion
        {
            get
            {
                return this.ex_txt_Descripcion.Text;
            }
            set
            {
                this.ex_txt_Descripcion.Text = value;
            }
        }
        public String Selsaro_F3_Descripcion_RazonSocial_Cuentas
        {
            set
            {
                g_str_RazonSocialCuentas = value;
            }
        }
        /// <summary>
        /// Struck-through text in the attention colour marks a deleted record. Null restores the
        /// normal font and colour. This always overwrites the styling set by
        /// Selsaro_F3_IdEjercicio_Baja, so set the date first if both are used.
        /// </summary>
        public DateTime? Selsaro_F3_FechaBorrado
        {
            get
            {
                return g_dtt_FechaBorrado;
            }
            set
            {
                g_dtt_FechaBorrado = value;

                if (g_dtt_FechaBorrado.HasValue)
                {
                    ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                    ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                    ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                    ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                }
                else
                {
                    ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                    ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                    ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                    ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                }
            }
        }
        public Int64? Selsaro_F3_IdEjercicio_Baja
        {
            get
            {
                return g_lng_idEjercicio_baja;
            }
            // Null or negative values mean no retirement period, and 0 counts as a real one.
            // Retired-at-the-working-date styling takes priority over deletion styling. This path
            // reads g_P_Base_Contenedor.P_Base_FechaTrabajo, so the container must be set first.
            set
            {
                g_lng_idEjercicio_baja = value;

                if (g_lng_idEjercicio_baja.HasValue && g_lng_idEjercicio_baja.Value > -1)
                {
                    // Asks, for this period id and the container's working date, whether the
                    // record counts as retired.
                    if (Datos_Generales.GEN_EjerciciosActivos_Empresa_Registro_DadoDeBaja_Por_EjercicioFecha(g_lng_idEjercicio_baja.Value, g_P_Base_Contenedor.P_Base_FechaTrabajo))
                    {
                        ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_DADODEBAJA);
                        ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_DADODEBAJA);
                    }
                    else
                    {
                        // Not retired at the working date: the record falls back to the deletion
                        // styling, the same as in the Selsaro_F3_FechaBorrado setter.
                        if (g_dtt_FechaBorrado.HasValue)
                        {
                            ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                            ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                            ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                            ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                        }
                        else
                        {
                            ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                            ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                            ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                            ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                        }
                    }


                }
                else
                {
                    if (g_dtt_FechaBorrado.HasValue)
                    {
                        ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                        ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                    }
                    else
                    {
                        ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                        ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                        ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                        ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                    }
                }
            }
        }
        public Object Selsaro_F3_DatosAuxiliares_1
        {
            get
            {
                return g_obj_DatosAuxiliares_1;
            }
            set
            {
                g_obj_DatosAuxiliares_1 = value;
            }
        }
        public Object Selsaro_F3_DatosAuxiliares_2
        {
            get
            {
                return g_obj_DatosAuxiliares_2;
            }
            set
            {
                g_obj_DatosAuxiliares_2 = value;
            }
        }
        public Object Selsaro_F3_DatosAuxiliares_3
        {
            get
            {
                return g_obj_DatosAuxiliares_3;
            }
            set
            {
                g_obj_DatosAuxiliares_3 = value;
            }
        }
        public List<INTERNO_Filtro_OpcionPadre_Modelo> Selsaro_F3_RELACIONADOS
        {
            set
            {
                g_lst_INTERNO_Filtro_OpcionPadre_Modelo = value;
            }
        }
        public Selsaro_F3_TipoRelacion Selsaro_F3_RELACIONAL_TipoRelacion
        {
            get
            {
                return g_enum_TipoRelacion;
            }
            set
            {
                // Hijo controls get Tag "1", and every other relation type clears Tag to an empty
                // string.
                g_enum_TipoRelacion = value;

                if (value == Selsaro_F3_TipoRelacion.Hijo)
                {
                    this.Tag = "1";
                }
                else
                {
                    this.Tag = "";
                }
            }
        }
        public List<Selsaro_F3> Selsaro_F3_RELACIONADOS_Objetos_Hijos
        {
            get
            {
                return g_lst_SelsaroF3_Relacionados_Hijos;
            }
            set
            {
                g_lst_SelsaroF3_Relacionados_Hijos = value;
            }
        }
        public Selsaro_F3 Selsaro_F3_RELACIONADO_Objeto_Padre
        {
            set
            {
                g_obj_SelsaroF3_Relacionado_Padre = value;
            }
        }
        public Int64 Selsaro_F3_RELACIONADOS_Padre_ID
        {
            set
            {
                g_lng_SelsaroF3_Relacionado_Padre_ID = value;
            }
        }
        public String Selsaro_F3_RELACIONADOS_Padre_OPCION
        {
            set
            {
                g_str_SelsaroF3_Relacionado_Padre_OPCION = value;
            }
        }
        /// <summary>
        /// Same as Foco_Codigo: focus goes to the code box.
        /// </summary>
        public void Selsaro_F3_Foco()
        {
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }

        public Selsaro_F3 Selsaro_F3_Objeto_CopiarInformacion
        {
            set
            {
                g_Selsaro_F3_Objeto_CopiarInformacion = value;
            }
        }
        public Dictionary<String,Object> Selsaro_F3_FiltrosAvanzados
        {
            set
            {
                g_dct_ListadoFiltros = value;
            }
        }
        public List<INTERNO_CampoValor_Modelo> Selsaro_F3_ListadoCampos_Enviar_A_Mantenimiento
        {
            set
            {
                g_lst_Argumentos = value;
            }
        }
        public void Foco_Codigo()
        {
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }
        public void Foco_Descripcion()
        {
            ex_txt_Descripcion.Selsaro_TextBox_Foco();
        }
        private void ex_btn_F3_Codigo_Click(object sender, EventArgs e)
        {
            // The search is opened for the code box.
            F3_Pulsado(ex_txt_Codigo);
        }
        /// <summary>
        /// F3 opens the search and returns before the change flag is set. Every other key,
        /// navigation keys included, counts as a possible edit.
        /// </summary>
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    F3_Pulsado(sender as Selsaro_TextBox);
                    return;

            }

            g_bol_Cambio_Codigo = true;
        }
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            // Snapshots the text on entry, so LostFocus can tell whether the value really changed.
            ex_txt_Codigo.Tag = ex_txt_Codigo.Text;
        }
        /// <summary>
        /// A search needs both a key press and a different text. For example, typing A and then
        /// Backspace sets the flag, but the text matches the snapshot, so no search runs. Any
        /// exception, such as g_obj_ABS_F3 still being null, is logged here rather than rethrown.
        /// </summary>
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (g_bol_Cambio_Codigo)
                {
                    g_bol_Cambio_Codigo = false;

                    if (!ex_txt_Codigo.Tag.ToString().Equals(ex_txt_Codigo.Text))
                    {
                        g_str_Filtro = ex_txt_Codigo.Text;
                        g_str_CampoBusqueda = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();

                        Buscar(g_str_Filtro, g_str_CampoBusqueda);
                    }
                }

                // Clears the flag on every path through the handler, including when no search ran.
                g_bol_Cambio_Codigo = false;

            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "Selsaro_F3/ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus");
            }
        }
        /// <summary>
        /// Reads g_P_Base_Contenedor.Enabled, so the container must be set before any text change.
        /// Only an enabled container is marked as modified, and the public event is raised either
        /// way.
        /// </summary>
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            if (this.g_P_Base_Contenedor.Enabled)
            {
                g_P_Base_Contenedor.P_Base_SeModificoDatosPantalla = true;
            }

            Selsaro_F3_Evento_TextChanged?.Invoke(this, e);
        }
        private void ex_btn_F3_Descripcion_Click(object sender, EventArgs e)
        {
            // The same search as the code button, but started from the description box.
            F3_Pulsado(ex_txt_Descripcion);
        }
    }
}
