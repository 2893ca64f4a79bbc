/*
 * A lookup field control: a title label, a code box, an F3 button, a description box and add/view
 * buttons, used to pick one record of a configured option. Setting the option name loads its
 * permissions. On Load the control reads the option's details, takes its title from them, and uses
 * reflection to get the ABS_F3 object that names the code field. When the code box loses focus
 * after typed changes and its text differs from the value it had on entry, Buscar runs with that
 * field name. Setting the Id of a parent control resets and enables or disables its related child
 * controls. The deletion date and the deregistration year both set struck-through text styling.
 */
using System; 
using System.Windows.Forms; 
using System.Collections.Generic; 
using System.Drawing;


using System.ComponentModel;

using Selsaro_Aplicacion.Visualizacion;
using Selsaro_EntityFramework;

using Selsaro_Formularios; 
using Selsaro_Aplicacion.General;

using System.Reflection;
using Selsaro_General;



namespace WelneVan
{
    public partial class Selsaro_F3_Auxiliar : UserControl
    {
        /// <summary>
        /// Builds the designer layout, then creates the two background workers once, so their
        /// handlers are attached a single time for the control's lifetime.
        /// </summary>
        public Selsaro_F3_Auxiliar()
        {
            InitializeComponent();

            // Worker for searches by typed text. Cancellation is allowed, so CancelAsync can be
            // used on it; progress reporting is off, so calling ReportProgress on it would throw
            // InvalidOperationException.
            g_TareaAsincrona_Buscar = new BackgroundWorker();
            g_TareaAsincrona_Buscar.DoWork += new DoWorkEventHandler(TareaAsincrona_Buscar_DoWork);
            g_TareaAsincrona_Buscar.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_Buscar_Completed);
            g_TareaAsincrona_Buscar.WorkerReportsProgress = false;
            g_TareaAsincrona_Buscar.WorkerSupportsCancellation = true;

            // Second worker, for fetching a record by its id, set up the same way as the
            // text-search worker.
            g_TareaAsincrona_Buscar_RegistroPorId = new BackgroundWorker();
            g_TareaAsincrona_Buscar_RegistroPorId.DoWork += new DoWorkEventHandler(TareaAsincrona_Buscar_RegistroPorId_DoWork);
            g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_Buscar_RegistroPorId_Completed);
            g_TareaAsincrona_Buscar_RegistroPorId.WorkerReportsProgress = false;
            g_TareaAsincrona_Buscar_RegistroPorId.WorkerSupportsCancellation = true;
        }
        /// <summary>
        /// Text and field name of the most recent search, as passed to Buscar from the code box's
        /// LostFocus handler.
        /// </summary>
        private string g_str_Filtro = "";
        private string g_str_CampoBusqueda = "";
        /// <summary>
        /// Set by Load through reflection. LostFocus reads the code field name from it, so a search
        /// needs Load to have succeeded first.
        /// </summary>
        private ABS_F3 g_obj_ABS_F3 = null;
        private INTERNO_OpcionesDetalle_Modelo g_mdl_INTERNO_OpcionesDetalle_Modelo = null;
        /// <summary>
        /// Set by any key in the code box except F3 and cleared on LostFocus; together with the
        /// text saved in Tag it decides whether leaving the box starts a search.
        /// </summary>
        private bool g_bol_Cambio_Codigo = false;
        /// <summary>
        /// Filled by the option-name setter from Permisos_Buscar; stays null until a non-blank
        /// option name is assigned.
        /// </summary>
        internal List<INTERNO_Permisos_Modelo> g_lst_INTERNO_Permisos_Modelo = null;
        internal P_Base g_P_Base_Contenedor = null;
        internal object g_obj_Filtro_Auxiliar = null;
        private ABS_Listado g_obj_ABS_Listado = null;
        internal string g_str_NombreOpcion_BuscarDatos = "";
        internal Enumerados.G_ENUM_F3_TITULO g_enum_F3_AnchoTitulo = default(Enumerados.G_ENUM_F3_TITULO);
        internal Enumerados.G_ENUM_F3_CODIGO g_enum_F3_AnchoCodigo = Enumerados.G_ENUM_F3_CODIGO.Normal;
        internal bool g_bol_BuscarTitulo_OpcionesDetalle = true;
        internal bool g_bol_Obligatorio = false;
        internal bool g_bol_AutoCompletadoMayor = false;
        internal bool g_bol_BotonAdd_Visible = true;

        /// <summary>
        /// -1 means no record is selected. Load treats any id below 1 as empty, and the Id setter
        /// enables children only when the id is above 0.
        /// </summary>
        internal long g_lng_id = -1;
        /// <summary>
        /// Non-null means the record is shown struck through in the attention colour; see
        /// Selsaro_F3_Auxiliar_FechaBorrado.
        /// </summary>
        internal DateTime? g_dtt_FechaBorrado = null;
        internal long? g_lng_idEjercicio_baja = null;
        internal object g_obj_DatosAuxiliares_1 = null;
        internal object g_obj_DatosAuxiliares_2 = null;
        internal object g_obj_DatosAuxiliares_3 = null;

        /// <summary>
        /// Only Padre has an effect in the code here: the Id setter then resets every control in
        /// the children list.
        /// </summary>
        internal Selsaro_F3_Auxiliar_TipoRelacion g_enum_TipoRelacion = Selsaro_F3_Auxiliar_TipoRelacion.Ninguna;
        internal List<Selsaro_F3_Auxiliar> g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos = null;
        internal Selsaro_F3_Auxiliar g_obj_SelsaroF3_Auxiliar_Relacionado_Padre = null;
        internal Selsaro_F3_Auxiliar g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion;

        internal long g_lng_SelsaroF3_Relacionado_Padre_ID = -1;
        internal string g_str_SelsaroF3_Relacionado_Padre_OPCION = "";

        internal Dictionary<string, object> g_dct_ListadoFiltros = null;



        BackgroundWorker g_TareaAsincrona_Buscar;
        BackgroundWorker g_TareaAsincrona_Buscar_RegistroPorId;

        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox ex_txt_Codigo;
        private Selsaro_TextBox ex_txt_Descripcion;
        private Selsaro_Button ex_btn_Ver;
        private Selsaro_Button ex_btn_Add;
        private Selsaro_Button ex_btn_F3_Codigo;
        private System.ComponentModel.IContainer components = null;

        public void Prueba() {
        }

        /// <summary>
        /// Resets both boxes' background from the mandatory flag. The non-mandatory case uses the
        /// base fill colour here, while the Obligatorio setter uses plain white.
        /// </summary>
        public void Colores_Inciales() {
            if (g_bol_Obligatorio)
            {
                ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
            }
            else
            {
                ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
            }
        }
        
        #region "PROPIEDADES EXPUESTAS"
            #region "TEMAS PRINCIPALES(p_base, Filtros, Campos"
                public P_Base Selsaro_F3_Auxiliar_PantallaContenedora { set { g_P_Base_Contenedor = value; } }

                public object Selsaro_F3_Auxiliar_Filtro_Auxiliar { set { g_obj_Filtro_Auxiliar = value; } }

                public ABS_Listado Selsaro_F3_Auxiliar_ABS_Listado { set { g_obj_ABS_Listado = value; } }
            #endregion
            #region "TEMAS PRINCIPALES(cuadros de texto - codigo -, botonF3,texto - descripcion - ) "
                /// <summary>
                /// Storing a null or blank name keeps the earlier permission list. The name must be
                /// set before Load, which uses it to look up the option details and the library to
                /// load.
                /// </summary>
                public string Selsaro_F3_Auxiliar_PRINCIPAL_Opcion_BuscarDatos { get { return g_str_NombreOpcion_BuscarDatos; } set { g_str_NombreOpcion_BuscarDatos = value; if (value != null && value.Trim().Length > 0) { g_lst_INTERNO_Permisos_Modelo = Selsaro_General.Datos_Generales.Permisos_Buscar(value); } } }

                /// <summary>
                /// Each width value maps to a fixed label width in pixels, and any value not listed
                /// falls back to 100. The code box, F3 button and description box are then laid out
                /// again from left to right after the label.
                /// </summary>
                public Enumerados.G_ENUM_F3_TITULO Selsaro_F3_Auxiliar_Ancho_Titulo
                {  
                    get { return g_enum_F3_AnchoTitulo; }
                    set
                    {
                        g_enum_F3_AnchoTitulo = value;

                        int intAnchoTitulo = 100;
                        if (g_enum_F3_AnchoTitulo.Equals(Enumerados.G_ENUM_F3_TITULO.Pequeño))
                        {
                            intAnchoTitulo = 175;
                        }
                        else if (g_enum_F3_AnchoTitulo.Equals(Enumerados.G_ENUM_F3_TITULO.Normal))
                        {
                            intAnchoTitulo = 250;
                        }
                        else if (g_enum_F3_AnchoTitulo.Equals(Enumerados.G_ENUM_F3_TITULO.Grande))
                        {
                            intAnchoTitulo = 350;
                        }
                        else if (g_enum_F3_AnchoTitulo.Equals(Enumerados.G_ENUM_F3_TITULO.Micro))
                        {
                            intAnchoTitulo = 60;
                        }
                        else if (g_enum_F3_AnchoTitulo.Equals(Enumerados.G_ENUM_F3_TITULO.PEQUEÑOCODIGO))
                        {
                            intAnchoTitulo = 40;
                        }
                        else if (g_enum_F3_AnchoTitulo.Equals(Enumerados.G_ENUM_F3_TITULO.Codigos))
                        {
                            intAnchoTitulo = 130;
                        }

                        // Only the label's width changes; its height is kept.
                        ex_lbl_Titulo.Size = new Size(intAnchoTitulo, ex_lbl_Titulo.Size.Height);

                        // Each gap is 3 pixels past the previous control's right edge, taken from
                        // the current code box width. Example: Normal gives 250, so the code box
                        // starts at 256 and, with a 91-pixel code box, the button at 91 + 250 + 6
                        // + 3 = 350.
                        ex_txt_Codigo.Location = new Point(intAnchoTitulo + 6, ex_txt_Codigo.Location.Y);
                        ex_btn_F3_Codigo.Location = new Point((ex_txt_Codigo.Size.Width) + intAnchoTitulo + 6 + 3, ex_btn_F3_Codigo.Location.Y);
                        
                        // The description starts 9 pixels past the button's left edge plus its
                        // width. Its width then fills the space up to 3 pixels before the Add
                        // button, so it shrinks when the title grows.
                        ex_txt_Descripcion.Location = new Point((ex_btn_F3_Codigo.Size.Width) + ex_btn_F3_Codigo.Location.X + 9, ex_txt_Descripcion.Location.Y);
                        ex_txt_Descripcion.Size = new Size(ex_btn_Add.Location.X - ex_txt_Descripcion.Location.X - 3, ex_txt_Descripcion.Size.Height);
                    }
                }

                /// <summary>
                /// Normal gives a 91-pixel code box, and every other value gives 150. The button
                /// and description then move right by the difference, but the description's width
                /// is recomputed only by the title-width setter.
                /// </summary>
                public Enumerados.G_ENUM_F3_CODIGO Selsaro_F3_Auxiliar_Ancho_Codigo
                {
                    get { return g_enum_F3_AnchoCodigo; }
                    set
                    {
                        g_enum_F3_AnchoCodigo = value;

                        int intAnchoCodigo = 91;
                        if (g_enum_F3_AnchoCodigo.Equals(Enumerados.G_ENUM_F3_CODIGO.Normal))
                        {
                            intAnchoCodigo = 91;
                        }
                        else { intAnchoCodigo = 150; }

                        ex_txt_Codigo.Size = new Size(intAnchoCodigo, ex_txt_Codigo.Size.Height);
                        ex_btn_F3_Codigo.Location = new Point(intAnchoCodigo + ex_txt_Codigo.Location.X + 3, ex_btn_F3_Codigo.Location.Y);

                        // With a 150-pixel code box at x = 256, the button moves to 150 + 256 + 3
                        // = 409, and the description starts 9 pixels past the button's right edge.
                        ex_txt_Descripcion.Location = new Point((ex_btn_F3_Codigo.Size.Width) + ex_btn_F3_Codigo.Location.X + 9, ex_txt_Descripcion.Location.Y);
                    }
                }

                public bool Selsaro_F3_Auxiliar_PRINCIPAL_BUSCARTITULO { set { g_bol_BuscarTitulo_OpcionesDetalle = value; } }

                /// <summary>
                /// Stores the flag and repaints both boxes right away, so a form can change it at
                /// run time without calling Colores_Inciales.
                /// </summary>
                public bool Selsaro_F3_Auxiliar_PRINCIPAL_Obligatorio
                {
                    get { return g_bol_Obligatorio; }
                    set
                    {
                        g_bol_Obligatorio = value;
                        if (g_bol_Obligatorio)
                        {
                            ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                            ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                        }
                        else {
                            // The non-mandatory background set here is white, not the base fill
                            // that Colores_Inciales and the parent's Id setter apply.
                            ex_txt_Codigo.Selsaro_TextBox_Fondo = Color.White; 
                            ex_txt_Descripcion.Selsaro_TextBox_Fondo = Color.White; 
                        }
                    }
                }

                /// <summary>
                /// Turning it on switches the code box to upper-case letters and digits and feeds
                /// autocomplete from the container's general values. Without a container only the
                /// flag is stored, so the container has to be assigned first. Turning it off
                /// restores all characters and clears autocomplete with null.
                /// </summary>
                public bool Selsaro_F3_Auxiliar_PRINCIPAL_AutoCompletado_Mayor 
                {
                    set 
                    { 
                        g_bol_AutoCompletadoMayor = value;


                        if (g_bol_AutoCompletadoMayor) 
                        {
                            if (g_P_Base_Contenedor != null)
                            {
                                ex_txt_Codigo.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Mayusculas_Solo_Letras_Y_Numeros;
                                ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(g_P_Base_Contenedor.P_Base_ValoresGenerales);
                            }
                        }
                        else { 
                            ex_txt_Codigo.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Todos; 
                            ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(null); 
                        }
                    }
                }

                /// <summary>
                /// This controls the visibility of the Add button; g_bol_BotonAdd_Visible is not
                /// read in this class.
                /// </summary>
                public bool Selsaro_F3_Auxiliar_PRINCIPAL_PermitirAdd { set { ex_btn_Add.Visible = value; } }
            #endregion
            #region "TEMAS PRINCIPALES(CODIGO - DESCRIPCION - TITULO - ID - ESTADO)"

                public Selsaro_TextBox Selsaro_F3_PRINCIPAL_TextBox_Codigo { get { return ex_txt_Codigo; } }

                public Selsaro_TextBox Selsaro_F3_PRINCIPAL_TextBox_Descripcion { get { return ex_txt_Descripcion; } }

                /// <summary>
                /// Load overwrites this text with the option's singular description unless
                /// BUSCARTITULO was set to false.
                /// </summary>
                public string Selsaro_F3_Auxiliar_Titulo { get { return ex_lbl_Titulo.Text; } set { ex_lbl_Titulo.Text = value; } }
            
                /// <summary>
                /// Changing the id of a Padre control clears every child through the children's own
                /// property setters. A child that is itself a Padre therefore clears its own
                /// children in turn.
                /// </summary>
                public long Selsaro_F3_Auxiliar_Id
                {
                    get { return g_lng_id; }
                    set 
                    { 
                        g_lng_id = value;

                        if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                        {
                            if (g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                            {
                                foreach (Selsaro_F3_Auxiliar item in g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                                {
                                    // Assigning the child's Codigo and Descripcion fires the
                                    // child's TextChanged handlers, which mark the container as
                                    // modified and raise the child's TextChanged event.
                                    item.Selsaro_F3_Auxiliar_Id = -1;
                                    item.Selsaro_F3_Auxiliar_Codigo = "";
                                    item.Selsaro_F3_Auxiliar_Descripcion = "";
                                    // A null deletion date also puts the child's text back to the
                                    // normal font and colour.
                                    item.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                    item.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                    item.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                    item.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;


                                    // The child's background follows this parent's mandatory flag,
                                    // not the child's own.
                                    if (g_bol_Obligatorio)
                                    {
                                        item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    }
                                    else {
                                        item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    }

                                    // Children can be used only when the parent holds a real
                                    // record. Example: id 7 enables each child, while 0 or -1
                                    // disables them all.
                                    if (g_lng_id > 0)
                                    { item.Enabled = true; }
                                    else { item.Enabled = false; }
                                }

                            }
                        }
                    }
                }

                public string Selsaro_F3_Auxiliar_Codigo { get { return ex_txt_Codigo.Text; } set { ex_txt_Codigo.Text = value; } }

                public string Selsaro_F3_Auxiliar_Descripcion { get { return ex_txt_Descripcion.Text;} set { ex_txt_Descripcion.Text = value; } }
            #endregion
            #region "TEMAS TACHAR CUADROS"

                /// <summary>
                /// A date shows both boxes struck through in the attention colour; null restores
                /// the normal font and text colour. Whichever of this and IdEjercicio_Baja is set
                /// last decides the styling.
                /// </summary>
                public DateTime? Selsaro_F3_Auxiliar_FechaBorrado
                {
                    get { return g_dtt_FechaBorrado; }
                    set 
                    {
                        g_dtt_FechaBorrado = value; 
                        if(g_dtt_FechaBorrado.HasValue)
                        {
                            ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                            ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);

                            ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                            ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                        }
                        else {
                            ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                            ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);

                            ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                            ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                        }
                    }
                }

                /// <summary>
                /// A value of 0 or more asks whether the record counts as deregistered for that
                /// fiscal year on the container's working date. If it does, both boxes are struck
                /// through in the deregistered colour; otherwise, or when the value is null or
                /// below 0, the deletion-date styling applies.
                /// </summary>
                public long? Selsaro_F3_Auxiliar_IdEjercicio_Baja
                {
                    get { return g_lng_idEjercicio_baja; }
                    set 
                    { 
                        g_lng_idEjercicio_baja = value;//Ponemos el ejercicio.

                        if (g_lng_idEjercicio_baja.HasValue && g_lng_idEjercicio_baja.Value > -1){

                            // Reads the container's working date, so the container must be
                            // assigned before a year of 0 or more is set.
                            if ((Selsaro_General.Datos_Generales.GEN_EjerciciosActivos_Empresa_Registro_DadoDeBaja_Por_EjercicioFecha(g_lng_idEjercicio_baja.Value, g_P_Base_Contenedor.P_Base_FechaTrabajo)))
                            {
                                ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                                ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_DADODEBAJA);

                                ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                                ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_DADODEBAJA);
                            }
                            else { 
                                // When the record is not deregistered, the display falls back to
                                // the same deletion-date styling used by
                                // Selsaro_F3_Auxiliar_FechaBorrado.
                                if(g_dtt_FechaBorrado.HasValue)
                                {
                                    ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                                    ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);

                                    ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                                    ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                                }
                                else {
                                    ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                                    ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);

                                    ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                                    ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                                }
                            }
                        }
                        else {
                            if (g_dtt_FechaBorrado.HasValue)
                            {
                                ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                                ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);

                                ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                                ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                            }
                            else {
                                ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                                ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);

                                ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                                ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                            }
                        }
                    }    
                }
            #endregion
            #region "TEMAS PARA LOS DATOS AUXILIARES(DATOSAUXILIARES1, DATOSAUXILIARES2, DATOSAUXILIARES3)"
                public object Selsaro_F3_Auxiliar_DatosAuxiliares_1 { get { return g_obj_DatosAuxiliares_1; } set { g_obj_DatosAuxiliares_1 = value; } }
                public object Selsaro_F3_Auxiliar_DatosAuxiliares_2 { get { return g_obj_DatosAuxiliares_2; } set { g_obj_DatosAuxiliares_2 = value; } }
                public object Selsaro_F3_Auxiliar_DatosAuxiliares_3 { get { return g_obj_DatosAuxiliares_3; } set { g_obj_DatosAuxiliares_3 = value; } }
            #endregion
            #region "TEMAS PARA RELACIONAR CAMPOS F3"
                /// <summary>
                /// Only Padre triggers the cascade in the Id setter; other values just store the
                /// type.
                /// </summary>
                public Selsaro_F3_Auxiliar_TipoRelacion Selsaro_F3_Auxiliar_RELACIONAL_TipoRelacion { get { return g_enum_TipoRelacion; } set { g_enum_TipoRelacion = value; } }
                public List<Selsaro_F3_Auxiliar> Selsaro_F3_Auxiliar_RELACIONADOS_Objetos_Hijos { get { return g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos; } set { g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos = value; } }
                public Selsaro_F3_Auxiliar Selsaro_F3_Auxiliar_RELACIONADO_Objeto_Padre { set { g_obj_SelsaroF3_Auxiliar_Relacionado_Padre = value; } }
            #endregion
            #region "TEMAS PARA LOS F3 QUE SON SOLO SELECCION"
                /// <summary>
                /// Stores the parent record's id and option name; -1 and an empty string are the
                /// initial values.
                /// </summary>
                public long Selsaro_F3_SoloSeleccion_RELACIONADOS_Padre_ID { set { g_lng_SelsaroF3_Relacionado_Padre_ID = value; } }
                public string Selsaro_F3_SoloSeleccion_RELACIONADOS_Padre_OPCION { set { g_str_SelsaroF3_Relacionado_Padre_OPCION = value; } }
            #endregion
            #region "TEMAS GRUPO OBLIGATORIO"
                public void Selsaro_F3_Auxiliar_Foco() { ex_txt_Codigo.Selsaro_TextBox_Foco(); }
            #endregion
            #region "TEMAS COPIADO DE INFORMACION DE OBJETOS"
                /// <summary>
                /// Only stores the reference.
                /// </summary>
                public Selsaro_F3_Auxiliar Selsaro_F3_Auxiliar_Objeto_CopiarInformacion { set { g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion = value; } }
            #endregion
            #region "TEMAS PARA FILTROS AVANZADOS"
                /// <summary>
                /// Only stores the dictionary.
                /// </summary>
                public Dictionary<string, object> Selsaro_F3_SoloSeleccion_FiltrosAvanzados { set { g_dct_ListadoFiltros = value; } }
            #endregion
        #endregion
        #region "EVENTOS PROPOS"
            public event System.EventHandler Selsaro_F3_Auxiliar_Evento_TextChanged;
            public event System.EventHandler Selsaro_F3_Auxiliar_Evento_TerminoBusqueda;
        #endregion

        private PE_Esperando g_frm_PE_Esperando = null;

        /// <summary>
        /// Runs when the control loads. Any failure in the steps below, such as a missing option,
        /// file, type or method, is logged, and g_obj_ABS_F3 keeps its earlier value, which is null
        /// on the first load.
        /// </summary>
        private void Selsaro_F3_Auxiliar_Load(object sender, EventArgs e)
        {
            try
            {
                #region "Carga inicial"
                //========================================================================

                g_mdl_INTERNO_OpcionesDetalle_Modelo = Selsaro_General.Datos_Generales.PRV_Opciones_Buscar_Detalles(g_str_NombreOpcion_BuscarDatos);
                // The details are looked up by the option name set earlier. The title is replaced
                // only when BUSCARTITULO is true and details were found; the model is cast to
                // PRV_OpcionesDetalle to read its singular description.
                if(g_bol_BuscarTitulo_OpcionesDetalle && g_mdl_INTERNO_OpcionesDetalle_Modelo != null)
                {
                    Selsaro_F3_Auxiliar_Titulo = ((PRV_OpcionesDetalle)g_mdl_INTERNO_OpcionesDetalle_Modelo).descripcion_Singular;
                }

                // With no record loaded yet, the related children start disabled, matching the
                // rule the Id setter applies later.
                if(g_lng_id < 1)
                {
                    if(g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                    {
                        foreach (Selsaro_F3_Auxiliar item in g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                        {
                            item.Enabled = false;
                        }
                    }


                }
                //========================================================================
                #endregion

                #region "Obtenemos el objeto de la opcion"
                //========================================================================
                Assembly Assembly_Opciones = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                // The DLL path is the library root folder, a backslash, the library name from the
                // option details and ".dll". The type's full name is the library name, a dot and
                // the configured options class name, and it is created with its parameterless
                // constructor.
                Type Tipo_Opciones = Assembly_Opciones.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                Object obj_Opciones = Activator.CreateInstance(Tipo_Opciones);
                                // The lookup flags match only a non-public instance method, so a
                                // public method with that name is not found.
                                MethodInfo metodo_ObtencionABS_F3 = obj_Opciones.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENCION_ABS_F3, BindingFlags.NonPublic | BindingFlags.Instance);
                object[] parametros_ObtencionABS_F3 = new object[1];
                parametros_ObtencionABS_F3[0] = g_str_NombreOpcion_BuscarDatos;
                // The method gets the option name as its single argument, and its result must cast
                // to ABS_F3.
                g_obj_ABS_F3 = (ABS_F3)(metodo_ObtencionABS_F3.Invoke(obj_Opciones, parametros_ObtencionABS_F3));
                //========================================================================
                #endregion

            }
            catch (System.Exception ex)
            {
                // Errors are logged under the option name and then swallowed, so the host form
                // keeps running.
                Control_Errores.Errores_Log(g_str_NombreOpcion_BuscarDatos, ex, "Selsaro_F3/Selsaro_F3_Auxiliar_Load");
            }
        }

        /// <summary>
        /// Both methods move focus through the boxes' own focus methods.
        /// </summary>
        public void Foco_Codigo() { ex_txt_Codigo.Selsaro_TextBox_Foco(); }
        public void Foco_Descripcion() { ex_txt_Descripcion.Selsaro_TextBox_Foco(); }

        /// <summary>
        /// The F3 button and the F3 key in the code box both go to F3_Pulsado with the code box.
        /// </summary>
        private void ex_btn_F3_Codigo_Click(object sender, EventArgs e) { F3_Pulsado(ex_txt_Codigo); }

        private void ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown(object sender, KeyEventArgs e)
        {
            // Returns before the change flag is set, so F3 alone never counts as an edit that
            // would start a search on leaving the box.
            if (e.KeyCode == Keys.F3) { F3_Pulsado((sender as Selsaro_TextBox)); return; }

            // The flag is set on any other key, including arrows or Shift; LostFocus still
            // compares texts before searching.
            g_bol_Cambio_Codigo = true;
        }


        private void ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            // Saves the text on entry in Tag; LostFocus compares against it. Example: entering
            // with "A01", typing and then restoring "A01" sets the flag, but no search runs.
            ex_txt_Codigo.Tag = ex_txt_Codigo.Text;
        }

        private void ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)//esto es para que busque si el texto se ha cambiado.
        {
            try
            {
                // Both the keystroke flag and a real text difference are needed. The flag is
                // cleared before the search starts so a later focus loss does not repeat it.
                if (g_bol_Cambio_Codigo)
                {
                    g_bol_Cambio_Codigo = false;

                    // Tag holds the text saved by GotFocus, so a search is only reached after
                    // focus has entered the box once.
                    if (!ex_txt_Codigo.Tag.ToString().Equals(ex_txt_Codigo.Text))
                    {
                        g_str_Filtro = ex_txt_Codigo.Text;
                        // The search field is the code field named by the ABS_F3 object from Load.
                        g_str_CampoBusqueda = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();
                        Buscar(g_str_Filtro, g_str_CampoBusqueda);
                    }
                }

                // Also cleared on paths that skip the search or throw, so the next visit starts
                // clean.
                g_bol_Cambio_Codigo = false;
            }
            catch (Exception ex) { Control_Errores.Errores_Log("", ex, "Selsaro_F3_Auxiliar/ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus"); }
        }

        /// <summary>
        /// Reads g_P_Base_Contenedor.Enabled with no null check, so the container has to be
        /// assigned before the text can change, including changes made by a parent's Id setter.
        /// </summary>
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            // Edits count as screen modifications only while the container is enabled, so filling
            // values into a disabled container does not mark it modified.
            if (g_P_Base_Contenedor.Enabled) { g_P_Base_Contenedor.P_Base_SeModificoDatosPantalla = true; }

            // Hosts receive this control as the sender, not the inner text box.
            if (Selsaro_F3_Auxiliar_Evento_TextChanged != null) { Selsaro_F3_Auxiliar_Evento_TextChanged(this, e); }
        }

        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            // Puts the caret at the end of an existing description on entry; an empty box is left
            // as is.
            if (ex_txt_Descripcion.Text.Length > 0)
            {
                ex_txt_Descripcion.Selsaro_TextBox_SelectionStart = ex_txt_Descripcion.Text.Length;
            }
        }

        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            // Same handling as the code box: the container must be assigned, and it is marked
            // modified only while enabled, before subscribers are notified.
            if (g_P_Base_Contenedor.Enabled) { g_P_Base_Contenedor.P_Base_SeModificoDatosPantalla = true; }


            if (Selsaro_F3_Auxiliar_Evento_TextChanged != null) { Selsaro_F3_Auxiliar_Evento_TextChanged(this, e); }
        }
    }
}
