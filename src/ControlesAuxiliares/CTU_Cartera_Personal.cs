/*
 * Shows a read-only list of personnel ledger entries, filled row by row on a BackgroundWorker,
 * with sorting, filtering, Excel export and opening the selected document. Inicializar_Control
 * must run first: it stores the shared context, builds the grid columns from the ABS_Listado
 * column definitions and loads the order combo. Rellenar_DataGrid then clears the grid and starts
 * the worker, which either queries a dynamically loaded library through reflection or re-filters
 * the cached list. It then turns each model into a DataGridViewRow and hands the rows to the UI
 * thread through progress reports. The refresh button and the filter dialog re-enter that same
 * path using the last document kind and id, while the combo, order button and column headers only
 * re-sort rows already in the grid. The full list, the filtered list, the filter dictionary and
 * the visible-column list are shared by filling, filtering, sorting and export.
 */
#region "Librerías"
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Modelos_Contabilidad;
using Selsaro_Aplicacion.Modelos_Excel;
using Selsaro_Aplicacion.Modelos_ControlesPersonalizados;
using Selsaro_Aplicacion.Modelos_Listado_Filtros;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
using Selsaro_General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Linq.Expressions;
#endregion

namespace WelneVan.ControlesAuxiliares
{
    public partial class CTU_Cartera_Personal : UserControl
    {
        #region "Variables"
        /// <summary>
        /// Created on the first Rellenar_DataGrid call and reused afterwards, so its three handlers
        /// are attached exactly once; later calls wait for it to go idle instead of creating a new
        /// worker.
        /// </summary>
        private BackgroundWorker g_obj_TareaAsincrona_RellenarGrid;
        /// <summary>
        /// Maps filter keys to filter objects. It is passed to the filter dialog and replaced by a
        /// shallow copy of the dialog's dictionary when the dialog is accepted. When it is null or
        /// empty, Filtrar returns every cached row.
        /// </summary>
        public Dictionary<string, object> g_dct_ListadoFiltros = new Dictionary<string, object>();
        /// <summary>
        /// Remembers, per related field name (NOMBRE_CAMPO), the id last chosen in the filter of a
        /// column marked BuscarSiempreBDAlCambiar. The filter dialog's new choice is compared
        /// against it to decide whether a database query is needed.
        /// </summary>
        private List<INTERNO_Filtro_OpcionPadre_Modelo> g_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();

        /// <summary>
        /// Supplies lng_idEmpresa to the data query, and the company code and the active year to
        /// the export path. It stays null until Inicializar_Control sets it.
        /// </summary>
        private INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo = null;
        /// <summary>
        /// Unfiltered result of the last database query. It is kept between fills, so a filter-only
        /// change can re-filter it without querying again. DoWork sets it to null before each
        /// query.
        /// </summary>
        private List<INTERNO_CTU_Cartera_Personal_Modelo> g_lst_INTERNO_CTU_Cartera_Personal_Modelo = null;
        /// <summary>
        /// Subset produced by Filtrar on the last fill. Both the grid rows and the Excel export
        /// come from this list, not from the full list.
        /// </summary>
        private List<INTERNO_CTU_Cartera_Personal_Modelo> g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas = null;

        /// <summary>
        /// Only forwarded to the screen that Ver opens.
        /// </summary>
        private DateTime g_dtt_FechaPorDefecto = DateTime.Now;
        /// <summary>
        /// Owner form. ProgressChanged checks IsDisposed on it before touching the grid, and Ver
        /// passes it to the screen it opens.
        /// </summary>
        private P_Base g_frm_P_Base_Origen = null;

        /// <summary>
        /// Column definitions in the order LISTADO_COLUMNAS returned them. Grid columns are added
        /// in this same order, which lets Transformar_Modelo_A_Row_AlbaranLinea fill cells by
        /// position.
        /// </summary>
        private List<INTERNO_ABS_Listado_ColumnasDatos_Modelo> g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas = null;
        /// <summary>
        /// Listing definition behind the columns, the default sort column, the filter dialog and
        /// the filter expression builder.
        /// </summary>
        private ABS_Listado g_obj_ABS_Listado_CTU_Cartera_Personal = null;
        /// <summary>
        /// Internal names of the visible columns. Inicializar_Control seeds it from each column's
        /// visibility rule, and the filter dialog's list replaces it. It also limits which entries
        /// Cargar_Combo_Orden loads.
        /// </summary>
        private List<string> g_lst_ColumnasAMostrar_CTU_Cartera_Personal = new List<string>();
        /// <summary>
        /// Rows reported so far in the current fill. It is reset to 0 before each fill and shown as
        /// the progress bar's current value.
        /// </summary>
        private int g_int_TotalRegistrosInsertados = 0;
        /// <summary>
        /// Row count of the filtered list for the current fill, used as the progress bar's total.
        /// For example, with 40 filtered rows, after the tenth report the bar shows 10 of 40.
        /// </summary>
        private int g_int_TotalRegistros = 0;

        /// <summary>
        /// Document kind from the last Rellenar_DataGrid call. The refresh button and the filter
        /// dialog reuse it, so a reload queries the same scope.
        /// </summary>
        private Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO g_obj_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO = Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO.PORNOMINA;
        /// <summary>
        /// Document id from the last Rellenar_DataGrid call; it is -1 until the first fill.
        /// </summary>
        private long g_lng_idDocumento = -1;

        /// <summary>
        /// While true, SelectedIndexChanged on the order combo does not sort. It is set around code
        /// that changes the combo selection itself.
        /// </summary>
        private bool g_bol_BloquearPorCargaInicial = false;
        #endregion

        #region "Contructor"
        /// <summary>
        /// Builds the child controls, then sets Bloqueable to false on all five buttons and on the
        /// order combo, overriding the true set in InitializeComponent.
        /// </summary>
        public CTU_Cartera_Personal()
        {
            InitializeComponent();
            Repintar.Empezar(this);
            ex_btn_Ver.Selsaro_Button_Bloqueable = false;
            ex_btn_Filtros.Selsaro_Button_Bloqueable = false;
            ex_btn_Excel.Selsaro_Button_Bloqueable = false;
            ex_btn_OrdenListado.Selsaro_Button_Bloqueable = false;
            ex_btn_Actualizar.Selsaro_Button_Bloqueable = false;
            ex_cbo_OrdenListado.Selsaro_ComboBox_Bloqueable = false;
        }
        #endregion

        #region "Funciones Inicializacion"
        /// <summary>
        /// Call once before any fill. It keeps the context, creates one text column per column
        /// definition, and loads the order combo. Columns and combo items are appended, not
        /// replaced.
        /// </summary>
        public void Inicializar_Control(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo, DateTime _dtt_FechaPorDefecto, P_Base _frm_P_Base_Origen)
        {
            try
            {
                g_mdl_INTERNO_ValoresGenerales_Modelo = _mdl_INTERNO_ValoresGenerales_Modelo;
                g_dtt_FechaPorDefecto = _dtt_FechaPorDefecto;
                g_frm_P_Base_Origen = _frm_P_Base_Origen;
                g_obj_ABS_Listado_CTU_Cartera_Personal = new ABS_Listado_CTU_Cartera_Personal(_mdl_INTERNO_ValoresGenerales_Modelo);
                // Keeps the combo handler from sorting while items are added and a default is
                // selected. The finally block clears the flag even when an error is logged.
                g_bol_BloquearPorCargaInicial = true;

                // Rows are built by hand in Transformar_Modelo_A_Row_AlbaranLinea, so the grid
                // must use only the columns created below.
                ex_dgv_Listado.AutoGenerateColumns = false;
                // The list is kept so that later, column position i in the grid matches position i
                // in this list.
                g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas = g_obj_ABS_Listado_CTU_Cartera_Personal.LISTADO_COLUMNAS().Values.ToList();

                foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas)
                {
                    DataGridViewTextBoxColumn dgv_Column = new DataGridViewTextBoxColumn();
                    // Name and DataPropertyName both take the internal name. Sorting, cell
                    // formatting, visibility after the filter dialog and Ver all find columns by
                    // that name.
                    dgv_Column.DataPropertyName = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna;
                    dgv_Column.Name = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna;
                    dgv_Column.HeaderText = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_AMostrar;

                    //Control de Ocultacion de la columna
                    bool bol_Visible = true;
                    // NoOcultable true forces the column visible. Otherwise it is hidden when
                    // Oculto is true or Mostrado_PorDefecto is false. For example, NoOcultable
                    // true with Oculto true gives visible, and NoOcultable false, Oculto false,
                    // Mostrado_PorDefecto false gives hidden.
                    if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.NoOcultable == false)
                    {
                        if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Oculto == true)
                        {
                            bol_Visible = false;
                        }
                        else
                        {
                            if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Mostrado_PorDefecto == false)
                            {
                                bol_Visible = false;
                            }
                        }
                    }
                    dgv_Column.Visible = bol_Visible;

                    // Only columns visible at start enter the list, and that list later limits
                    // what Cargar_Combo_Orden shows.
                    if (bol_Visible)
                    {
                        g_lst_ColumnasAMostrar_CTU_Cartera_Personal.Add(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna);
                    }

                    //Control de Tipos de Datos
                    if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.fecha))
                    {
                        // "d" is the current culture's short date pattern, so only the date part
                        // is shown.
                        dgv_Column.DefaultCellStyle.Format = "d";
                    }

                    // An Ancho of 0 or less keeps the grid's default column width.
                    if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Ancho > 0)
                    {
                        dgv_Column.Width = mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Ancho;
                    }

                    dgv_Column.ReadOnly = true;

                    // Amount, code, string code and integer columns are right-aligned; everything
                    // else is left-aligned. String codes count as numeric here because they are
                    // parsed to long when the row is built.
                    if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.importe) || mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.codigo) || mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.codigo_cadena) || mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.entero))
                    {
                        dgv_Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else
                    {
                        dgv_Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    //Añadir Columna al Grid
                    ex_dgv_Listado.Columns.Add(dgv_Column);

                    // The combo is filtered only by Oculto, not by visibility, so a column hidden
                    // only because Mostrado_PorDefecto is false still appears here. After the
                    // filter dialog, Cargar_Combo_Orden lists only visible columns instead.
                    if (!mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Oculto)
                    {
                        ex_cbo_OrdenListado.Items.Add(new INTERNO_ComboBox_Modelo(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna, mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_AMostrar));
                    }
                }

                // Preselects the NumeroOrden_Mostrar entry. If it is absent, FirstOrDefault gives
                // null and nothing is selected. Because the block flag is set, this selection does
                // not trigger a sort.
                ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<INTERNO_ComboBox_Modelo>().Where(m => m.Identificador.Equals("NumeroOrden_Mostrar")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the control can stay with only some of
                // its columns built.
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Personal/Inicializar_Control");
            }
            finally
            {
                g_bol_BloquearPorCargaInicial = false;
            }
        }
        #endregion

        #region "Funciones Auxiliares"
        /// <summary>
        /// Starts a fill. When _bol_Buscar_BD is true, the worker queries the data again; when
        /// false, it re-filters the list from the previous query. The kind and id are stored for
        /// later reloads.
        /// </summary>
        public void Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO _obj_G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO, long _lng_idDocumento, bool _bol_Buscar_BD)
        {
            try
            {
                if (g_obj_TareaAsincrona_RellenarGrid == null)
                {
                    g_obj_TareaAsincrona_RellenarGrid = new BackgroundWorker();
                    g_obj_TareaAsincrona_RellenarGrid.DoWork += new DoWorkEventHandler(TareaAsincrona_Rellenar_DataGrid_DoWork);
                    g_obj_TareaAsincrona_RellenarGrid.ProgressChanged += new ProgressChangedEventHandler(TareaAsincrona_Rellenar_DataGrid_ProgressChanged);
                    g_obj_TareaAsincrona_RellenarGrid.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_Rellenar_DataGrid_Completed);
                    g_obj_TareaAsincrona_RellenarGrid.WorkerReportsProgress = true;
                    g_obj_TareaAsincrona_RellenarGrid.WorkerSupportsCancellation = true;
                }
                else
                {
                    // A previous fill is not cancelled here; it is allowed to finish while the
                    // message loop keeps running. Its rows are then cleared below. Other UI events
                    // can run during this wait.
                    while (g_obj_TareaAsincrona_RellenarGrid.IsBusy) { Application.DoEvents(); }
                }

                //-----------------------------------------------
                ex_dgv_Listado.Rows.Clear();
                g_int_TotalRegistrosInsertados = 0;
                g_int_TotalRegistros = 0;
                ex_pgb_Listado.Selsaro_BarraProgreso_Total = g_int_TotalRegistros;
                ex_pgb_Listado.Selsaro_BarraProgreso_Actualizar = g_int_TotalRegistrosInsertados;
                g_obj_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO = _obj_G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO;
                g_lng_idDocumento = _lng_idDocumento;
                // The three arguments travel to DoWork packed in one list and are read back by
                // position: 0 is the kind, 1 the id, 2 the query flag. The order here must match
                // the casts in DoWork.
                List<Object> lst_Objects = new List<Object>();
                lst_Objects.Add(_obj_G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO);
                lst_Objects.Add(_lng_idDocumento);
                lst_Objects.Add(_bol_Buscar_BD);
                g_obj_TareaAsincrona_RellenarGrid.RunWorkerAsync(lst_Objects);
                //-----------------------------------------------
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Personal/Rellenar_DataGrid");
            }
        }



        #region "Funciones Asincronas"
        /// <summary>
        /// Runs on the worker thread. It loads or reuses the data, filters it, and reports one
        /// built row per progress event, in ascending NumeroOrden_Ordenar order.
        /// </summary>
        private void TareaAsincrona_Rellenar_DataGrid_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<Object> lst_Objects = (List<Object>)e.Argument;
                Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO _obj_G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO = (Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO)lst_Objects[0];
                long _lng_idDocumento = (long)lst_Objects[1];
                bool _bol_Buscar_BD = (bool)lst_Objects[2];

                // When no query is requested and none has run yet, the cached list is null,
                // Filtrar returns null and no rows are reported.
                if (_bol_Buscar_BD)
                {
                    // Cleared first so that a failed query leaves no earlier rows to be filtered
                    // and shown.
                    g_lst_INTERNO_CTU_Cartera_Personal_Modelo = null;
                    if (_obj_G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO.Equals(Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO.PORNOMINA))
                    {
                        // Loads the personnel library from its configured folder and creates the
                        // data class by name. It then invokes a non-public instance method with
                        // (document id, company id) and casts the result to the model list. The
                        // worker branch below differs only in the method name; any other kind
                        // leaves the list null.
                        Assembly assembly_Personal = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + Variables.G_STR_LIBRERIA_PERSONAL + ".dll");
                        Type type_Personal = assembly_Personal.GetType(Variables.G_STR_LIBRERIA_PERSONAL + "." + Variables.G_STR_LIBRERIA_DATOSPERSONAL);
                        object obj_Personal = Activator.CreateInstance(type_Personal);
                        MethodInfo method_Personal = obj_Personal.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSPERSONAL_PROCEDIMIENTO_PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_NOMINA, BindingFlags.NonPublic | BindingFlags.Instance);
                        object[] o_Llamadaconparametros = new object[] { _lng_idDocumento, g_mdl_INTERNO_ValoresGenerales_Modelo.lng_idEmpresa };
                        g_lst_INTERNO_CTU_Cartera_Personal_Modelo = (List<INTERNO_CTU_Cartera_Personal_Modelo>)method_Personal.Invoke(obj_Personal, o_Llamadaconparametros);
                    }
                    else if (_obj_G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO.Equals(Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO.PORTRABAJADOR))
                    {
                        Assembly assembly_Personal = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + Variables.G_STR_LIBRERIA_PERSONAL + ".dll");
                        Type type_Personal = assembly_Personal.GetType(Variables.G_STR_LIBRERIA_PERSONAL + "." + Variables.G_STR_LIBRERIA_DATOSPERSONAL);
                        object obj_Personal = Activator.CreateInstance(type_Personal);
                        MethodInfo method_Personal = obj_Personal.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSPERSONAL_PROCEDIMIENTO_PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_EMPLEADO, BindingFlags.NonPublic | BindingFlags.Instance);
                        object[] o_Llamadaconparametros = new object[] { _lng_idDocumento, g_mdl_INTERNO_ValoresGenerales_Modelo.lng_idEmpresa };
                        g_lst_INTERNO_CTU_Cartera_Personal_Modelo = (List<INTERNO_CTU_Cartera_Personal_Modelo>)method_Personal.Invoke(obj_Personal, o_Llamadaconparametros);
                    }
                }

                // Filtrar reads g_dct_ListadoFiltros from this thread.
                g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas = Filtrar();
                if (g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas != null && g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas.Count > 0)
                {
                    // The total is set before the first report so the progress bar has its
                    // denominator.
                    g_int_TotalRegistros = g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas.Count;
                    // Rows are reported in ascending NumeroOrden_Ordenar order. The completed
                    // handler does nothing, so the combo's sort choice is not reapplied after a
                    // fill.
                    foreach (INTERNO_CTU_Cartera_Personal_Modelo mdl_INTERNO_CTU_Cartera_Personal_Modelo in g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas.OrderBy(m => m.NumeroOrden_Ordenar))
                    {
                        // Checked before each row; once cancellation is pending, the worker stops
                        // and the rest of the rows are not reported.
                        if (((BackgroundWorker)sender).CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // The count is raised before reporting, so ProgressChanged shows a total
                        // that includes this row. The percentage argument 2 is not read by the
                        // handler.
                        g_int_TotalRegistrosInsertados++;
                        ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_AlbaranLinea(mdl_INTERNO_CTU_Cartera_Personal_Modelo, null));
                        // Adds at least one millisecond per row, so 1000 rows take at least about
                        // a second to appear.
                        Thread.Sleep(1);
                    }
                }
            }
            catch (ThreadAbortException t_ex)
            {
                // A ThreadAbortException is logged and marks the run cancelled. A Control_Errores
                // exception only marks it cancelled, without logging. Any other exception is
                // logged only.
                Control_Errores.Errores_Log("", t_ex, "CTU_Cartera_Personal/TareaAsincrona_Rellenar_DataGrid_DoWork");
                e.Cancel = true;
            }
            catch (Control_Errores)
            {
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Personal/TareaAsincrona_Rellenar_DataGrid_DoWork");
            }
        }

        /// <summary>
        /// Runs on the UI thread once per reported row. It appends the row and moves the progress
        /// bar, but only while the owner form is not disposed. Any exception is swallowed.
        /// </summary>
        private void TareaAsincrona_Rellenar_DataGrid_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                //VALIDADOR PARA QUE NO DE ERRORES AL CERRAR EL FORMULARIO
                if (g_frm_P_Base_Origen.IsDisposed == false)
                {
                    // UserState carries the row built in DoWork by
                    // Transformar_Modelo_A_Row_AlbaranLinea.
                    ex_dgv_Listado.Rows.Add((DataGridViewRow)e.UserState);
                    ex_pgb_Listado.Selsaro_BarraProgreso_Total = g_int_TotalRegistros;
                    ex_pgb_Listado.Selsaro_BarraProgreso_Actualizar = g_int_TotalRegistrosInsertados;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Empty: nothing runs after a fill finishes, whether it completed, was cancelled or
        /// failed.
        /// </summary>
        private void TareaAsincrona_Rellenar_DataGrid_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Builds a row from a fresh template clone when _obj_DataGridViewRow is null, or refills
        /// the given row. For each column definition, in order, it reads the model property named
        /// by Descripcion_Interna through reflection and converts it by TipoDato. Null values leave
        /// the cell empty, except booleans, which become "".
        /// </summary>
        public DataGridViewRow Transformar_Modelo_A_Row_AlbaranLinea(INTERNO_CTU_Cartera_Personal_Modelo _mdl_INTERNO_CTU_Cartera_Personal_Modelo, DataGridViewRow _obj_DataGridViewRow)
        {
            DataGridViewRow obj_DataGridViewRow = _obj_DataGridViewRow;
            if (obj_DataGridViewRow == null)
            {
                // Cloning RowTemplate and calling CreateCells gives the row one cell per grid
                // column, so the position index below stays in range.
                obj_DataGridViewRow = (DataGridViewRow)ex_dgv_Listado.RowTemplate.Clone();
                obj_DataGridViewRow.CreateCells(ex_dgv_Listado);
            }

            // Position counter: cell int_i belongs to the int_i-th column definition, because the
            // grid columns were added in this same order.
            int int_i = 0;
            foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in g_lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo_Lineas_Columnas)
            {
                if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.fecha))
                {
                    // Unboxing to DateTime? accepts both DateTime and DateTime? properties, and a
                    // null value leaves the cell unset.
                    var nullable_Dtt = (DateTime?)_mdl_INTERNO_CTU_Cartera_Personal_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Personal_Modelo, null);
                    if (nullable_Dtt.HasValue)
                    {
                        obj_DataGridViewRow.Cells[int_i].Value = nullable_Dtt.Value;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.booleano))
                {
                    var nullable_Booleano = (bool?)_mdl_INTERNO_CTU_Cartera_Personal_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Personal_Modelo, null);
                    // True shows as "X"; false and null both show as an empty string.
                    obj_DataGridViewRow.Cells[int_i].Value = (nullable_Booleano.HasValue && nullable_Booleano.Value) ? "X" : "";
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.importe))
                {
                    var nullable_Dec = (decimal?)_mdl_INTERNO_CTU_Cartera_Personal_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Personal_Modelo, null);
                    if (nullable_Dec.HasValue)
                    {
                        obj_DataGridViewRow.Cells[int_i].Value = nullable_Dec;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.codigo))
                {
                    var nullable_Lng = (long?)_mdl_INTERNO_CTU_Cartera_Personal_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Personal_Modelo, null);
                    if (nullable_Lng.HasValue)
                    {
                        obj_DataGridViewRow.Cells[int_i].Value = nullable_Lng;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.entero))
                {
                    var nullable_Int = (int?)_mdl_INTERNO_CTU_Cartera_Personal_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Personal_Modelo, null);
                    if (nullable_Int.HasValue)
                    {
                        obj_DataGridViewRow.Cells[int_i].Value = nullable_Int;
                    }
                }
                else if (mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.TipoDato.Equals(Enumerados.G_ENUM_TIPOSDATOS.codigo_cadena))
                {
                    var nullable_Str = (string)_mdl_INTERNO_CTU_Cartera_Personal_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Personal_Modelo, null);
                    // String codes are shown as numbers, so for example "00042" becomes 42 and
                    // sorts numerically. A non-numeric string makes long.Parse throw, which ends
                    // DoWork in its general handler.
                    var nullable_Lng = !String.IsNullOrEmpty(nullable_Str) ? new long?(long.Parse(nullable_Str)) : null;
                    if (nullable_Lng.HasValue)
                    {
                        obj_DataGridViewRow.Cells[int_i].Value = nullable_Lng;
                    }
                }
                else
                {
                    // Any other type is copied as the raw property value.
                    obj_DataGridViewRow.Cells[int_i].Value = _mdl_INTERNO_CTU_Cartera_Personal_Modelo.GetType().GetProperty(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna).GetValue(_mdl_INTERNO_CTU_Cartera_Personal_Modelo, null);
                }
                int_i += 1;
            }

            return obj_DataGridViewRow;
        }

        /// <summary>
        /// Returns null when nothing has been loaded. Otherwise it returns a new list: either the
        /// rows matching the predicate that Funciones_Lambda builds from the filter dictionary and
        /// the listing definition, or every row when there are no filters.
        /// </summary>
        public List<INTERNO_CTU_Cartera_Personal_Modelo> Filtrar()
        {
            if (g_lst_INTERNO_CTU_Cartera_Personal_Modelo != null)
            {
                if (g_dct_ListadoFiltros != null && g_dct_ListadoFiltros.Count > 0)
                {
                    return g_lst_INTERNO_CTU_Cartera_Personal_Modelo.AsQueryable().Where(Funciones_Lambda.Formar_EmpresionLambda_Filtrado<INTERNO_CTU_Cartera_Personal_Modelo>(g_dct_ListadoFiltros, g_obj_ABS_Listado_CTU_Cartera_Personal)).ToList();
                }
                else
                {
                    return g_lst_INTERNO_CTU_Cartera_Personal_Modelo.AsQueryable().ToList();
                }
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region "Funciones Orden"
        /// <summary>
        /// Rebuilds the order combo from LISTADO_COLUMNAS, in definition order, keeping only
        /// columns whose internal names are in the visible list.
        /// </summary>
        private void Cargar_Combo_Orden()
        {
            ex_cbo_OrdenListado.Items.Clear();
            foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in g_obj_ABS_Listado_CTU_Cartera_Personal.LISTADO_COLUMNAS().Values.Where(m => g_lst_ColumnasAMostrar_CTU_Cartera_Personal.Contains(m.Descripcion_Interna)).ToList())
            {
                INTERNO_ComboBox_Modelo mdl_INTERNO_ComboBox_Modelo = new INTERNO_ComboBox_Modelo(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna, mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_AMostrar);
                ex_cbo_OrdenListado.Items.Add(mdl_INTERNO_ComboBox_Modelo);
            }
        }

        /// <summary>
        /// The value passed to Cambiar_Imagen_Boton_Orden depends on the current Tag.
        /// Ordenar_DataGridView then reads Tag again and sorts descending when it equals "1".
        /// </summary>
        private void ex_btn_OrdenListado_Click(object sender, EventArgs e)
        {
            if (ex_btn_OrdenListado.Tag.ToString().Equals("1"))
            {
                Funciones.Cambiar_Imagen_Boton_Orden(1, ex_btn_OrdenListado);
            }
            else
            {
                Funciones.Cambiar_Imagen_Boton_Orden(0, ex_btn_OrdenListado);
            }
            Ordenar_DataGridView();
        }

        /// <summary>
        /// Sorts on every user change of the combo, but not while the block flag is set during
        /// initialization or while the filter dialog rebuilds the combo.
        /// </summary>
        private void ex_cbo_OrdenListado_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (g_bol_BloquearPorCargaInicial == false)
            {
                Ordenar_DataGridView();
            }
        }

        /// <summary>
        /// A left click on a header selects that column in the order combo. That selection change
        /// already sorts through SelectedIndexChanged, and the explicit call below sorts again. If
        /// the clicked column has no combo entry, SelectedItem becomes null and the comparison
        /// throws into the empty catch, so no explicit sort follows. Any other exception is
        /// swallowed too.
        /// </summary>
        private void ex_dgv_Listado_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    //OBTENEMOS EL NOMBRE INTERNO DE LA COLUMNA INTERNO PORQUE ES NECESARIO PARA LA BUSQUEDA EN EL COMBO
                    string str_NombreCampoInterno = "";
                    if (ex_cbo_OrdenListado.SelectedItem != null)
                    {
                        str_NombreCampoInterno = ((INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador;
                    }
                    ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<INTERNO_ComboBox_Modelo>().Where(m => m.Identificador.Equals(ex_dgv_Listado.Columns[e.ColumnIndex].Name)).FirstOrDefault();

                    // Runs only when the clicked column is already the selected order. The button
                    // then follows the grid's current direction, for example Ascending leads to a
                    // call with 1.
                    if (str_NombreCampoInterno.Equals(((INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador))
                    {
                        if (ex_dgv_Listado.SortOrder == SortOrder.Ascending)
                        {
                            Funciones.Cambiar_Imagen_Boton_Orden(1, ex_btn_OrdenListado);
                        }
                        else
                        {
                            Funciones.Cambiar_Imagen_Boton_Orden(0, ex_btn_OrdenListado);
                        }
                    }
                    Ordenar_DataGridView();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sorts the grid only when it has rows. Descending is used when the order button's Tag is
        /// "1". The NumeroOrden_Mostrar entry sorts by the NumeroOrden_Ordenar column instead. With
        /// no selection, or a blank identifier, the listing's default column is used. A name with
        /// no matching grid column gives a null column, and the resulting exception is swallowed.
        /// </summary>
        private void Ordenar_DataGridView()
        {
            try
            {
                if (ex_dgv_Listado.Rows.Count > 0)
                {
                    ListSortDirection sor_Direccion = ListSortDirection.Ascending;
                    if (ex_btn_OrdenListado.Tag.ToString().Equals("1"))
                    {
                        sor_Direccion = ListSortDirection.Descending;
                    }
                    if (ex_cbo_OrdenListado.SelectedItem != null && ((INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador.Trim().Length > 0)
                    {
                        if (((INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador.Equals("NumeroOrden_Mostrar"))
                        {
                            ex_dgv_Listado.Sort(ex_dgv_Listado.Columns["NumeroOrden_Ordenar"], sor_Direccion);
                        }
                        else
                        {
                            ex_dgv_Listado.Sort(ex_dgv_Listado.Columns[((INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem).Identificador], sor_Direccion);
                        }
                    }
                    else
                    {
                        ex_dgv_Listado.Sort(ex_dgv_Listado.Columns[g_obj_ABS_Listado_CTU_Cartera_Personal.ORDENACION_NOMBRECOLUMNA_PORDEFECTO()], sor_Direccion);
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region "Funciones Filtros"
        /// <summary>
        /// Opens the column and filter dialog.
        /// </summary>
        private void ex_btn_Filtros_Click(object sender, EventArgs e)
        {
            MostrarOcultar_Columnas_Y_Fitros(ex_btn_Filtros.Location.X, 0);
        }

        /// <summary>
        /// Shows the dialog modally. Nothing changes unless it returns with g_bol_BotonAceptar set.
        /// After acceptance it applies the visible columns, rebuilds the order combo, decides
        /// whether a database query is needed, copies the filters, and then either reloads,
        /// re-filters or only re-sorts.
        /// </summary>
        private void MostrarOcultar_Columnas_Y_Fitros(int _int_PosicionX, int _int_PosicionY)
        {
            PE_Listados_Filtros frm_PE_Listados_Columnas = new PE_Listados_Filtros(g_obj_ABS_Listado_CTU_Cartera_Personal, ex_dgv_Listado.Columns, g_dct_ListadoFiltros);
            frm_PE_Listados_Columnas.ShowDialog();

            if (frm_PE_Listados_Columnas.g_bol_BotonAceptar)
            {
                //Control de Columnas
                g_lst_ColumnasAMostrar_CTU_Cartera_Personal = frm_PE_Listados_Columnas.g_lst_ColumnasAMostrar;
                // Blocks combo-driven sorting while the combo is cleared and its selection
                // restored.
                g_bol_BloquearPorCargaInicial = true;
                bool bol_CargaGeneral = false;
                INTERNO_ComboBox_Modelo mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO = null;
                if (ex_cbo_OrdenListado.SelectedItem != null)
                {
                    mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO = (INTERNO_ComboBox_Modelo)ex_cbo_OrdenListado.SelectedItem;
                }
                Cargar_Combo_Orden();
                // Keeps the previous order column if it is still visible. Otherwise it selects the
                // first entry and records that the order changed, so a sort can follow even when
                // no refill happens.
                if (mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO != null && g_lst_ColumnasAMostrar_CTU_Cartera_Personal.Where(m => m.Equals(mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO.Identificador)).FirstOrDefault() != null)
                {
                    ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<INTERNO_ComboBox_Modelo>().ToList().Where(m => m.Identificador.Equals(mdl_INTERNO_ComboBox_Modelo_ORDENELECCIONADO.Identificador)).FirstOrDefault();
                }
                else
                {
                    ex_cbo_OrdenListado.SelectedItem = ex_cbo_OrdenListado.Items.Cast<INTERNO_ComboBox_Modelo>().ToList().FirstOrDefault();
                    bol_CargaGeneral = true;
                }
                g_bol_BloquearPorCargaInicial = false;

                // Visibility is set purely by membership in the dialog's list, so any column whose
                // name is not in that list becomes hidden.
                foreach (DataGridViewColumn dgv_Column in ex_dgv_Listado.Columns)
                {
                    if (g_lst_ColumnasAMostrar_CTU_Cartera_Personal.Contains(dgv_Column.Name))
                    {
                        dgv_Column.Visible = true;
                    }
                    else
                    {
                        dgv_Column.Visible = false;
                    }
                }

                // Column definitions whose filter choice requires a new database query when it
                // changes.
                List<INTERNO_ABS_Listado_ColumnasDatos_Modelo> lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo = g_obj_ABS_Listado_CTU_Cartera_Personal.LISTADO_COLUMNAS().Values.ToList().Where(m => m.BuscarSiempreBDAlCambiar).ToList();

                //Si hay alguna columna que hay que buscar siempre en bd
                if (g_obj_ABS_Listado_CTU_Cartera_Personal.LISTADO_COLUMNAS().Values.ToList().Exists(m => m.BuscarSiempreBDAlCambiar))
                {
                    INTERNO_Filtro_OpcionPadre_Modelo mdl_INTERNO_Filtro_OpcionPadre_Modelo = null;
                    long lng_IdComparar = -1;
                    long lng_IdCombo = -1;

                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                    {
                        foreach (INTERNO_ABS_Listado_ColumnasDatos_Modelo mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo in lst_INTERNO_ABS_Listado_ColumnasDatos_Modelo)
                        {
                            // Compares the remembered id with the first ID the dialog now holds
                            // for this column, using -1 when either is missing. For example, 5
                            // then 7 stores 7 and forces a query. 5 then nothing removes the entry
                            // and forces a query. -1 on both sides changes nothing.
                            lng_IdComparar = -1;
                            mdl_INTERNO_Filtro_OpcionPadre_Modelo = g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Where(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO)).FirstOrDefault();
                            if (mdl_INTERNO_Filtro_OpcionPadre_Modelo != null)
                            {
                                lng_IdComparar = mdl_INTERNO_Filtro_OpcionPadre_Modelo.VALOR;
                            }

                            lng_IdCombo = -1;
                            if (frm_PE_Listados_Columnas.g_dct_ListadoFiltros != null)
                            {
                                // The dialog's filters are looked up by the column's
                                // Descripcion_Interna, while the remembered list is keyed by the
                                // related field CAMPO.
                                INTERNO_Listado_Filtros_Relacionadas_Modelo mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo = (INTERNO_Listado_Filtros_Relacionadas_Modelo)((Dictionary<string, object>)frm_PE_Listados_Columnas.g_dct_ListadoFiltros).Where(m => m.Key.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.Descripcion_Interna)).Select(x => x.Value).FirstOrDefault();
                                if (mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo != null && mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID != null && mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID.Count > 0)
                                {
                                    lng_IdCombo = mdl_INTERNO_Listado_Filtros_Relacionadas_Modelo.ID.FirstOrDefault();
                                }
                            }

                            //Si hay cambios
                            if (lng_IdComparar != lng_IdCombo)
                            {
                                //Si ha seleccionado uno distinto y es filtro
                                if (lng_IdCombo > -1)
                                {
                                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Exists(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO)))
                                    {
                                        // An existing entry for the field is updated in place;
                                        // otherwise a new entry is added.
                                        g_lst_INTERNO_Filtro_OpcionPadre_Modelo[g_lst_INTERNO_Filtro_OpcionPadre_Modelo.FindIndex(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO))].VALOR = lng_IdCombo;
                                    }
                                    else
                                    {
                                        g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO, lng_IdCombo));
                                    }
                                }
                                else
                                {
                                    g_lst_INTERNO_Filtro_OpcionPadre_Modelo.RemoveAll(m => m.NOMBRE_CAMPO.Equals(mdl_INTERNO_ABS_Listado_ColumnasDatos_Modelo.g_mdl_INTERNO_Filtro_Relacionadas_Modelo.CAMPO));
                                }
                                // Setting the dialog's reload flag sends the filter section below
                                // down the database path.
                                frm_PE_Listados_Columnas.g_bol_RecargarListado = true;
                            }
                        }
                    }
                }
                #region "Filtros"
                //COMPARAMOS FILTROS
                //Si ha habido cambios en los filtros, PENDIENTE RECARGAR LISTADO
                if (frm_PE_Listados_Columnas.g_bol_RecargarListado)
                {
                    //Copiamos los filtros 
                    g_dct_ListadoFiltros = ((Dictionary<string, object>)frm_PE_Listados_Columnas.g_dct_ListadoFiltros).ToDictionary(entry => entry.Key, entry => entry.Value);
                    // Shallow copy: a new dictionary holding the same key and value objects, so it
                    // no longer shares a dictionary instance with the dialog. The grid is then
                    // refilled with a fresh query.
                    Rellenar_DataGrid(g_obj_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO, g_lng_idDocumento, true);
                }
                else
                {
                    // Without a forced query, the grid is refilled from the cached list unless
                    // both the old and the new filter sets are empty. For example, going from no
                    // filters to one filter re-filters without querying.
                    bool bol_Filtros = true;
                    //Si todo ha sido nulo                  
                    if ((g_dct_ListadoFiltros == null || g_dct_ListadoFiltros.Count == 0) && ((Dictionary<string, object>)frm_PE_Listados_Columnas.g_dct_ListadoFiltros == null || ((Dictionary<string, object>)frm_PE_Listados_Columnas.g_dct_ListadoFiltros).Count == 0))
                    {
                        bol_Filtros = false;
                    }

                    //Recargamos igualmente
                    g_dct_ListadoFiltros = ((Dictionary<string, object>)frm_PE_Listados_Columnas.g_dct_ListadoFiltros).ToDictionary(entry => entry.Key, entry => entry.Value);
                    if (bol_Filtros)
                    {
                        Rellenar_DataGrid(g_obj_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO, g_lng_idDocumento, false);
                    }
                    else
                    {
                        // No filters before or after: the rows stay, and they are re-sorted only
                        // when the order selection fell back to the first entry.
                        if (bol_CargaGeneral)
                        {
                            Ordenar_DataGridView();
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region "Funciones DGV"
        /// <summary>
        /// Colors the four amount columns by the row's Documento_Tipo: the nómina palette, the
        /// vencimiento palette, or the pagos palette for any other type. In other columns, only the
        /// text color changes, and only when Documento_Estado matches the open-document constant.
        /// Colors are written to the cell's own Style, so they stay on the cell. Errors, such as a
        /// null cell value, are swallowed.
        /// </summary>
        private void ex_dgv_Listado_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if ((ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Nomina_Importe" ||
                    ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Vencimiento_Importe" ||
                    ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Pago_Importe" ||
                    ex_dgv_Listado.Columns[e.ColumnIndex].Name == "Saldo"))
                {
                    if (ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_PERSONAL_NOMINA.Codigo)
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAPERSONAL_NOMINA;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAPERSONAL_NOMINA;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_NOMINA;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_NOMINA;
                    }
                    else if (ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Tipo"].Value.ToString() == Variables.G_MDL_TIPODOCUMENTOS_PERSONAL_VENCIMIENTO.Codigo)
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAPERSONAL_VENCIMIENTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAPERSONAL_VENCIMIENTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_VENCIMIENTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_VENCIMIENTO;
                    }
                    else
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Colores.G_COLOR_FONDO_CTUCARTERAPERSONAL_PAGOS;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Colores.G_COLOR_FONDO_CTUCARTERAPERSONAL_PAGOS;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_PAGOS;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_PAGOS;
                    }
                }
                else
                {
                    // Cells of documents that are not open are left with whatever style they
                    // already have.
                    if (ex_dgv_Listado.Rows[e.RowIndex].Cells["Documento_Estado"].Value.ToString() == Variables.G_STR_ESTADO_CONTABILIDAD_ABIERTO)
                    {
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_DOCUMENTOABIERTO;
                        ex_dgv_Listado.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionForeColor = Colores.G_COLOR_LETRA_CTUCARTERAPERSONAL_DOCUMENTOABIERTO;
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region "Funciones Excel"
        private void ex_btn_Excel_Click(object sender, EventArgs e)
        {
            Exportar_Excel();
        }

        /// <summary>
        /// Builds one sheet named "Cartera". Headers come from the visible columns, ordered by
        /// DisplayIndex, so a user's column reordering is kept. Rows come from the filtered list in
        /// NumeroOrden_Ordenar order, not the grid's current sort. Only thirteen column names
        /// produce cells; a visible column with no branch below still gets a header but adds no
        /// cell to the row.
        /// </summary>
        private void Exportar_Excel()
        {
            try
            {
                List<INTERNO_ExportarExcel_Hoja_Modelo> lst_INTERNO_ExportarExcel_Hoja_Modelo = new List<INTERNO_ExportarExcel_Hoja_Modelo>();
                INTERNO_ExportarExcel_Hoja_Modelo mdl_INTERNO_ExportarExcel_Hoja_Modelo = new INTERNO_ExportarExcel_Hoja_Modelo();
                mdl_INTERNO_ExportarExcel_Hoja_Modelo.Hoja_Descripcion = "Cartera";

                List<INTERNO_ExportarExcel_Cabecera_Modelo> lst_INTERNO_ExportarExcel_Cabecera_Modelo = new List<INTERNO_ExportarExcel_Cabecera_Modelo>();
                // This same ordered column list is used for the headers and for each row's cells,
                // so the two follow the same order.
                List<DataGridViewColumn> lst_Columnas = ex_dgv_Listado.Columns.Cast<DataGridViewColumn>().Where(r => r.Visible).OrderBy(r => r.DisplayIndex).ToList();
                foreach (DataGridViewColumn dataGridViewColumn in lst_Columnas)
                {
                    lst_INTERNO_ExportarExcel_Cabecera_Modelo.Add(new INTERNO_ExportarExcel_Cabecera_Modelo(dataGridViewColumn.HeaderText, Colores.G_COLOR_PRINCIPAL_BASE, Colores.G_COLOR_LISTADO_CABECERA_LETRA));
                }
                mdl_INTERNO_ExportarExcel_Hoja_Modelo.Cabecera = lst_INTERNO_ExportarExcel_Cabecera_Modelo;

                List<INTERNO_ExportarExcel_Filas_Modelo> lst_INTERNO_ExportarExcel_Filas_Modelo = new List<INTERNO_ExportarExcel_Filas_Modelo>();
                // Before any fill the filtered list is null, and the sheet is exported with
                // headers only.
                if (g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas != null)
                {
                    foreach (INTERNO_CTU_Cartera_Personal_Modelo mdl_INTERNO_CTU_Cartera_Personal_Modelo in g_lst_INTERNO_CTU_Cartera_Personal_Modelo_Filtradas.OrderBy(m => m.NumeroOrden_Ordenar))
                    {
                        List<INTERNO_ExportarExcel_Celdas_Modelo> lst_INTERNO_ExportarExcel_Celdas_Modelo = new List<INTERNO_ExportarExcel_Celdas_Modelo>();

                        foreach (DataGridViewColumn dataGridViewColumn in lst_Columnas)
                        {
                            string str_Nombre = dataGridViewColumn.Name;

                            // Each branch passes the model value with a fixed export type and
                            // white background with black text. String codes such as Delegacion
                            // and Ejercicio are exported as text, and numeric codes as codigo.
                            if ("Delegacion".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Delegacion, Enumerados.G_ENUM_TIPOSDATOS.cadenatexto, Color.White, Color.Black));
                            }
                            else if ("Ejercicio".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Ejercicio, Enumerados.G_ENUM_TIPOSDATOS.cadenatexto, Color.White, Color.Black));
                            }
                            else if ("Nomina_Codigo".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Nomina_Codigo, Enumerados.G_ENUM_TIPOSDATOS.codigo, Color.White, Color.Black));
                            }
                            else if ("NumeroOrden_Mostrar".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.NumeroOrden_Mostrar, Enumerados.G_ENUM_TIPOSDATOS.cadenatexto, Color.White, Color.Black));
                            }
                            else if ("Documento_Tipo_Texto".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Documento_Tipo_Texto, Enumerados.G_ENUM_TIPOSDATOS.cadenatexto, Color.White, Color.Black));
                            }
                            else if ("Documento_Numero".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Documento_Numero, Enumerados.G_ENUM_TIPOSDATOS.codigo, Color.White, Color.Black));
                            }
                            else if ("Documento_Fecha".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Documento_Fecha, Enumerados.G_ENUM_TIPOSDATOS.fecha, Color.White, Color.Black));
                            }
                            else if ("Remesa_Codigo".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Remesa_Codigo, Enumerados.G_ENUM_TIPOSDATOS.codigo, Color.White, Color.Black));
                            }
                            else if ("Remesa_Importe".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Remesa_Importe, Enumerados.G_ENUM_TIPOSDATOS.importe, Color.White, Color.Black));
                            }
                            else if ("Nomina_Importe".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Nomina_Importe, Enumerados.G_ENUM_TIPOSDATOS.importe, Color.White, Color.Black));
                            }
                            else if ("Vencimiento_Importe".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Vencimiento_Importe, Enumerados.G_ENUM_TIPOSDATOS.importe, Color.White, Color.Black));
                            }
                            else if ("Pago_Importe".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Pago_Importe, Enumerados.G_ENUM_TIPOSDATOS.importe, Color.White, Color.Black));
                            }
                            else if ("Saldo".Equals(str_Nombre))
                            {
                                lst_INTERNO_ExportarExcel_Celdas_Modelo.Add(new INTERNO_ExportarExcel_Celdas_Modelo(mdl_INTERNO_CTU_Cartera_Personal_Modelo.Saldo, Enumerados.G_ENUM_TIPOSDATOS.importe, Color.White, Color.Black));
                            }
                        }
                        INTERNO_ExportarExcel_Filas_Modelo mdl_INTERNO_ExportarExcel_Filas_Modelo = new INTERNO_ExportarExcel_Filas_Modelo();
                        mdl_INTERNO_ExportarExcel_Filas_Modelo.Celdas = lst_INTERNO_ExportarExcel_Celdas_Modelo;
                        lst_INTERNO_ExportarExcel_Filas_Modelo.Add(mdl_INTERNO_ExportarExcel_Filas_Modelo);
                    }
                }
                mdl_INTERNO_ExportarExcel_Hoja_Modelo.Filas = lst_INTERNO_ExportarExcel_Filas_Modelo;
                lst_INTERNO_ExportarExcel_Hoja_Modelo.Add(mdl_INTERNO_ExportarExcel_Hoja_Modelo);

                //LLAMADA
                if (lst_INTERNO_ExportarExcel_Hoja_Modelo != null && lst_INTERNO_ExportarExcel_Hoja_Modelo.Count > 0)
                {
                    string str_RutaExcel = "";
                    // The file name is "Cartera_" plus the current date in yyyyMMdd, with special
                    // characters removed by Quitar_CaracteresEspeciales. DateTime.Now is read
                    // again below, so the two dates can differ around midnight.
                    string str_NombreFichero = Funciones.Quitar_CaracteresEspeciales("Cartera_" + DateTime.Now.ToString("yyyyMMdd"));
                    DateTime dtt_Ahora = DateTime.Now;

                    List<INTERNO_CodigoDescripcion_Modelo> lst_INTERNO_CodigoDescripcion_Modelo = new List<INTERNO_CodigoDescripcion_Modelo>();
                    // Code and value pairs for the company code, date, time (HHmmss), active year
                    // and file label, handed to Transformar_Ruta together with "C:", the name and
                    // the extension.
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_CODIGO_EMPRESA.Codigo, g_mdl_INTERNO_ValoresGenerales_Modelo.str_Empresa_Codigo));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_FECHA.Codigo, dtt_Ahora.ToString("yyyyMMdd")));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_HORA.Codigo, dtt_Ahora.ToString("HHmmss")));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_EJERCICIO.Codigo, g_mdl_INTERNO_ValoresGenerales_Modelo.EjercicioActivo.anioControl));
                    lst_INTERNO_CodigoDescripcion_Modelo.Add(new INTERNO_CodigoDescripcion_Modelo(Variables.G_MDL_PARAMETRO_RUTA_FICHERO.Codigo, "Cartera"));
                    str_RutaExcel = Funciones.Transformar_Ruta("C:", str_NombreFichero, ".xlsx", lst_INTERNO_CodigoDescripcion_Modelo);

                    // The export helper receives the sheet list and the path built above.
                    Funciones_FicherosExcel.Generar_DocumentoListado_Excel(lst_INTERNO_ExportarExcel_Hoja_Modelo, str_RutaExcel);
                }
                else
                {
                    Mensajes.MostrarMensaje(Mensajes.G_STR_MENSAJES_GENERAL_ERROR_EXPORTAREXCEL());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the user gets the general export error message.
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Personal/Exportar_Excel");
                Mensajes.MostrarMensaje(Mensajes.G_STR_MENSAJES_GENERAL_ERROR_EXPORTAREXCEL());
            }
        }
        #endregion

        #region "Funciones Ver"
        /// <summary>
        /// Double-clicking a row and the Ver button both open the first selected row; the event
        /// arguments are not read.
        /// </summary>
        private void ex_btn_Ver_Click(object sender, EventArgs e)
        {
            Ver();
        }

        private void ex_dgv_Listado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Ver();
        }

        /// <summary>
        /// Opens the first selected row's document. It needs at least one row and one selected row.
        /// Documento_Id is parsed as long, and Documento_Tipo picks the option name: nómina,
        /// vencimiento or pago, all from the personnel library. The method is reached through
        /// reflection like the data query. Errors, such as a missing or non-numeric id, are logged.
        /// </summary>
        private void Ver()
        {
            try
            {
                if (ex_dgv_Listado.Rows.Count > 0 && ex_dgv_Listado.SelectedRows.Count > 0)
                {
                    int? i_TipoPantalla = null;
                    long lng_IdDocumento = long.Parse(ex_dgv_Listado.SelectedRows[0].Cells["Documento_Id"].Value.ToString());
                    string str_TipoDocumento = ex_dgv_Listado.SelectedRows[0].Cells["Documento_Tipo"].Value.ToString();
                    // tipoPantalla is parsed as int only when the cell and its value are present;
                    // otherwise it stays null.
                    i_TipoPantalla = ex_dgv_Listado.SelectedRows[0].Cells["tipoPantalla"] != null && ex_dgv_Listado.SelectedRows[0].Cells["tipoPantalla"].Value != null ? new int?(int.Parse(ex_dgv_Listado.SelectedRows[0].Cells["tipoPantalla"].Value.ToString())) : i_TipoPantalla;

                    //OBTENER OPCION Y LIBRERIA
                    string str_OpcionLibreria = "";
                    string str_Libreria = "";
                    if (str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_PERSONAL_NOMINA.Codigo)
                    {
                        str_OpcionLibreria = Variables.G_STR_OPCION_PER_NOMINA;
                        str_Libreria = Variables.G_STR_LIBRERIA_PERSONAL;
                    }
                    else if (str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_PERSONAL_VENCIMIENTO.Codigo)
                    {
                        str_OpcionLibreria = Variables.G_STR_OPCION_PER_NOMINAVENCIMIENTO;
                        str_Libreria = Variables.G_STR_LIBRERIA_PERSONAL;
                    }
                    else if (str_TipoDocumento == Variables.G_MDL_TIPODOCUMENTOS_PERSONAL_PAGO.Codigo)
                    {
                        str_OpcionLibreria = Variables.G_STR_OPCION_PER_NOMINAPAGO;
                        str_Libreria = Variables.G_STR_LIBRERIA_PERSONAL;
                    }

                    // The option's details are looked up first and passed to the opened screen.
                    INTERNO_OpcionesDetalle_Modelo mdl_INTERNO_OpcionesDetalle_Modelo = Datos_Generales.PRV_Opciones_Buscar_Detalles(str_OpcionLibreria);
                    Assembly assembly_Opciones = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + str_Libreria + ".dll");
                    Type type_Opciones = assembly_Opciones.GetType(str_Libreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    object obj_Opciones = Activator.CreateInstance(type_Opciones);
                    MethodInfo method_Opciones = obj_Opciones.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO, BindingFlags.NonPublic | BindingFlags.Instance);
                    // Eleven arguments, read by position by the invoked method: option name, owner
                    // form, null, general values, default date, option details, document id, two
                    // empty strings and two nulls.
                    object[] o_Llamadaconparametros = new object[] { str_OpcionLibreria, g_frm_P_Base_Origen, null, g_mdl_INTERNO_ValoresGenerales_Modelo, g_dtt_FechaPorDefecto, mdl_INTERNO_OpcionesDetalle_Modelo, lng_IdDocumento, "", "", null, null };
                    method_Opciones.Invoke(obj_Opciones, o_Llamadaconparametros);
                }
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log("", ex, "CTU_Cartera_Personal/Ver");
            }
        }
        #endregion
               
        /// <summary>
        /// Reloads from the database with the last kind and id. Before any fill, the id is -1 and
        /// the kind is the PORNOMINA default.
        /// </summary>
        private void ex_btn_Actualizar_Click(object sender, EventArgs e)
        {
            Rellenar_DataGrid(g_obj_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO, g_lng_idDocumento, true);
        }
    }
}
