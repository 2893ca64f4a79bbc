/*
 * Lists portfolio records for one document or client in a grid, with sorting, column choice,
 * filters, a spreadsheet export and opening the selected document in its own screen.
 * Inicializar_Control must run first: it stores the caller's context and builds both the grid
 * columns and the order combo from the listing definition. Rellenar_DataGrid then starts a
 * background worker that fetches rows through a method invoked by reflection from the sales
 * library, passes them through Filtrar and hands one finished grid row at a time to the UI thread
 * through progress reports. The filters dialog, the refresh button and the sort controls all work
 * from the same shared fields: the last document type and id, the active filters, the cached rows
 * and the visible-column list.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Modelos_Contabilidad;
using Selsaro_Aplicacion.Modelos_Listado_Filtros;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Modelos_Excel = Selsaro_Aplicacion.Modelos_Excel;
using Modelos_ControlesPersonalizados = Selsaro_Aplicacion.Modelos_ControlesPersonalizados;

namespace WelneVan.ControlesAuxiliares
{
    public partial class CTU_Cartera_Ventas : UserControl
    {
        #region Variables 
        //Variables Globales 

        INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo = null;
        /// <summary>
        /// Placeholder until Inicializar_Control replaces it with the caller's default date, which
        /// Ver later passes on to the screen it opens.
        /// </summary>
        DateTime g_dtt_FechaPorDefecto = DateTime.Now;
        /// <summary>
        /// Owning form; the progress handler checks that it is not disposed before touching the
        /// grid, and Ver passes it to the screen it opens.
        /// </summary>
        P_Base g_frm_P_Base_Origen = null;

        /// <summary>
        /// Column definitions in the order they were added to the grid.
        /// Transformar_Modelo_A_Row_AlbaranLinea fills cells by position in this list, so the grid
        /// must hold exactly these columns in this same order.
        /// </summary>
        List<INTERNO_ABS_Listado_ColumnasDatos_Modelo> g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas = null;
        /// <summary>
        /// Listing definition created in Inicializar_Control; it supplies the column set, the
        /// default sort column and the input for the filter predicate.
        /// </summary>
        ABS_Listado g_obj_ABS_Listado_CTU_Cartera_Ventas = null;
        /// <summary>
        /// Internal names of the visible columns, seeded from the defaults and replaced by the
        /// dialog's list each time the filters dialog is accepted; Cargar_Combo_Orden offers only
        /// these as sort options.
        /// </summary>
        List<String> g_lst_ColumnasAMostrar_CTU_Cartera_Ventas = new List<string>();

        /// <summary>
        /// Created on the first Rellenar_DataGrid call and reused for every later load, so its
        /// three handlers are attached only once.
        /// </summary>
        BackgroundWorker g_obj_TareaAsincrona_RellenarGrid;
        /// <summary>
        /// Active filters keyed by column internal name. Filtrar builds a predicate from them when
        /// the dictionary is not empty; accepting the filters dialog replaces it with a copy of the
        /// dialog's dictionary.
        /// </summary>
        public Dictionary<string, object> g_dct_ListadoFiltros = new Dictionary<string, object>();
        /// <summary>
        /// Rows sent so far in the current load, and (271) the total to send; the worker writes
        /// both and the progress handler reads them to move the bar. Rellenar_DataGrid resets them
        /// to zero before each load.
        /// </summary>
        int g_int_TotalRegistrosInsertados = 0;
        int g_int_TotalRegistros = 0;

        /// <summary>
        /// Remembered values for the filters whose columns are marked BuscarSiempreBDAlCambiar,
        /// keyed by related field name; compared with the dialog's new choice to decide whether the
        /// data must be fetched again.
        /// </summary>
        List<INTERNO_Filtro_OpcionPadre_Modelo> g_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
        /// <summary>
        /// Rows as last fetched from the database. They stay cached between loads so a filter-only
        /// change can re-filter them without another query; null until the first fetch.
        /// </summary>
        List<INTERNO_CTU_Cartera_Ventas_Modelo> g_lst_INTERNO_CTU_Cartera_Ventas_Modelo = null;
        /// <summary>
        /// Result of the last Filtrar call; both the grid rows and the spreadsheet export are built
        /// from this list.
        /// </summary>
        List<INTERNO_CTU_Cartera_Ventas_Modelo> g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas = null;
        /// <summary>
        /// Document type of the last load, and (277) its id, so the refresh button and the filters
        /// dialog can repeat it; until Rellenar_DataGrid runs they keep these initial values.
        /// </summary>
        Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO g_obj_G_ENUM_G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO = Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.VentasFactura;
        long g_lng_idDocumento = -1;
        /// <summary>
        /// While true, a change of the order combo selection does not sort the grid; it is raised
        /// around every programmatic change of that selection.
        /// </summary>
        Boolean g_bol_BloquearPorCargaInicial = false;

        #endregion Variables 

        #region Constructores y Destructor 

        /// <summary>
        /// Creates the designer controls first, since every following line sets a property on one
        /// of them.
        /// </summary>
        public CTU_Cartera_Ventas()
        {
            InitializeComponent();
            Repintar.Empezar(this);

            // Turns off the Bloqueable setting that the designer set to true on all five buttons
            // and on the order combo.
            ex_btn_Ver.Selsaro_Button_Bloqueable = false;
            ex_btn_Filtros.Selsaro_Button_Bloqueable = false;
            ex_btn_Excel.Selsaro_Button_Bloqueable = false;
            ex_btn_OrdenListado.Selsaro_Button_Bloqueable = false;
            ex_btn_Actualizar.Selsaro_Button_Bloqueable = false;
            ex_cbo_OrdenListado.Selsaro_ComboBox_Bloqueable = false;
        }

        #endregion Constructores y Destructor 

        #region Funciones Publicas 

        /// <summary>
        /// Stores the context used by later loads, the export and Ver, then builds one read-only
        /// text column per definition and the list of sort options. It has to run once before any
        /// call to Rellenar_DataGrid, because the row builder and the sort code rely on the columns
        /// created here.
        /// </summary>
        public void Inicializar_Control(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo, DateTime _dtt_FechaPorDefecto, P_Base _frm_P_Base_Origen)
        {
            try
            {
                g_mdl_INTERNO_ValoresGenerales_Modelo = _mdl_INTERNO_ValoresGenerales_Modelo;
                g_dtt_FechaPorDefecto = _dtt_FechaPorDefecto;
                g_frm_P_Base_Origen = _frm_P_Base_Origen;
                // The listing definition is built from the same general values model that is
                // stored above.
                g_obj_ABS_Listado_CTU_Cartera_Ventas = new Modelos_ControlesPersonalizados.ABS_Listado_CTU_Cartera_Ventas(_mdl_INTERNO_ValoresGenerales_Modelo);

                #region Carga Datos en Listado 

                // Blocks combo-triggered sorting while items are added and the default order is
                // selected; the finally block clears it again even when an exception was logged.
                g_bol_BloquearPorCargaInicial = true;

                // With automatic column generation off, the grid shows only the columns added
                // below, which keeps the positional cell mapping of the row builder valid.
                ex_dgv_Listado.AutoGenerateColumns = false;

                // The definitions are copied into a list once, and that list fixes the column
                // order used both here and in the row builder.
                g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas = g_obj_ABS_Listado_CTU_Cartera_Ventas.LISTADO_COLUMNAS().Values.ToList();
                foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo itmListadoColumnaDatos in g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas)
                {
                    DataGridViewTextBoxColumn _DataGridViewColumn = new DataGridViewTextBoxColumn();
                    // DataPropertyName and Name both take the internal name, which is also the
                    // model property read by reflection and the key used by the order combo, the
                    // filters and the export.
                    _DataGridViewColumn.DataPropertyName = itmListadoColumnaDatos.Descripcion_Interna;
                    _DataGridViewColumn.Name = itmListadoColumnaDatos.Descripcion_Interna;
                    _DataGridViewColumn.HeaderText = itmListadoColumnaDatos.Descripcion_AMostrar;
                    // A NoOcultable column is always shown; any other column is hidden when Oculto
                    // is true or Mostrado_PorDefecto is false. Example: NoOcultable false, Oculto
                    // false, Mostrado_PorDefecto false gives a hidden column, while NoOcultable
                    // true with Oculto true still gives a visible one.
                    Boolean bol_Visualizacion_Listado = true;
                    if (itmListadoColumnaDatos.NoOcultable == false)
                    {
                        if (itmListadoColumnaDatos.Oculto == true)
                        {
                            bol_Visualizacion_Listado = false;
                        }
                        else if (itmListadoColumnaDatos.Mostrado_PorDefecto == false)
                        {
                            bol_Visualizacion_Listado = false;
                        }
                    }
                    _DataGridViewColumn.Visible = bol_Visualizacion_Listado;
                    if (bol_Visualizacion_Listado == true)
                    {
                        // Only columns shown at start-up are recorded as visible, and this list
                        // later decides which sort options Cargar_Combo_Orden rebuilds.
                        g_lst_ColumnasAMostrar_CTU_Cartera_Ventas.Add(itmListadoColumnaDatos.Descripcion_Interna);
                    }
                    if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.Fecha))
                    {
                        // "d" is the .NET standard short date pattern, so dates follow the current
                        // culture.
                        _DataGridViewColumn.DefaultCellStyle.Format = "d";
                    }
                    // A width of zero or less leaves the grid's default width in place.
                    if (itmListadoColumnaDatos.Ancho > 0)
                    {
                        _DataGridViewColumn.Width = itmListadoColumnaDatos.Ancho;
                    }
                    _DataGridViewColumn.ReadOnly = true;

                    // Numeric types, including Otro, which the row builder parses into a long, are
                    // right-aligned; every other type is left-aligned.
                    if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.Decimal) || itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.NumericoLargo) || itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.Otro) || itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.NumericoCorto))
                    {
                        _DataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                    {
                        _DataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }

                    // Columns are added in definition order, and that order is the cell order the
                    // row builder relies on.
                    this.ex_dgv_Listado.Columns.Add(_DataGridViewColumn);

                    // Every column not marked Oculto becomes a sort option here, including those
                    // hidden only because they are not shown by default; after the filters dialog,
                    // Cargar_Combo_Orden narrows the options to visible columns.
                    if (itmListadoColumnaDatos.Oculto != true)
                    {
                        this.ex_cbo_OrdenListado.Items.Add(new Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo(itmListadoColumnaDatos.Descripcion_Interna, itmListadoColumnaDatos.Descripcion_AMostrar, null));
                    }
                }

                //Combo Orden 
                this.ex_cbo_OrdenListado.SelectedItem = this.ex_cbo_OrdenListado.Items.Cast<Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo>().Where(m => m.Identificador.Equals("NumeroOrden_Mostrar")).FirstOrDefault();

                #endregion Carga Datos en Listado 
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure here can leave the grid partly
                // built.
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Ventas/Inicializar_Control");
            }
            finally
            {
                g_bol_BloquearPorCargaInicial = false;
            }
        }

        #region Funciones Asincronas  

        /// <summary>
        /// Dibuja el listado de datos de forma Asincrona
        /// </summary>
        public void Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO _obj_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO, long _lng_idDocumento, Boolean _bol_Buscar_BD)
        {
            try
            {
                // If an earlier load is still running, this loop pumps Windows messages until it
                // ends, so the grid is not cleared while that load is still adding rows; it does
                // not ask the earlier run to cancel.
                if (g_obj_TareaAsincrona_RellenarGrid != null)
                {
                    while (g_obj_TareaAsincrona_RellenarGrid.IsBusy == true)
                    {
                        Application.DoEvents();
                    }
                }
                else
                {
                    // On the first call the worker is created with progress reporting and
                    // cancellation enabled, and the three handlers are attached.
                    g_obj_TareaAsincrona_RellenarGrid = new BackgroundWorker();
                    g_obj_TareaAsincrona_RellenarGrid.DoWork += TareaAsincrona_Rellenar_DataGrid_DoWork;
                    g_obj_TareaAsincrona_RellenarGrid.ProgressChanged += TareaAsincrona_Rellenar_DataGrid_ProgressChanged;
                    g_obj_TareaAsincrona_RellenarGrid.RunWorkerCompleted += TareaAsincrona_Rellenar_DataGrid_Completed;
                    g_obj_TareaAsincrona_RellenarGrid.WorkerReportsProgress = true;
                    g_obj_TareaAsincrona_RellenarGrid.WorkerSupportsCancellation = true;
                }
                //Reiniciamos variables y barra de progreso 
                this.ex_dgv_Listado.Rows.Clear();
                // Counters and the bar go back to zero before the new load starts, matching the
                // grid cleared just above.
                g_int_TotalRegistrosInsertados = 0;
                g_int_TotalRegistros = 0;
                this.ex_pgb_Listado.Selsaro_BarraProgreso_Total = g_int_TotalRegistros;
				this.ex_pgb_Listado.Selsaro_BarraProgreso_Actualizar = g_int_TotalRegistrosInsertados;
                // Remembers the type and id so that the refresh button and the filters dialog can
                // repeat this same load later.
                g_obj_G_ENUM_G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO = _obj_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO;
                g_lng_idDocumento = _lng_idDocumento;

                // Arguments travel by position: document type, id, then whether to query the
                // database; DoWork reads them back by the same three indexes.
                List<Object> _lst_Parametros = new List<Object>();
                _lst_Parametros.Add(_obj_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO);
                _lst_Parametros.Add(_lng_idDocumento);
                _lst_Parametros.Add(_bol_Buscar_BD);
                // Starts the worker and returns at once; rows then arrive through the progress
                // handler on the UI thread.
                g_obj_TareaAsincrona_RellenarGrid.RunWorkerAsync(_lst_Parametros);
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Ventas/Rellenar_DataGrid");
            }
        }
		private void TareaAsincrona_Rellenar_DataGrid_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread and unpacks the three arguments in the order
                // Rellenar_DataGrid packed them.
                List<Object> _lst_Parametros = (List<Object>)e.Argument;
                Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO _obj_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO = (Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO) _lst_Parametros[0];
                long _lng_idDocumento = (long) _lst_Parametros[1];
                Boolean _bol_Buscar_BD = (Boolean)_lst_Parametros[2];

                // When false, the cached rows from the previous fetch are kept and only filtered
                // again, which is how the filters dialog applies a plain filter change.
                if (_bol_Buscar_BD)
                {
                    // Cleared first, so a document type matching none of the three branches ends
                    // with no cached rows and an empty grid.
                    g_lst_INTERNO_CTU_Cartera_Ventas_Modelo = null;
                    if (_obj_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.Equals(Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.VentasFactura))
                    {
                        //Metodo Invoke 
                        System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + Variables.G_STR_LIBRERIA_VENTAS + ".dll");
                        // Loads the sales library from the configured folder, creates its data
                        // class and looks up a non-public instance method by the name held in a
                        // constant.
                        Type type = asm.GetType(Variables.G_STR_LIBRERIA_VENTAS + "." + Variables.G_STR_LIBRERIA_DATOSVENTAS);
                        object instancia = Activator.CreateInstance(type);
                        System.Reflection.MethodInfo method = instancia.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSVENTAS_PROCEDIMIENTO_VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDFACTURACABECERAVENTA,
                                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        // The method receives the id and the company id from the general values
                        // model, and its result is cast to the row model list.
                        object[] args = new object[] { _lng_idDocumento, g_mdl_INTERNO_ValoresGenerales_Modelo.lng_idEmpresa };
                        g_lst_INTERNO_CTU_Cartera_Ventas_Modelo = (List<INTERNO_CTU_Cartera_Ventas_Modelo>)method.Invoke(instancia, args);
                    }
                    else if (_obj_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.Equals(Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.VentasAlbaran))
                    {
                        //Metodo Invoke 
                        System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + Variables.G_STR_LIBRERIA_VENTAS + ".dll");
                        // Same reflection call as the invoice branch, using the delivery-note
                        // method constant and the same two arguments.
                        Type type = asm.GetType(Variables.G_STR_LIBRERIA_VENTAS + "." + Variables.G_STR_LIBRERIA_DATOSVENTAS);
                        object instancia = Activator.CreateInstance(type);
                        System.Reflection.MethodInfo method = instancia.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSVENTAS_PROCEDIMIENTO_VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDALBARANCABECERAVENTA,
                                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        object[] args = new object[] { _lng_idDocumento, g_mdl_INTERNO_ValoresGenerales_Modelo.lng_idEmpresa };
                        g_lst_INTERNO_CTU_Cartera_Ventas_Modelo = (List<INTERNO_CTU_Cartera_Ventas_Modelo>)method.Invoke(instancia, args);
                    }
                    else if (_obj_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.Equals(Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.Cliente))
                    {
                        //Metodo Invoke 
                        System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + Variables.G_STR_LIBRERIA_VENTAS + ".dll");
                        // Same reflection call again with the client method constant; the id
                        // argument is passed unchanged.
                        Type type = asm.GetType(Variables.G_STR_LIBRERIA_VENTAS + "." + Variables.G_STR_LIBRERIA_DATOSVENTAS);
                        object instancia = Activator.CreateInstance(type);
                        System.Reflection.MethodInfo method = instancia.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSVENTAS_PROCEDIMIENTO_VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_CLIENTE,
                                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        object[] args = new object[] { _lng_idDocumento, g_mdl_INTERNO_ValoresGenerales_Modelo.lng_idEmpresa };
                        g_lst_INTERNO_CTU_Cartera_Ventas_Modelo = (List<INTERNO_CTU_Cartera_Ventas_Modelo>)method.Invoke(instancia, args);
                    }
                }

                //Vemos los datos que tenemos que mostrar 
                g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas = Filtrar();
                //Comprobamos si tenemos algún dato 
                if (g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas != null)
                {
                    if (g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas.Count > 0)
                    {
                        // The total is set before the loop so that the very first progress report
                        // already knows the range of the bar.
                        g_int_TotalRegistros = g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas.Count;
                        // Rows are sent in NumeroOrden_Ordenar order; the order chosen in the
                        // combo is not applied during or after the load.
                        foreach (INTERNO_CTU_Cartera_Ventas_Modelo itmCarteraVenta in g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas.OrderBy(m => m.NumeroOrden_Ordenar))
                        {
                            //Comprobar si se ha mandado parar el trabajo 
                            if (((BackgroundWorker)sender).CancellationPending == true)
                            {
                                // Cancellation is checked once per row; a cancelled run stops
                                // sending and leaves the rows already added in the grid.
                                e.Cancel = true;
                                return;
                            }
                            // Incremented before the report so the handler shows a count that
                            // includes the row being sent with it.
                            g_int_TotalRegistrosInsertados = g_int_TotalRegistrosInsertados + 1;
                            ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_AlbaranLinea(itmCarteraVenta, null));
                            // A short pause per row gives the UI thread time to process the
                            // progress messages, so the grid fills row by row.
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                // A thread abort is logged and marks the run as cancelled.
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Ventas/TareaAsincrona_Rellenar_DataGrid_DoWork");
                e.Cancel = true;
            }
            catch (Control_Errores)
            {
                // An exception of type Control_Errores only marks the run as cancelled, without
                // logging it here.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Any other exception is logged, and the run ends normally with whatever rows were
                // already sent.
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Ventas/TareaAsincrona_Rellenar_DataGrid_DoWork");
            }
        }
        private void TareaAsincrona_Rellenar_DataGrid_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread for each reported row. Updates are skipped once the owning
            // form has been disposed, and any exception is swallowed so that a closing form does
            // not raise errors from late reports.
            try
            {
                //Problemas en el FormClosing con evento Asincrono--> Comprobamos si el formulario no esta ya liberado 
                if (((Form)g_frm_P_Base_Origen).IsDisposed == false)
                {
                    // UserState holds the row built by Transformar_Modelo_A_Row_AlbaranLinea; the
                    // percentage value passed with it is not read.
                    this.ex_dgv_Listado.Rows.Add((DataGridViewRow)e.UserState);
                    // The bar receives the total and sent counts as the worker last wrote them.
                    this.ex_pgb_Listado.Selsaro_BarraProgreso_Total = g_int_TotalRegistros;
                    this.ex_pgb_Listado.Selsaro_BarraProgreso_Actualizar = g_int_TotalRegistrosInsertados;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Nothing runs on completion; the grid is not sorted again after a load.
        /// </summary>
        private void TareaAsincrona_Rellenar_DataGrid_Completed(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        /// <summary>
        /// Transforma los datos para poder mostrar el registro correctamente 
        /// </summary>
        public DataGridViewRow Transformar_Modelo_A_Row_AlbaranLinea(INTERNO_CTU_Cartera_Ventas_Modelo _mdl_INTERNO_CTU_Cartera_Ventas_Modelo, DataGridViewRow _obj_DataGridViewRow)
        {
            // Fills the row it is given, or builds a new one from the grid's row template with one
            // cell per grid column. Cell n takes the model property whose name is the internal
            // name of the nth column definition, read through reflection.
            DataGridViewRow _obj_Row_Linea = _obj_DataGridViewRow;
            if (_obj_Row_Linea == null)
            {
                _obj_Row_Linea = (DataGridViewRow)this.ex_dgv_Listado.RowTemplate.Clone();
                _obj_Row_Linea.CreateCells(this.ex_dgv_Listado);
            }
            int intCelda = 0;
            foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo itmListadoColumnaDatos in g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas)
            {
                //Vemos que tipo de dato es la columna que queremos mostrar 
                if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.Fecha))
                {
                    // Null dates, decimals and numbers leave the cell untouched, so a reused row
                    // keeps whatever value that cell already had.
                    DateTime? obj_FechaGeneral = (DateTime?)_mdl_INTERNO_CTU_Cartera_Ventas_Modelo.GetType().GetProperty(itmListadoColumnaDatos.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Ventas_Modelo, null);
                    if (obj_FechaGeneral.HasValue)
                    {
                        _obj_Row_Linea.Cells[intCelda].Value = obj_FechaGeneral.Value;
                    }
                }
                else if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.Boolean))
                {
                    Boolean? bol_BooleanGeneral = (Boolean?)_mdl_INTERNO_CTU_Cartera_Ventas_Modelo.GetType().GetProperty(itmListadoColumnaDatos.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Ventas_Modelo, null);
                    // Booleans show as "X" when true and as an empty string when false or null.
                    _obj_Row_Linea.Cells[intCelda].Value = (bol_BooleanGeneral.HasValue && bol_BooleanGeneral.Value == true ? "X" : "");
                }
                else if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.Decimal))
                {
                    // Decimals, longs (567) and ints (575) are stored as numbers, not text, so the
                    // grid sorts them numerically.
                    Decimal? dec_DecimalGeneral = (Decimal?)_mdl_INTERNO_CTU_Cartera_Ventas_Modelo.GetType().GetProperty(itmListadoColumnaDatos.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Ventas_Modelo, null);
                    if (dec_DecimalGeneral != null)
                    {
                        _obj_Row_Linea.Cells[intCelda].Value = dec_DecimalGeneral;
                    }
                }
                else if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.NumericoLargo))
                {
                    Int64? int_NumericoLargoGeneral = (Int64?)_mdl_INTERNO_CTU_Cartera_Ventas_Modelo.GetType().GetProperty(itmListadoColumnaDatos.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Ventas_Modelo, null);
                    if (int_NumericoLargoGeneral != null)
                    {
                        _obj_Row_Linea.Cells[intCelda].Value = int_NumericoLargoGeneral;
                    }
                }
                else if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.NumericoCorto))
                {
                    Int32? int_NumericoCortoGeneral = (Int32?)_mdl_INTERNO_CTU_Cartera_Ventas_Modelo.GetType().GetProperty(itmListadoColumnaDatos.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Ventas_Modelo, null);
                    if (int_NumericoCortoGeneral != null)
                    {
                        _obj_Row_Linea.Cells[intCelda].Value = int_NumericoCortoGeneral;
                    }
                }
                else if (itmListadoColumnaDatos.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.Otro))
                {
                    // Otro columns read a string property and parse it as a 64-bit integer, so the
                    // cell holds a number; a string that is not a valid integer throws here.
                    String _str_Contacto_CodigoSeleccionado = (String)_mdl_INTERNO_CTU_Cartera_Ventas_Modelo.GetType().GetProperty(itmListadoColumnaDatos.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Ventas_Modelo, null);
                    Int64? int_OtroGeneral = Int64.Parse(_str_Contacto_CodigoSeleccionado);
                    if (int_OtroGeneral != null)
                    {
                        _obj_Row_Linea.Cells[intCelda].Value = int_OtroGeneral;
                    }
                }
                else
                {
                    //Solo nos quedan textos
                    _obj_Row_Linea.Cells[intCelda].Value = _mdl_INTERNO_CTU_Cartera_Ventas_Modelo.GetType().GetProperty(itmListadoColumnaDatos.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Ventas_Modelo, null);

                }
                // Moves to the next cell on every pass, even when no value was set, keeping cell
                // positions aligned with the column list.
                intCelda = intCelda + 1;
            }
            return _obj_Row_Linea;
        }

        #endregion Funciones Asincronas  

        #region Metodos Filtrar


        /// <summary>
        /// Returns null when nothing has been fetched, which DoWork treats as no rows. With
        /// filters, a predicate built by Funciones_Lambda from the filter dictionary and the
        /// listing definition selects the rows; without filters, a new list holding all cached rows
        /// is returned.
        /// </summary>
        public List<INTERNO_CTU_Cartera_Ventas_Modelo> Filtrar()
        {
            if (g_lst_INTERNO_CTU_Cartera_Ventas_Modelo != null)
            {
                if (g_dct_ListadoFiltros != null && g_dct_ListadoFiltros.Count > 0)
                {
                    return g_lst_INTERNO_CTU_Cartera_Ventas_Modelo.AsQueryable().Where(Funciones_Lambda.Formar_EmpresionLambda_Filtrado<INTERNO_CTU_Cartera_Ventas_Modelo>(g_dct_ListadoFiltros, g_obj_ABS_Listado_CTU_Cartera_Ventas)).ToList();
                }
                else
                {
                    return g_lst_INTERNO_CTU_Cartera_Ventas_Modelo.AsQueryable().ToList();
                }
            }
            else
            {
                return null;
            }
        }

        #endregion Metodos Filtrar

        #region Cambios en el Listado y Orden 

        private void Cargar_Combo_Orden()
        {
            // Rebuilds the sort options from the listing definition, keeping only columns named in
            // the visible-column list, in definition order. Example: if the dialog leaves three
            // columns visible, the combo offers exactly those three.
            this.ex_cbo_OrdenListado.Items.Clear();
            foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo col in this.g_obj_ABS_Listado_CTU_Cartera_Ventas.LISTADO_COLUMNAS().Values.Where(m => g_lst_ColumnasAMostrar_CTU_Cartera_Ventas.Contains(m.Descripcion_Interna)).ToList())
            {
                INTERNO_ComboBox_Modelo mdl_INTERNO_ComboBox_Modelo = new INTERNO_ComboBox_Modelo(col.Descripcion_Interna, col.Descripcion_AMostrar, null);
                this.ex_cbo_OrdenListado.Items.Add(mdl_INTERNO_ComboBox_Modelo);
            }
        }
        /// <summary>
        /// Cambiamos el orden actual del listado 
        /// </summary>
        private void ex_btn_OrdenListado_Click(object sender, EventArgs e)
        {
            // Tag "1" means descending in Ordenar_DataGridView, and the designer starts the button
            // at "1". The helper receives 1 or 0 from the current Tag and the button; the sort
            // below reads the Tag again afterwards.
            if (this.ex_btn_OrdenListado.Tag.ToString().Equals("1"))
            {
                Selsaro_Aplicacion.General.Funciones.Cambiar_Imagen_Boton_Orden(1, this.ex_btn_OrdenListado);
            }
            else
            {
                Selsaro_Aplicacion.General.Funciones.Cambiar_Imagen_Boton_Orden(0, this.ex_btn_OrdenListado);
            }
            Ordenar_DataGridView();
        }
        private void ex_cbo_OrdenListado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the flag is raised, so programmatic selection changes during set-up or
            // after the filters dialog do not sort.
            if (g_bol_BloquearPorCargaInicial == false)
            {
                Ordenar_DataGridView();
            }
        }
        private void ex_dgv_Listado_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only left clicks count; right clicks on a header do nothing.
                if (e.Button == MouseButtons.Left)
                {
                    // Remembers the column that was the sort key before the click, so a second
                    // click on that same column can be detected.
                    String _str_IdentificadorClick = "";
                    if (this.ex_cbo_OrdenListado.SelectedItem != null)
                    {
                        _str_IdentificadorClick = ((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)this.ex_cbo_OrdenListado.SelectedItem).Identificador;
                    }
                    // Selects the combo item whose identifier is the clicked column's name; this
                    // selection change alone already sorts through SelectedIndexChanged.
                    this.ex_cbo_OrdenListado.SelectedItem = this.ex_cbo_OrdenListado.Items.Cast<Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo>().Where(m => m.Identificador.Equals(ex_dgv_Listado.Columns[e.ColumnIndex].Name)).FirstOrDefault();

                    //Comprobamos que la columna seleccionada es la que tenemos en el combo y invertimos 
                    if (_str_IdentificadorClick.Equals(((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)this.ex_cbo_OrdenListado.SelectedItem).Identificador))
                    {
                        //Realizar cambio en el orden 
                        if (this.ex_dgv_Listado.SortOrder.Equals(SortOrder.Ascending))
                        {
                            // Clicking the current sort column again reverses direction: the
                            // helper receives 1 when the grid is sorted ascending and 0 otherwise.
                            Selsaro_Aplicacion.General.Funciones.Cambiar_Imagen_Boton_Orden(1, this.ex_btn_OrdenListado);
                        }
                        else
                        {
                            Selsaro_Aplicacion.General.Funciones.Cambiar_Imagen_Boton_Orden(0, this.ex_btn_OrdenListado);
                        }
                    }
                    // Sorts again so any direction change takes effect; every exception in this
                    // handler is swallowed.
                    Ordenar_DataGridView();
                }
            }
            catch { }
        }

        /// <summary>
        /// Ordena el listado segun el orden y la seleccion del combo 
        /// </summary>
        private void Ordenar_DataGridView()
        {
            try
            {
                // An empty grid is not sorted, so an order chosen before rows arrive is not
                // applied until the next sort request.
                if (this.ex_dgv_Listado.Rows.Count > 0)
                {
                    ListSortDirection _obj_ListSortDirection = ListSortDirection.Ascending;
                    // Tag "1" gives descending, any other Tag value ascending.
                    if (this.ex_btn_OrdenListado.Tag.ToString().Equals("1"))
                    {
                        _obj_ListSortDirection = ListSortDirection.Descending;
                    }

                    if (this.ex_cbo_OrdenListado.SelectedItem != null && ((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)this.ex_cbo_OrdenListado.SelectedItem).Identificador.Trim().Length > 0)
                    {
                        // The NumeroOrden_Mostrar option sorts by the NumeroOrden_Ordenar column
                        // instead of the column that is shown.
                        if (((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)this.ex_cbo_OrdenListado.SelectedItem).Identificador.Equals("NumeroOrden_Mostrar"))
                        {
                            ex_dgv_Listado.Sort(ex_dgv_Listado.Columns["NumeroOrden_Ordenar"], _obj_ListSortDirection);
                        }
                        else
                        {
                            ex_dgv_Listado.Sort(ex_dgv_Listado.Columns[((Selsaro_Aplicacion.General.INTERNO_ComboBox_Modelo)this.ex_cbo_OrdenListado.SelectedItem).Identificador], _obj_ListSortDirection);
                        }

                    }
                    else
                    {
                        // With no selection or a blank identifier, the listing definition's
                        // default column is used; exceptions from sorting are swallowed.
                        this.ex_dgv_Listado.Sort(this.ex_dgv_Listado.Columns[g_obj_ABS_Listado_CTU_Cartera_Ventas.ORDENACION_NOMBRECOLUMNA_PORDEFECTO()], _obj_ListSortDirection);
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion Cambios en el Listado y Orden 

        #region Eventos Filtros 
        /// <summary>
        /// Muestra los filtros del listado 
        /// </summary>
        private void ex_btn_Filtros_Click(object sender, EventArgs e)
        {
            // Opens the column and filter dialog from the filters button.
            MostrarOcultar_Columnas_Y_Fitros(ex_btn_Filtros.Location.X, 0);
        }
        private void MostrarOcultar_Columnas_Y_Fitros(int _int_PosicionX, int _int_PosicionY)
        {
            // The dialog receives the listing definition, the grid's columns and the current
            // filters and is shown modally; nothing changes unless it reports acceptance.
            PE_Listados_Filtros _obj_PE_Listados_Filtros = new PE_Listados_Filtros(g_obj_ABS_Listado_CTU_Cartera_Ventas, ex_dgv_Listado.Columns, g_dct_ListadoFiltros);
            _obj_PE_Listados_Filtros.ShowDialog();
            if (_obj_PE_Listados_Filtros.g_bol_BotonAceptar == true)
            {
                // The dialog's visible-column list replaces the current one and drives both the
                // combo rebuild and the column visibility below.
                this.g_lst_ColumnasAMostrar_CTU_Cartera_Ventas = _obj_PE_Listados_Filtros.g_lst_ColumnasAMostrar;
                // Blocks combo-triggered sorting while the options are rebuilt and one is chosen
                // again; it is lowered after the selection is made.
                g_bol_BloquearPorCargaInicial = true;

                // Set to true when the previous sort column is no longer offered and the first
                // option is chosen instead, so a sort is still needed even when nothing is
                // reloaded.
                Boolean bol_OrdenElegidoVisible = false; 
                INTERNO_ComboBox_Modelo mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO = null;
                // The current selection is saved before the rebuild, because clearing the items
                // drops it.
                if (ex_cbo_OrdenListado.SelectedItem != null)
                {
                    mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO = (INTERNO_ComboBox_Modelo)this.ex_cbo_OrdenListado.SelectedItem;
                }
                Cargar_Combo_Orden();

                // Keeps the previous sort column if it is still visible; otherwise falls back to
                // the first remaining option, which is null when no column is visible.
                if (mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO != null && this.g_lst_ColumnasAMostrar_CTU_Cartera_Ventas.Where(m => m.Equals(mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO.Identificador)).FirstOrDefault() != null )
                {
                    this.ex_cbo_OrdenListado.SelectedItem =  this.ex_cbo_OrdenListado.Items.Cast<INTERNO_ComboBox_Modelo>().ToList().Where(m => m.Identificador.Equals(mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO.Identificador)).FirstOrDefault();
                }
                else
                {
                    this.ex_cbo_OrdenListado.SelectedItem = this.ex_cbo_OrdenListado.Items.Cast<INTERNO_ComboBox_Modelo>().ToList().FirstOrDefault();
                    bol_OrdenElegidoVisible = true; 
                }
                g_bol_BloquearPorCargaInicial = false;

                //Ocultamos o mostramos las columnas 
                foreach (DataGridViewColumn itmColumna in ex_dgv_Listado.Columns)
                {
                    // Shows exactly the columns named in the dialog's list and hides every other
                    // one.
                    if (g_lst_ColumnasAMostrar_CTU_Cartera_Ventas.Contains(itmColumna.Name))
                    {
                        itmColumna.Visible = true;
                    }
                    else
                    {
                        itmColumna.Visible = false;
                    }
                }
                //Comprobacion de Cabecera de Parte 
                List<INTERNO_ABS_Listado_ColumnasDatos_Modelo> lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_ComporbarRecuperarBD = this.g_obj_ABS_Listado_CTU_Cartera_Ventas.LISTADO_COLUMNAS().Values.ToList().Where(m => m.BuscarSiempreBDAlCambiar == true).ToList();
                if (g_obj_ABS_Listado_CTU_Cartera_Ventas.LISTADO_COLUMNAS().Values.ToList().Exists(m => m.BuscarSiempreBDAlCambiar == true))
                {
                    INTERNO_Filtro_OpcionPadre_Modelo mdl_INTERNO_Filtro_OpcionPadre_Modelo = null;
                    long lng_ValorCumplir = -1;
                    long lng_ValorNuevo = -1;
                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                    {
                        foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_ComporbarRecuperarBD)
                        {
                            // Both values use -1 for "nothing selected": the old one comes from
                            // the remembered list by related field name, the new one from the
                            // dialog's filter for this column.
                            lng_ValorCumplir = -1;
                            mdl_INTERNO_Filtro_OpcionPadre_Modelo = g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Where(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO)).FirstOrDefault();
                            if (mdl_INTERNO_Filtro_OpcionPadre_Modelo != null)
                            {
                                lng_ValorCumplir = mdl_INTERNO_Filtro_OpcionPadre_Modelo.VALOR;
                            }

                            lng_ValorNuevo = -1;
                            if (_obj_PE_Listados_Filtros.g_dct_ListadoFiltros != null)
                            {
                                // The dialog's entry for this column is read as a related-filter
                                // model, and its first selected ID becomes the new value.
                                INTERNO_Listado_Filtros_Relacionadas_Modelo mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo = (INTERNO_Listado_Filtros_Relacionadas_Modelo)_obj_PE_Listados_Filtros.g_dct_ListadoFiltros.Where(m => m.Key.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna)).Select(x => x.Value).FirstOrDefault();
                                if (mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo != null && mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID != null && mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID.Count > 0)
                                {
                                    lng_ValorNuevo = mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID.FirstOrDefault();
                                }
                            }
                            // Example: remembered 5 and dialog now 7 makes the entry 7 and forces
                            // a reload; remembered 5 and dialog cleared removes the entry and
                            // forces a reload; both -1 changes nothing.
                            if (lng_ValorCumplir != lng_ValorNuevo)
                            {
                                //Hemos cambiado el deplegable tenemos que guardar y recargar 
                                if (lng_ValorNuevo > -1)
                                {
                                    // An existing entry for the field is updated in place;
                                    // otherwise (816) a new entry is added, so each field appears
                                    // at most once.
                                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Exists(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO)))
                                    {
                                        g_lst_INTERNO_Filtro_OpcionPadre_Modelo[g_lst_INTERNO_Filtro_OpcionPadre_Modelo.FindIndex(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO))].VALOR = lng_ValorNuevo;
                                    }
                                    else
                                    {
                                        g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO, lng_ValorNuevo));
                                    }
                                }
                                else
                                {
                                    g_lst_INTERNO_Filtro_OpcionPadre_Modelo.RemoveAll(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO));
                                }
                                // Forces the database reload below even if the dialog itself did
                                // not ask for one.
                                _obj_PE_Listados_Filtros.g_bol_RecargarListado = true;
                            }
                        }
                    }
                }
                if (_obj_PE_Listados_Filtros.g_bol_RecargarListado == true)
                {
                    // Copies the dialog's filters into a new dictionary, then repeats the last
                    // load with a database query.
                    g_dct_ListadoFiltros = _obj_PE_Listados_Filtros.g_dct_ListadoFiltros.ToDictionary(entry => entry.Key, entry => entry.Value);
                    Rellenar_DataGrid(g_obj_G_ENUM_G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO, g_lng_idDocumento, true);
                }
                else
                {
                    // Without a reload, the cached rows are filtered again only when filters
                    // existed before or after the dialog; when both are empty there is nothing to
                    // re-filter.
                    Boolean bol_Filtros_Anteriores = true;
                    if ((g_dct_ListadoFiltros == null || g_dct_ListadoFiltros.Count == 0) && (_obj_PE_Listados_Filtros.g_dct_ListadoFiltros == null || _obj_PE_Listados_Filtros.g_dct_ListadoFiltros.Count == 0))
                    {
                        bol_Filtros_Anteriores = false;
                    }
                    this.g_dct_ListadoFiltros = _obj_PE_Listados_Filtros.g_dct_ListadoFiltros.ToDictionary(entry => entry.Key, entry => entry.Value);
                    if (bol_Filtros_Anteriores)
                    {
                        // Re-filters the cached rows without querying the database.
                        this.Rellenar_DataGrid(g_obj_G_ENUM_G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO, g_lng_idDocumento, false);
                    }
                    else
                    {
                        // With no reload and no re-filter, the grid is sorted only when the sort
                        // column had to change.
                        if (bol_OrdenElegidoVisible == true)
                        {
                            Ordenar_DataGridView();
                        }
                    }
                }
            }
        }

        #endregion Eventos Filtros 

        #region Eventos Listado 

        private void ex_dgv_Listado_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Amount columns take back and fore colours from the row's Documento_Tipo code,
                // with the same colours for selected cells so selection does not hide them; a code
                // matching none of the first five checks gets the returns colours.
                if (this.ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Factura_Importe" || 
                    this.ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Albaran_Importe" ||
                    this.ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Vencimiento_Importe" ||
                    this.ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Cobro_Importe" ||
                    this.ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Devolucion_Importe" ||
                    this.ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Saldo"
                    )
                {
                    if (this.ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_VENTA_FACTURA.Codigo)
                    {
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_FACTURA;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_FACTURA;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_FACTURA;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_FACTURA;
                    }
                    else if (this.ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_VENTA_ALBARAN.Codigo)
                    {
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_ALBARAN;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_ALBARAN;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_ALBARAN;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_ALBARAN;
                    }
                    else if (this.ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_VENTA_COBROALBARAN.Codigo)
                    {
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_COBROSALBARAN;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_COBROSALBARAN;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_COBROSALBARAN;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_COBROSALBARAN;
                    }
                    else if (this.ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_VENTA_VENCIMIENTO.Codigo)
                    {
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_VENCIMIENTO;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_VENCIMIENTO;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_VENCIMIENTO;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_VENCIMIENTO;
                    }
                    else if (this.ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_VENTA_COBRO.Codigo)
                    {
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_COBROS;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_COBROS;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_COBROS;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_COBROS;
                    }
                    else
                    {
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_DEVOLUCIONES;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAVENTAS_DEVOLUCIONES;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_DEVOLUCIONES;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_DEVOLUCIONES;
                    }
                }
                else
                {
                    //Columna Normal 
                    if(this.ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Estado"].Value.ToString() == Variables.G_STR_ESTADO_CONTABILIDAD_ABIERTO)
                    {
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_DOCUMENTOABIERTO;
                        this.ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAVENTAS_DOCUMENTOABIERTO;
                    }
                }
            } 
            catch (Exception) { }
        }
        private void ex_btn_Excel_Click(object sender, EventArgs e)
        {
            Exportar_Excel();
        }
        private void Exportar_Excel()
        {
            try
            {
                // The export builds a single sheet named "Cartera".
                List<Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo> _lst_Hojas = new List<Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo>();
                Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo _mdl_Hoja = new Modelos_Excel.INTERNO_ExportarExcel_Hoja_Modelo();
                _mdl_Hoja.Hoja_Descripcion = "Cartera";

                List<Modelos_Excel.INTERNO_ExportarExcel_Cabecera_Modelo> lst_CabeceraGridExcel = new List<Modelos_Excel.INTERNO_ExportarExcel_Cabecera_Modelo>();
                // Headers follow the visible columns in their displayed order, because the user
                // may drag columns into a new position.
                List<DataGridViewColumn> lst_DataGridView_Columnas = ex_dgv_Listado.Columns.Cast<DataGridViewColumn>().Where(r => r.Visible == true).OrderBy(r => r.DisplayIndex).ToList();
                foreach (DataGridViewColumn itmColumna in lst_DataGridView_Columnas)
                {
                    lst_CabeceraGridExcel.Add(new Modelos_Excel.INTERNO_ExportarExcel_Cabecera_Modelo(itmColumna.HeaderText, Colores.G_COLOR_PRINCIPAL_BASE, Colores.G_COLOR_LISTADO_CABECERA_LETRA));
                }
                _mdl_Hoja.Cabecera = lst_CabeceraGridExcel;

                //Recorremos Registros
                List<Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo> lst_DataGridView_EntidadesFilas = new List<Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo>();
                if (g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas != null)
                {
                    // Rows come from the filtered list in NumeroOrden_Ordenar order, not from the
                    // grid's current sort, and every value is read from the model instead of the
                    // grid cells.
                    foreach (INTERNO_CTU_Cartera_Ventas_Modelo itmItem in g_lst_INTERNO_CTU_Cartera_Ventas_Modelo_Filtradas.OrderBy(m => m.NumeroOrden_Ordenar))
                    {
                        List<Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo> lst_FilasCelda = new List<Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo>();
                        foreach (DataGridViewColumn itmColumna in lst_DataGridView_Columnas)
                        {
                            // Each visible column needs a branch below to get a cell; a visible
                            // column with no branch adds no cell to the row.
                            String _str_ColumnaNombre = itmColumna.Name;

                            //Información sobre el documento 
                            if ("Delegacion".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Delegacion, Enumerados.G_ENUM_TIPOSDATOS.Texto, Color.White, Color.Black));
                            }
                            else if ("Ejercicio".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Ejercicio, Enumerados.G_ENUM_TIPOSDATOS.Texto, Color.White, Color.Black));
                            }
                            else if ("Factura_Numero".Equals(_str_ColumnaNombre))
                            {
                                // Document number columns (969, 981, 989) are sent as long
                                // numbers, dates as dates (985) and amounts as decimals, so the
                                // sheet keeps their types.
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Factura_Numero, Enumerados.G_ENUM_TIPOSDATOS.NumericoLargo, Color.White, Color.Black));
                            }
                            else if ("NumeroOrden_Mostrar".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.NumeroOrden_Mostrar, Enumerados.G_ENUM_TIPOSDATOS.Texto, Color.White, Color.Black));
                            }
                            else if ("Documento_Tipo_Texto".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Documento_Tipo_Texto, Enumerados.G_ENUM_TIPOSDATOS.Texto, Color.White, Color.Black));
                            }
                            else if ("Documento_Numero".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Documento_Numero, Enumerados.G_ENUM_TIPOSDATOS.NumericoLargo, Color.White, Color.Black));
                            }
                            else if ("Documento_Fecha".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Documento_Fecha, Enumerados.G_ENUM_TIPOSDATOS.Fecha, Color.White, Color.Black));
                            }
                            else if ("Remesa_Codigo".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Remesa_Codigo, Enumerados.G_ENUM_TIPOSDATOS.NumericoLargo, Color.White, Color.Black));
                            }
                            else if ("Remesa_Importe".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Remesa_Importe, Enumerados.G_ENUM_TIPOSDATOS.Decimal, Color.White, Color.Black));
                            }
                            //Importes 
                            else if ("Factura_Importe".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Factura_Importe, Enumerados.G_ENUM_TIPOSDATOS.Decimal, Color.White, Color.Black));
                            }
                            else if ("Albaran_Importe".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Albaran_Importe, Enumerados.G_ENUM_TIPOSDATOS.Decimal, Color.White, Color.Black));
                            }
                            else if ("Vencimiento_Importe".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Vencimiento_Importe, Enumerados.G_ENUM_TIPOSDATOS.Decimal, Color.White, Color.Black));
                            }
                            else if ("Cobro_Importe".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Cobro_Importe, Enumerados.G_ENUM_TIPOSDATOS.Decimal, Color.White, Color.Black));
                            }
                            else if ("Devolucion_Importe".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Devolucion_Importe, Enumerados.G_ENUM_TIPOSDATOS.Decimal, Color.White, Color.Black));
                            }
                            else if ("Saldo".Equals(_str_ColumnaNombre))
                            {
                                lst_FilasCelda.Add(new Modelos_Excel.INTERNO_ExportarExcel_Celdas_Modelo(itmItem.Saldo, Enumerados.G_ENUM_TIPOSDATOS.Decimal, Color.White, Color.Black));
                            }
                        }
                        // One row object per model item, holding the cells collected above in
                        // header order.
                        Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo _lst_DataGridView_EntidadesColumnas = new Modelos_Excel.INTERNO_ExportarExcel_Filas_Modelo();
                        _lst_DataGridView_EntidadesColumnas.Celdas = lst_FilasCelda;
                        lst_DataGridView_EntidadesFilas.Add(_lst_DataGridView_EntidadesColumnas);
                    }
                }
                _mdl_Hoja.Filas = lst_DataGridView_EntidadesFilas;
                _lst_Hojas.Add(_mdl_Hoja);
                if (_lst_Hojas != null && _lst_Hojas.Count > 0)
                {
                    String _str_Ruta = "";
                    // File name is "Cartera_" followed by today's date as yyyyMMdd, passed through
                    // Quitar_CaracteresEspeciales.
                    String _str_Nombre = Funciones.Quitar_CaracteresEspeciales("Cartera" + "_" + System.DateTime.Now.ToString("yyyyMMdd"));
                    // Default folder handed to Transformar_Ruta along with the name, extension and
                    // keys.
                    String _str_RutaPorDefecto = "C:";
                    DateTime dtt_Fecha = System.DateTime.Now;
                    //Datos para las claves 
                    List<INTERNO_CodigoDescripcion_Modelo> _lst_Claves = new List<INTERNO_CodigoDescripcion_Modelo>();
                    // Key pairs that Transformar_Ruta receives with the path: company code, date,
                    // time, active fiscal year and the file label.
                    _lst_Claves.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_CODIGO_EMPRESA.Codigo, g_mdl_INTERNO_ValoresGenerales_Modelo.str_Empresa_Codigo));
                    _lst_Claves.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_FECHA.Codigo, dtt_Fecha.ToString("yyyyMMdd")));
                    _lst_Claves.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_HORA.Codigo, dtt_Fecha.ToString("HHmmss")));
                    _lst_Claves.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_EJERCICIO.Codigo, g_mdl_INTERNO_ValoresGenerales_Modelo.EjercicioActivo.anioControl));
                    _lst_Claves.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_FICHERO.Codigo, "Cartera"));

                    //Generamos la ruta donde lo vamos a guardar 
                    _str_Ruta = Selsaro_Aplicacion.General.Funciones.Transformar_Ruta(_str_RutaPorDefecto, _str_Nombre, ".xlsx", _lst_Claves);
                    // Writes the workbook to the path built just above.
                    Funciones_FicherosExcel.Generar_DocumentoListado_Excel(_lst_Hojas, _str_Ruta);
                }
                else
                {
                    Mensajes.MostrarMensaje(Mensajes.G_STR_MENSAJES_GENERAL_ERROR_EXPORTAREXCEL());
                }
            }
            catch (Exception ex)
            {
                // Any error is logged and the export error message is shown to the user.
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Ventas/Exportar_Excel");
                Mensajes.MostrarMensaje(Mensajes.G_STR_MENSAJES_GENERAL_ERROR_EXPORTAREXCEL());
            }
       }

        #endregion Eventos Listado 

        #region Eventos Ver 
        private void ex_btn_Ver_Click(object sender, EventArgs e)
        {
            Ver();

        }
        private void ex_dgv_Listado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a cell opens the selected row the same way as the view button.
            Ver();
        }
        private void Ver()
        {
            try
            {
                //Comprobamos si tenemos contenido en el Listado 
                if (ex_dgv_Listado.Rows.Count > 0 && ex_dgv_Listado.SelectedRows.Count > 0)
                {
                    // Needs at least one row and one selected row; the first selected row's
                    // Documento_Id is parsed as a long and its Documento_Tipo picks the screen
                    // option.
                    long? _lng_IdDocumento =  long.Parse(ex_dgv_Listado.SelectedRows[0].Cells["Documento_Id"].Value.ToString());
                    String _str_TipoDocumento = ex_dgv_Listado.SelectedRows[0].Cells["Documento_Tipo"].Value.ToString();
                    String _str_OpcionVer = "";
                    String _str_PathLibreria = "";
                    // Each known type code maps to its own option name, and every mapped type
                    // loads its screen from the sales library.
                    if (_str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_VENTA_FACTURA.Codigo)
                    {
                        _str_OpcionVer = Variables.G_STR_OPCION_VTA_FACTURACABECERA;
                        _str_PathLibreria = Variables.G_STR_LIBRERIA_VENTAS;
                    }
                    else if (_str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_VENTA_ALBARAN.Codigo)
                    {
                        _str_OpcionVer = Variables.G_STR_OPCION_VTA_ALBARANESCABECERA;
                        _str_PathLibreria = Variables.G_STR_LIBRERIA_VENTAS;
                    }
                    else if (_str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_VENTA_COBROALBARAN.Codigo)
                    {
                        _str_OpcionVer = Variables.G_STR_OPCION_VTA_COBROALBARAN;
                        _str_PathLibreria = Variables.G_STR_LIBRERIA_VENTAS;
                    }
                    else if (_str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_VENTA_VENCIMIENTO.Codigo)
                    {
                        _str_OpcionVer = Variables.G_STR_OPCION_VTA_VENCIMIENTO;
                        _str_PathLibreria = Variables.G_STR_LIBRERIA_VENTAS;
                    }
                    else if (_str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_VENTA_COBRO.Codigo)
                    {
                        _str_OpcionVer = Variables.G_STR_OPCION_VTA_COBRO;
                        _str_PathLibreria = Variables.G_STR_LIBRERIA_VENTAS;
                    }
                    else if (_str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_VENTA_DEVOLUCION.Codigo)
                    {
                        _str_OpcionVer = Variables.G_STR_OPCION_VTA_DEVOLUCIONCOBRO;
                        _str_PathLibreria = Variables.G_STR_LIBRERIA_VENTAS;
                    }
                    // Looks up the option details, loads the library from the configured folder,
                    // creates its options class and finds its non-public display method by name.
                    INTERNO_OpcionesDetalle_Modelo mdl_INTERNO_OpcionesDetalle_Modelo = Selsaro_General.Datos_Generales.PRV_Opciones_Buscar_Detalles(_str_OpcionVer);
                    System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + _str_PathLibreria + ".dll");
                    Type type = asm.GetType(_str_PathLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    object instancia = Activator.CreateInstance(type);
                    System.Reflection.MethodInfo method = instancia.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    List<INTERNO_CampoValor_Modelo> lst_INTERNO_CampoValor_Modelo = null;
                    // Eleven arguments passed by position; their order and count must match the
                    // parameters of the invoked method.
                    object[] args = new object[] {
                        _str_OpcionVer,
                        g_frm_P_Base_Origen, 
                        null,
                        g_mdl_INTERNO_ValoresGenerales_Modelo,
                        g_dtt_FechaPorDefecto,
                        mdl_INTERNO_OpcionesDetalle_Modelo,
                        _lng_IdDocumento,
                        "","",null,lst_INTERNO_CampoValor_Modelo};
                    method.Invoke(instancia, args);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged; no message is shown to the user.
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Ventas/Ver");
            }
        }

        #endregion Eventos Ver 

        #region Eventos Actualizar 

        private void ex_btn_Actualizar_Click(object sender, EventArgs e)
        {
            // Repeats the last load with a fresh database query and the current filters; before
            // any load it uses the initial VentasFactura type and id -1.
            Rellenar_DataGrid(this.g_obj_G_ENUM_G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO, g_lng_idDocumento, true);
        }
        #endregion Eventos Actualizar 

        #endregion Funciones Publicas 
    }
}
