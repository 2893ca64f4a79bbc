/*
 * Shows a purchase portfolio listing in a grid. Inicializar_Control builds the grid columns and
 * the sort combo from the ABS_Listado column definitions. Rellenar_DataGrid then starts a
 * BackgroundWorker that loads models from a compras library through reflection, filters them with
 * Filtrar and sends one DataGridViewRow per model to the UI thread through ReportProgress. The
 * full list and its filtered copy are shared state, reused by the filter dialog, the Excel export
 * and refreshes that skip the database. Inicializar_Control must run first, because the fill, the
 * filtering, the export and Ver all read fields it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using Visualizacion = Selsaro_Aplicacion.Visualizacion;

namespace WelneVan.ControlesAuxiliares
{
    public partial class CTU_Cartera_Compras : UserControl
    {
        /// <summary>
        /// Constructor de la clase CTU_Cartera_Compras.
        /// </summary>
        public CTU_Cartera_Compras()
        {
            // Designer setup must run first. It creates the five buttons and the combo whose
            // Bloqueable flags are overridden just below. It also wires every event handler of
            // this class except the worker's three, which Rellenar_DataGrid attaches when it first
            // creates the worker.
            InitializeComponent();

            // The repaint helper receives the control after InitializeComponent, so all nine
            // designer-created children already exist when it runs. No listing data exists yet at
            // this point.
            Selsaro_Aplicacion.Visualizacion.Repintar.Empezar(this);

            //Para que no bloquee a los botones que no son de filtros la pantalla.
            this.ex_btn_Ver.Selsaro_Button_Bloqueable = false;
            // The designer sets Bloqueable to true on each of these controls. These assignments
            // run after it, so the runtime value is false for all five buttons and the sort combo,
            // whatever the designer file holds.
            this.ex_btn_Filtros.Selsaro_Button_Bloqueable = false;
            this.ex_btn_Excel.Selsaro_Button_Bloqueable = false;
            this.ex_btn_OrdenListado.Selsaro_Button_Bloqueable = false;
            this.ex_btn_Actualizar.Selsaro_Button_Bloqueable = false;
            this.ex_cbo_OrdenListado.Selsaro_ComboBox_Bloqueable = false;
        }

        #region Atributos

        /// <summary>
        /// Atributo para almacenar el modelo con los valores generales.
        /// </summary>
        private INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo = null;

        /// <summary>
        /// Atributo para almacenar la fecha por defecto.
        /// </summary>
        private DateTime g_dtt_FechaPorDefecto = DateTime.Now;

        /// <summary>
        /// Formulario origen (desde donde se llama).
        /// </summary>
        private P_Base g_frm_P_Base_Origen = null;

        /// <summary>
        /// Modelo ABS_Listado_CTU_Cartera_Compras de filtros del listado.
        /// </summary>
        private ABS_Listado g_obj_ABS_Listado_CTU_Cartera_Compras = null;

        /// <summary>
        /// Lista para almacenar las columnas a mostrar en CTU_Cartera_Compras.
        /// </summary>
        private List<string> g_lst_ColumnasAMostrar_CTU_Cartera_Compras = new List<string>();

        /// <summary>
        /// Nombre de las columnas del DATAGRIDVIEW (para recuperarlas y marcar los check al abrir el panel de filtros).
        /// </summary>
        private List<INTERNO_ABS_Listado_ColumnasDatos_Modelo> g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas = null;

        /// <summary>
        /// Diccionario para almacenar los filtros en las columnas de datos.
        /// </summary>
        public Dictionary<string, object> g_dct_ListadoFiltros = new Dictionary<string, object>();

        /// <summary>
        /// Tamaño del listado de los registros insertados.
        /// </summary>
        private Int32 g_int_TotalRegistrosInsertados = 0;

        /// <summary>
        /// Tamaño del listado de los registros a mostrar.
        /// </summary>
        private Int32 g_int_TotalRegistros = 0;

        /// <summary>
        /// Lista para almacenar los INTERNO_Filtro_OpcionPadre_Modelo.
        /// </summary>
        private List<INTERNO_Filtro_OpcionPadre_Modelo> g_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();

        /// <summary>
        /// Lista para almacenar los correspondiente con los modelos para rellenar el listado.
        /// </summary>
        private List<Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo> g_lst_INTERNO_CTU_Cartera_Compras_Modelo = null;


        /// <summary>
        /// Lista para almacenar los correspondiente con los modelos para rellenar el listado (ya filtrado).
        /// </summary>
        private List<Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo> g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas = null;

        /// <summary>
        /// Enumerado de tipos de filtro (si todos, o por proveedor concreto).
        /// </summary>
        private Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO g_obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO = Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Todos;
        
        /// <summary>
        /// Identificador del documento que se quiere ver (si todos o un proveedor lo que toque en el filtrado).
        /// </summary>
        private Int64 g_lng_idDocumento = -1;

        /// <summary>
        /// Para evitar que ejecute el evento de cambio de la combo de cuentas, al mismo tiempo que carga.
        /// </summary>
        private bool g_bol_BloquearPorCargaInicial = false;

        #endregion

        /// <summary>
        /// Método para el inicializado del control CTU_Cartera_Compras.
        /// </summary>
        /// <param name="_mdl_INTERNO_ValoresGenerales_Modelo">Modelo con los valores generales (empresa, delegación, ejercicio, usuario, permisos, plan contable, divisas...).</param>
        /// <param name="_dtt_FechaPorDefecto">Fecha por defecto (según lo indicado en Opciones del sistema).</param>
        /// <param name="_frm_P_Base_Origen">Formulario origen (desde donde se llama).</param>
        public void Inicializar_Control(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo,
                                           DateTime _dtt_FechaPorDefecto,
                                           P_Base _frm_P_Base_Origen)
        {
            // Any exception here is logged and swallowed, and callers get no sign of failure. A
            // failure part way through leaves the grid with only the columns added so far. The
            // finally block always clears the load flag, so the combo's change event sorts
            // normally afterwards.
            try
            {
                //Valores generales (empresa, delegación, ejercicio, usuario, permisos...).
                g_mdl_INTERNO_ValoresGenerales_Modelo = _mdl_INTERNO_ValoresGenerales_Modelo;

                //Fecha por defecto.
                g_dtt_FechaPorDefecto = _dtt_FechaPorDefecto;

                //Formulario origen (desde donde se llama).
                g_frm_P_Base_Origen = _frm_P_Base_Origen;

                //ABS_Listado de filtros a usar.
                g_obj_ABS_Listado_CTU_Cartera_Compras = new Selsaro_Aplicacion.Modelos_ControlesPersonalizados.ABS_Listado_CTU_Cartera_Compras(_mdl_INTERNO_ValoresGenerales_Modelo);

                //Evitar que ejecute el evento de cambio, al mismo tiempo que carga.
                g_bol_BloquearPorCargaInicial = true;

                // Columns are built by hand below, so automatic generation is switched off.
                // Transformar_Modelo_A_Row_AlbaranLinea fills cells by position and relies on the
                // grid columns being in exactly the order of the column definition list. Drag
                // reordering by the user changes only DisplayIndex, not the collection index, so
                // that match still holds.
                ex_dgv_Listado.AutoGenerateColumns = false;

                //Obtenes las columnas del datagrid.
                g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas = g_obj_ABS_Listado_CTU_Cartera_Compras.LISTADO_COLUMNAS().Values.ToList();

                //Dibujar la cabecera de las columnas.
                foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas)
                {
                    //Creación de la columna.
                    DataGridViewTextBoxColumn ex_dgv_ColumnaDatos = new DataGridViewTextBoxColumn();
                    // DataPropertyName and Name both take the internal description.
                    // Ordenar_DataGridView, the visibility loop in the filter handler,
                    // CellFormatting, Ver and the Excel export all find columns by this Name. The
                    // row builder uses the same string as the model property name to read.
                    ex_dgv_ColumnaDatos.DataPropertyName = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna;
                    ex_dgv_ColumnaDatos.Name = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna;
                    ex_dgv_ColumnaDatos.HeaderText = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_AMostrar;

                    //Ocultar columnas en función de lo indicado en ABS_Listado_CTU_Cartera_Compras.
                    bool bol_Visible = true;
                    // Visibility rule: a NoOcultable column is always visible. Otherwise Oculto
                    // hides it, and if Oculto is false, Mostrado_PorDefecto decides. For example,
                    // NoOcultable false, Oculto false and Mostrado_PorDefecto false give a hidden
                    // column that is still offered in the sort combo, because only Oculto keeps a
                    // column out of the combo.
                    if (!mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.NoOcultable)
                    {
                        //Si marca que está oculto siempre.
                        if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Oculto)
                        {
                            bol_Visible = false;
                        }
                        else
                        {
                            //Si no está para mostrar por defecto.
                            if (!mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Mostrado_PorDefecto)
                            {
                                bol_Visible = false;
                            }
                        }
                    }

                    ex_dgv_ColumnaDatos.Visible = bol_Visible;

                    // Only columns visible at start go into the shown-columns list. The list stays
                    // as built here until an accepted filter dialog replaces it, and
                    // Cargar_Combo_Orden and the Excel-independent visibility loop read it then.
                    if (bol_Visible)
                    {
                        //Guardo la lista de columnas a mostrar.
                        g_lst_ColumnasAMostrar_CTU_Cartera_Compras.Add(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna);
                    }

                    // Date columns use the short-date format "d". The cells hold DateTime values,
                    // so the grid shows the current culture's short date pattern and sorting
                    // compares dates rather than text.
                    if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.FECHA))
                    {
                        ex_dgv_ColumnaDatos.DefaultCellStyle.Format = "d";
                    }

                    //Ajustar tamaño de columna.
                    if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Ancho > 0)
                    {
                        // A width of zero or less keeps the grid's default column width.
                        ex_dgv_ColumnaDatos.Width = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Ancho;
                    }

                    //Ponerlas de solo lectura.
                    ex_dgv_ColumnaDatos.ReadOnly = true;

                    //Cabeceras y columnas alineadas a la derecha en función de si numérico o no.
                    if ((mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.ENTERO))
                        || (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.LONG))
                        || (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.NUMERICO))
                        || (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.STRING_NUMEROS)))
                    {
                        // ENTERO, LONG, NUMERICO and STRING_NUMEROS columns are right aligned, and
                        // everything else is left aligned. STRING_NUMEROS counts as numeric
                        // because the row builder stores those values as long.
                        ex_dgv_ColumnaDatos.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                    {
                        ex_dgv_ColumnaDatos.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }

                    //Añadir las columnas.
                    ex_dgv_Listado.Columns.Add(ex_dgv_ColumnaDatos);

                    //Cargar fitltros para ordenar.
                    if (!mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Oculto)
                    {
                        // Every column that is not Oculto is offered for sorting, including
                        // columns hidden by Mostrado_PorDefecto. Once the filter dialog is
                        // accepted, Cargar_Combo_Orden narrows the combo to the columns actually
                        // shown. The item identifier is the column Name, which is how sorting and
                        // header clicks map a combo item back to a grid column.
                        ex_cbo_OrdenListado.Items.Add(new INTERNO_ComboBox_Modelo(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna,
                                                mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_AMostrar,
                                                null));
                    }
                }

                //La primera de la lista por defecto.
                ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo>().Where(m => m.Identificador.Equals("NumeroOrden_Mostrar")).FirstOrDefault();
            }
            catch (Exception exc)
            {
                // The method path is passed as the log location. The exception is not rethrown.
                Control_Errores.Errores_Log(String.Empty, exc, "CTU_Cartera_Compras/Inicializar_Control");
            }
            finally
            {
                //Ya no hay bloqueo.
                g_bol_BloquearPorCargaInicial = false;
            }
        }

        /// <summary>
        /// Método para el rellenado del DataGridView.
        /// </summary>
        /// <param name="_obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO">Enumerado de tipos de documento (si todos, o por proveedor concreto).</param>
        /// <param name="_lng_idDocumento">Identificador del documento que se quiere ver (si todos o un proveedor lo que toque en el filtrado).</param>
        /// <param name="_bol_Buscar_BD">Indica si hay que volver a buscar los datos en la BD.</param>
        public void Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO _obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO,
                                        Int64 _lng_idDocumento, bool _bol_Buscar_BD)
        {
            // Must be called on the UI thread, because it clears the grid rows and resets the
            // progress bar directly before it hands the parameters to the worker. One worker is
            // created on the first call and reused afterwards, so its three handlers are attached
            // exactly once. Exceptions are logged and swallowed.
            try
            {
                //Si hay ya tarea asíncrona.
                if (g_obj_TareaAsincrona_RellenarGrid != null)
                {
                    //Mientras no se complete tarea asíncrona.
                    while (g_obj_TareaAsincrona_RellenarGrid.IsBusy)
                    {
                        // While a previous fill is still running, this loop pumps the message loop
                        // until the worker is no longer busy. That pumping lets the previous run's
                        // queued ProgressChanged calls add their rows before Rows.Clear below
                        // removes them. Other UI events, such as another button click, can also be
                        // handled during this wait.
                        Application.DoEvents();
                    }
                }
                else
                {
                    //Nueva tarea asíncrona de relleno de DataGrid.
                    g_obj_TareaAsincrona_RellenarGrid = new BackgroundWorker();

                    //Decimos los procedimientos que tiene que ejecutar.
                    g_obj_TareaAsincrona_RellenarGrid.DoWork += new DoWorkEventHandler(TareaAsincrona_Rellenar_DataGrid_DoWork);
                    // With a UI synchronization context, BackgroundWorker raises ProgressChanged
                    // on the thread that started it, so this handler runs on the UI thread. It is
                    // the only place where the fill touches the grid.
                    g_obj_TareaAsincrona_RellenarGrid.ProgressChanged += new ProgressChangedEventHandler(TareaAsincrona_Rellenar_DataGrid_ProgressChanged);
                    // The completion handler is empty. Nothing runs when a fill ends, whether it
                    // finished, was cancelled or failed.
                    g_obj_TareaAsincrona_RellenarGrid.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_Rellenar_DataGrid_Completed);

                    //Decimos los permisos.
                    g_obj_TareaAsincrona_RellenarGrid.WorkerReportsProgress = true;
                    // Reporting must be enabled, or ReportProgress inside DoWork throws
                    // InvalidOperationException. Cancellation support is what lets
                    // CancellationPending be set during the row loop.
                    g_obj_TareaAsincrona_RellenarGrid.WorkerSupportsCancellation = true;
                }

                //Vaciar DataGridView.
                ex_dgv_Listado.Rows.Clear();

                //Inicializamos los contadores.
                g_int_TotalRegistrosInsertados = 0;
                // Both counters are reset before the worker starts. DoWork sets the total and
                // increments the inserted count from the worker thread, and ProgressChanged copies
                // both values to the bar on the UI thread.
                g_int_TotalRegistros = 0;
                // Setting the bar's total and progress to zero clears the previous run's display.
                // An empty result therefore leaves the bar at zero.
                ex_pgb_Listado.Selsaro_BarraProgreso_Total = g_int_TotalRegistros;
                ex_pgb_Listado.Selsaro_BarraProgreso_Actualizar = g_int_TotalRegistrosInsertados;

                //Tipo de filtro a aplicar.
                g_obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO = _obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO;

                //Identificador del documento a buscar cartera de compra.
                g_lng_idDocumento = _lng_idDocumento;

                //Creación de un paquete de parámetros para el reporte de progreso.
                List<Object> lst_Parametros = new List<Object>();
                // The worker reads this list by position: index 0 is the filter type, 1 the
                // document id and 2 the reload flag. The order of these Add calls must match the
                // casts in TareaAsincrona_Rellenar_DataGrid_DoWork. The id is boxed as Int64, and
                // the (Int64) unboxing there needs exactly that type.
                lst_Parametros.Add(_obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO);
                lst_Parametros.Add(_lng_idDocumento);
                lst_Parametros.Add(_bol_Buscar_BD);

                //Ejecutar tarea asíncrona de relleno de DataGrid.
                g_obj_TareaAsincrona_RellenarGrid.RunWorkerAsync(lst_Parametros);
            }
            catch (Exception exc)
            {
                // Logged and swallowed. If the failure comes after Rows.Clear, the grid stays
                // empty.
                Control_Errores.Errores_Log(String.Empty, exc, "CTU_Cartera_Compras/Rellenar_DataGrid");
            }
        }

        /// <summary>
        /// Método que se ejecuta con el DoWork de TareaAsincrona_Rellenar_DataGrid.
        /// Por cada línea del paquete, llama al ReportProgress.
        /// </summary>
        /// <param name="sender">Identificador del objeto que provoca el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void TareaAsincrona_Rellenar_DataGrid_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. With the reload flag set, it replaces the cached full list
            // from the compras library. Without the flag, the cached list is reused and only
            // filtered and ordered again, which is how filter-only changes avoid a database call.
            try
            {
                //Paquete de parámetros.
                List<Object> lst_Parametros = (List<Object>)e.Argument;

                //Enumerado.
                Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO = (Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO)lst_Parametros[0];

                //Identificador del documento a buscar cartera de compra.
                Int64 lng_idDocumento = (Int64)lst_Parametros[1];

                //Si se ha indicado que es reinicio o se ha cambiado algún filtro, busco en la BD.
                bool bol_Buscar_BD = (bool)lst_Parametros[2];
                // For example, the Actualizar button passes true and fetches again. Accepting the
                // filter dialog with only ordinary filter changes passes false, and
                // g_lst_INTERNO_CTU_Cartera_Compras_Modelo is re-filtered as it stands.
                if (bol_Buscar_BD)
                {
                    g_lst_INTERNO_CTU_Cartera_Compras_Modelo = null;

                    if (obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Equals(Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Todos))
                    {
                        //Librería.
                        Assembly obj_Assembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + Variables.G_STR_LIBRERIA_COMPRAS + ".dll");
                        // The library file is loaded from the configured start folder, and the
                        // data class is looked up by its namespace-qualified name. If GetType
                        // returns null, CreateInstance throws and the generic catch below logs it.
                        Type obj_Type = obj_Assembly.GetType(Variables.G_STR_LIBRERIA_COMPRAS + "." + Variables.G_STR_LIBRERIA_DATOSCOMPRAS);

                        //Instancia del objeto.
                        dynamic dyn_Object;
                        dyn_Object = Activator.CreateInstance(obj_Type);
                        // The binding flags match only a non-public instance method. A public
                        // method with this name would not be found, method_Info would be null, and
                        // Invoke would throw.
                        MethodInfo method_Info = dyn_Object.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSCOMPRAS_PROCEDIMIENTO_COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_IDFACTURACABECERACOMPRA,
                                                        BindingFlags.Instance | BindingFlags.NonPublic);
                        // The arguments are the id first and the company id second. Their boxed
                        // types must fit the target method's parameters, or Invoke throws. The
                        // result is cast to the shared model list type, so any other return type
                        // throws InvalidCastException.
                        object[] arr_obj_Parametros = new object[] { lng_idDocumento,
                                                                    g_mdl_INTERNO_ValoresGenerales_Modelo.lng_idEmpresa };
                        g_lst_INTERNO_CTU_Cartera_Compras_Modelo = (List<Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo>)method_Info.Invoke(dyn_Object, arr_obj_Parametros);
                    }
                    else if (obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Equals(Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Proveedor))
                    {
                        //Librería.
                        Assembly obj_Assembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + Variables.G_STR_LIBRERIA_COMPRAS + ".dll");
                        Type obj_Type = obj_Assembly.GetType(Variables.G_STR_LIBRERIA_COMPRAS + "." + Variables.G_STR_LIBRERIA_DATOSCOMPRAS);

                        //Instancia del objeto.
                        dynamic dyn_Object;
                        dyn_Object = Activator.CreateInstance(obj_Type);
                        MethodInfo method_Info = dyn_Object.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSCOMPRAS_PROCEDIMIENTO_COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_PROVEEDOR,
                                                        BindingFlags.Instance | BindingFlags.NonPublic);
                        object[] arr_obj_Parametros = new object[] { lng_idDocumento,
                                                                    g_mdl_INTERNO_ValoresGenerales_Modelo.lng_idEmpresa };
                        g_lst_INTERNO_CTU_Cartera_Compras_Modelo = (List<Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo>)method_Info.Invoke(dyn_Object, arr_obj_Parametros);
                    }
                }

                //Para evitar fallo de colección modificada.
                g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas = Filtrar();
                // Filtrar builds a new list from the cache, so the loop enumerates that copy
                // rather than the cache that a later fill may reset. The copy is kept in a field
                // so the Excel export sees the same rows. Null or empty means no rows are reported
                // and the progress total stays zero.
                if (g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas != null && g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas.Count > 0)
                {
                    // The total is the filtered count, not the cached count. For example, 40
                    // cached models of which 12 pass the filters give a total of 12, and the bar
                    // then moves from 1 of 12 to 12 of 12.
                    g_int_TotalRegistros = g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas.Count;
                    // Rows are reported in NumeroOrden_Ordenar order, so a freshly filled grid
                    // shows that order. Nothing in the fill applies the combo's sort choice; the
                    // grid is sorted again only when the user changes the combo, clicks a header
                    // or uses the order button.
                    foreach (Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo mdl_INTERNO_CTU_Cartera_Compras_Modelo in g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas.OrderBy(m => m.NumeroOrden_Ordenar))
                    {
                        //Si hay cancelación se cancela.
                        if (((BackgroundWorker)sender).CancellationPending)
                        {
                            // Setting Cancel and returning stops further rows. Rows already
                            // reported stay in the grid, and the inserted counter keeps the number
                            // reached.
                            e.Cancel = true;
                            return;
                        }

                        //Someto el siguiente.
                        g_int_TotalRegistrosInsertados++;
                        ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_AlbaranLinea(mdl_INTERNO_CTU_Cartera_Compras_Modelo, null));
                        // The percentage argument 2 in the report above is a fixed value that
                        // ProgressChanged ignores. The row is built here on the worker thread from
                        // the grid's template and travels in UserState. The one-millisecond sleep
                        // after each report gives the UI thread time to take in the queued rows
                        // between reports.
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException exa)
            {
                // A thread abort is logged and the run is marked as cancelled.
                Control_Errores.Errores_Log(String.Empty, exa, "CTU_Cartera_Compras/TareaAsincrona_Rellenar_DataGrid_DoWork");
                e.Cancel = true;
            }
            catch (Control_Errores)
            {
                // A Control_Errores exception is not logged here; it only marks the run as
                // cancelled.
                e.Cancel = true;
            }
            catch (Exception exc)
            {
                // Any other exception is logged, but the run is not marked as cancelled. In every
                // case the completion handler does nothing with the result.
                Control_Errores.Errores_Log(String.Empty, exc, "CTU_Cartera_Compras/TareaAsincrona_Rellenar_DataGrid_DoWork");
            }
        }

        /// <summary>
        /// Método que se ejecuta con el ProgressChanged de TareaAsincrona_Rellenar_DataGrid.
        /// </summary>
        /// <param name="sender">Identificador del objeto que provoca el evento.</param>
        /// <param name="e">Argumentos con el progreso.</param>
        private void TareaAsincrona_Rellenar_DataGrid_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread once per reported model. It needs g_frm_P_Base_Origen, which
            // Inicializar_Control sets. If that field is null, the IsDisposed check throws and the
            // empty catch drops the row without any message. Once the origin form is disposed,
            // rows are discarded.
            try
            {
                //Si el formulario origen (desde donde se llama) está disponible.
                if (!g_frm_P_Base_Origen.IsDisposed)
                {
                    //Añadir la última fila.
                    ex_dgv_Listado.Rows.Add((DataGridViewRow)e.UserState);

                    //Actualizar barra de progreso.
                    ex_pgb_Listado.Selsaro_BarraProgreso_Total = g_int_TotalRegistros;
                    // Both bar values are read again from the shared counters on every call.
                    // Reports are queued, so the inserted count can be ahead of the rows added so
                    // far, and the last report shows the final count.
                    ex_pgb_Listado.Selsaro_BarraProgreso_Actualizar = g_int_TotalRegistrosInsertados;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Método que se ejecuta con el RunWorkerCompleted de TareaAsincrona_Rellenar_DataGrid.
        /// </summary>
        /// <param name="sender">Identificador del objeto que provoca el evento.</param>
        /// <param name="e">Argumentos con el resultado.</param>
        private void TareaAsincrona_Rellenar_DataGrid_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Método que transforma un modelo en un DataGridViewRow.
        /// </summary>
        /// <param name="_mdl_INTERNO_CTU_Cartera_Compras_Modelo">Modelo con los datos para comvertir en DataGridViewRow.</param>
        /// <param name="_obj_DataGridViewRow">DataGridViewRow a rellenar.</param>
        /// <returns>DataGridViewRow rellenado con los datos del modelo.</returns>
        public DataGridViewRow Transformar_Modelo_A_Row_AlbaranLinea(Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo _mdl_INTERNO_CTU_Cartera_Compras_Modelo,
                                                                DataGridViewRow _obj_DataGridViewRow)
        {
            // Reuses the row passed in. When it is null, as it is from DoWork, the method clones
            // the grid's row template and creates one cell per grid column, so cell i belongs to
            // grid column i.
            DataGridViewRow ex_dgv_Row = _obj_DataGridViewRow;
            if (ex_dgv_Row == null)
            {
                //Crear la fila para el DataGridView.
                ex_dgv_Row = (DataGridViewRow)ex_dgv_Listado.RowTemplate.Clone();
                ex_dgv_Row.CreateCells(ex_dgv_Listado);
            }

            //Recorrido de cada columna para ir alimentando de datos siguiendo el mismo orden.
            int int_NumeroColumna = 0;
            // Walks the column definitions in the same order they were added to the grid in
            // Inicializar_Control, so int_NumeroColumna always points at the matching cell. Each
            // value is read from the model property named by Descripcion_Interna. A name with no
            // matching property makes GetProperty return null, and the GetValue call then throws.
            foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas)
            {
                //Recuperando el valor de la propiedad correspondiente al nombre pasado usando reflectioning.
                if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.FECHA))
                {
                    // Dates, decimals, longs and ints are unboxed as nullable types and written
                    // only when they hold a value. A null model value leaves the cell empty
                    // instead of storing an explicit null. The property's runtime type must match
                    // the declared data type, or the cast throws.
                    DateTime? dtt_Fecha = (DateTime?)_mdl_INTERNO_CTU_Cartera_Compras_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Compras_Modelo, null);
                    if (dtt_Fecha.HasValue)
                    {
                        ex_dgv_Row.Cells[int_NumeroColumna].Value = dtt_Fecha.Value;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.BOOLEANO))
                {
                    bool? bol_Valor = (bool?)_mdl_INTERNO_CTU_Cartera_Compras_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Compras_Modelo, null);
                    // A boolean becomes text: true gives "X", while false or null gives an empty
                    // string, so the column shows a mark rather than a check box.
                    ex_dgv_Row.Cells[int_NumeroColumna].Value = (bol_Valor.HasValue && bol_Valor.Value) ? "X" : "";
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.NUMERICO))
                {
                    decimal? dcm_Valor = (decimal?)_mdl_INTERNO_CTU_Cartera_Compras_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Compras_Modelo, null);
                    if (dcm_Valor.HasValue)
                    {
                        ex_dgv_Row.Cells[int_NumeroColumna].Value = dcm_Valor;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.LONG))
                {
                    long? lng_Valor = (long?)_mdl_INTERNO_CTU_Cartera_Compras_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Compras_Modelo, null);
                    if (lng_Valor.HasValue)
                    {
                        ex_dgv_Row.Cells[int_NumeroColumna].Value = lng_Valor;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.ENTERO))
                {
                    int? int_Valor = (int?)_mdl_INTERNO_CTU_Cartera_Compras_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Compras_Modelo, null);
                    if (int_Valor.HasValue)
                    {
                        ex_dgv_Row.Cells[int_NumeroColumna].Value = int_Valor;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.STRING_NUMEROS))
                {
                    string str_Valor = (string)_mdl_INTERNO_CTU_Cartera_Compras_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Compras_Modelo, null);
                    // Digit strings are stored as long, so sorting is numeric; for example "1200"
                    // sorts after "900", whereas as text it would sort before it. A null or empty
                    // string leaves the cell empty. long.Parse throws FormatException for text
                    // that is not a whole number, and DoWork's catch then ends the fill.
                    long? lng_Cuenta = String.IsNullOrEmpty(str_Valor) ? (long?)null : long.Parse(str_Valor);
                    if (lng_Cuenta.HasValue)
                    {
                        ex_dgv_Row.Cells[int_NumeroColumna].Value = lng_Cuenta;
                    }
                }
                else
                {
                    // Any other data type is stored as the raw property value, null included.
                    ex_dgv_Row.Cells[int_NumeroColumna].Value = _mdl_INTERNO_CTU_Cartera_Compras_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Compras_Modelo, null);
                }

                int_NumeroColumna++;
            }

            return ex_dgv_Row;
        }

        /// <summary>
        /// Método que filtra los registros en función del diccionario de filtros fijado.
        /// </summary>
        public List<Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo> Filtrar()
        {
            //Para evitar NullReferenceException.
            if (g_lst_INTERNO_CTU_Cartera_Compras_Modelo != null)
            {
                // With at least one filter, Funciones_Lambda builds a predicate from the filter
                // dictionary and the ABS_Listado column definitions, and the predicate is applied
                // through IQueryable. With no filters, the whole cache is copied into a new list.
                // A null cache, as before the first database load, gives null, which DoWork and
                // the export both treat as no rows.
                if (g_dct_ListadoFiltros != null && g_dct_ListadoFiltros.Count > 0)
                {
                    return g_lst_INTERNO_CTU_Cartera_Compras_Modelo.AsQueryable().Where(Funciones_Lambda.Formar_EmpresionLambda_Filtrado<Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo>(g_dct_ListadoFiltros, g_obj_ABS_Listado_CTU_Cartera_Compras)).ToList();
                }
                else
                {
                    return g_lst_INTERNO_CTU_Cartera_Compras_Modelo.AsQueryable().ToList();
                }
            }

            return null;
        }

        /// <summary>
        /// Cargar el combo de ordenación con las columnas.
        /// </summary>
        private void Cargar_Combo_Orden()
        {
            //Limpiando combo.
            ex_cbo_OrdenListado.Items.Clear();

            //Cargando combo con cada una de las columnas.
            foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in g_obj_ABS_Listado_CTU_Cartera_Compras.LISTADO_COLUMNAS().Values.Where(m => g_lst_ColumnasAMostrar_CTU_Cartera_Compras.Contains(m.Descripcion_Interna)).ToList())
            {
                // Only columns in the current shown-columns list are offered, in LISTADO_COLUMNS
                // order, so hiding a column in the filter dialog also removes it as a sort choice.
                // The items are rebuilt from scratch, so the caller matches the old selection by
                // identifier. The caller sets the load flag around this reload so that selection
                // changes made while rebuilding do not trigger a sort.
                INTERNO_ComboBox_Modelo mdl_INTERNO_ComboBox_Modelo = new INTERNO_ComboBox_Modelo(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna,
                                                                            mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_AMostrar,
                                                                            null);
                ex_cbo_OrdenListado.Items.Add(mdl_INTERNO_ComboBox_Modelo);
            }
        }

        #region Eventos

        /// <summary>
        /// The designer sets the Tag to "1". The image helper receives 1 or 0 depending on the
        /// current Tag. Ordenar_DataGridView then reads the Tag again to choose the direction, so
        /// the direction used is whatever Tag holds after the helper returns.
        /// </summary>
        private void ex_btn_OrdenListado_Click(object sender, EventArgs e)
        {
            //Estado de ordenación.
            if (ex_btn_OrdenListado.Tag.ToString().Equals("1"))
            {
                //Ordenación de la a hacia la z.
                Funciones.Cambiar_Imagen_Boton_Orden(1, ex_btn_OrdenListado);
            }
            else
            {
                //Ordenación de la z hacia la a.
                Funciones.Cambiar_Imagen_Boton_Orden(0, ex_btn_OrdenListado);
            }

            Ordenar_DataGridView();
        }

        private void ex_cbo_OrdenListado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is true during Inicializar_Control and during the combo reload in the
            // filter handler, so selections made by the code do not sort. Changes made by the
            // user, and the selection set by a header click, re-sort the grid.
            if (!g_bol_BloquearPorCargaInicial)
            {
                Ordenar_DataGridView();
            }
        }

        private void ex_dgv_Listado_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a left click acts. The clicked column's Name is looked up among the combo
                // identifiers and selected. If that changes the selection, SelectedIndexChanged
                // sorts once, and the call to Ordenar_DataGridView at the end sorts again with the
                // same settings.
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    string str_SeleccionAnterior = "";
                    if (ex_cbo_OrdenListado.SelectedItem != null)
                    {
                        str_SeleccionAnterior = ((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador;
                    }

                    ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo>().Where(m => m.Identificador.Equals(ex_dgv_Listado.Columns[e.ColumnIndex].Name)).FirstOrDefault();
                    // When the clicked column is the one already selected, the selection does not
                    // change, and the order image is set from the grid's current SortOrder.
                    // Ascending passes 1 to the helper and anything else passes 0, and the sort
                    // below then uses the Tag left by the helper.
                    if (str_SeleccionAnterior.Equals(((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador))
                    {
                        //Estado de ordenación.
                        if (ex_dgv_Listado.SortOrder == SortOrder.Ascending)
                        {
                            //Ordenación de la a hacia la z.
                            Funciones.Cambiar_Imagen_Boton_Orden(1, ex_btn_OrdenListado);
                        }
                        else
                        {
                            //Ordenación de la z hacia la a.
                            Funciones.Cambiar_Imagen_Boton_Orden(0, ex_btn_OrdenListado);
                        }
                    }

                    Ordenar_DataGridView();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Método para hacer la ordenación del DataGridView.
        /// </summary>
        private void Ordenar_DataGridView()
        {
            try
            {
                // Does nothing on an empty grid, so a sort choice made before rows arrive is
                // applied only at the next sort trigger. A Tag of "1" means descending and any
                // other Tag means ascending. Any exception, such as a missing column name, is
                // swallowed and leaves the row order unchanged.
                if (ex_dgv_Listado.Rows.Count > 0)
                {
                    ListSortDirection enm_ValoresGridsView_Orden = System.ComponentModel.ListSortDirection.Ascending;
                    if (ex_btn_OrdenListado.Tag.ToString().Equals("1"))
                    {
                        enm_ValoresGridsView_Orden = System.ComponentModel.ListSortDirection.Descending;
                    }

                    //Usar combo para ordenar.
                    if (ex_cbo_OrdenListado.SelectedItem != null && ((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador.Trim().Length > 0)
                    {
                        // Choosing NumeroOrden_Mostrar sorts by the NumeroOrden_Ordenar column
                        // instead. The rows are then ordered by the same key the worker uses, not
                        // by the displayed text. That column must exist in the grid, visible or
                        // hidden, or Sort throws and the catch leaves the order as it was.
                        if (((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador.Equals("NumeroOrden_Mostrar"))
                        {
                            ex_dgv_Listado.Sort(ex_dgv_Listado.Columns["NumeroOrden_Ordenar"], enm_ValoresGridsView_Orden);
                        }
                        else
                        {
                            // Every other identifier is the column Name, because the combo items
                            // were built from Descripcion_Interna. With no usable selection, the
                            // else branch below falls back to the default sort column named by
                            // ABS_Listado.
                            ex_dgv_Listado.Sort(ex_dgv_Listado.Columns[((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador], enm_ValoresGridsView_Orden);
                        }
                    }
                    else
                    {
                        //Usar la indicada como de ordenación por defecto.
                        ex_dgv_Listado.Sort(ex_dgv_Listado.Columns[g_obj_ABS_Listado_CTU_Cartera_Compras.ORDENACION_NOMBRECOLUMNA_PORDEFECTO()], enm_ValoresGridsView_Orden);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ex_btn_Filtros_Click(object sender, EventArgs e)
        {
            MostrarOcultar_Columnas_Y_Fitros(ex_btn_Filtros.Location.X, 0);
        }

        /// <summary>
        /// Método para abrir un PE_Listados_Filtros para mostrar/ocultar columnas y/o añadir/quitar filtros en las columnas.
        /// </summary>
        /// <param name="_int_PosicionX">Posición X donde se sitúa el PE_Listados_Filtros.</param>
        /// <param name="_int_PosicionY">Posición Y donde se sitúa el PE_Listados_Filtros.</param>
        private void MostrarOcultar_Columnas_Y_Fitros(Int32 _int_PosicionX, Int32 _int_PosicionY)
        {
            // Opens the filter dialog modally with the column definitions, the live grid columns
            // and the current filter dictionary. Nothing changes unless the dialog reports
            // Aceptar. On accept, the steps run in this order: store the shown columns, rebuild
            // the sort combo with its event blocked, set column visibility, reconcile parent
            // filters, then reload from the database, re-filter the cache, or only re-sort.
            PE_Listados_Filtros frm_Selector = new PE_Listados_Filtros(g_obj_ABS_Listado_CTU_Cartera_Compras,
                                                ex_dgv_Listado.Columns,
                                                g_dct_ListadoFiltros);
            // ShowDialog blocks until the dialog closes, so its result fields are final when they
            // are read below.
            frm_Selector.ShowDialog();

            if (frm_Selector.g_bol_BotonAceptar)
            {
                //Guardar columnas marcadas de mostrar.
                g_lst_ColumnasAMostrar_CTU_Cartera_Compras = frm_Selector.g_lst_ColumnasAMostrar;

                //Evitar que ejecute el evento de cambio al mismo tiempo que carga.
                g_bol_BloquearPorCargaInicial = true;

                //Ordenar para no reordenar posteriormente.
                bool bol_DefecoOrden = false;

                //Recargar el combo con las columnas a mostrar y recuperar oculto.
                //Guardar la posición anterior.
                INTERNO_ComboBox_Modelo mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO = null;
                // The current sort choice is captured before Cargar_Combo_Orden rebuilds the
                // items, so it can be selected again if its column is still shown.
                if (ex_cbo_OrdenListado.SelectedItem != null)
                {
                    mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO = (Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem;
                }

                //Recargar combo.
                Cargar_Combo_Orden();

                //Recuperar el orden anterior.
                if (mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO != null && g_lst_ColumnasAMostrar_CTU_Cartera_Compras.Where(m => m.Equals(mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO.Identificador)).FirstOrDefault() != null)
                {
                    // The match is by identifier, because the rebuilt items are new objects, not
                    // the captured one.
                    ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo>().ToList().Where(m => m.Identificador.Equals(mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO.Identificador)).FirstOrDefault();
                }
                else
                {
                    // If the previous sort column is now hidden, or nothing was selected, the
                    // first shown column becomes the sort choice. bol_DefecoOrden requests a
                    // re-sort, which is applied only when no refill follows, because a refill puts
                    // the rows back in NumeroOrden_Ordenar order anyway. With no shown columns,
                    // the selection is null.
                    ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo>().ToList().FirstOrDefault();

                    //Marcar para reordenar.
                    bol_DefecoOrden = true;
                }

                //Ya no tiene que estar bloqueado el evento de cambio.
                g_bol_BloquearPorCargaInicial = false;

                //Mostrar columnas del DataGridView.
                foreach (DataGridViewColumn dgv_ColumnaDatos in ex_dgv_Listado.Columns)
                {
                    // Visibility now follows the dialog's list exactly, and NoOcultable columns
                    // are included in this rule: any grid column whose Name is missing from the
                    // list is hidden.
                    if (g_lst_ColumnasAMostrar_CTU_Cartera_Compras.Contains(dgv_ColumnaDatos.Name))
                    {
                        dgv_ColumnaDatos.Visible = true;
                    }
                    else
                    {
                        dgv_ColumnaDatos.Visible = false;
                    }
                }

                //Buscar columnas que requieran de nueva carga desde BD al cambiar de valores de la columna.
                List<INTERNO_ABS_Listado_ColumnasDatos_Modelo> lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Recarga = g_obj_ABS_Listado_CTU_Cartera_Compras.LISTADO_COLUMNAS().Values.ToList().Where(m => m.BuscarSiempreBDAlCambiar).ToList();
                // Only columns flagged BuscarSiempreBDAlCambiar take part. Each is tied to the
                // CAMPO of its related filter model, and a change in its selected value forces a
                // database reload instead of filtering the cache.
                if (g_obj_ABS_Listado_CTU_Cartera_Compras.LISTADO_COLUMNAS().Values.ToList().Exists(m => m.BuscarSiempreBDAlCambiar))
                {
                    INTERNO_Filtro_OpcionPadre_Modelo mdl_INTERNO_Filtro_OpcionPadre_Modelo = null;
                    // -1 stands for no value on both sides, so -1 against -1 counts as unchanged.
                    Int64 lng_ValorAnterior = -1;

                    Int64 lng_ValorNuevo = -1;
                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                    {
                        //Habrá que recargar.
                        foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Recarga)
                        {
                            //Si estaba ya el modelo.
                            lng_ValorAnterior = -1;
                            // The previous value comes from
                            // g_lst_INTERNO_Filtro_OpcionPadre_Modelo, keyed by the related
                            // model's CAMPO. The new value comes from the dialog's filter
                            // dictionary, keyed by the column's Descripcion_Interna.
                            mdl_INTERNO_Filtro_OpcionPadre_Modelo = g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Where(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO)).FirstOrDefault();
                            if (mdl_INTERNO_Filtro_OpcionPadre_Modelo != null)
                            {
                                lng_ValorAnterior = mdl_INTERNO_Filtro_OpcionPadre_Modelo.VALOR;
                            }

                            //Valor recuperado.
                            lng_ValorNuevo = -1;
                            if (frm_Selector.g_dct_ListadoFiltros != null)
                            {
                                // Only the first ID of the selection counts. A missing entry, a
                                // null model or an empty ID list all leave the new value at -1.
                                // Clearing such a filter therefore counts as a change from any
                                // earlier value.
                                Selsaro_Aplicacion.Modelos_Listado_Filtros.INTERNO_Listado_Filtros_Relacionadas_Modelo mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo = (Selsaro_Aplicacion.Modelos_Listado_Filtros.INTERNO_Listado_Filtros_Relacionadas_Modelo)frm_Selector.g_dct_ListadoFiltros.Where(m => m.Key.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna)).Select(x => x.Value).FirstOrDefault();
                                if (mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo != null && mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID != null && mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID.Count > 0)
                                {
                                    lng_ValorNuevo = (Int64)mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID.FirstOrDefault();
                                }
                            }

                            //Si cambiado.
                            if (lng_ValorAnterior != lng_ValorNuevo)
                            {
                                //Registrar/Actualizar/Quitar filtro en función del estado.
                                if (lng_ValorNuevo > -1)
                                {
                                    // Example: previous 7 and new 12 update the stored entry to
                                    // 12. Previous -1 and new 12 add an entry. Previous 7 and new
                                    // -1 remove every entry for that field. Each of these changes
                                    // sets the dialog's reload flag, so the listing is fetched
                                    // from the database again.
                                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Exists(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO)))
                                    {
                                        //Actualizar valor.
                                        g_lst_INTERNO_Filtro_OpcionPadre_Modelo[g_lst_INTERNO_Filtro_OpcionPadre_Modelo.FindIndex(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO))].VALOR = lng_ValorNuevo;
                                    }
                                    else
                                    {
                                        //Añadir registro.
                                        g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO, lng_ValorNuevo));
                                    }
                                }
                                else
                                {
                                    //Quitar registro.
                                    g_lst_INTERNO_Filtro_OpcionPadre_Modelo.RemoveAll(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO));
                                }

                                //Hay que recargar.
                                frm_Selector.g_bol_RecargarListado = true;
                            }
                        }
                    }
                }

                //Recargar listado o no en función de si hay filtros o no.
                if (frm_Selector.g_bol_RecargarListado)
                {
                    //Guardar filtros anteriores.
                    g_dct_ListadoFiltros = frm_Selector.g_dct_ListadoFiltros.ToDictionary(entry => entry.Key, entry => entry.Value);
                    // The reload copies the dialog's filters into a new dictionary and fetches
                    // again with the filter type and id stored by the last fill. The worker
                    // therefore replaces the cache before applying the new filters.
                    Rellenar_DataGrid(g_obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO, g_lng_idDocumento, true);
                }
                else
                {
                    bool bol_Recargar = true;
                    // Without a reload, the cache is re-filtered unless both the old and the new
                    // filter dictionaries are empty. For example, going from one filter to none
                    // still re-filters and brings back every cached row, while going from none to
                    // none skips the refill.
                    if ((g_dct_ListadoFiltros == null || g_dct_ListadoFiltros.Count == 0)
                        && (frm_Selector.g_dct_ListadoFiltros == null || frm_Selector.g_dct_ListadoFiltros.Count == 0))
                    {
                        bol_Recargar = false;
                    }

                    //Guardar filtros anteriores.
                    g_dct_ListadoFiltros = frm_Selector.g_dct_ListadoFiltros.ToDictionary(entry => entry.Key, entry => entry.Value);

                    if (bol_Recargar)
                    {
                        // false reuses the cached list, so the rows change only through filtering.
                        // The refill also puts the rows back in NumeroOrden_Ordenar order.
                        Rellenar_DataGrid(g_obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO, g_lng_idDocumento, false);
                    }
                    else
                    {
                        //Volver a ordenar.
                        if (bol_DefecoOrden)
                        {
                            // Reached only when no refill happens and the previous sort column is
                            // no longer shown, so the grid is sorted again by the newly selected
                            // first column.
                            Ordenar_DataGridView();
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs whenever the grid formats a cell for display, and sets that cell's style each time.
        /// The four amount columns and Saldo are coloured by the row's Documento_Tipo code. Every
        /// other column only gets the open-document text colour. Both lookups need the
        /// Documento_Tipo and Documento_Estado columns; a null value there makes ToString throw,
        /// and the empty catch leaves the cell unstyled.
        /// </summary>
        private void ex_dgv_Listado_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Factura_Importe" ||
                    ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Vencimiento_Importe" ||
                    ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Pago_Importe" ||
                    ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Devolucion_Importe" ||
                    ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Saldo")
                {
                    // Types are matched against the factura, vencimiento and pago codes. Any other
                    // code, not only the devolución one, falls through to the devolución colours.
                    // The selection colours are set to the same values, so a selected row keeps
                    // its type colours instead of the grid's selection colours.
                    if (ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_COMPRA_FACTURA.Codigo)
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_FACTURA;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_FACTURA;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_FACTURA;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_FACTURA;
                    }
                    else if (ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_COMPRA_VENCIMIENTO.Codigo)
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_VENCIMIENTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_VENCIMIENTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_VENCIMIENTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_VENCIMIENTO;
                    }
                    else if (ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_COMPRA_PAGO.Codigo)
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_PAGOS;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_PAGOS;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_PAGOS;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_PAGOS;
                    }
                    else
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_DEVOLUCIONES;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Visualizacion.Colores.G_COLOR_FONDO_CTUCARTERACOMPRAS_DEVOLUCIONES;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_DEVOLUCIONES;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_DEVOLUCIONES;
                    }
                }
                else
                {
                    // Non-amount cells change only when Documento_Estado equals the open state
                    // value. Only the text and selected-text colours change, and the background
                    // stays the grid's own.
                    if (ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Estado"].Value.ToString() == Variables.G_STR_ESTADO_CONTABILIDAD_ABIERTO)
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_DOCUMENTOABIERTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Visualizacion.Colores.G_COLOR_LETRA_CTUCARTERACOMPRAS_DOCUMENTOABIERTO;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ex_btn_Excel_Click(object sender, EventArgs e)
        {
            // The export is built from the filtered model list, not from the rows currently in the
            // grid.
            Exportar_Excel();
        }

        /// <summary>
        /// Método para exportar el listado a Excel.
        /// </summary>
        private void Exportar_Excel()
        {
            // Builds one sheet named Cartera. Its headers are the visible grid columns in
            // on-screen order, followed by one row per filtered model. Any error is logged and the
            // generic export error message is shown.
            try
            {
                //Creación de la estructura para el documento Excel.
                List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo> lst_INTERNO_ExportarExcel_Hoja_Modelo = new List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo>();

                //Creación y asignación a la lista de la hoja.
                Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo mdl_INTERNO_ExportarExcel_Hoja_Modelo = new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo();
                mdl_INTERNO_ExportarExcel_Hoja_Modelo.Hoja_Descripcion = "Cartera";

                //Creación de la cabecera de la hoja.
                List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Cabecera_Modelo> lst_INTERNO_ExportarExcel_Cabecera_Modelo = new List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Cabecera_Modelo>();
                // Visible columns sorted by DisplayIndex follow any drag reordering by the user,
                // which the grid allows. The same list sets the header order and the order of the
                // cells in each row.
                List<DataGridViewColumn> lst_ColumnasDataGridView = ex_dgv_Listado.Columns.Cast<DataGridViewColumn>().Where(r => r.Visible).OrderBy(r => r.DisplayIndex).ToList();
                foreach (DataGridViewColumn ex_dgv_ColumnaDatos in lst_ColumnasDataGridView)
                {
                    //Añadiendo la columna de cabecera de la hoja a la lista para el documento Excel.
                    lst_INTERNO_ExportarExcel_Cabecera_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Cabecera_Modelo(ex_dgv_ColumnaDatos.HeaderText,
                                                    Visualizacion.Colores.G_COLOR_PRINCIPAL_BASE,
                                                    Visualizacion.Colores.G_COLOR_LISTADO_CABECERA_LETRA));
                }
                mdl_INTERNO_ExportarExcel_Hoja_Modelo.Cabecera = lst_INTERNO_ExportarExcel_Cabecera_Modelo;

                //Creación de las filas de la hoja.
                List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo> lst_INTERNO_ExportarExcel_Filas_Modelo = new List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo>();

                //Añadiendo cada fila a la lista para el documento Excel.
                if (g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas != null)
                {
                    // Rows follow NumeroOrden_Ordenar order whatever the grid's current sort. They
                    // come from the filtered list, so models excluded by the filters are not
                    // exported. If no fill has produced a filtered list yet, the sheet has headers
                    // only.
                    foreach (Selsaro_Aplicacion.Modelos_Contabilidad.INTERNO_CTU_Cartera_Compras_Modelo mdl_INTERNO_CTU_Cartera_Compras_Modelo in g_lst_INTERNO_CTU_Cartera_Compras_Modelo_Filtradas.OrderBy(m => m.NumeroOrden_Ordenar))
                    {
                        List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo> lst_INTERNO_ExportarExcel_Celdas_Modelo = new List<Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo>();
                        foreach (DataGridViewColumn ex_dgv_ColumnaDatos in lst_ColumnasDataGridView)
                        {
                            string str_ColumnName = ex_dgv_ColumnaDatos.Name;
                            // Each visible column name selects one model property and one export
                            // data type, and only the names in this chain produce a cell. Numero
                            // and Codigo fields go out as LONG, importe fields and Saldo as
                            // NUMERICO, Documento_Fecha as FECHA, and NumeroOrden_Mostrar as text.
                            if ("Delegacion".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Delegacion,
                                                        Enumerados.G_ENUM_TIPOSDATOS.STRING,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Ejercicio".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Ejercicio,
                                                        Enumerados.G_ENUM_TIPOSDATOS.STRING,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Factura_Numero".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Factura_Numero,
                                                        Enumerados.G_ENUM_TIPOSDATOS.LONG,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("NumeroOrden_Mostrar".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.NumeroOrden_Mostrar,
                                                        Enumerados.G_ENUM_TIPOSDATOS.STRING,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Documento_Tipo_Texto".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Documento_Tipo_Texto,
                                                        Enumerados.G_ENUM_TIPOSDATOS.STRING,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Documento_Numero".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Documento_Numero,
                                                        Enumerados.G_ENUM_TIPOSDATOS.LONG,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Documento_Fecha".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Documento_Fecha,
                                                        Enumerados.G_ENUM_TIPOSDATOS.FECHA,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Remesa_Codigo".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Remesa_Codigo,
                                                        Enumerados.G_ENUM_TIPOSDATOS.LONG,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Remesa_Importe".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Remesa_Importe,
                                                        Enumerados.G_ENUM_TIPOSDATOS.NUMERICO,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Factura_Importe".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Factura_Importe,
                                                        Enumerados.G_ENUM_TIPOSDATOS.NUMERICO,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Vencimiento_Importe".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Vencimiento_Importe,
                                                        Enumerados.G_ENUM_TIPOSDATOS.NUMERICO,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Pago_Importe".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Pago_Importe,
                                                        Enumerados.G_ENUM_TIPOSDATOS.NUMERICO,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Devolucion_Importe".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Devolucion_Importe,
                                                        Enumerados.G_ENUM_TIPOSDATOS.NUMERICO,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                            else if ("Saldo".Equals(str_ColumnName))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Compras_Modelo.Saldo,
                                                        Enumerados.G_ENUM_TIPOSDATOS.NUMERICO,
                                                        System.Drawing.Color.White,
                                                        System.Drawing.Color.Black));
                            }
                        }
                        Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo mdl_INTERNO_ExportarExcel_Filas_Modelo = new Selsaro_Aplicacion.Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo();
                        mdl_INTERNO_ExportarExcel_Filas_Modelo.Celdas = lst_INTERNO_ExportarExcel_Celdas_Modelo;
                        lst_INTERNO_ExportarExcel_Filas_Modelo.Add(mdl_INTERNO_ExportarExcel_Filas_Modelo);
                    }
                }

                mdl_INTERNO_ExportarExcel_Hoja_Modelo.Filas = lst_INTERNO_ExportarExcel_Filas_Modelo;

                //Asignación a la lista de la hoja.
                lst_INTERNO_ExportarExcel_Hoja_Modelo.Add(mdl_INTERNO_ExportarExcel_Hoja_Modelo);

                //Exportar a Excel.
                if (lst_INTERNO_ExportarExcel_Hoja_Modelo != null && lst_INTERNO_ExportarExcel_Hoja_Modelo.Count > 0)
                {
                    //Ruta de la exportación.
                    string str_Variables_Filtrada_Ruta = String.Empty;
                    // The file name is Cartera_ followed by the current date as eight yyyyMMdd
                    // digits, with special characters removed. It is built from a separate
                    // DateTime.Now reading from the one used for the path placeholders below.
                    string str_NombreFichero = Funciones.Quitar_CaracteresEspeciales("Cartera_" + System.DateTime.Now.ToString("yyyyMMdd"));
                    // C: is the starting folder passed to Transformar_Ruta, which also receives
                    // the placeholder list built below.
                    string str_CarpetaInicial = "C:";
                    DateTime dtt_FechaHora = System.DateTime.Now;

                    List<INTERNO_CodigoDescripcion_Modelo> lst_INTERNO_CodigoDescripcion_Modelo = new List<INTERNO_CodigoDescripcion_Modelo>();
                    // These code and value pairs give Transformar_Ruta the company code, the date
                    // as yyyyMMdd, the time as HHmmss, the active fiscal year and the fixed name
                    // Cartera. The date and time both come from dtt_FechaHora, a single reading,
                    // so they always belong to the same instant.
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_CODIGO_EMPRESA.Codigo, g_mdl_INTERNO_ValoresGenerales_Modelo.str_Empresa_Codigo));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_FECHA.Codigo, dtt_FechaHora.ToString("yyyyMMdd")));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_HORA.Codigo, dtt_FechaHora.ToString("HHmmss")));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_EJERCICIO.Codigo, g_mdl_INTERNO_ValoresGenerales_Modelo.EjercicioActivo.anioControl));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_FICHERO.Codigo, "Cartera"));

                    // The path returned with the .xlsx extension is where
                    // Generar_DocumentoListado_Excel writes the workbook.
                    str_Variables_Filtrada_Ruta = Funciones.Transformar_Ruta(str_CarpetaInicial, str_NombreFichero, ".xlsx", lst_INTERNO_CodigoDescripcion_Modelo);

                    //Generar documento en Excel con los datos.
                    Selsaro_Aplicacion.General.Funciones_FicherosExcel.Generar_DocumentoListado_Excel(lst_INTERNO_ExportarExcel_Hoja_Modelo, str_Variables_Filtrada_Ruta);
                }
                else
                {
                    //Mensaje informativo de error.
                    Mensajes.MostrarMensaje(Mensajes.G_STR_MENSAJES_GENERAL_ERROR_EXPORTAREXCEL());
                }
            }
            catch (Exception exc)
            {
                // Any failure, including one inside the Excel writer, is logged and reported with
                // the same generic export message.
                Control_Errores.Errores_Log(String.Empty, exc, "CTU_Cartera_Compras/Exportar_Excel");

                //Mensaje informativo de error.
                Mensajes.MostrarMensaje(Mensajes.G_STR_MENSAJES_GENERAL_ERROR_EXPORTAREXCEL());
            }
        }

        private void ex_btn_Ver_Click(object sender, EventArgs e)
        {
            // Double-clicking a cell runs the same Ver path. Ver uses the first selected row, not
            // the row index of the event.
            Ver();
        }

        private void ex_dgv_Listado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Ver();
        }

        /// <summary>
        /// Método para ir al documento origen de la cartera correspondiente.
        /// </summary>
        private void Ver()
        {
            try
            {
                // Needs at least one row and one selected row; with several selected rows, only
                // SelectedRows[0] is used. The Documento_Id cell must hold text that parses as
                // Int64, or Parse throws and the error is logged.
                if (ex_dgv_Listado.Rows.Count > 0 && ex_dgv_Listado.SelectedRows.Count > 0)
                {
                    //Identificador del documento origen.
                    Int64 lng_IdDocumento = Int64.Parse(ex_dgv_Listado.SelectedRows[0].Cells["Documento_Id"].Value.ToString());

                    //Tipo de documento origen.
                    string str_Documento_Tipo = ex_dgv_Listado.SelectedRows[0].Cells["Documento_Tipo"].Value.ToString();

                    string str_Opcion = "";
                    string str_LibreriaPertenencia = "";
                    // The document type code picks the option and the library that owns it, and
                    // every known type maps to the compras library. An unknown code leaves both
                    // strings empty, so the option lookup and the library load run with empty
                    // values.
                    if (str_Documento_Tipo == Variables.G_MDL_TIPODOCUMENTOS_COMPRA_FACTURA.Codigo)
                    {
                        str_Opcion = Variables.G_STR_OPCION_COM_FACTURACABECERA_AUX;
                        str_LibreriaPertenencia = Variables.G_STR_LIBRERIA_COMPRAS;
                    }
                    else if (str_Documento_Tipo == Variables.G_MDL_TIPODOCUMENTOS_COMPRA_VENCIMIENTO.Codigo)
                    {
                        str_Opcion = Variables.G_STR_OPCION_COM_VENCIMIENTO;
                        str_LibreriaPertenencia = Variables.G_STR_LIBRERIA_COMPRAS;
                    }
                    else if (str_Documento_Tipo == Variables.G_MDL_TIPODOCUMENTOS_COMPRA_PAGO.Codigo)
                    {
                        str_Opcion = Variables.G_STR_OPCION_COM_PAGO;
                        str_LibreriaPertenencia = Variables.G_STR_LIBRERIA_COMPRAS;
                    }
                    else if (str_Documento_Tipo == Variables.G_MDL_TIPODOCUMENTOS_COMPRA_DEVOLUCION.Codigo)
                    {
                        str_Opcion = Variables.G_STR_OPCION_COM_DEVOLUCIONPAGO;
                        str_LibreriaPertenencia = Variables.G_STR_LIBRERIA_COMPRAS;
                    }

                    //Datos del detalle de la opción.
                    Selsaro_Aplicacion.General.INTERNO_OpcionesDetalle_Modelo mdl_INTERNO_OpcionesDetalle_Modelo = Selsaro_General.Datos_Generales.PRV_Opciones_Buscar_Detalles(str_Opcion);

                    //Librería con el detalle de opciones.
                    Assembly obj_Assembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + str_LibreriaPertenencia + ".dll");
                    // The options class of that library is created through reflection, and its
                    // non-public instance display method is invoked with eleven arguments. In
                    // order they are: the option, the origin form, null, the general values, the
                    // default date, the option detail, the document id, two empty strings and two
                    // nulls. Their order and count must match that method's signature, or Invoke
                    // throws.
                    Type obj_Type = obj_Assembly.GetType(str_LibreriaPertenencia + "." + Variables.G_STR_LIBRERIA_OPCIONES);

                    //Instancia del objeto.
                    dynamic dyn_Object;
                    dyn_Object = Activator.CreateInstance(obj_Type);
                    MethodInfo method_Info = dyn_Object.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO, BindingFlags.Instance | BindingFlags.NonPublic);
                    object[] arr_obj_Parametros = new object[] { str_Opcion,
                                                                g_frm_P_Base_Origen,
                                                                null,
                                                                g_mdl_INTERNO_ValoresGenerales_Modelo,
                                                                g_dtt_FechaPorDefecto,
                                                                mdl_INTERNO_OpcionesDetalle_Modelo,
                                                                lng_IdDocumento,
                                                                "",
                                                                "",
                                                                null,
                                                                null };
                    // The call runs synchronously on the UI thread, and any return value is
                    // ignored.
                    method_Info.Invoke(dyn_Object, arr_obj_Parametros);
                }
            }
            catch (Exception exc)
            {
                Control_Errores.Errores_Log(String.Empty, exc, "CTU_Cartera_Compras/Ver");
            }
        }

        private void ex_btn_Actualizar_Click(object sender, EventArgs e)
        {
            Rellenar_DataGrid(g_obj_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO, g_lng_idDocumento, true);
        }
    }
}
