/*
 * Provides a WinForms user control for picking one record of the option named in
 * g_str_NombreOpcion_BuscarDatos, using a title label, a code box and a description box, each with
 * its own search button. On load, CargaInicial reads that option's details, may take the title
 * from them, and creates an ABS_F3 object through reflection. That object later supplies the code
 * and description field names used for searches. Leaving a box after changing its text calls
 * Buscar, and pressing F3 or a button calls F3_Pulsado. A control marked Padre clears its child
 * controls whenever its Id is set, and enables them only for a positive Id. Several setters read
 * state stored by others, such as the container screen, the deletion date and the current layout,
 * so the order in which properties are assigned matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_General;

namespace WelneVan
{

    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {
        /// <summary>
        /// Runs after InitializeComponent so the designer controls exist. Each instance gets its
        /// own pair of background workers. Both workers support cancellation, report no progress,
        /// and have their DoWork and completion handlers attached once here.
        /// </summary>
        public Selsaro_F3_SoloSeleccion()
        {
            InitializeComponent();

            this.g_TareaAsincrona_Buscar = new System.ComponentModel.BackgroundWorker();
            this.g_TareaAsincrona_Buscar.DoWork += new System.ComponentModel.DoWorkEventHandler(TareaAsincrona_Buscar_DoWork);
            this.g_TareaAsincrona_Buscar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(TareaAsincrona_Buscar_Completed);
            this.g_TareaAsincrona_Buscar.WorkerReportsProgress = false;
            this.g_TareaAsincrona_Buscar.WorkerSupportsCancellation = true;

            // This second worker is kept separate from the text search and is wired to the
            // handlers for looking up a single record by id.
            this.g_TareaAsincrona_Buscar_RegistroPorId = new System.ComponentModel.BackgroundWorker();
            this.g_TareaAsincrona_Buscar_RegistroPorId.DoWork += new System.ComponentModel.DoWorkEventHandler(TareaAsincrona_Buscar_RegistroPorId_DoWork);
            this.g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(TareaAsincrona_Buscar_RegistroPorId_Completed);
            this.g_TareaAsincrona_Buscar_RegistroPorId.WorkerReportsProgress = false;
            this.g_TareaAsincrona_Buscar_RegistroPorId.WorkerSupportsCancellation = true;

        }

        private System.ComponentModel.BackgroundWorker g_TareaAsincrona_Buscar;
        private System.ComponentModel.BackgroundWorker g_TareaAsincrona_Buscar_RegistroPorId;
        private Selsaro_Formularios.PE_Esperando g_frm_PE_Esperando;

        /// <summary>
        /// These hold the text and field name of the latest search. A LostFocus handler fills them
        /// just before it calls Buscar.
        /// </summary>
        private string g_str_Filtro = "";
        private string g_str_CampoBusqueda = "";
        /// <summary>
        /// Created by reflection in CargaInicial. Both LostFocus handlers ask it for field names,
        /// so it has to be loaded before a search can run.
        /// </summary>
        private ABS_F3 g_obj_ABS_F3 = null;
        private INTERNO_OpcionesDetalle_Modelo g_mdl_INTERNO_OpcionesDetalle_Modelo = null;
        /// <summary>
        /// Any key other than F3 in the matching box sets this flag, and leaving the box resets it.
        /// Together with the Tag snapshot, it decides whether leaving the box starts a search.
        /// </summary>
        private bool g_bol_Cambio_Codigo = false;
        private bool g_bol_Cambio_Descripcion = false;

        /// <summary>
        /// Holds the option's permissions. It is reloaded only when a non-blank option name is
        /// assigned.
        /// </summary>
        internal List<INTERNO_Permisos_Modelo> g_lst_INTERNO_Permisos_Modelo = null;
        private bool g_bol_Bloqueable = true;

        /// <summary>
        /// The container screen. Autocomplete, the deactivation check and both TextChanged handlers
        /// read it, so assign it before any of those run.
        /// </summary>
        internal Selsaro_Formularios.P_Base g_P_Base_Contenedor = null;
        internal object g_obj_Filtro_Auxiliar = null;
        private ABS_Listado g_obj_ABS_Listado = null;
        internal string g_str_NombreOpcion_BuscarDatos = "";
        internal Enumerados.G_ENUM_F3_TITULO g_enum_F3_AnchoTitulo = Enumerados.G_ENUM_F3_TITULO._0_Pequeño;
        internal Enumerados.G_ENUM_F3_CODIGO g_enum_F3_AnchoCodigo = Enumerados.G_ENUM_F3_CODIGO._0_Pequeño;
        internal bool g_bol_BuscarTitulo_OpcionesDetalle = true;
        internal bool g_bol_Obligatorio = false;
        internal bool g_bol_AutoCompletadoMayor = false;
        /// <summary>
        /// The selected record id. -1 means no selection, and CargaInicial treats any value below 1
        /// as no record when it disables the children.
        /// </summary>
        internal System.Int64 g_lng_id = -1;
        internal DateTime? g_dtt_FechaBorrado = null;
        internal Int64? g_lng_idEjercicio_baja = null;
        internal object g_obj_DatosAuxiliares_1 = null;
        internal object g_obj_DatosAuxiliares_2 = null;
        internal object g_obj_DatosAuxiliares_3 = null;
        internal List<INTERNO_Filtro_OpcionPadre_Modelo> g_lst_INTERNO_Filtro_OpcionPadre_Modelo = null;
        /// <summary>
        /// Only a Padre touches the controls in g_lst_SelsaroF3_Relacionados_Hijos when its Id
        /// changes. Other roles just store the id.
        /// </summary>
        internal Selsaro_F3_SoloSeleccion_TipoRelacion g_enum_TipoRelacion = Selsaro_F3_SoloSeleccion_TipoRelacion.Ninguna;
        internal List<Selsaro_F3_SoloSeleccion> g_lst_SelsaroF3_Relacionados_Hijos;
        internal Selsaro_F3_SoloSeleccion g_obj_SelsaroF3_Relacionado_Padre;
        internal Int64 g_lng_SelsaroF3_Relacionado_Padre_ID = -1;
        internal string g_str_SelsaroF3_Relacionado_Padre_OPCION = "";
        internal Selsaro_F3_SoloSeleccion g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion = null;
        internal System.Collections.Generic.Dictionary<string, object> g_dct_ListadoFiltros = null;


        public void Prueba()
        {

        }

        public Boolean Selsaro_F3_SoloSeleccion_Bloqueable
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

        /// <summary>
        /// Picks both backgrounds from g_bol_Obligatorio, using G_COLOR_FONDO_BASE for the optional
        /// case. The Obligatorio setter uses white for that case instead.
        /// </summary>
        public void Colores_Inciales()
        {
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

        public Selsaro_Formularios.P_Base Selsaro_F3_SoloSeleccion_PantallaContenedora
        {
            set
            {
                g_P_Base_Contenedor = value;
            }
        }

        public object Selsaro_F3_SoloSeleccion_Filtro_Auxiliar
        {
            set
            {
                g_obj_Filtro_Auxiliar = value;
            }
        }
        public ABS_Listado Selsaro_F3_SoloSeleccion_ABS_Listado
        {
            set
            {
                g_obj_ABS_Listado = value;
            }
        }

        public String Selsaro_F3_SoloSeleccion_PRINCIPAL_Opcion_BuscarDatos
        {
            get
            {
                return g_str_NombreOpcion_BuscarDatos;
            }
            set
            {
                g_str_NombreOpcion_BuscarDatos = value;
                // A null, empty or all-space name keeps whatever permission list was loaded
                // before. Only a real name triggers Permissions_Buscar.
                if (value != null && value.Trim().Length > 0)
                {
                    g_lst_INTERNO_Permisos_Modelo = Datos_Generales.Permisos_Buscar(value);
                }
            }
        }
        /// <summary>
        /// El tamaño del control se hace en función del título
        /// </summary>
        public Enumerados.G_ENUM_F3_TITULO Selsaro_F3_SoloSeleccion_Ancho_Titulo
        {
            get
            {
                return g_enum_F3_AnchoTitulo;
            }
            set
            {
                // Lays the row out from left to right starting from the title width W. The code
                // box goes at W+6, the code button at code width + W + 9, and the description box
                // 9 past the code button's right edge. The description box width runs up to 3
                // short of the description button, which does not move.
                g_enum_F3_AnchoTitulo = value;
                // 100 is used for _0_Pequeño and for any value not matched below. For example,
                // _3_Muy_Grande gives 175, _1_Grande 250, _2_Mediano 350, _4_Cuarenta 60,
                // _5_Treinta 40 and _6_CienCinco 130. With W=100 and a 91-wide code box, the code
                // box sits at x=106 and its button at x=200.
                int i_lng_Ancho_Titulo = 100;

                if (g_enum_F3_AnchoTitulo == Enumerados.G_ENUM_F3_TITULO._3_Muy_Grande)
                {
                    i_lng_Ancho_Titulo = 175;
                }
                else if (g_enum_F3_AnchoTitulo == Enumerados.G_ENUM_F3_TITULO._1_Grande)
                {
                    i_lng_Ancho_Titulo = 250;
                }
                else if (g_enum_F3_AnchoTitulo == Enumerados.G_ENUM_F3_TITULO._2_Mediano)
                {
                    i_lng_Ancho_Titulo = 350;
                }
                else if (g_enum_F3_AnchoTitulo == Enumerados.G_ENUM_F3_TITULO._4_Cuarenta)
                {
                    i_lng_Ancho_Titulo = 60;
                }
                else if (g_enum_F3_AnchoTitulo == Enumerados.G_ENUM_F3_TITULO._5_Treinta)
                {
                    i_lng_Ancho_Titulo = 40;
                }
                else if (g_enum_F3_AnchoTitulo == Enumerados.G_ENUM_F3_TITULO._6_CienCinco)
                {
                    i_lng_Ancho_Titulo = 130;
                }

                /*******Establecemos el ancho del titulo*******/
                ex_lbl_Titulo.Size = new System.Drawing.Size(i_lng_Ancho_Titulo, ex_lbl_Titulo.Size.Height);

                /*******Establecemos la posicion del campo de texto codigo*******/
                ex_txt_Codigo.Location = new System.Drawing.Point(i_lng_Ancho_Titulo + 6, ex_txt_Codigo.Location.Y);

                /*******Establecemos la posicion del boton de busqueda de codigo*******/
                ex_btn_F3_Codigo.Location = new System.Drawing.Point(ex_txt_Codigo.Size.Width + i_lng_Ancho_Titulo + 6 + 3, ex_btn_F3_Codigo.Location.Y);

                /*******Establecemos la posicion del campo de texto descripcion*******/
                ex_txt_Descripcion.Location = new System.Drawing.Point(ex_btn_F3_Codigo.Size.Width + ex_btn_F3_Codigo.Location.X + 9, ex_txt_Descripcion.Location.Y);

                /*******Establecemos el ancho del campo de descripcion*******/
                ex_txt_Descripcion.Size = new System.Drawing.Size(ex_btn_F3_Descripcion.Location.X - ex_txt_Descripcion.Location.X - 3, ex_txt_Descripcion.Size.Height);
            }
        }

        /// <summary>
        /// This setter reads the code box's current X, and the title setter reads the code box's
        /// current width. Each setter therefore keeps the other's result, whichever order they are
        /// applied in.
        /// </summary>
        public Enumerados.G_ENUM_F3_CODIGO Selsaro_F3_SoloSeleccion_Ancho_Codigo
        {
            get
            {
                return g_enum_F3_AnchoCodigo;
            }
            set
            {
                g_enum_F3_AnchoCodigo = value;
                // 91 is used for every value except _1_Grande (150) and _2_Mediano (350). The code
                // button then moves to code X + width + 3; for example, with the code box at x=106
                // and width 150, it lands at 259. The description box shrinks or grows to absorb
                // the change.
                int i_lng_Ancho_Codigo = 91;

                if (g_enum_F3_AnchoCodigo == Enumerados.G_ENUM_F3_CODIGO._1_Grande)
                {
                    i_lng_Ancho_Codigo = 150;
                }
                else if (g_enum_F3_AnchoCodigo == Enumerados.G_ENUM_F3_CODIGO._2_Mediano)
                {
                    i_lng_Ancho_Codigo = 350;
                }

                /*******Establecemos el ancho del codigo*******/
                ex_txt_Codigo.Size = new System.Drawing.Size(i_lng_Ancho_Codigo, ex_txt_Codigo.Size.Height);

                /*******Establecemos la posicion del boton de busqueda de codigo*******/
                ex_btn_F3_Codigo.Location = new System.Drawing.Point(i_lng_Ancho_Codigo + ex_txt_Codigo.Location.X + 3, ex_btn_F3_Codigo.Location.Y);

                /*******Establecemos la posicion del campo de texto descripcion*******/
                ex_txt_Descripcion.Location = new System.Drawing.Point(ex_btn_F3_Codigo.Size.Width + ex_btn_F3_Codigo.Location.X + 9, ex_txt_Descripcion.Location.Y);

                /*******Establecemos el ancho del campo de descripcion*******/
                ex_txt_Descripcion.Size = new System.Drawing.Size(ex_btn_F3_Descripcion.Location.X - ex_txt_Descripcion.Location.X - 3, ex_txt_Descripcion.Size.Height);
            }
        }
        /// <summary>
        /// Buscar el titulo del F3 en OPCIONES DETALLE
        /// </summary>
        public bool Selsaro_F3_SoloSeleccion_PRINCIPAL_BUSCARTITULO
        {
            set
            {
                // CargaInicial reads this flag, so it only takes effect if it is set before the
                // control loads.
                g_bol_BuscarTitulo_OpcionesDetalle = value;
            }
        }

        public bool Selsaro_F3_SoloSeleccion_PRINCIPAL_Obligatorio
        {
            get
            {
                return g_bol_Obligatorio;
            }
            set
            {
                g_bol_Obligatorio = value;
                if (g_bol_Obligatorio)
                {
                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                }
                else
                {
                    ex_txt_Codigo.Selsaro_TextBox_Fondo = System.Drawing.Color.White;
                    ex_txt_Descripcion.Selsaro_TextBox_Fondo = System.Drawing.Color.White;
                }
            }
        }

        public bool Selsaro_F3_SoloSeleccion_PRINCIPAL_AutoCompletado_Mayor
        {
            set
            {
                // Uppercase mode and autocomplete need the container's general values. If the
                // container is still null, turning the option on only stores the flag and leaves
                // the box as it was. Turning it off always restores the free-text type and clears
                // autocomplete.
                g_bol_AutoCompletadoMayor = value;
                if (g_bol_AutoCompletadoMayor)
                {
                    if (g_P_Base_Contenedor != null)
                    {
                        ex_txt_Codigo.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO._3_Letras_Mayusculas;
                        ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(g_P_Base_Contenedor.P_Base_ValoresGenerales);
                    }

                }
                else
                {
                    ex_txt_Codigo.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO._0_Letras_Numeros_Simbolos;
                    ex_txt_Codigo.Selsaro_TextBox_AutoCompletar_Mayor(null);
                }
            }
        }

        public Selsaro_TextBox Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo
        {
            get
            {
                return ex_txt_Codigo;
            }
        }

        public Selsaro_TextBox Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion
        {
            get
            {
                return ex_txt_Descripcion;
            }
        }

        public String Selsaro_F3_SoloSeleccion_Titulo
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

        public System.Int64 Selsaro_F3_SoloSeleccion_Id
        {
            get
            {
                return g_lng_id;
            }
            set
            {
                // The new id is stored before the children are touched, so the g_lng_id > 0 check
                // below sees the new value.
                g_lng_id = value;
                if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                {
                    if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                    {
                        // Every child is reset to having no selection. Because each child's Id is
                        // set through its own property, a child that is itself a Padre clears its
                        // own children in turn.
                        foreach (Selsaro_F3_SoloSeleccion obj_Hijo in g_lst_SelsaroF3_Relacionados_Hijos)
                        {
                            obj_Hijo.Selsaro_F3_SoloSeleccion_Id = -1;
                            obj_Hijo.Selsaro_F3_SoloSeleccion_Codigo = "";
                            obj_Hijo.Selsaro_F3_SoloSeleccion_Descripcion = "";
                            obj_Hijo.Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                            obj_Hijo.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                            obj_Hijo.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                            obj_Hijo.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;


                            //Recuperamos el color de Obligatorio o de base, dependiendo de si es F3 Obligatorio o no.
                            if (g_bol_Obligatorio)
                            {
                                // The child's colours are chosen by this control's own
                                // g_bol_Obligatorio flag.
                                obj_Hijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                obj_Hijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                            }
                            else
                            {
                                obj_Hijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                obj_Hijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                            }
                            // Children become usable only when the parent holds a real record. For
                            // example, an Id of 42 enables them, while -1 or 0 disables them.
                            if (g_lng_id > 0)
                            {
                                obj_Hijo.Enabled = true;
                            }
                            else
                            {
                                obj_Hijo.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        public String Selsaro_F3_SoloSeleccion_Codigo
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

        public String Selsaro_F3_SoloSeleccion_Descripcion
        {
            get
            {
                return ex_txt_Descripcion.Text;
            }
            set
            {
                ex_txt_Descripcion.Text = value;
            }
        }

        public DateTime? Selsaro_F3_SoloSeleccion_FechaBorrado
        {
            get
            {
                return g_dtt_FechaBorrado;
            }
            set
            {
                // Any deletion date strikes both boxes through in the attention colour. Null
                // restores the normal font and the normal text colour.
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

        public System.Int64? Selsaro_F3_SoloSeleccion_IdEjercicio_Baja
        {
            get
            {
                return g_lng_idEjercicio_baja;
            }
            set
            {
                // For values of 0 or more, the container must already be assigned, because its
                // working date goes into the deactivation check. A record that is deactivated as
                // of that date gets the deactivated colour. Otherwise the styling falls back to
                // the deletion date, so FechaBorrado should be set first. Null or negative values
                // use the deletion-date styling alone.
                g_lng_idEjercicio_baja = value;
                if (g_lng_idEjercicio_baja.HasValue && g_lng_idEjercicio_baja.Value > -1)
                {
                    if (Datos_Generales.GEN_EjerciciosActivos_Empresa_Registro_DadoDeBaja_Por_EjercicioFecha(g_lng_idEjercicio_baja.Value, g_P_Base_Contenedor.P_Base_FechaTrabajo))
                    {
                        ex_txt_Codigo.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Codigo.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_DADODEBAJA);

                        ex_txt_Descripcion.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS_TACHADA);
                        ex_txt_Descripcion.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_DADODEBAJA);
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

        public object Selsaro_F3_SoloSeleccion_DatosAuxiliares_1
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

        public object Selsaro_F3_SoloSeleccion_DatosAuxiliares_2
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

        public object Selsaro_F3_SoloSeleccion_DatosAuxiliares_3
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

        public List<INTERNO_Filtro_OpcionPadre_Modelo> Selsaro_F3_SoloSeleccion_RELACIONADOS
        {
            set
            {
                g_lst_INTERNO_Filtro_OpcionPadre_Modelo = value;
            }
        }

        public Selsaro_F3_SoloSeleccion_TipoRelacion Selsaro_F3_SoloSeleccion_RELACIONAL_TipoRelacion
        {
            get
            {
                return g_enum_TipoRelacion;
            }
            set
            {
                g_enum_TipoRelacion = value;
                // Child controls are marked with Tag "1". Every other relationship type sets Tag
                // to an empty string.
                if (value == Selsaro_F3_SoloSeleccion_TipoRelacion.Hijo)
                {
                    Tag = "1";
                }
                else
                {
                    Tag = "";
                }
            }
        }

        /// <summary>
        /// The list reference is stored as given, so adding or removing children in the caller's
        /// list changes which controls the Id setter and CargaInicial affect.
        /// </summary>
        public List<Selsaro_F3_SoloSeleccion> Selsaro_F3_SoloSeleccion_RELACIONADOS_Objetos_Hijos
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
        public Selsaro_F3_SoloSeleccion Selsaro_F3_SoloSeleccion_RELACIONADOS_Objeto_Padre
        {
            set
            {
                g_obj_SelsaroF3_Relacionado_Padre = value;
            }
        }

        public long Selsaro_F3_SoloSeleccion_RELACIONADOS_Padre_ID
        {
            set
            {
                g_lng_SelsaroF3_Relacionado_Padre_ID = value;
            }
        }

        public string Selsaro_F3_SoloSeleccion_RELACIONADOS_Padre_OPCION
        {
            set
            {
                g_str_SelsaroF3_Relacionado_Padre_OPCION = value;
            }
        }

        /// <summary>
        /// Does the same as Foco_Codigo: it gives focus to the code box.
        /// </summary>
        public void Selsaro_F3_SoloSeleccion_Foco()
        {
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }

        public Selsaro_F3_SoloSeleccion Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion
        {
            set
            {
                g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion = value;
            }
        }

        public System.Collections.Generic.Dictionary<string, object> Selsaro_F3_SoloSeleccion_FiltrosAvanzados
        {
            set
            {
                g_dct_ListadoFiltros = value;
            }
        }
        /// <summary>
        /// Raised by both boxes' TextChanged handlers, with this control as the sender.
        /// </summary>
        public event EventHandler Selsaro_F3_SoloSeleccion_Evento_TextChanged;
        public event EventHandler Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda;

        private void Selsaro_F3_SoloSeleccion_Load(object sender, EventArgs e)
        {
            CargaInicial();
        }

        /// <summary>
        /// Called from Load, and public so callers can run it again. It reads the option details
        /// and takes the singular description as the title when that is enabled. It disables the
        /// children while the id is below 1. It then loads the option's library from
        /// G_STR_LIBRERIA_RUTAINICIAL and builds g_obj_ABS_F3 from it.
        /// </summary>
        public void CargaInicial()
        {
            try
            {
                g_mdl_INTERNO_OpcionesDetalle_Modelo = Datos_Generales.PRV_Opciones_Buscar_Detalles(g_str_NombreOpcion_BuscarDatos);
                if (g_bol_BuscarTitulo_OpcionesDetalle && g_mdl_INTERNO_OpcionesDetalle_Modelo != null)
                {
                    Selsaro_F3_SoloSeleccion_Titulo = g_mdl_INTERNO_OpcionesDetalle_Modelo.descripcion_Singular;
                }

                if (g_lng_id < 1)
                {
                    if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                    {
                        foreach (Selsaro_F3_SoloSeleccion obj_Hijo in g_lst_SelsaroF3_Relacionados_Hijos)
                        {
                            obj_Hijo.Enabled = false;
                        }
                    }
                }

                // If no option details were found, dereferencing them here throws, the catch logs
                // the exception, and g_obj_ABS_F3 stays as it was. A missing DLL or type ends the
                // same way.
                System.Reflection.Assembly obj_Relacion_Asm = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                Type obj_Libreria_Type = obj_Relacion_Asm.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                Object obj_Libreria_Object = Activator.CreateInstance(obj_Libreria_Type);
                // The lookup covers only non-public instance methods. If no method matches,
                // GetMethod returns null, Invoke then throws, and the exception is logged below.
                System.Reflection.MethodInfo obj_Libreria_Method = obj_Libreria_Object.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENCION_ABS_F3, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                object[] parametersArray = new object[] { g_str_NombreOpcion_BuscarDatos };
                g_obj_ABS_F3 = ((ABS_F3)(obj_Libreria_Method.Invoke(obj_Libreria_Object, parametersArray)));
            }
            catch (Exception ex)
            {
                // Errors are logged under the option name and not rethrown, so loading never fails
                // the host form.
                Control_Errores.Errores_Log(g_str_NombreOpcion_BuscarDatos, ex, "Selsaro_F3_SoloSeleccion/Selsaro_F3_SoloSeleccion_Load");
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
            F3_Pulsado(ex_txt_Codigo);
        }

        /// <summary>
        /// F3 starts a search for the box that raised the event. Any other key, including keys that
        /// do not edit text, marks the code as possibly changed. The snapshot comparison in
        /// LostFocus filters out those cases.
        /// </summary>
        private void ex_txt_Codigo_Selsaro_TextBox_Evento_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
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
            // Takes a snapshot of the text on entry. LostFocus compares against it, so typing and
            // then restoring the same value starts no search.
            ex_txt_Codigo.Tag = ex_txt_Codigo.Text;
        }

        private void ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A search runs only when a key was pressed and the text differs from the entry
                // snapshot. The flag is cleared before calling Buscar, so it stays cleared even if
                // the search throws.
                if (g_bol_Cambio_Codigo)
                {
                    g_bol_Cambio_Codigo = false;
                    // Tag is expected to have been set by the GotFocus handler. If it is still
                    // null, the exception goes to the catch and is logged.
                    if (!(ex_txt_Codigo.Tag.ToString().Equals(ex_txt_Codigo.Text)))
                    {
                        g_str_Filtro = ex_txt_Codigo.Text;
                        // The field name comes from the option's ABS_F3, so the search targets
                        // whichever code column that library defines.
                        g_str_CampoBusqueda = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();
                        Buscar(g_str_Filtro, g_str_CampoBusqueda);
                    }
                }
                g_bol_Cambio_Codigo = false;
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_SoloSeleccion/ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus");
            }
        }

        private void ex_txt_Codigo_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            // Requires the container to be assigned. While the container is enabled, every text
            // change marks the screen as modified.
            if (g_P_Base_Contenedor.Enabled)
            {
                g_P_Base_Contenedor.P_Base_SeModificoDatosPantalla = true;
            }

            if (Selsaro_F3_SoloSeleccion_Evento_TextChanged != null)
            {
                Selsaro_F3_SoloSeleccion_Evento_TextChanged(this, e);
            }
        }

        private void ex_btn_F3_Descripcion_Click(object sender, EventArgs e)
        {
            F3_Pulsado(ex_txt_Descripcion);
        }

        /// <summary>
        /// Follows the same F3 and change-flag rules as the code box, but for the description box
        /// and its own flag.
        /// </summary>
        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    F3_Pulsado(sender as Selsaro_TextBox);
                    break;
                default:
                    g_bol_Cambio_Descripcion = true;
                    break;
            }
        }

        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            ex_txt_Descripcion.Tag = ex_txt_Descripcion.Text;
        }

        /// <summary>
        /// Follows the code box's snapshot and flag logic, but searches by the description field
        /// name taken from g_obj_ABS_F3.
        /// </summary>
        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (g_bol_Cambio_Descripcion)
                {
                    g_bol_Cambio_Descripcion = false;
                    if (!(ex_txt_Descripcion.Tag.ToString().Equals(ex_txt_Descripcion.Text)))
                    {
                        g_str_Filtro = ex_txt_Descripcion.Text;
                        g_str_CampoBusqueda = g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION();
                        Buscar(g_str_Filtro, g_str_CampoBusqueda);
                    }
                }
                g_bol_Cambio_Descripcion = false;
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_SoloSeleccion/ex_txt_Descripcion_Selsaro_TextBox_Evento_LostFocus");
            }
        }

        /// <summary>
        /// Does the same as the code box handler, so changes in either box reach subscribers
        /// through the single Selsaro_F3_SoloSeleccion_Evento_TextChanged event.
        /// </summary>
        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {

            if (g_P_Base_Contenedor.Enabled)
            {
                g_P_Base_Contenedor.P_Base_SeModificoDatosPantalla = true;
            }

            if (Selsaro_F3_SoloSeleccion_Evento_TextChanged != null)
            {
                Selsaro_F3_SoloSeleccion_Evento_TextChanged(this, e);
            }

        }
    }
}
