/*
 * Shows, for one ledger account, a grid with one block of Debe, Haber and Saldo columns per
 * accounting group and one row per period of the active fiscal year: opening, each month, a yearly
 * total, regularization, closing and an overall total. A caller first calls Recargar_Datos, which
 * queues a request. A 500 ms WinForms timer then cancels any running load, clears the grid and
 * starts a BackgroundWorker. The worker loads an accounting library by reflection and queries it
 * twice. It first gets the group list, which defines the columns, then gets the movements, from
 * which it builds the rows and reports them in one batch that the UI thread adds. The grid's Paint
 * handler draws each group's name across its three columns in the upper half of the doubled
 * header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Aplicacion;
using System.Text.RegularExpressions;
using System.Linq;
using Selsaro_EntityFramework;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using System.Threading;
using System.Globalization;

namespace WelneVan.ControlesAuxiliares
{
    public partial class CTU_Contabilidad_Grupos : UserControl
    {
        /// <summary>
        /// Set only by Cargar_DatosAuxiliares; the load in this class builds its rows from the
        /// fiscal-year model instead.
        /// </summary>
        DateTime g_dtt_FechaTrabajo;
        /// <summary>
        /// Maps the column index of each group's Debe column to the label "(code) description".
        /// With two groups the keys are 1 and 4. It is filled on the UI thread while the columns
        /// are created and cleared before every load, and Paint draws one header band per key.
        /// </summary>
        Dictionary<int, string> g_dct_NombresCabecerasListados_ColumnasAgrupar = new Dictionary<int, string>();
        /// <summary>
        /// Column count after a load: one Periodo column plus three per group. Paint loops up to
        /// this value, so while it is 0 no group bands are drawn.
        /// </summary>
        int g_int_TotalColumnas = 0;
        /// <summary>
        /// Account fields set by Recargar_Datos and reset by Vaciar_Datos; the code is the only one
        /// passed to the two queries.
        /// </summary>
        long g_lng_idMayor = -1;
        string g_str_Mayor_Codigo = "";
        string g_str_Mayor_Descripcion = "";
        /// <summary>
        /// Active fiscal year; both the movement query and the choice of which months get a row use
        /// its start and end dates.
        /// </summary>
        GEN_EjerciciosActivos_Empresa g_mdl_GEN_EjerciciosActivos_Empresa = null;

        /// <summary>
        /// Created and wired in the Load handler, so it is null until the control has loaded;
        /// Vaciar_Datos checks for that.
        /// </summary>
        BackgroundWorker g_obj_TareaAsincrona_Rellenar_Datos = null;
        /// <summary>
        /// Used as a one-shot delay: Rellenar_Listado starts it, and its Tick handler stops it
        /// before doing anything else.
        /// </summary>
        System.Windows.Forms.Timer g_timer_TareaAsincrona_Rellenar_Datos = new System.Windows.Forms.Timer();
        /// <summary>
        /// Pending reload requests, each stored as the tick count of the call. Only the count is
        /// read, so any number of calls made before a tick leads to a single load.
        /// </summary>
        List<long> g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS = new List<long>();

        /// <summary>
        /// Movement rows returned by the second query; the worker matches them to groups by code
        /// prefix, period type, year and month.
        /// </summary>
        List<INTERNO_Contabilidad_Grupos_Modelo> g_lst_INTERNO_Contabilidad_Grupos_Modelo_ = null;
        /// <summary>
        /// Groups returned by the first query, always read in descending group code; that order
        /// sets both the column blocks and the cell positions of every row.
        /// </summary>
        List<INTERNO_Contabilidad_GruposSimple_Modelo> g_lst_INTERNO_Contabilidad_GruposSimple_Modelo = null;
        INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo = null;

        /// <summary>
        /// Doubles the header height so that Paint can draw the group name in the top half while
        /// each column's own header sits at the bottom.
        /// </summary>
        public CTU_Contabilidad_Grupos()
        {
            InitializeComponent();

            Selsaro_Aplicacion.Visualizacion.Repintar.Empezar(this);

            // Switches off the AutoSize mode set by the designer so the explicit height set on the
            // next line applies.
            ex_dgv_Grupos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            ex_dgv_Grupos.ColumnHeadersHeight = ex_dgv_Grupos.ColumnHeadersHeight * 2;
            // Bottom alignment keeps the Debe, Haber and Saldo titles out of the top half, where
            // Paint draws the group band.
            ex_dgv_Grupos.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
        }

        /// <summary>
        /// Builds the worker here, not in the constructor, with progress reporting (used to hand
        /// over the finished rows) and cancellation (used when a new request replaces a running
        /// load).
        /// </summary>
        private void CTU_Contabilidad_Grupos_Load(object sender, EventArgs e)
        {
            g_obj_TareaAsincrona_Rellenar_Datos = new BackgroundWorker();
            g_obj_TareaAsincrona_Rellenar_Datos.DoWork += new DoWorkEventHandler(TareaAsincrona_Rellenar_Datos_DoWork);
            g_obj_TareaAsincrona_Rellenar_Datos.ProgressChanged += new ProgressChangedEventHandler(TareaAsincrona_Rellenar_Datos_ProgressChanged);
            g_obj_TareaAsincrona_Rellenar_Datos.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_Rellenar_Datos_Completed);
            g_obj_TareaAsincrona_Rellenar_Datos.WorkerReportsProgress = true;
            g_obj_TareaAsincrona_Rellenar_Datos.WorkerSupportsCancellation = true;

            // Attaches the timer's Tick handler; requests made before this point have no handler
            // to run them.
            Funciones_Timer();
        }

        #region FUNCIONES PRIVADAS

        /// <summary>
        /// Attaches the debounce handler to the timer; a second call would attach a second handler,
        /// so it is called only from Load.
        /// </summary>
        private void Funciones_Timer()
        {
            // Requests arriving within this 500 ms window are merged into one load.
            g_timer_TareaAsincrona_Rellenar_Datos.Interval = 500;
            g_timer_TareaAsincrona_Rellenar_Datos.Tick += (s, ee) =>
            {
                // Stops first so that each Start yields one tick, even when the handler throws.
                g_timer_TareaAsincrona_Rellenar_Datos.Stop();

                // An empty list means nothing was requested since the last load, so the tick does
                // nothing.
                if (g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS.Count > 0)
                {
                    try
                    {
                        // Clears the requests before the new load starts, so that calls made
                        // during the load queue a fresh one.
                        g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS.Clear();
                        // Asks the current load to stop, then pumps messages until it ends. The
                        // worker's completion and progress events run on this thread, so they need
                        // the message loop. Without the wait, RunWorkerAsync below would throw
                        // because the worker is still busy.
                        g_obj_TareaAsincrona_Rellenar_Datos.CancelAsync();
                        while (g_obj_TareaAsincrona_Rellenar_Datos.IsBusy)
                            System.Windows.Forms.Application.DoEvents();

                        // Drops the previous results and empties the grid, the header labels and
                        // the column count, so Paint draws no band for columns that no longer
                        // exist while the new ones are built.
                        g_lst_INTERNO_Contabilidad_Grupos_Modelo_ = null;
                        g_lst_INTERNO_Contabilidad_GruposSimple_Modelo = null;

                        ex_dgv_Grupos.Rows.Clear();
                        ex_dgv_Grupos.Columns.Clear();
                        g_dct_NombresCabecerasListados_ColumnasAgrupar.Clear();
                        g_int_TotalColumnas = 0;

                        // The label stays visible until the worker's completion handler hides it;
                        // BringToFront keeps it above the grid.
                        ex_lbl_Cargando.Visible = true;
                        ex_lbl_Cargando.BringToFront();

                        // Runs TareaAsincrona_Rellenar_Datos_DoWork on a pool thread; it reads the
                        // account and fiscal-year fields as they are at this moment.
                        g_obj_TareaAsincrona_Rellenar_Datos.RunWorkerAsync();
                    }
                    catch (Exception _exc)
                    {
                        // A failed restart is logged and the loading label hidden so the control
                        // does not stay showing it.
                        Control_Errores.Errores_Log("", _exc, "CTU_Contabilidad_Grupos/Funciones_Timer");
                        ex_lbl_Cargando.Visible = false;
                    }
                }
            };
        }
        #endregion

        #region FUNCIONES PUBLICAS

        /// <summary>
        /// Only stores the two values; it starts no load.
        /// </summary>
        public void Cargar_DatosAuxiliares(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo, DateTime _dtt_FechaTrabajo)
        {
            g_mdl_INTERNO_ValoresGenerales_Modelo = _mdl_INTERNO_ValoresGenerales_Modelo;
            g_dtt_FechaTrabajo = _dtt_FechaTrabajo;
        }

        /// <summary>
        /// Cancels and waits for any running load, then resets the account and the grid. A request
        /// still queued in the timer list can still start a later load.
        /// </summary>
        public void Vaciar_Datos()
        {
            try
            {
                // The worker exists only after Load, so calling this before the control loads
                // skips the wait.
                if (g_obj_TareaAsincrona_Rellenar_Datos != null)
                {
                    g_obj_TareaAsincrona_Rellenar_Datos.CancelAsync();
                    while (g_obj_TareaAsincrona_Rellenar_Datos.IsBusy)
                        System.Windows.Forms.Application.DoEvents();
                }

                // Resets to the same values the fields start with.
                g_lng_idMayor = -1;
                g_str_Mayor_Codigo = "";
                g_str_Mayor_Descripcion = "";

                g_lst_INTERNO_Contabilidad_Grupos_Modelo_ = null;
                g_lst_INTERNO_Contabilidad_GruposSimple_Modelo = null;

                // Columns are cleared along with rows, so the next load must rebuild them from the
                // group query.
                ex_dgv_Grupos.Rows.Clear();
                ex_dgv_Grupos.Columns.Clear();
                g_dct_NombresCabecerasListados_ColumnasAgrupar.Clear();
                g_int_TotalColumnas = 0;
            }
            catch (Exception _exc)
            {
                Control_Errores.Errores_Log("", _exc, "CTU_Contabilidad_Grupos/Vaciar_Datos");
            }

        }

        /// <summary>
        /// Stores the account and fiscal year for the worker to read, then queues a reload. The
        /// load itself happens later, after the timer's delay, not inside this call.
        /// </summary>
        public void Recargar_Datos(long _lng_idMayor, string _str_Mayor_Codigo, string _str_Mayor_Descripcion, GEN_EjerciciosActivos_Empresa _mdl_GEN_EjerciciosActivos_Empresa)
        {
            try
            {
                g_lng_idMayor = _lng_idMayor;
                g_str_Mayor_Codigo = _str_Mayor_Codigo;
                g_str_Mayor_Descripcion = _str_Mayor_Descripcion;
                g_mdl_GEN_EjerciciosActivos_Empresa = _mdl_GEN_EjerciciosActivos_Empresa;

                // Returns at once; the grid is rebuilt only when the timer ticks.
                Rellenar_Listado();
            }
            catch (Exception _exc)
            {
                Control_Errores.Errores_Log("", _exc, "CTU_Contabilidad_Grupos/Recargar_Datos");
                ex_lbl_Cargando.Visible = false;
            }
        }

        /// <summary>
        /// Queues one reload request; repeated calls before the tick fire add entries but still
        /// cause one load.
        /// </summary>
        private void Rellenar_Listado()
        {
            try
            {
                // The tick count is only a marker; the timer handler reads just how many entries
                // the list holds.
                g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS.Add(DateTime.Now.Ticks);
                // Starts the 500 ms delay; the Tick handler clears the list and restarts the
                // worker.
                g_timer_TareaAsincrona_Rellenar_Datos.Start();
            }
            catch (Exception _exc)
            {
                Control_Errores.Errores_Log("", _exc, "CTU_Contabilidad_Grupos/Rellenar_Listado");
                ex_lbl_Cargando.Visible = false;
            }
        }

        /// <summary>
        /// Loads the group list and, if it is not empty, builds the columns on the UI thread. It
        /// then loads the movements and builds every row off-screen, and hands the rows over
        /// through ReportProgress. It stops with e.Cancel set when cancellation is requested or any
        /// exception occurs, and then reports no rows.
        /// </summary>
        protected void TareaAsincrona_Rellenar_Datos_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Resolves the accounting library from a path and names held in Variables, creates
                // an instance of its data class and looks up a non-public instance method by name.
                // A missing file, type or method throws, and the catch below turns that into a
                // cancelled run.
                Assembly _Asseblie_Contabilidad = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + Variables.G_STR_LIBRERIA_CONTABILIDAD + ".dll");
                Type _Type_Contabilidad = _Asseblie_Contabilidad.GetType(Variables.G_STR_LIBRERIA_CONTABILIDAD + "." + Variables.G_STR_LIBRERIA_DATOSCONTABILIDAD);
                object _object_Contabilidad = Activator.CreateInstance(_Type_Contabilidad);
                MethodInfo _MethodInfo_Contabilidad = _object_Contabilidad.GetType().GetMethod
                                                (Variables.G_STR_LIBRERIA_DATOSCONTABILIDAD_PROCEDIMIENTO_CTAPLANGENERALCONTABLE_OBTENERLISTADOPORGRUPOS_POR_CUENTA,
                                                BindingFlags.Instance | BindingFlags.NonPublic);
                // The group query takes only the account code.
                object[] parametersArrayOp = new object[] { g_str_Mayor_Codigo };
                // This runs on the worker thread, and the columns below are added to ex_dgv_Grupos
                // on the UI thread.
                g_lst_INTERNO_Contabilidad_GruposSimple_Modelo = (List<INTERNO_Contabilidad_GruposSimple_Modelo>)_MethodInfo_Contabilidad.Invoke(_object_Contabilidad, parametersArrayOp);

                // With no groups the grid stays empty: no columns, no rows, and the label is
                // hidden on completion.
                if (g_lst_INTERNO_Contabilidad_GruposSimple_Modelo != null && g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.Count > 0)
                {
                    // Invoke blocks this thread until the columns exist, so the row cells created
                    // below match the final column layout.
                    ex_dgv_Grupos.Invoke((MethodInvoker)delegate
                    {
                    #region CREACION DE COLUMNAS
                    // Column 0 holds the period label of each row; every later index belongs to a
                    // group block.
                    DataGridViewTextBoxColumn _col_Periodo = new DataGridViewTextBoxColumn();
                    _col_Periodo.DataPropertyName = "dgvc_Periodo";
                    _col_Periodo.Name = "dgvc_Periodo";
                    _col_Periodo.HeaderText = "Periodo";
                    _col_Periodo.Width = 100;
                    _col_Periodo.ReadOnly = true;
                    _col_Periodo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    ex_dgv_Grupos.Columns.Add(_col_Periodo);

                    // Tracks the next column index; it starts at 1 because column 0 is Periodo,
                    // and it rises by three per group.
                    int _int_ColumnasGrupos = 1;
                    // One style object shared by the Debe and Haber columns: right-aligned with
                    // two decimals.
                    DataGridViewCellStyle _datcs_Generico = new DataGridViewCellStyle();
                    _datcs_Generico.Alignment = DataGridViewContentAlignment.MiddleRight;
                    _datcs_Generico.Format = "N2";
                    // Text shown for a Debe or Haber cell left null, as in opening, regularization
                    // or closing rows for groups without that entry.
                    _datcs_Generico.NullValue = "0,00";

                    // Groups run from the highest code to the lowest; the row loops below use the
                    // same ordering so the cell index maps to the same group.
                    foreach (var m in g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.OrderByDescending(m => m.Grupo_Codigo))
                    {
                        DataGridViewTextBoxColumn _col_Debe = new DataGridViewTextBoxColumn();
                        // Column names include the group code, so two groups with the same code
                        // would give duplicate names.
                        _col_Debe.DataPropertyName = "dgvc_Debe_Grupo" + m.Grupo_Codigo;
                        _col_Debe.Name = "dgvc_Debe_Grupo" + m.Grupo_Codigo;
                        _col_Debe.HeaderText = "Debe";
                        _col_Debe.Width = 100;
                        _col_Debe.DefaultCellStyle = _datcs_Generico;
                        _col_Debe.ReadOnly = true;
                        _col_Debe.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        ex_dgv_Grupos.Columns.Add(_col_Debe);
                        // Records the group label under the Debe column's index; adding the same
                        // index twice would throw, but the index always advances by three.
                        g_dct_NombresCabecerasListados_ColumnasAgrupar.Add(_int_ColumnasGrupos, "(" + m.Grupo_Codigo + ") " + m.Grupo_Descripcion);
                        _int_ColumnasGrupos++;

                        DataGridViewTextBoxColumn _col_Haber = new DataGridViewTextBoxColumn();
                        _col_Haber.DataPropertyName = "dgvc_Haber_Grupo" + m.Grupo_Codigo;
                        _col_Haber.Name = "dgvc_Haber_Grupo" + m.Grupo_Codigo;
                        _col_Haber.HeaderText = "Haber";
                        _col_Haber.Width = 100;
                        _col_Haber.DefaultCellStyle = _datcs_Generico;
                        _col_Haber.ReadOnly = true;
                        _col_Haber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        ex_dgv_Grupos.Columns.Add(_col_Haber);
                        _int_ColumnasGrupos++;

                        DataGridViewTextBoxColumn _col_Saldo = new DataGridViewTextBoxColumn();
                        _col_Saldo.DataPropertyName = "dgvc_Saldo_Grupo" + m.Grupo_Codigo;
                        _col_Saldo.Name = "dgvc_Saldo_Grupo" + m.Grupo_Codigo;
                        _col_Saldo.HeaderText = "Saldo";
                        _col_Saldo.Width = 100;
                        _col_Saldo.DefaultCellStyle = _datcs_Generico;
                        // The Saldo column gets its own bold style in place of the shared numeric
                        // one, with right alignment set just below.
                        DataGridViewCellStyle _datcs_NEGRITA = new DataGridViewCellStyle();
                        _datcs_NEGRITA.Font = Fuentes.G_FONT_TEXTOS_NEGRITA;
                        _col_Saldo.DefaultCellStyle = _datcs_NEGRITA;
                        _col_Saldo.ReadOnly = true;
                        _col_Saldo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        ex_dgv_Grupos.Columns.Add(_col_Saldo);
                        _int_ColumnasGrupos++;
                    }
                    // With two groups this gives 2 × 3 + 1 = 7, matching the columns just added.
                    g_int_TotalColumnas = (g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.Count * 3) + 1;
                    #endregion
                    });

                    #region RELLENAR FILAS
                    // Looks up the second query in the same way; it takes the account code and the
                    // fiscal year's start and end dates and returns the movement rows.
                    Assembly _Asseblie_ContabilidadCONSULTAS = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + Variables.G_STR_LIBRERIA_CONTABILIDAD + ".dll");
                    Type _Type_ContabilidadCONSULTAS = _Asseblie_ContabilidadCONSULTAS.GetType(Variables.G_STR_LIBRERIA_CONTABILIDAD + "." + Variables.G_STR_LIBRERIA_DATOSCONTABILIDAD);
                    object _object_ContabilidadCONSULTAS = Activator.CreateInstance(_Type_ContabilidadCONSULTAS);
                    MethodInfo _MethodInfo_ContabilidadCONSULTAS = _object_ContabilidadCONSULTAS.GetType().GetMethod
                                                    (Variables.G_STR_LIBRERIA_DATOSCONTABILIDAD_PROCEDIMIENTO_CTADIARIOLINEA_OBTENERLISTADOSALDO_POR_GRUPOS,
                                                    BindingFlags.Instance | BindingFlags.NonPublic);
                    // A null fiscal-year model throws here, and the catch turns that into a
                    // cancelled run with only the columns shown.
                    object[] parametersArrayOpCONSULTAS = new object[] { g_str_Mayor_Codigo, g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio, g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin };
                    g_lst_INTERNO_Contabilidad_Grupos_Modelo_ = (List<INTERNO_Contabilidad_Grupos_Modelo>)_MethodInfo_ContabilidadCONSULTAS.Invoke(_object_ContabilidadCONSULTAS, parametersArrayOpCONSULTAS);

                    // Rows are collected here and added to the grid in one AddRange on the UI
                    // thread.
                    List<DataGridViewRow> _ltdgvr_LineaPasa = new List<DataGridViewRow>();
                    if (g_lst_INTERNO_Contabilidad_Grupos_Modelo_ != null && g_lst_INTERNO_Contabilidad_Grupos_Modelo_.Count > 0)
                    {
                        // Running Debe and Haber per group code for the whole account: opening,
                        // months, regularization and closing all add to these, and the TOTAL
                        // CUENTA row reads them.
                        Dictionary<string, decimal> _dct_GrupoTotalAnyo_Debe = new Dictionary<string, decimal>();
                        Dictionary<string, decimal> _dct_GrupoTotalAnyo_Haber = new Dictionary<string, decimal>();

                        #region LINEA PASADA
                        // Position of the current group in descending code order, starting at 1;
                        // its cells are at 1 + 3 × (n − 1) to 3 + 3 × (n − 1), so group 2 fills
                        // cells 4, 5 and 6.
                        int _int_CONTADOR = 1;
                        // Each row is a clone of the grid's template with cells created from the
                        // current columns, so it has one cell per column.
                        DataGridViewRow _dgvr_Fila = (DataGridViewRow)ex_dgv_Grupos.RowTemplate.Clone();
                        _dgvr_Fila.CreateCells(ex_dgv_Grupos);
                        // Becomes true as soon as any group has an opening entry; otherwise the
                        // opening row is not added.
                        bool _bln_DatosFila = false;


                        foreach (var mdl_INTERNO_Contabilidad_GruposSimple_Modelo in g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.OrderByDescending(m => m.Grupo_Codigo))
                        {
                            // Only the first matching row counts, so each group shows one opening
                            // entry. The pattern is the group code followed by ".*", anchored at
                            // the start, so the code must match at the start of the row's group
                            // code.
                            INTERNO_Contabilidad_Grupos_Modelo _mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura = g_lst_INTERNO_Contabilidad_Grupos_Modelo_.Where(n => Regex.IsMatch(n.Grupo_Codigo, "^" + mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo + ".*")
                                                                                                                       && n.idPredefinidoFichero != -1
                                                                                                                       && n.idPredefinidoFichero.Equals(Variables.G_PREDEFINIDOFICHERO_GENERAL_APERTURA.Id)).FirstOrDefault();
                            // The label goes into column 0 on the first group's pass, even though
                            // the row may later be dropped.
                            if (_int_CONTADOR == 1)
                                _dgvr_Fila.Cells[0].Value = Variables.G_PREDEFINIDOFICHERO_GENERAL_APERTURA.Descripcion;

                            // Groups without an opening entry keep null cells and add nothing to
                            // the totals.
                            if (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura != null)
                            {
                                _dgvr_Fila.Cells[1 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Debe : 0;
                                _dgvr_Fila.Cells[2 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Haber : 0;
                                _dgvr_Fila.Cells[3 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura != null) ? (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Debe - _mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Haber) : 0;

                                // Opening amounts go only into the account totals, not the month
                                // totals, so they reach TOTAL CUENTA but not Total Año.
                                if (_dct_GrupoTotalAnyo_Debe.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                    _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Debe);
                                else
                                    _dct_GrupoTotalAnyo_Debe.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Debe));

                                if (_dct_GrupoTotalAnyo_Haber.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                    _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Haber);
                                else
                                    _dct_GrupoTotalAnyo_Haber.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo_Apertura.Haber));
                                _bln_DatosFila = true;
                            }
                            _int_CONTADOR++;
                        }
                        // Only added when at least one group had an opening entry.
                        if (_bln_DatosFila)
                            _ltdgvr_LineaPasa.Add(_dgvr_Fila);
                        #endregion

                        #region PULL MESES
                        // Month-only totals per group code, read by the Total Año row.
                        Dictionary<string, decimal> _dct_MesTotalAnyo_Debe = new Dictionary<string, decimal>();
                        Dictionary<string, decimal> _dct_MesTotalAnyo_Haber = new Dictionary<string, decimal>();
                        // The fiscal year spans one calendar year or two; when the end date falls
                        // in a later year both years are scanned, otherwise only the start year.
                        List<int> _lstint_Anyos = new List<int>();
                        _lstint_Anyos.Add(g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio.Year);
                        if (g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio.Year < g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin.Year)
                            _lstint_Anyos.Add(g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin.Year);

                        // The suffix " (year)" is added to the first month shown for each year and
                        // then cleared, so only that month carries the year.
                        string _str_SubTitulo_Mes = "";
                        INTERNO_Contabilidad_Grupos_Modelo _mdl_INTERNO_Contabilidad_Grupos_Modelo = null;
                        foreach (int _int_Anyo in _lstint_Anyos)
                        {
                            _str_SubTitulo_Mes = " (" + _int_Anyo.ToString() + ")";
                            // Checked once per year before its months are built; a cancelled run
                            // returns without reporting rows.
                            if (((BackgroundWorker)sender).CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            // Tries all twelve months of the year; the range check below keeps
                            // only those inside the fiscal year.
                            for (int _int_Mes = 1; _int_Mes < 13; _int_Mes++)
                            {
                                _dgvr_Fila = (DataGridViewRow)ex_dgv_Grupos.RowTemplate.Clone();
                                _dgvr_Fila.CreateCells(ex_dgv_Grupos);

                                // Pads the month to two digits so the text fits the "dd/MM/yyyy"
                                // pattern parsed next, giving the first day of that month.
                                string _str_Mes = _int_Mes.ToString();
                                if (_int_Mes < 10)
                                    _str_Mes = "0" + _int_Mes.ToString();
                                DateTime _dtt_fechaTrabajo = DateTime.ParseExact("01/" + _str_Mes + "/" + _int_Anyo, "dd/MM/yyyy", CultureInfo.InvariantCulture);

                                // The first day of the month must fall inside the fiscal year. For
                                // a year running from the first of July to the end of June, months
                                // July to December of the first year and January to June of the
                                // second are kept. A start date after the 1st excludes its own
                                // month.
                                if (_dtt_fechaTrabajo >= g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio
                                    && _dtt_fechaTrabajo <= g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin)
                                {
                                    // Restarts the group position for each month row.
                                    _int_CONTADOR = 1;
                                    foreach (var mdl_INTERNO_Contabilidad_GruposSimple_Modelo in g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.OrderByDescending(m => m.Grupo_Codigo))
                                    {
                                        // Only rows with no predefined file (-1) count as month
                                        // data, so an opening, regularization or closing row that
                                        // carries this year and month is not counted twice.
                                        _mdl_INTERNO_Contabilidad_Grupos_Modelo = g_lst_INTERNO_Contabilidad_Grupos_Modelo_.Where(n => Regex.IsMatch(n.Grupo_Codigo, "^" + mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo + ".*")
                                                                                                                               && n.Anyo.Equals(_int_Anyo)
                                                                                                                               && n.Mes.Equals(_int_Mes)
                                                                                                                               && n.idPredefinidoFichero == -1).FirstOrDefault();
                                        // Month name plus, for the first month of each year, the
                                        // year suffix.
                                        if (_int_CONTADOR == 1)
                                            _dgvr_Fila.Cells[0].Value = Devolver_Mes(_int_Mes) + _str_SubTitulo_Mes;

                                        // Every group gets a value in a month row, 0 when no
                                        // movement matches, unlike the period rows, which leave
                                        // unmatched groups null.
                                        _dgvr_Fila.Cells[1 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe : 0;
                                        _dgvr_Fila.Cells[2 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber : 0;
                                        _dgvr_Fila.Cells[3 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe - _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber) : 0;

                                        // Also checked after each group cell, so a cancel takes
                                        // effect within one group of work.
                                        if (((BackgroundWorker)sender).CancellationPending)
                                        {
                                            e.Cancel = true;
                                            return;
                                        }
                                        // Gives up the thread for a moment on each group and
                                        // month.
                                        Thread.Sleep(1);

                                        // Only matched movements are added; a 0 written for a
                                        // missing match changes no total.
                                        if (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null)
                                        {
                                            if (_dct_MesTotalAnyo_Debe.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                                _dct_MesTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_MesTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + _mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe;
                                            else
                                                _dct_MesTotalAnyo_Debe.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, _mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe);

                                            if (_dct_MesTotalAnyo_Haber.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                                _dct_MesTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_MesTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber;
                                            else
                                                _dct_MesTotalAnyo_Haber.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber);

                                            // The same month amounts also add to the account
                                            // totals, so TOTAL CUENTA = opening + months +
                                            // regularization + closing.
                                            if (_dct_GrupoTotalAnyo_Debe.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                                _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe);
                                            else
                                                _dct_GrupoTotalAnyo_Debe.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe));

                                            if (_dct_GrupoTotalAnyo_Haber.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                                _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber);
                                            else
                                                _dct_GrupoTotalAnyo_Haber.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber));
                                        }

                                        _int_CONTADOR++;
                                    }
                                    // Added only for months inside the fiscal year; rows built for
                                    // skipped months are discarded.
                                    _ltdgvr_LineaPasa.Add(_dgvr_Fila);
                                    // Clears the year suffix after the first shown month of this
                                    // year.
                                    _str_SubTitulo_Mes = "";
                                }
                            }
                        }

                        // The Total Año row is always added; a group with no month movements shows
                        // 0, 0 and 0.
                        _dgvr_Fila = (DataGridViewRow)ex_dgv_Grupos.RowTemplate.Clone();
                        _dgvr_Fila.CreateCells(ex_dgv_Grupos);

                        _int_CONTADOR = 1;
                        decimal _dec_TotalAnyoDebe = 0;
                        decimal _dec_TotalAnyoHaber = 0;
                        foreach (var m in g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.OrderByDescending(m => m.Grupo_Codigo))
                        {
                            _dec_TotalAnyoDebe = 0;
                            _dec_TotalAnyoHaber = 0;
                            if (_dct_MesTotalAnyo_Debe.ContainsKey(m.Grupo_Codigo))
                                _dec_TotalAnyoDebe = _dct_MesTotalAnyo_Debe[m.Grupo_Codigo];
                            if (_dct_MesTotalAnyo_Haber.ContainsKey(m.Grupo_Codigo))
                                _dec_TotalAnyoHaber = _dct_MesTotalAnyo_Haber[m.Grupo_Codigo];

                            // Labels the row on the first group's pass.
                            if (_int_CONTADOR == 1)
                                _dgvr_Fila.Cells[0].Value = "Total Año";

                            // Saldo is Debe − Haber, so 300 in Debe and 120 in Haber gives 180.
                            _dgvr_Fila.Cells[1 + (3 * (_int_CONTADOR - 1))].Value = _dec_TotalAnyoDebe;
                            _dgvr_Fila.Cells[2 + (3 * (_int_CONTADOR - 1))].Value = _dec_TotalAnyoHaber;
                            _dgvr_Fila.Cells[3 + (3 * (_int_CONTADOR - 1))].Value = (_dec_TotalAnyoDebe - _dec_TotalAnyoHaber);
                            _int_CONTADOR++;
                        }
                        _ltdgvr_LineaPasa.Add(_dgvr_Fila);
                        #endregion

                        #region REGULARIZACION
                        // Regularization row: same rules as the opening row, but matching the
                        // regularization file id and added only when some group has such an entry.
                        _dgvr_Fila = (DataGridViewRow)ex_dgv_Grupos.RowTemplate.Clone();
                        _dgvr_Fila.CreateCells(ex_dgv_Grupos);

                        _int_CONTADOR = 1;
                        _bln_DatosFila = false;
                        foreach (var mdl_INTERNO_Contabilidad_GruposSimple_Modelo in g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.OrderByDescending(m => m.Grupo_Codigo))
                        {
                            _mdl_INTERNO_Contabilidad_Grupos_Modelo = g_lst_INTERNO_Contabilidad_Grupos_Modelo_.Where(n => Regex.IsMatch(n.Grupo_Codigo, "^" + mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo + ".*")
                                                                                                                       && n.idPredefinidoFichero != -1
                                                                                                                       && n.idPredefinidoFichero.Equals(Variables.G_PREDEFINIDOFICHERO_GENERAL_REGULARIZACION.Id)).FirstOrDefault();
                            if (_int_CONTADOR == 1)
                                _dgvr_Fila.Cells[0].Value = Variables.G_PREDEFINIDOFICHERO_GENERAL_REGULARIZACION.Descripcion;

                            // Unmatched groups keep null cells here too and add nothing.
                            if (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null)
                            {
                                _dgvr_Fila.Cells[1 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe : 0;
                                _dgvr_Fila.Cells[2 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber : 0;
                                _dgvr_Fila.Cells[3 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe - _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber) : 0;

                                // Regularization amounts add to the account totals only, after the
                                // Total Año row has been built from the month totals.
                                if (_dct_GrupoTotalAnyo_Debe.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                    _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe);
                                else
                                    _dct_GrupoTotalAnyo_Debe.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe));

                                if (_dct_GrupoTotalAnyo_Haber.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                    _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber);
                                else
                                    _dct_GrupoTotalAnyo_Haber.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber));
                                _bln_DatosFila = true;
                            }
                            _int_CONTADOR++;
                        }
                        // Dropped entirely when no group has a regularization entry.
                        if (_bln_DatosFila)
                            _ltdgvr_LineaPasa.Add(_dgvr_Fila);
                        #endregion

                        #region CIERRE
                        // Closing row: same rules, matching the closing file id.
                        _dgvr_Fila = (DataGridViewRow)ex_dgv_Grupos.RowTemplate.Clone();
                        _dgvr_Fila.CreateCells(ex_dgv_Grupos);

                        _int_CONTADOR = 1;
                        _bln_DatosFila = false;
                        foreach (var mdl_INTERNO_Contabilidad_GruposSimple_Modelo in g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.OrderByDescending(m => m.Grupo_Codigo))
                        {
                            _mdl_INTERNO_Contabilidad_Grupos_Modelo = g_lst_INTERNO_Contabilidad_Grupos_Modelo_.Where(n => Regex.IsMatch(n.Grupo_Codigo, "^" + mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo + ".*")
                                                                                                                       && n.idPredefinidoFichero != -1
                                                                                                                       && n.idPredefinidoFichero.Equals(Variables.G_PREDEFINIDOFICHERO_GENERAL_CIERRE.Id)).FirstOrDefault();
                            if (_int_CONTADOR == 1)
                                _dgvr_Fila.Cells[0].Value = Variables.G_PREDEFINIDOFICHERO_GENERAL_CIERRE.Descripcion;

                            if (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null)
                            {
                                _dgvr_Fila.Cells[1 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe : 0;
                                _dgvr_Fila.Cells[2 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber : 0;
                                _dgvr_Fila.Cells[3 + (3 * (_int_CONTADOR - 1))].Value = (_mdl_INTERNO_Contabilidad_Grupos_Modelo != null) ? (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe - _mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber) : 0;

                                // Closing amounts also add to the account totals, so TOTAL CUENTA
                                // includes them.
                                if (_dct_GrupoTotalAnyo_Debe.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                    _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Debe[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe);
                                else
                                    _dct_GrupoTotalAnyo_Debe.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Debe));

                                if (_dct_GrupoTotalAnyo_Haber.ContainsKey(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo))
                                    _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] = _dct_GrupoTotalAnyo_Haber[mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo] + (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber);
                                else
                                    _dct_GrupoTotalAnyo_Haber.Add(mdl_INTERNO_Contabilidad_GruposSimple_Modelo.Grupo_Codigo, (_mdl_INTERNO_Contabilidad_Grupos_Modelo.Haber));
                                _bln_DatosFila = true;
                            }
                            _int_CONTADOR++;
                        }
                        // Dropped entirely when no group has a closing entry.
                        if (_bln_DatosFila)
                            _ltdgvr_LineaPasa.Add(_dgvr_Fila);
                        #endregion

                        #region TOTALES
                        // Final row, always added, built from the account totals. For example, an
                        // opening Debe of 100, month Debe of 300 and closing Haber of 400 give
                        // 400, 400 and 0.
                        _dgvr_Fila = (DataGridViewRow)ex_dgv_Grupos.RowTemplate.Clone();
                        _dgvr_Fila.CreateCells(ex_dgv_Grupos);
                        _int_CONTADOR = 1;

                        decimal _dec_TotalCuentaDebe = 0;
                        decimal _dec_TotalCuentaHaber = 0;
                        foreach (var m in g_lst_INTERNO_Contabilidad_GruposSimple_Modelo.OrderByDescending(m => m.Grupo_Codigo))
                        {
                            _dec_TotalCuentaDebe = 0;
                            _dec_TotalCuentaHaber = 0;
                            // A group with no entries of any kind shows 0 in all three cells.
                            if (_dct_GrupoTotalAnyo_Debe.ContainsKey(m.Grupo_Codigo))
                                _dec_TotalCuentaDebe = _dct_GrupoTotalAnyo_Debe[m.Grupo_Codigo];
                            if (_dct_GrupoTotalAnyo_Haber.ContainsKey(m.Grupo_Codigo))
                                _dec_TotalCuentaHaber = _dct_GrupoTotalAnyo_Haber[m.Grupo_Codigo];

                            // Labels the row on the first group's pass.
                            if (_int_CONTADOR == 1)
                                _dgvr_Fila.Cells[0].Value = "TOTAL CUENTA";

                            _dgvr_Fila.Cells[1 + (3 * (_int_CONTADOR - 1))].Value = _dec_TotalCuentaDebe;
                            _dgvr_Fila.Cells[2 + (3 * (_int_CONTADOR - 1))].Value = _dec_TotalCuentaHaber;
                            _dgvr_Fila.Cells[3 + (3 * (_int_CONTADOR - 1))].Value = (_dec_TotalCuentaDebe - _dec_TotalCuentaHaber);
                            _int_CONTADOR++;
                        }
                        // This is the last row; the whole list is then passed as UserState in a
                        // single progress report, which the handler adds to the grid.
                        _ltdgvr_LineaPasa.Add(_dgvr_Fila);
                        #endregion

                        ((BackgroundWorker)sender).ReportProgress(2, _ltdgvr_LineaPasa);
                    }
                    #endregion
                }
            }
            catch (ThreadAbortException)
            {
                // Marks the run cancelled and resets the thread abort so the exception does not
                // carry on past this handler.
                e.Cancel = true;
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception)
            {
                // Any other failure, including a reflection or query error, ends the run as
                // cancelled with no log entry; the completion handler still hides the label.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread and adds the whole batch at once; it reads only UserState, not the
        /// progress value.
        /// </summary>
        private void TareaAsincrona_Rellenar_Datos_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                List<DataGridViewRow> _ltdgvr_LineaPasa = (List<DataGridViewRow>)e.UserState;
                // Any failure while adding is ignored, leaving the grid with whatever columns it
                // already had.
                ex_dgv_Grupos.Rows.AddRange(_ltdgvr_LineaPasa.ToArray());
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs after every load ends, whether it finished, was cancelled or failed, so the loading
        /// label never stays on.
        /// </summary>
        protected void TareaAsincrona_Rellenar_Datos_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            ex_lbl_Cargando.Visible = false;
        }

        /// <summary>
        /// Returns the Spanish month name for 1 to 12 and an empty string for any other value; the
        /// worker only passes 1 to 12.
        /// </summary>
        private string Devolver_Mes(int _int_Mes)
        {
            string _str_Devuelve = "";
            if (_int_Mes == 1)
                _str_Devuelve = "Enero";
            else
            if (_int_Mes == 2)
                _str_Devuelve = "Febrero";
            else
            if (_int_Mes == 3)
                _str_Devuelve = "Marzo";
            else
            if (_int_Mes == 4)
                _str_Devuelve = "Abril";
            else
            if (_int_Mes == 5)
                _str_Devuelve = "Mayo";
            else
            if (_int_Mes == 6)
                _str_Devuelve = "Junio";
            else
            if (_int_Mes == 7)
                _str_Devuelve = "Julio";
            else
            if (_int_Mes == 8)
                _str_Devuelve = "Agosto";
            else
            if (_int_Mes == 9)
                _str_Devuelve = "Septiembre";
            else
            if (_int_Mes == 10)
                _str_Devuelve = "Octubre";
            else
            if (_int_Mes == 11)
                _str_Devuelve = "Noviembre";
            else
            if (_int_Mes == 12)
                _str_Devuelve = "Diciembre";

            // An out-of-range month leaves the initial empty string.
            return _str_Devuelve;
        }

        /// <summary>
        /// Draws, above each group's three columns, a band with that group's "(code) description"
        /// label in the top half of the doubled header. It runs on every grid repaint and does
        /// nothing while the label map is empty.
        /// </summary>
        private void ex_dgv_Grupos_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //Traslada la cabecera de Grupos
                for (int j = 0; j < g_int_TotalColumnas; j++)
                {
                    // Only Debe column indices are keys, so one band is drawn per group, starting
                    // at its first column.
                    if (g_dct_NombresCabecerasListados_ColumnasAgrupar.Count > 0 && g_dct_NombresCabecerasListados_ColumnasAgrupar.ContainsKey(j))
                    {
                        // Header rectangle of column j, row index −1 meaning the header row,
                        // limited to its visible part.
                        Rectangle rc = this.ex_dgv_Grupos.GetCellDisplayRectangle(j, -1, true);
                        rc.X += 1;
                        rc.Y += 1;
                        // Spans three columns by tripling one column's width, which relies on all
                        // three being the same width (100 each here). A visible width of 100 gives
                        // 297, leaving a small gap before the next block.
                        rc.Width = (rc.Width * 3) - 3;
                        // The top half of the header minus a margin; the lower half keeps the
                        // column's own title.
                        rc.Height = (rc.Height / 2) - 3;

                        // Fills the band with the header background first so the band covers what
                        // the grid drew in that half.
                        e.Graphics.FillRectangle(new SolidBrush(ex_dgv_Grupos.ColumnHeadersDefaultCellStyle.BackColor), rc);
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        // Centres the group label in the band using the header font and text
                        // colour.
                        e.Graphics.DrawString(g_dct_NombresCabecerasListados_ColumnasAgrupar[j],
                                                                ex_dgv_Grupos.ColumnHeadersDefaultCellStyle.Font,
                                                                new SolidBrush(ex_dgv_Grupos.ColumnHeadersDefaultCellStyle.ForeColor),
                                                                rc,
                                                                sf);
                    }
                }
            }
            catch (Exception _exc)
            {
                // Drawing errors are logged and the rest of the bands for this paint pass are
                // skipped.
                Control_Errores.Errores_Log("", _exc, "CTU_Contabilidad_Grupos/ex_dgv_Grupos_Paint");
            }
        }

        #endregion
    }
}
