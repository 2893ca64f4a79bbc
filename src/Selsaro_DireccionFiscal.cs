/*
 * Edits one postal address through lookup controls for country, province, municipality, town and
 * street type, plus free-text fields for street name, number, block, staircase, floor, door,
 * postal code and extra details. The containing screen must call ActualizarRegistros first,
 * because it binds the lookups to that screen and fills the numbering-type list that CargarDatos
 * later searches. It then fills the control with CargarDatos or clears it with VaciarDatos, and
 * reads it back through ValidarDatos and Obtener_Modelo_Para_Grabacion. The geographic lookups
 * form a cascade (country, province, municipality, town): each completed search clears and
 * re-enables the levels below it through Actualizar_Provincia, Actualizar_Municipio and
 * Actualizar_Poblacion. g_mdl_GEN_Direcciones holds the loaded record, and its id is carried into
 * every model the control builds. Obtener_Modelo_A_Copiar and Copiar move an address from one
 * instance into another while the receiver keeps its own record id.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_EntityFramework;
using Selsaro_Formularios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_DireccionFiscal : UserControl
    {
        #region Lista_de_variables

        /// <summary>
        /// Numbering-type options shown in ex_cbo_TipoNumeracion. The field stays null until
        /// ActualizarRegistros fills it, and CargarDatos looks up the stored numbering type in this
        /// list.
        /// </summary>
        private List<INTERNO_ComboBox_Modelo> g_lst_INTERNO_ComboBox_Modelo_TipoNumeracion = null;

        /// <summary>
        /// Record last passed to CargarDatos, or null after VaciarDatos or before any load. Only
        /// its id is read back: the grabación, copy and Copiar paths use it, or -1 when it is null.
        /// </summary>
        private Selsaro_EntityFramework.GEN_Direcciones g_mdl_GEN_Direcciones = null;

        /// <summary>
        /// Exposes the country code for containers that react to the selected country, for example
        /// alongside Selsaro_DireccionFiscal_Pais_Actualizado.
        /// </summary>
        public string Selsaro_F3_Pais_Codigo
        {
            get { return ex_usc_F3_Pais.Selsaro_F3_Codigo; }
        }

        /// <summary>
        /// Address type set by the container; ex_btn_Copiar_click passes it in the
        /// boton_Copiar_Click arguments so handlers can tell which panel asked for the copy.
        /// </summary>
        private int g_int_TipoDireccion;

        public int int_TIPODIRECCION
        {
            get { return g_int_TipoDireccion; }
            set { g_int_TipoDireccion = value; }
        }
        #endregion

        #region Lista_Variables_GLOBALES

        public List<Selsaro_Direccion> Selsaro_Direccion_RELACIONADOS_Objeto
        {
            get
            {
                return g_lst_Selsaro_Direccion;
            }

            set
            {
                g_lst_Selsaro_Direccion = value;
            }
        }
        internal List<Selsaro_Direccion> g_lst_Selsaro_Direccion;

        public List<Selsaro_DireccionFiscal> Selsaro_DireccionFiscal_RELACIONADOS_Objeto
        {
            get
            {
                return g_lst_Selsaro_DireccionFiscal;
            }

            set
            {
                g_lst_Selsaro_DireccionFiscal = value;
            }
        }
        internal List<Selsaro_DireccionFiscal> g_lst_Selsaro_DireccionFiscal;

        /// <summary>
        /// Raised by the copy button with an INTERNO_EventArgs built from g_int_TipoDireccion; the
        /// control itself copies nothing when it fires.
        /// </summary>
        public event EventHandler<INTERNO_EventArgs> boton_Copiar_Click;
        /// <summary>
        /// Raised after a country search ends, carrying the country code the lookup holds at that
        /// moment, before the lower levels are cleared.
        /// </summary>
        public event EventHandler<INTERNO_EventArgs_String> Selsaro_DireccionFiscal_Pais_Actualizado;

        #endregion Lista_Variables_GLOBALES

        public Selsaro_DireccionFiscal()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every child control already exists when this
            // control is passed in.
            Repintar.Empezar(this);
        }

        // se llama desde el cargar de la pantalla contenedora
        public void ActualizarRegistros(P_Base _frm_Pantalla_DeDondeHereda)
        {
            // Every lookup gets its search option and the containing screen; the province,
            // municipality and town lookups stay disabled from the designer until the cascade
            // methods enable them.
            try
            {
                #region Configuración Selsaro_F3 Pais
                ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_PAIS;
                ex_usc_F3_Pais.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
                #endregion

                #region Configuración Selsaro_F3 Provincia
                ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_PROVINCIA;
                ex_usc_F3_Provincia.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
                #endregion

                #region Configuración Selsaro_F3 Municipio
                ex_usc_F3_Municipio.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_MUNICIPIO;
                ex_usc_F3_Municipio.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
                #endregion

                #region Configuración Selsaro_F3 Poblacion
                ex_usc_F3_Poblacion.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_POBLACION;
                ex_usc_F3_Poblacion.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
                #endregion

                #region Configuración Selsaro_F3 TipoVia
                ex_usc_F3_TipoVia.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_TIPOVIA;
                ex_usc_F3_TipoVia.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
                #endregion

                #region Tipo de numeración
                // Replaces any earlier list, so calling this method twice rebinds the combo box to
                // a fresh list and selects its first entry again.
                g_lst_INTERNO_ComboBox_Modelo_TipoNumeracion = Selsaro_General.General.ListadosEstaticos.Listado_Tipo_Numeracion();

                ex_cbo_TipoNumeracion.DataSource = g_lst_INTERNO_ComboBox_Modelo_TipoNumeracion;
                ex_cbo_TipoNumeracion.SelectedIndex = 0;

                #endregion
            }
            catch (Exception ex)
            {
                // A failure is only logged and not rethrown. The list can then stay null, and a
                // later CargarDatos would fail at the numbering-type lookup and log that error
                // instead.
                Control_Errores.Errores_Log("", ex, "Selsaro_DireccionFiscalSelsaro_DireccionFiscal");
            }
        }

        /// <summary>
        /// Fills every control from a stored address. GEN_Paises and GEN_Provincias are read
        /// without a null check, so a model missing either one throws at that point; the exception
        /// is logged and the remaining fields are left as they were. Municipality, town and street
        /// type are optional and are filled only when present; when one is null, the lookup keeps
        /// whatever it held before. To restore the numbering type, the method looks for the first
        /// list entry whose Identificador equals tipoNumeracion. When nothing matches,
        /// FirstOrDefault gives null, IndexOf gives -1, and the combo box ends up with no
        /// selection.
        /// </summary>
        public void CargarDatos(GEN_Direcciones _mdl_GEN_Direcciones)
        {
            try
            {
                // Keeps the model so its id can be reused when the address is saved or copied.
                g_mdl_GEN_Direcciones = _mdl_GEN_Direcciones;

                ex_usc_F3_Pais.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Paises.id;
                ex_usc_F3_Pais.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Paises.codigo_ISO2D;
                ex_usc_F3_Pais.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Paises.descripcion;
                ex_usc_F3_Pais.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Paises.fechaBorrado;

                ex_usc_F3_Provincia.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Provincias.id;
                ex_usc_F3_Provincia.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Provincias.codigo;
                ex_usc_F3_Provincia.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Provincias.descripcion;
                ex_usc_F3_Provincia.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Provincias.fechaBorrado;

                if (_mdl_GEN_Direcciones.GEN_Municipios != null)
                {
                    ex_usc_F3_Municipio.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Municipios.id;
                    ex_usc_F3_Municipio.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Municipios.codigoINE;
                    ex_usc_F3_Municipio.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Municipios.descripcion;
                    ex_usc_F3_Municipio.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Municipios.fechaBorrado;
                }

                if (_mdl_GEN_Direcciones.GEN_Poblaciones != null)
                {
                    ex_usc_F3_Poblacion.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Poblaciones.id;
                    ex_usc_F3_Poblacion.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Poblaciones.codigo;
                    ex_usc_F3_Poblacion.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Poblaciones.descripcion;
                    ex_usc_F3_Poblacion.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Poblaciones.fechaBorrado;
                }

                if (_mdl_GEN_Direcciones.GEN_TiposVias != null)
                {
                    ex_usc_F3_TipoVia.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_TiposVias.id;
                    ex_usc_F3_TipoVia.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_TiposVias.codigoINE;
                    ex_usc_F3_TipoVia.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_TiposVias.descripcion;
                    ex_usc_F3_TipoVia.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_TiposVias.fechaBorrado;
                }

                ex_txt_Bloque.Text = _mdl_GEN_Direcciones.bloque;
                ex_txt_Calificador.Text = _mdl_GEN_Direcciones.calificadorNumero;
                ex_txt_CodigoPostal.Text = _mdl_GEN_Direcciones.codigoPostal;
                ex_txt_DatosComplementarios.Text = _mdl_GEN_Direcciones.datosComplementariosDomicilio;
                ex_txt_Escalera.Text = _mdl_GEN_Direcciones.escalera;
                ex_txt_NombreVia.Text = _mdl_GEN_Direcciones.nombreVia;
                ex_txt_NumeroCasa.Text = _mdl_GEN_Direcciones.numeroCasa;
                ex_txt_Planta.Text = _mdl_GEN_Direcciones.planta;
                ex_txt_Portal.Text = _mdl_GEN_Direcciones.portal;
                ex_txt_Puerta.Text = _mdl_GEN_Direcciones.puerta;

                // Tipo Numeracion
                ex_cbo_TipoNumeracion.SelectedIndex = g_lst_INTERNO_ComboBox_Modelo_TipoNumeracion.IndexOf(
                                                     g_lst_INTERNO_ComboBox_Modelo_TipoNumeracion.Where(m => m.Identificador.Equals(_mdl_GEN_Direcciones.tipoNumeracion))
                                                     .FirstOrDefault());

                // Passes false so the province, municipality and town just loaded are kept. The
                // call only enables each level whose parent has an id above 0 and points its
                // search at that parent.
                Actualizar_Provincia(false);
            }
            catch (Exception s)
            {
                // As with ActualizarRegistros, a failure is logged and not rethrown, so the caller
                // cannot tell whether the control was filled completely.
                Control_Errores.Errores_Log("", s, "Selsaro_DireccionFiscal/CargarDatos");
            }
        }

        /// <summary>
        /// Returns the control to a new-address state. Later saves then produce id -1, and every
        /// dependent lookup ends up cleared and disabled.
        /// </summary>
        public void VaciarDatos()
        {
            // Dropping the loaded model makes Obtener_Modelo_Para_Grabacion and
            // Obtener_Modelo_A_Copiar emit id -1 until the next CargarDatos.
            g_mdl_GEN_Direcciones = null;

            ex_usc_F3_Pais.Selsaro_F3_Id = -1;
            ex_usc_F3_Pais.Selsaro_F3_Codigo = string.Empty;
            ex_usc_F3_Pais.Selsaro_F3_Descripcion = string.Empty;
            ex_usc_F3_Pais.Selsaro_F3_FechaBorrado = null;

            // The country must be reset before this call. With its id now -1, the cascade clears
            // province, municipality and town and also disables all three.
            Actualizar_Provincia(true);

            ex_usc_F3_TipoVia.Selsaro_F3_Id = -1;
            ex_usc_F3_TipoVia.Selsaro_F3_Codigo = string.Empty;
            ex_usc_F3_TipoVia.Selsaro_F3_Descripcion = string.Empty;
            ex_usc_F3_TipoVia.Selsaro_F3_FechaBorrado = null;

            ex_txt_Bloque.Text = "";
            ex_txt_Calificador.Text = "";
            ex_txt_CodigoPostal.Text = "";
            ex_txt_DatosComplementarios.Text = "";
            ex_txt_Escalera.Text = "";
            ex_txt_NombreVia.Text = "";
            ex_txt_NumeroCasa.Text = "";
            ex_txt_Planta.Text = "";
            ex_txt_Portal.Text = "";
            ex_txt_Puerta.Text = "";

            // Clears the selection instead of going back to index 0, so a save made after this
            // leaves tipoNumeracion unset.
            ex_cbo_TipoNumeracion.SelectedItem = null;
        }

        public INTERNO_ValorDevuelto_Modelo ValidarDatos()
        {
            INTERNO_ValorDevuelto_Modelo _mdl_Retorno = new INTERNO_ValorDevuelto_Modelo();
            _mdl_Retorno.TodoCorrecto = true;

            // Text is trimmed before checking, so fields holding only spaces count as empty. The
            // numbering-type combo box is not part of this test.
            if (ex_txt_NombreVia.Text.Trim().Length > 0
                    || ex_txt_CodigoPostal.Text.Trim().Length > 0
                    || ex_txt_Calificador.Text.Trim().Length > 0
                    || ex_txt_NumeroCasa.Text.Trim().Length > 0
                    || ex_txt_Bloque.Text.Trim().Length > 0
                    || ex_txt_Portal.Text.Trim().Length > 0
                    || ex_txt_Escalera.Text.Trim().Length > 0
                    || ex_txt_Planta.Text.Trim().Length > 0
                    || ex_txt_Puerta.Text.Trim().Length > 0
                    || ex_txt_DatosComplementarios.Text.Trim().Length > 0
                    || ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length > 0
                    || ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length > 0
                    || ex_usc_F3_Municipio.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Municipio.Selsaro_F3_Descripcion.Trim().Length > 0
                    || ex_usc_F3_Poblacion.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Poblacion.Selsaro_F3_Descripcion.Trim().Length > 0
                    || ex_usc_F3_TipoVia.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_TipoVia.Selsaro_F3_Descripcion.Trim().Length > 0)
            {
                if (_mdl_Retorno.TodoCorrecto
                        && ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length == 0
                        && ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length == 0)
                {
                    _mdl_Retorno.TodoCorrecto = false;
                    _mdl_Retorno.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(ex_usc_F3_Pais.Selsaro_F3_Titulo);
                    _mdl_Retorno.Objeto = ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }

                // A lookup counts as resolved only when its id differs from -1. For example, a
                // country code typed by hand whose search never completed keeps id -1 and is
                // reported as incorrect.
                if (_mdl_Retorno.TodoCorrecto
                        && (ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length > 0)
                        && ex_usc_F3_Pais.Selsaro_F3_Id == -1)
                {
                    _mdl_Retorno.TodoCorrecto = false;
                    _mdl_Retorno.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Pais.Selsaro_F3_Titulo);
                    _mdl_Retorno.Objeto = ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }

                // Province is required like country. Municipality, town and street type below are
                // only checked for unresolved text, so leaving them blank is accepted.
                if (_mdl_Retorno.TodoCorrecto
                        && ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length == 0
                        && ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length == 0)
                {
                    _mdl_Retorno.TodoCorrecto = false;
                    _mdl_Retorno.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(ex_usc_F3_Provincia.Selsaro_F3_Titulo);
                    _mdl_Retorno.Objeto = ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }

                if (_mdl_Retorno.TodoCorrecto
                        && (ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length > 0)
                        && ex_usc_F3_Provincia.Selsaro_F3_Id == -1)
                {
                    _mdl_Retorno.TodoCorrecto = false;
                    _mdl_Retorno.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Provincia.Selsaro_F3_Titulo);
                    _mdl_Retorno.Objeto = ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }

                if (_mdl_Retorno.TodoCorrecto
                        && (ex_usc_F3_Municipio.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Municipio.Selsaro_F3_Descripcion.Trim().Length > 0)
                        && ex_usc_F3_Municipio.Selsaro_F3_Id == -1)
                {
                    _mdl_Retorno.TodoCorrecto = false;
                    _mdl_Retorno.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Municipio.Selsaro_F3_Titulo);
                    _mdl_Retorno.Objeto = ex_usc_F3_Municipio.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }

                if (_mdl_Retorno.TodoCorrecto
                        && (ex_usc_F3_Poblacion.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_Poblacion.Selsaro_F3_Descripcion.Trim().Length > 0)
                        && ex_usc_F3_Poblacion.Selsaro_F3_Id == -1)
                {
                    _mdl_Retorno.TodoCorrecto = false;
                    _mdl_Retorno.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Poblacion.Selsaro_F3_Titulo);
                    _mdl_Retorno.Objeto = ex_usc_F3_Poblacion.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }

                if (_mdl_Retorno.TodoCorrecto
                        && (ex_usc_F3_TipoVia.Selsaro_F3_Codigo.Trim().Length > 0 || ex_usc_F3_TipoVia.Selsaro_F3_Descripcion.Trim().Length > 0)
                        && ex_usc_F3_TipoVia.Selsaro_F3_Id == -1)
                {
                    _mdl_Retorno.TodoCorrecto = false;
                    _mdl_Retorno.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_TipoVia.Selsaro_F3_Titulo);
                    _mdl_Retorno.Objeto = ex_usc_F3_TipoVia.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
                }
            }

            // When no check failed, Mensaje and Objeto are left unset.
            return _mdl_Retorno;
        }

        /// <summary>
        /// Overload for callers without installer company, certifying body or the last owner id; it
        /// passes null for those three.
        /// </summary>
        public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado
                                                                , long? _lng_idSocio, long? _lng_idEmpresa)
        {
            return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio,
                                                _lng_idEmpresa, null, null, null);
        }

        /// <summary>
        /// Overload that passes null only for the last owner id.
        /// </summary>
        public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado
                                                                , long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_EmpresaInstaladora, long? _lng_OrganismoCentificador)
        {
            return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio,
                                                _lng_idEmpresa, _lng_EmpresaInstaladora, _lng_OrganismoCentificador, null);
        }

        /// <summary>
        /// Builds a new model to save from the current controls; only the owner ids given by the
        /// caller end up on it. The id comes from the loaded record, or -1 when none is loaded.
        /// Apart from the id, the model is filled only when a street name is present.
        /// </summary>
        public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado
                                                                , long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_EmpresaInstaladora, long? _lng_OrganismoCentificador, long? _lng_idAgenciaHermes)
        {
            GEN_Direcciones _mdl_GEN_Direcciones_musgos = new GEN_Direcciones();

            #region Zona de Auditoría
            // Keeps the loaded record's id so saving updates that record. After VaciarDatos or on
            // a new screen the id is -1.
            _mdl_GEN_Direcciones_musgos.id = (g_mdl_GEN_Direcciones != null) ? g_mdl_GEN_Direcciones.id : -1;
            #endregion

            // Only this trimmed test decides whether the address is filled. The stored texts below
            // are copied untrimmed.
            if (ex_txt_NombreVia.Text.Trim().Length > 0)
            {
                _mdl_GEN_Direcciones_musgos.idCliente = _lng_idCliente;
                _mdl_GEN_Direcciones_musgos.idProveedor = _lng_idProveedor;
                _mdl_GEN_Direcciones_musgos.idEmpleado = _lng_idEmpleado;
                _mdl_GEN_Direcciones_musgos.idSocio = _lng_idSocio;
                _mdl_GEN_Direcciones_musgos.idEmpresa = _lng_idEmpresa;
                _mdl_GEN_Direcciones_musgos.idEmpresaInstaladora = _lng_EmpresaInstaladora;
                _mdl_GEN_Direcciones_musgos.idOrganismoCertificador = _lng_OrganismoCentificador;
                _mdl_GEN_Direcciones_musgos.idAgenciaHermes = _lng_idAgenciaHermes;

                _mdl_GEN_Direcciones_musgos.tipoDireccion = _str_TipoDireccion;

                // Optional lookups are written as null when their id is -1 or lower, so an
                // unresolved street type is saved as no street type.
                if (ex_usc_F3_TipoVia.Selsaro_F3_Id > -1)
                {
                    _mdl_GEN_Direcciones_musgos.idTipoVia = ex_usc_F3_TipoVia.Selsaro_F3_Id;
                }
                else
                {
                    _mdl_GEN_Direcciones_musgos.idTipoVia = null;
                }

                _mdl_GEN_Direcciones_musgos.nombreVia = ex_txt_NombreVia.Text;

                // When nothing is selected, tipoNumeracion is left at the new model's default.
                if (ex_cbo_TipoNumeracion.SelectedItem != null)
                {
                    _mdl_GEN_Direcciones_musgos.tipoNumeracion = ((INTERNO_ComboBox_Modelo)ex_cbo_TipoNumeracion.SelectedItem).Identificador;
                }

                _mdl_GEN_Direcciones_musgos.calificadorNumero = ex_txt_Calificador.Text;
                _mdl_GEN_Direcciones_musgos.numeroCasa = ex_txt_NumeroCasa.Text;
                _mdl_GEN_Direcciones_musgos.bloque = ex_txt_Bloque.Text;
                _mdl_GEN_Direcciones_musgos.portal = ex_txt_Portal.Text;
                _mdl_GEN_Direcciones_musgos.escalera = ex_txt_Escalera.Text;
                _mdl_GEN_Direcciones_musgos.planta = ex_txt_Planta.Text;
                _mdl_GEN_Direcciones_musgos.puerta = ex_txt_Puerta.Text;
                _mdl_GEN_Direcciones_musgos.codigoPostal = ex_txt_CodigoPostal.Text;
                _mdl_GEN_Direcciones_musgos.datosComplementariosDomicilio = ex_txt_DatosComplementarios.Text;

                // Country and province ids are copied directly, so they can be -1 here.
                // ValidarDatos is what rejects that case before a save.
                _mdl_GEN_Direcciones_musgos.idPais = ex_usc_F3_Pais.Selsaro_F3_Id;

                _mdl_GEN_Direcciones_musgos.idProvincia = ex_usc_F3_Provincia.Selsaro_F3_Id;

                // Same rule as street type: a municipality or town with id -1 or lower is saved as
                // null.
                if (ex_usc_F3_Municipio.Selsaro_F3_Id > -1)
                {
                    _mdl_GEN_Direcciones_musgos.idMunicipio = ex_usc_F3_Municipio.Selsaro_F3_Id;
                }
                else
                {
                    _mdl_GEN_Direcciones_musgos.idMunicipio = null;
                }

                if (ex_usc_F3_Poblacion.Selsaro_F3_Id > -1)
                {
                    _mdl_GEN_Direcciones_musgos.idPoblacion = ex_usc_F3_Poblacion.Selsaro_F3_Id;
                }
                else
                {
                    _mdl_GEN_Direcciones_musgos.idPoblacion = null;
                }
            }
            else // Sin nombre de vía la dirección queda vacía y no se graba
            {
                _mdl_GEN_Direcciones_musgos.nombreVia = "";
            }
            return _mdl_GEN_Direcciones_musgos;
        }

        /// <summary>
        /// Builds a detached model that another panel can pass to Copiar. Country, province,
        /// municipality, town and street type navigations are always created and filled with
        /// placeholders of -1 and empty strings when unset. This way the receiving CargarDatos can
        /// read GEN_Paises and GEN_Provincias without a null check failing.
        /// </summary>
        public GEN_Direcciones Obtener_Modelo_A_Copiar()
        {
            // The id taken from this panel's loaded record is not kept by the receiver, because
            // Copiar overwrites it with the receiver's own id.
            GEN_Direcciones _mdl_GEN_Direcciones_Copiar = new GEN_Direcciones();

            #region Zona de Auditoría
            _mdl_GEN_Direcciones_Copiar.id = (g_mdl_GEN_Direcciones != null) ? g_mdl_GEN_Direcciones.id : -1;

            #endregion

            _mdl_GEN_Direcciones_Copiar.GEN_Paises = new GEN_Paises();
            _mdl_GEN_Direcciones_Copiar.GEN_Provincias = new GEN_Provincias();
            _mdl_GEN_Direcciones_Copiar.GEN_Municipios = new GEN_Municipios();
            _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones = new GEN_Poblaciones();
            _mdl_GEN_Direcciones_Copiar.GEN_TiposVias = new GEN_TiposVias();

            // The address type is left empty, since the receiving panel supplies its own type when
            // it later saves.
            _mdl_GEN_Direcciones_Copiar.tipoDireccion = "";

            if (ex_usc_F3_TipoVia.Selsaro_F3_Id > -1)
            {
                _mdl_GEN_Direcciones_Copiar.idTipoVia = ex_usc_F3_TipoVia.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.id = ex_usc_F3_TipoVia.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.codigoINE = ex_usc_F3_TipoVia.Selsaro_F3_Codigo;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.descripcion = ex_usc_F3_TipoVia.Selsaro_F3_Descripcion;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.fechaBorrado = ex_usc_F3_TipoVia.Selsaro_F3_FechaBorrado;
            }
            else
            {
                _mdl_GEN_Direcciones_Copiar.idTipoVia = null;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.id = -1;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.codigoINE = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.descripcion = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_TiposVias.fechaBorrado = null;
            }

            _mdl_GEN_Direcciones_Copiar.nombreVia = ex_txt_NombreVia.Text;

            if (ex_cbo_TipoNumeracion.SelectedItem != null)
            {
                _mdl_GEN_Direcciones_Copiar.tipoNumeracion = ((INTERNO_ComboBox_Modelo)ex_cbo_TipoNumeracion.SelectedItem).Identificador;
            }

            _mdl_GEN_Direcciones_Copiar.calificadorNumero = ex_txt_Calificador.Text;
            _mdl_GEN_Direcciones_Copiar.numeroCasa = ex_txt_NumeroCasa.Text;
            _mdl_GEN_Direcciones_Copiar.bloque = ex_txt_Bloque.Text;
            _mdl_GEN_Direcciones_Copiar.portal = ex_txt_Portal.Text;
            _mdl_GEN_Direcciones_Copiar.escalera = ex_txt_Escalera.Text;
            _mdl_GEN_Direcciones_Copiar.planta = ex_txt_Planta.Text;
            _mdl_GEN_Direcciones_Copiar.puerta = ex_txt_Puerta.Text;
            _mdl_GEN_Direcciones_Copiar.codigoPostal = ex_txt_CodigoPostal.Text;
            _mdl_GEN_Direcciones_Copiar.datosComplementariosDomicilio = ex_txt_DatosComplementarios.Text;
            // Country and province ids are copied even when they are -1, matching the placeholder
            // navigation objects built below.
            _mdl_GEN_Direcciones_Copiar.idPais = ex_usc_F3_Pais.Selsaro_F3_Id;

            if (ex_usc_F3_Pais.Selsaro_F3_Id > -1)
            {
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.id = ex_usc_F3_Pais.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.codigo_ISO2D = ex_usc_F3_Pais.Selsaro_F3_Codigo;
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.descripcion = ex_usc_F3_Pais.Selsaro_F3_Descripcion;
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.fechaBorrado = ex_usc_F3_Pais.Selsaro_F3_FechaBorrado;
            }
            else
            {
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.id = -1;
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.codigo_ISO2D = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.descripcion = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Paises.fechaBorrado = null;
            }

            _mdl_GEN_Direcciones_Copiar.idProvincia = ex_usc_F3_Provincia.Selsaro_F3_Id;

            if (ex_usc_F3_Provincia.Selsaro_F3_Id > -1)
            {
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.id = ex_usc_F3_Provincia.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.codigo = ex_usc_F3_Provincia.Selsaro_F3_Codigo;
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.descripcion = ex_usc_F3_Provincia.Selsaro_F3_Descripcion;
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.fechaBorrado = ex_usc_F3_Provincia.Selsaro_F3_FechaBorrado;
            }
            else
            {
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.id = -1;
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.codigo = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.descripcion = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Provincias.fechaBorrado = null;
            }

            if (ex_usc_F3_Municipio.Selsaro_F3_Id > -1)
            {
                _mdl_GEN_Direcciones_Copiar.idMunicipio = ex_usc_F3_Municipio.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.id = ex_usc_F3_Municipio.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.codigoINE = ex_usc_F3_Municipio.Selsaro_F3_Codigo;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.descripcion = ex_usc_F3_Municipio.Selsaro_F3_Descripcion;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.fechaBorrado = ex_usc_F3_Municipio.Selsaro_F3_FechaBorrado;
            }
            else
            {
                _mdl_GEN_Direcciones_Copiar.idMunicipio = null;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.id = -1;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.codigoINE = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.descripcion = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Municipios.fechaBorrado = null;
            }

            if (ex_usc_F3_Poblacion.Selsaro_F3_Id > -1)
            {
                _mdl_GEN_Direcciones_Copiar.idPoblacion = ex_usc_F3_Poblacion.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.id = ex_usc_F3_Poblacion.Selsaro_F3_Id;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.codigo = ex_usc_F3_Poblacion.Selsaro_F3_Codigo;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.descripcion = ex_usc_F3_Poblacion.Selsaro_F3_Descripcion;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.fechaBorrado = ex_usc_F3_Poblacion.Selsaro_F3_FechaBorrado;
            }
            else
            {
                _mdl_GEN_Direcciones_Copiar.idPoblacion = null;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.id = -1;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.codigo = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.descripcion = string.Empty;
                _mdl_GEN_Direcciones_Copiar.GEN_Poblaciones.fechaBorrado = null;
            }
            // Every navigation object is non-null, and lookups without a record carry id -1, so
            // Copiar can call CargarDatos on this model directly.
            return _mdl_GEN_Direcciones_Copiar;
        }

        #region Eventos de Controles
        /// <summary>
        /// Handles a finished country search. The notification goes out first, and only then are
        /// province, municipality and town cleared and re-enabled.
        /// </summary>
        private void ex_usc_F3_Pais_Selsaro_F3_Evento_TerminoBusqueda(object sender, EventArgs e)
        {
            if (Selsaro_DireccionFiscal_Pais_Actualizado != null)
                Selsaro_DireccionFiscal_Pais_Actualizado(sender, new INTERNO_EventArgs_String(ex_usc_F3_Pais.Selsaro_F3_Codigo));
            // Passes true because a new country makes any province, municipality and town already
            // chosen stale.
            Actualizar_Provincia(true);
        }

        /// <summary>
        /// Changing the province clears municipality and town and re-evaluates whether they are
        /// enabled; the country stays untouched.
        /// </summary>
        private void ex_usc_F3_Provincia_Selsaro_F3_Evento_TerminoBusqueda(object sender, EventArgs e)
        {
            Actualizar_Municipio(true);
        }

        /// <summary>
        /// Changing the municipality only clears and re-evaluates the town.
        /// </summary>
        private void ex_usc_F3_Municipio_Selsaro_F3_Evento_TerminoBusqueda(object sender, EventArgs e)
        {
            Actualizar_Poblacion(true);
        }

        /// <summary>
        /// First step of the cascade. When _bol_Vaciar is true, the province is cleared; the
        /// province is then enabled and its search filtered by the country only if the country has
        /// a record. The method always moves on to the municipality with the same flag.
        /// </summary>
        public void Actualizar_Provincia(bool _bol_Vaciar)
        {
            if (_bol_Vaciar)
            {
                ex_usc_F3_Provincia.Selsaro_F3_Id = -1;
                ex_usc_F3_Provincia.Selsaro_F3_Codigo = "";
                ex_usc_F3_Provincia.Selsaro_F3_Descripcion = "";
                ex_usc_F3_Provincia.Selsaro_F3_FechaBorrado = null;
            }

            // This check needs an id above 0, while the save and validation code treats any id
            // above -1 as valid. For example, a country with id 0 is saved but leaves the province
            // disabled.
            if (ex_usc_F3_Pais.Selsaro_F3_Id > 0)
            {
                ex_usc_F3_Provincia.Enabled = true;
                ex_usc_F3_Provincia.Selsaro_F3_RELACIONADOS_Padre_OPCION = Variables.G_STR_OPCION_GEN_PAIS;
                ex_usc_F3_Provincia.Selsaro_F3_RELACIONADOS_Padre_ID = ex_usc_F3_Pais.Selsaro_F3_Id;
            }
            else
            {
                ex_usc_F3_Provincia.Enabled = false;
            }

            // Passing the flag down means true clears every level below, and false only
            // re-evaluates whether each level is enabled.
            Actualizar_Municipio(_bol_Vaciar);
        }

        /// <summary>
        /// Same pattern one level down: it optionally clears the municipality, ties it to the
        /// province when the province id is above 0, and then moves on to the town.
        /// </summary>
        public void Actualizar_Municipio(bool _bol_Vaciar)
        {
            if (_bol_Vaciar)
            {
                ex_usc_F3_Municipio.Selsaro_F3_Id = -1;
                ex_usc_F3_Municipio.Selsaro_F3_Codigo = "";
                ex_usc_F3_Municipio.Selsaro_F3_Descripcion = "";
                ex_usc_F3_Municipio.Selsaro_F3_FechaBorrado = null;
            }

            // When the province is disabled or empty, the municipality is disabled too. Any value
            // it still holds is kept when _bol_Vaciar is false.
            if (ex_usc_F3_Provincia.Selsaro_F3_Id > 0)
            {
                ex_usc_F3_Municipio.Enabled = true;
                ex_usc_F3_Municipio.Selsaro_F3_RELACIONADOS_Padre_OPCION = Variables.G_STR_OPCION_GEN_PROVINCIA;
                ex_usc_F3_Municipio.Selsaro_F3_RELACIONADOS_Padre_ID = ex_usc_F3_Provincia.Selsaro_F3_Id;
            }
            else
            {
                ex_usc_F3_Municipio.Enabled = false;
            }

            Actualizar_Poblacion(_bol_Vaciar);
        }

        /// <summary>
        /// Last level of the cascade. It optionally clears the town and enables it only under a
        /// municipality with an id above 0. Nothing is called after it.
        /// </summary>
        public void Actualizar_Poblacion(bool _bol_Vaciar)
        {
            if (_bol_Vaciar)
            {
                ex_usc_F3_Poblacion.Selsaro_F3_Id = -1;
                ex_usc_F3_Poblacion.Selsaro_F3_Codigo = "";
                ex_usc_F3_Poblacion.Selsaro_F3_Descripcion = "";
                ex_usc_F3_Poblacion.Selsaro_F3_FechaBorrado = null;
            }

            // When the town is enabled, its search is filtered to the chosen municipality through
            // the parent option and parent id.
            if (ex_usc_F3_Municipio.Selsaro_F3_Id > 0)
            {
                ex_usc_F3_Poblacion.Enabled = true;
                ex_usc_F3_Poblacion.Selsaro_F3_RELACIONADOS_Padre_OPCION = Variables.G_STR_OPCION_GEN_MUNICIPIO;
                ex_usc_F3_Poblacion.Selsaro_F3_RELACIONADOS_Padre_ID = ex_usc_F3_Municipio.Selsaro_F3_Id;
            }
            else
            {
                ex_usc_F3_Poblacion.Enabled = false;
            }
        }

        /// <summary>
        /// Only raises boton_Copiar_Click; any handler must fetch the source address, for example
        /// with another panel's Obtener_Modelo_A_Copiar, and pass it to Copiar.
        /// </summary>
        private void ex_btn_Copiar_click(object sender, EventArgs e)
        {
            if (boton_Copiar_Click != null)
                boton_Copiar_Click(sender, new INTERNO_EventArgs(g_int_TipoDireccion));
        }

        /// <summary>
        /// Loads an address that came from elsewhere, while later saves still target this panel's
        /// own record. The incoming model is changed in place: its id is overwritten.
        /// </summary>
        public void Copiar(GEN_Direcciones _mdl_GEN_Direcciones)
        {
            GEN_Direcciones _mdl_GEN_Direcciones_musgos = new GEN_Direcciones();
            // This temporary model exists only to work out this panel's current id, or -1 when
            // nothing is loaded.
            _mdl_GEN_Direcciones_musgos.id = (g_mdl_GEN_Direcciones != null) ? g_mdl_GEN_Direcciones.id : -1;
            // Writes the receiver's id into the incoming model. For example, copying from a panel
            // whose record is 12 into a panel whose record is 30 leaves id 30, so a later save
            // updates record 30.
            _mdl_GEN_Direcciones.id = _mdl_GEN_Direcciones_musgos.id;

            // Clearing first resets the municipality, town and street type. CargarDatos leaves
            // these untouched when the incoming model has them null, so old values would otherwise
            // survive the copy.
            VaciarDatos();

            // CargarDatos stores the incoming model as g_mdl_GEN_Direcciones, so the id written
            // above becomes the one used by the following saves.
            CargarDatos(_mdl_GEN_Direcciones);
        }

        #endregion
    }
}
