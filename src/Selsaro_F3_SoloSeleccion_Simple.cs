/*
 * A WinForms user control for picking one record by its code, made of a title label, a code text
 * box, a button that opens a search listing, and an optional label for an auxiliary value. On
 * load, CargaInicial reads the option's details by name, loads that option's library from disk and
 * gets an ABS_F3 object through reflection, which later supplies the name of the code field.
 * Typing in the box and then leaving it passes the typed text to Buscar. Pressing F3 or the button
 * loads the library again and invokes its listing method, with Evento_RegistroSeleccionado hooked
 * to the library's selection event. The option name and the container screen must be set before
 * these paths run.
 */
using Selsaro_Aplicacion.General;
using static Selsaro_Aplicacion.General.Enumerados;
using Selsaro_Aplicacion.Visualizacion;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using Selsaro_General;
using Selsaro_EntityFramework;
using Selsaro_Formularios;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion_Simple : UserControl
    {
        #region " Controles "
        private System.ComponentModel.IContainer components = null;
        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox ex_txt_Codigo;
        private Selsaro_Button ex_btn_F3_Codigo;
        private Selsaro_Label_SinColor ex_lbl_DatoAuxiliar;
        #endregion

        #region " Datos varios "
        /// <summary>
        /// Holds the text of the last search started from LostFocus, and g_str_CampoBusqueda holds
        /// the field it was run against; both are overwritten together just before Buscar is
        /// called.
        /// </summary>
        string g_str_Filtro = "";
        string g_str_CampoBusqueda = "";

        //Objeto base de datos F3
        ABS_F3 g_obj_ABS_F3 = null;

        //Objeto para manipular el marco general
        INTERNO_OpcionesDetalle_Modelo g_mdl_INTERNO_OpcionesDetalle_Modelo = null;

        //Listado de permisos del usuario para esta opción
        internal List<INTERNO_Permisos_Modelo> g_lst_INTERNO_Permisos_Modelo = null;

        /// <summary>
        /// Indica si ha cambiado el valor del código
        /// </summary>
        bool g_bol_Cambio_Codigo = false;
        #endregion

        long g_lng_TEMPORAL = -1;
        public void Prueba()
        {

        }
        public long Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_TEMPORAL_LONG
        {
            get
            {
                return g_lng_TEMPORAL;
            }
            set
            {
                g_lng_TEMPORAL = value;
            }
        }
        /// <summary>
        /// Pone los colores iniciales a los controles del usercontrol
        /// </summary>
        public void Colores_Inciales()
        {
            // Picks the text box background from g_bol_Obligatorio; the non-mandatory case uses
            // the base background constant, while the Obligatorio setter uses Color.White for the
            // same case.
            if (g_bol_Obligatorio)
                ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
            else
                ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
        }

        #region " Validaciones "

        /// <summary>
        /// Pone una pantalla contenedora
        /// </summary>
        internal P_Base g_P_Base_Contenedor = null;
        /// <summary>
        /// Write-only reference to the hosting screen. TextChanged, F3_Pulsado, the
        /// IdEjercicio_Baja setter and the upper-case autocomplete read it, so it has to be
        /// assigned before those run.
        /// </summary>
        public P_Base Selsaro_F3_SoloSeleccion_Simple_PantallaContenedora
        {
            set
            {
                g_P_Base_Contenedor = value;
            }
        }
        #endregion

        #region " Objetos para optimo rendimiento de pantalla "

        /// <summary>
        /// Objeto ABS_Listado para mover pantallas ya instanciadas
        /// </summary>
        private ABS_Listado g_obj_ABS_Listado = null;
        /// <summary>
        /// Stored without checks and handed, as the last positional argument, to the listing method
        /// invoked by F3_Pulsado.
        /// </summary>
        public ABS_Listado Selsaro_F3_SoloSeleccion_Simple_ABS_Listado
        {
            set
            {
                g_obj_ABS_Listado = value;
            }
        }
        #endregion

        #region " Objetos para filtros "

        /// <summary>
        /// Objeto auxiliar de filtro para poder enviar el objeto que se desee a la librería que carga el ABS_Listado
        /// </summary>
        internal object g_obj_Filtro_Auxiliar = null;
        /// <summary>
        /// Passed unchanged to the listing method as its second-to-last argument; its type is
        /// whatever the loaded library expects.
        /// </summary>
        public object Selsaro_F3_SoloSeleccion_Simple_Filtro_Auxiliar
        {
            set
            {
                g_obj_Filtro_Auxiliar = value;
            }
        }

        #region " Campos del F3 "

        /// <summary>
        /// Nombre de la opción que se usa para buscar los datos
        /// </summary>
        internal string g_str_NombreOpcion_BuscarDatos = "";
        /// <summary>
        /// The option name drives every lookup here: permissions, option details, the ABS_F3 object
        /// and the listing call. It must be set before Load, because CargaInicial reads it at that
        /// point.
        /// </summary>
        public string Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_Opcion_BuscarDatos
        {
            get
            {
                return g_str_NombreOpcion_BuscarDatos;
            }
            set
            {
                g_str_NombreOpcion_BuscarDatos = value;

                //Obtención de los permisos de ese valor
                if (value != null && value.Trim().Length > 0)
                    g_lst_INTERNO_Permisos_Modelo = Datos_Generales.Permisos_Buscar(value);
            }
        }

        /// <summary>
        /// Marca el ancho que se usará para el título del control
        /// </summary>
        internal G_ENUM_F3_TITULO g_enum_F3_AnchoTitulo = default(G_ENUM_F3_TITULO);
        /// <summary>
        /// Setting this width lays out all four child controls from left to right, starting at the
        /// new title width and ending at the control's right edge.
        /// </summary>
        public G_ENUM_F3_TITULO Selsaro_F3_Auxiliar_Ancho_Titulo
        {
            get
            {
                return g_enum_F3_AnchoTitulo;
            }
            set
            {
                g_enum_F3_AnchoTitulo = value;
                // Any enum value not matched below keeps the 100 px default.
                int _int_AnchoDatoAuxiliar = 100;

                if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.Ancho_Normal))
                    _int_AnchoDatoAuxiliar = 250;
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.Ancho_NormalMasAncho))
                    _int_AnchoDatoAuxiliar = 350;
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.Ancho_Pequeño))
                    _int_AnchoDatoAuxiliar = 60;
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.Ancho_PequeñoMasPequeño))
                    _int_AnchoDatoAuxiliar = 40;
                else if (g_enum_F3_AnchoTitulo.Equals(G_ENUM_F3_TITULO.Ancho_PocoAncho))
                    _int_AnchoDatoAuxiliar = 130;

                // Each control is placed 6 px after the one before it. For example, with
                // Ancho_Normal the title becomes 250 wide and the text box moves to X 256.
                ex_lbl_Titulo.Size = new Size(_int_AnchoDatoAuxiliar, ex_lbl_Titulo.Size.Height);
                ex_txt_Codigo.Location = new Point(_int_AnchoDatoAuxiliar + 6, ex_txt_Codigo.Location.Y);
                // The text box width runs up to the button's current X less 3. With the button at
                // X 400 and the box at X 256, the width is 400 - 256 - 3 = 141.
                ex_txt_Codigo.Size = new Size((ex_btn_F3_Codigo.Location.X - ex_txt_Codigo.Location.X) - 3, ex_txt_Codigo.Size.Height);
                // The button is placed again from the box's new right edge. Continuing the
                // example, 141 + 256 + 6 = 403, so the button lands 3 px right of its previous X.
                ex_btn_F3_Codigo.Location = new Point(ex_txt_Codigo.Size.Width + ex_txt_Codigo.Location.X + 6, ex_btn_F3_Codigo.Location.Y);
                ex_lbl_DatoAuxiliar.Location = new Point(ex_btn_F3_Codigo.Size.Width + ex_btn_F3_Codigo.Location.X + 6, ex_lbl_DatoAuxiliar.Location.Y);
                // The label reaches the control's right edge less 3 px. For example, with a
                // control 600 wide and the label at X 400, the new width is 600 - 400 - 3 = 197.
                ex_lbl_DatoAuxiliar.Size = new Size(Width - ex_lbl_DatoAuxiliar.Location.X - 3, ex_lbl_DatoAuxiliar.Size.Height);
            }
        }

        /// <summary>
        /// Indica si el label de descripción se mostrará o no
        /// </summary>
        internal bool g_bol_MostrarDatoAuxiliar = false;
        /// <summary>
        /// Switches between two layouts: a fixed-width code box followed by a visible auxiliary
        /// label, or a code box that stretches to a button pinned on the right.
        /// </summary>
        public bool Selsaro_F3_SoloSeleccion_Simple_DATOAUXILIAR_MOSTRAR
        {
            get
            {
                return g_bol_MostrarDatoAuxiliar;
            }
            set
            {
                g_bol_MostrarDatoAuxiliar = value;
                if (g_bol_MostrarDatoAuxiliar)
                {
                    // With the label shown, the box and button anchor only to the left, so
                    // resizing the control changes just the label, which was sized from the
                    // control's width when this ran.
                    ex_btn_F3_Codigo.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                    ex_txt_Codigo.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                    // Example: a box at X 106 and 130 wide puts the button at 242; a 21 px button
                    // puts the label at 269, and a control 500 wide gives the label 500 - 269 - 3
                    // = 228.
                    ex_txt_Codigo.Size = new Size(130, ex_txt_Codigo.Size.Height);
                    ex_btn_F3_Codigo.Location = new Point(ex_txt_Codigo.Size.Width + ex_txt_Codigo.Location.X + 6, ex_btn_F3_Codigo.Location.Y);
                    ex_lbl_DatoAuxiliar.Location = new Point(ex_btn_F3_Codigo.Size.Width + ex_btn_F3_Codigo.Location.X + 6, ex_lbl_DatoAuxiliar.Location.Y);
                    ex_lbl_DatoAuxiliar.Size = new Size(Width - ex_lbl_DatoAuxiliar.Location.X - 3, ex_lbl_DatoAuxiliar.Size.Height);
                    ex_lbl_DatoAuxiliar.Visible = true;
                }
                else
                {
                    // With the label hidden, the box anchors left and right and the button anchors
                    // right, so both follow later width changes of the control.
                    ex_btn_F3_Codigo.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                    ex_txt_Codigo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    ex_lbl_DatoAuxiliar.Visible = false;
                    // The button sits 25 px in from the right edge, and the box then fills the
                    // space up to it less 3 px.
                    ex_btn_F3_Codigo.Location = new Point(this.Width - 25, ex_btn_F3_Codigo.Location.Y);
                    ex_txt_Codigo.Size = new Size((ex_btn_F3_Codigo.Location.X - ex_txt_Codigo.Location.X) - 3, ex_txt_Codigo.Size.Height);
                }
            }
        }


        /// <summary>
        /// Indica si buscamos en bbdd o no el texto a mostrar para el titulo
        /// </summary>
        internal bool g_bol_BuscarTitulo_OpcionesDetalle = true;
        /// <summary>
        /// Defaults to true. CargaInicial then replaces the title with the option's singular
        /// description, so a title set by hand survives only if this is set to false before load.
        /// </summary>
        public bool Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_BUSCARTITULO
        {
            set
            {
                g_bol_BuscarTitulo_OpcionesDetalle = value;
            }
        }


        /// <summary>
        /// Indica si el campo es obligatorio rellenar o no
        /// </summary>
        internal bool g_bol_Obligatorio = false;
        /// <summary>
        /// Stores the mandatory flag and recolours the box at once; non-mandatory gives Color.White
        /// here.
        /// </summary>
        public bool Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                g_bol_Obligatorio = value;

                //Cambio color de fondo
                if (g_bol_Obligatorio)
                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                else
                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Color.White;
            }
        }


        #region " Autocompletado "

        /// <summary>
        /// Indica si el contenido escrito se autocompleta en mayuscula
        /// </summary>
        internal bool g_bol_AutoCompletadoMayor = false;
        /// <summary>
        /// Turning upper-case autocomplete on takes effect only if the container was already
        /// assigned; otherwise just the flag is stored. Turning it off resets the box to the normal
        /// type and passes null to clear the autocomplete source.
        /// </summary>
        public bool Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_AutoCompletado_Mayor
        {
            set
            {
                g_bol_AutoCompletadoMayor = value;
                if (g_bol_AutoCompletadoMayor)
                {
                    if (g_P_Base_Contenedor != null)
                    {
                        ex_txt_Codigo.Selsaro_TextBox_Tipos = G_ENUM_TEXTBOX_TIPODATO.EsMayusculas;
                        ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(g_P_Base_Contenedor.P_Base_ValoresGenerales);
                    }
                }
                else
                {
                    ex_txt_Codigo.Selsaro_TextBox_Tipos = G_ENUM_TEXTBOX_TIPODATO.EsNormal;
                    ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(null);
                }
            }
        }
        #endregion

        #region " Filtro especial padre "

        /// <summary>
        /// Listado de filtros obligatorios o no de los filtros padre para la búsqueda
        /// </summary>
        internal List<INTERNO_Filtro_OpcionPadre_Modelo> g_lst_INTERNO_Filtro_OpcionPadre_Modelo = null;
        /// <summary>
        /// Kept by reference; F3_Pulsado copies the list on each press and sends null in place of a
        /// null or empty list.
        /// </summary>
        public List<INTERNO_Filtro_OpcionPadre_Modelo> Selsaro_F3_SoloSeleccion_Simple_RELACIONADOS
        {
            set
            {
                g_lst_INTERNO_Filtro_OpcionPadre_Modelo = value;
            }
        }

        #endregion

        #endregion
        public void Selsaro_F3_Auxiliar_Foco()
        {
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }
        #region " Copia de información "

        internal Selsaro_F3_Auxiliar g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion = null;
        public Selsaro_F3_Auxiliar Selsaro_F3_Auxiliar_Objeto_CopiarInformacion
        {
            set
            {
                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion = value;
            }
        }
        #endregion

        #region " Otros "

        /// <summary>
        /// Filtros avanzados para la búsqueda
        /// </summary>
        internal Dictionary<string, object> g_dct_ListadoFiltros = null;
        /// <summary>
        /// Handed as-is to the listing method; null is passed through unchanged.
        /// </summary>
        public Dictionary<string, object> Selsaro_F3_SoloSeleccion_FiltrosAvanzados
        {
            set
            {
                g_dct_ListadoFiltros = value;
            }
        }
        #endregion
        #endregion

        #region " Campos públicos del F3 "

        /// <summary>
        /// Obtiene el Selsaro_TextBox de código de la F3
        /// </summary>
        public Selsaro_TextBox Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_TextBox_Codigo
        {
            get
            {
                return ex_txt_Codigo;
            }
        }
        /// <summary>
        /// CargaInicial can overwrite this text when the database title lookup is enabled.
        /// </summary>
        public string Selsaro_F3_SoloSeleccion_Simple_Titulo
        {
            get
            {
                return ex_lbl_Titulo.Text;
            }
            set
            {
                ex_lbl_Titulo.Text = value;
            }
        }
        /// <summary>
        /// Starts at -1; the setter only stores the value and does not touch the code text or the
        /// styling.
        /// </summary>
        internal long g_lng_id = -1;
        public long Selsaro_F3_SoloSeleccion_Simple_Id
        {
            get
            {
                return g_lng_id;
            }
            set
            {
                g_lng_id = value;
            }
        }
        public string Selsaro_F3_SoloSeleccion_Simple_Codigo
        {
            get
            {
                return ex_txt_Codigo.Text;
            }
            set
            {
                ex_txt_Codigo.Text = value;
            }
        }
        public string Selsaro_F3_SoloSeleccion_Simple_Auxiliar
        {
            get
            {
                return ex_lbl_DatoAuxiliar.Text;
            }
            set
            {
                ex_lbl_DatoAuxiliar.Text = value;
            }
        }

        /// <summary>
        /// Guarda la fecha de borrado del registro
        /// </summary>
        internal DateTime? g_dtt_FechaBorrado = null;
        /// <summary>
        /// A non-null date shows the code struck through in the attention colour, and null restores
        /// the normal font and text colour. The IdEjercicio_Baja setter restyles the same box, so
        /// whichever of the two is set last decides the final look.
        /// </summary>
        public DateTime? Selsaro_F3_SoloSeleccion_Simple_FechaBorrado
        {
            get
            {
                return g_dtt_FechaBorrado;
            }
            set
            {
                g_dtt_FechaBorrado = value;
                if (g_dtt_FechaBorrado != null)
                {
                    ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                    ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                }
                else
                {
                    ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                    ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                }
            }
        }

        /// <summary>
        /// Guarda el ejercicio de baja del registro
        /// </summary>
        internal long? g_lng_idEjercicio_baja = null;
        /// <summary>
        /// Styling precedence: a record dropped in the given exercise at the container's work date
        /// is struck through in the dropped colour; otherwise a deletion date gives struck-through
        /// attention colour; otherwise the text is normal. Null or any value up to -1 skips the
        /// database check.
        /// </summary>
        public long? Selsaro_F3_SoloSeleccion_Simple_IdEjercicio_Baja
        {
            get
            {
                return g_lng_idEjercicio_baja;
            }
            set
            {
                g_lng_idEjercicio_baja = value;
                if (g_lng_idEjercicio_baja != null && g_lng_idEjercicio_baja.Value > -1)
                {
                    //Compruebo si el ejercicio está dado de baja
                    if (Datos_Generales.GEN_EjerciciosActivos_Empresa_Registro_DadoDeBaja_Por_EjercicioFecha(g_lng_idEjercicio_baja.Value, g_P_Base_Contenedor.P_Base_FechaTrabajo))
                    {
                        ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_DADODEBAJA);
                    }
                    else
                    {
                        if (g_dtt_FechaBorrado != null)
                        {
                            ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                            ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                        }
                        else
                        {
                            ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                            ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                        }
                    }
                }
                else
                {
                    // Same deletion-date rule as the branch above, applied when no exercise is
                    // given.
                    if (g_dtt_FechaBorrado != null)
                    {
                        ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_ATENCION);
                    }
                    else
                    {
                        ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);
                        ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
                    }
                }

            }
        }
        public void Selsaro_F3_SoloSeleccion_Simple_Foco()
        {
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }

        #region " Campos auxiliares para usar en el paso de información tras entrar un registro en el control "

        /// <summary>
        /// Three untyped slots, stored and returned as-is, for callers to carry extra data about
        /// the chosen record.
        /// </summary>
        internal object g_obj_DatosAuxiliares_1 = null;
        public object Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_1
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
        internal object g_obj_DatosAuxiliares_2 = null;

        public object Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_2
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
        internal object g_obj_DatosAuxiliares_3 = null;

        public object Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_3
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
        #endregion
        #endregion

        #region " Tarea asíncrona de la parte principal del F3 "

        /// <summary>
        /// Tarea asíncrona utilizada para la busqueda del dato
        /// </summary>
        private System.ComponentModel.BackgroundWorker g_TareaAsincrona_Buscar;

        /// <summary>
        /// Tarea asíncrona utilizada para la busqueda directa de un valor por su id
        /// </summary>
        private System.ComponentModel.BackgroundWorker g_TareaAsincrona_Buscar_RegistroPorId;

        /// <summary>
        /// Objeto de PE_Esperando que se mueve por todo el código del formulario.
        /// </summary>
        private PE_Esperando g_frm_PE_Esperando;
        #endregion

        #region " Constructores "

        /// <summary>
        /// Constructor del control
        /// </summary>
        public Selsaro_F3_SoloSeleccion_Simple()
        {
            // InitializeComponent runs first, so the child controls exist before the workers are
            // created.
            InitializeComponent();

            //Parte para la tarea asíncrona del texto escrito
            g_TareaAsincrona_Buscar = new System.ComponentModel.BackgroundWorker();
            // The text search worker reports no progress but allows cancellation; its DoWork and
            // completion handlers are wired here once for the control's lifetime.
            g_TareaAsincrona_Buscar.DoWork += new System.ComponentModel.DoWorkEventHandler(TareaAsincrona_Buscar_DoWork);
            g_TareaAsincrona_Buscar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(TareaAsincrona_Buscar_Completed);
            g_TareaAsincrona_Buscar.WorkerReportsProgress = false;
            g_TareaAsincrona_Buscar.WorkerSupportsCancellation = true;

            //Parte para la tarea asíncrona del id
            g_TareaAsincrona_Buscar_RegistroPorId = new System.ComponentModel.BackgroundWorker();
            // A second, separate worker is used for fetching a record by id, set up the same way,
            // so an id lookup and a text search each have their own worker.
            g_TareaAsincrona_Buscar_RegistroPorId.DoWork += new DoWorkEventHandler(TareaAsincrona_Buscar_RegistroPorId_DoWork);
            g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_Buscar_RegistroPorId_Completed);
            g_TareaAsincrona_Buscar_RegistroPorId.WorkerReportsProgress = false;
            g_TareaAsincrona_Buscar_RegistroPorId.WorkerSupportsCancellation = true;
        }
        #endregion

        #region " Funciones iniciales del control "

        /// <summary>
        /// Runs the initial load when the control loads; CargaInicial is public so it can be run
        /// again after the option name changes.
        /// </summary>
        private void Selsaro_F3_SoloSeleccion_Simple_Load(object sender, EventArgs e)
        {
            CargaInicial();
        }

        /// <summary>
        /// Carga la información de la pantalla
        /// </summary>
        public void CargaInicial()
        {

            try
            {
                // If no details are found, the title stays as it was and the reflection step below
                // throws, which is caught and logged.
                g_mdl_INTERNO_OpcionesDetalle_Modelo = Datos_Generales.PRV_Opciones_Buscar_Detalles(g_str_NombreOpcion_BuscarDatos);

                //Pirmera carga de información general
                if (g_bol_BuscarTitulo_OpcionesDetalle && g_mdl_INTERNO_OpcionesDetalle_Modelo != null)
                {
                    this.Selsaro_F3_SoloSeleccion_Simple_Titulo = g_mdl_INTERNO_OpcionesDetalle_Modelo.descripcion_Singular;
                }

                //Construyo el abstracto del ABS_F3 para la búsqueda
                Assembly _assInstancia = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                // Assembly.GetType returns null when the type is missing, and CreateInstance then
                // throws; the catch below logs that.
                Type _typeClase = _assInstancia.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                object _objInstancia = Activator.CreateInstance(_typeClase);
                // The ABS_F3 factory is a non-public instance method; it receives the option name
                // as its only argument.
                MethodInfo _mtdMetodo_f3 = _objInstancia.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENCION_ABS_F3, BindingFlags.NonPublic | BindingFlags.Instance);
                object[] _obj_parametrosExternos_F3 = new object[] { g_str_NombreOpcion_BuscarDatos };
                g_obj_ABS_F3 = (ABS_F3)(_mtdMetodo_f3.Invoke(_objInstancia, _obj_parametrosExternos_F3));

            }
            catch (Exception ex)
            {
                // Every failure is logged with the option name and this location, and g_obj_ABS_F3
                // keeps its previous value, which is null on the first load.
                Control_Errores.Errores_Log(g_str_NombreOpcion_BuscarDatos, ex, "Selsaro_F3_SoloSeleccion_Simple/Selsaro_F3_SoloSeleccion_Simple_Load");
            }
        }

        /// <summary>
        /// Pongo el foco en el código TextBox del F3
        /// </summary>
        public void Foco_Codigo()
        {
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }
        #endregion

        #region " Eventos de la pantalla F3 "


        /// <summary>
        /// Despliega la ventana con los F3 despues de introducir el campo
        /// </summary>
        private void ex_btn_F3_Codigo_Click(object sender, EventArgs e)
        {
            // The button always searches from the control's own code box.
            F3_Pulsado(ex_txt_Codigo);
        }

        /// <summary>
        /// Despliega la ventana con los F3 despues de pulsar F3
        /// </summary>
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 opens the listing; every other key counts as a change to the code.
            switch (e.KeyCode)
            {
                case Keys.F3:
                    F3_Pulsado(sender as Selsaro_TextBox);
                    break;
                default:
                    g_bol_Cambio_Codigo = true;
                    break;
            }
        }

        private void ex_txt_Codigo_Selsaro_TextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            // Saves the text as it was on entry, so LostFocus can tell whether it really changed.
            ex_txt_Codigo.Tag = ex_txt_Codigo.Text;
        }

        /// <summary>
        /// Prepara la información del campo código para su búsqueda
        /// </summary>
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (g_bol_Cambio_Codigo)
                {
                    g_bol_Cambio_Codigo = false;
                    // Needs the Tag set by GotFocus; typing that ends with the original text, such
                    // as a character typed and then deleted, starts no search.
                    if (!ex_txt_Codigo.Tag.ToString().Equals(ex_txt_Codigo.Text))
                    {
                        g_str_Filtro = ex_txt_Codigo.Text;
                        // The field comes from ABS_F3, so this needs a successful CargaInicial;
                        // otherwise the exception is logged by the catch.
                        g_str_CampoBusqueda = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();
                        Buscar(g_str_Filtro, g_str_CampoBusqueda);
                    }
                }
                // Cleared here as well, so a key pressed without changing the text does not carry
                // over to the next focus loss.
                g_bol_Cambio_Codigo = false;
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_SoloSeleccion_Simple/ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus");
            }
        }
        #endregion

        #region " Eventos de cambios "

        /// <summary>
        /// TextChanged is raised after the container is flagged as modified.
        /// </summary>
        public event EventHandler Selsaro_F3_SoloSeleccion_Simple_Evento_TextChanged;
        public event EventHandler Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda;
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            // The modified flag is set only while the container is enabled; the container must be
            // assigned, since it is read with no null check.
            if (g_P_Base_Contenedor.Enabled)
                g_P_Base_Contenedor.P_Base_SeModificoDatosPantalla = true;
            if (Selsaro_F3_SoloSeleccion_Simple_Evento_TextChanged != null)
            {
                Selsaro_F3_SoloSeleccion_Simple_Evento_TextChanged(this, e);
            }
        }
        #endregion

        #region " Eventos internos "

        /// <summary>
        /// Despliegue del F3
        /// </summary>
        private void F3_Pulsado(Selsaro_TextBox _ex_txt_Actual)
        {
            // The listing opens only if the permission check for this option passes; otherwise
            // nothing happens.
            if (Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, 5, true))
            {
                //String con el campo por el que se busca
                string _str_Campo = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();

                //Código a utilizar en la búsqueda
                string _str_Codigo = ex_txt_Codigo.Text;

                //Construyo la instancia de la librería de opciones
                Assembly _assInstancia = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                // A new instance of the options class is built on every press, so each handler
                // below is attached to a fresh object.
                Type _typeClase = _assInstancia.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                object _objInstancia = Activator.CreateInstance(_typeClase);

                MethodInfo _mtdMetodo = _objInstancia.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_CARGAR_LISTADO, BindingFlags.NonPublic | BindingFlags.Instance);
                // The handler is found by name as a non-public instance method of this class;
                // CreateDelegate binds it to this control and throws if its signature does not
                // match the event's type.
                MethodInfo _mtdManejador = typeof(Selsaro_F3_SoloSeleccion_Simple).GetMethod("Evento_RegistroSeleccionado", BindingFlags.NonPublic | BindingFlags.Instance);
                EventInfo _evtEvento = _objInstancia.GetType().GetEvent(Variables.G_STR_LIBRERIA_OPCIONES_EVENTO_REGISTROSELECCIONADO);
                Type _typDelegateEvent = _evtEvento.EventHandlerType;
                Delegate _delDelegado = Delegate.CreateDelegate(_typDelegateEvent, this, _mtdManejador);
                _evtEvento.AddEventHandler(_objInstancia, _delDelegado);

                List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_INTERNO_Filtro_OpcionPadre_Modelo = null;
                if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null && g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Count > 0)
                {
                    // The parent filters are copied, so the listing gets its own list.
                    _lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>(g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                }

                // Arguments are positional and must match the listing method's parameters in
                // count, order and type; a mismatch makes Invoke throw, and nothing here catches
                // it.
                object[] _obj_ParametrosExternos = new object[] { g_str_NombreOpcion_BuscarDatos
                                                    , true
                                                    , 111
                                                    , g_P_Base_Contenedor
                                                    , g_P_Base_Contenedor.P_Base_ValoresGenerales
                                                    , g_P_Base_Contenedor.P_Base_FechaTrabajo
                                                    , _str_Campo
                                                    , _str_Codigo
                                                    , false
                                                    , false
                                                    , _lst_INTERNO_Filtro_OpcionPadre_Modelo, null
                                                    , g_dct_ListadoFiltros
                                                    , null
                                                    , g_obj_Filtro_Auxiliar
                                                    , g_obj_ABS_Listado
                                                 };
                // Invoking the listing method passes control to the loaded library; the result
                // comes back through the selection event hooked above.
                _mtdMetodo.Invoke(_objInstancia, _obj_ParametrosExternos);
            }
        }
      
        #endregion

    }
}
