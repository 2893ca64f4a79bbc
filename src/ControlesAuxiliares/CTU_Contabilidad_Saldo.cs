/*
 * Shows, for one ledger account, a table of debit, credit and balance for each month of the active
 * fiscal period, loaded on a background worker. A caller passes general values with
 * Cargar_DatosAuxiliares, then calls Recargar_Datos with the account and period. That call queues
 * a request, and a 500 ms UI timer turns the queue into one worker run, after cancelling any run
 * still in progress and clearing the grid. The worker gets the balance list from a method found by
 * reflection in a separately loaded library. It emits rows in this order: opening entry, each
 * month in range, a year total, regularization, closing, and an account total. Each row is built
 * on the worker thread and handed over through ReportProgress, where it is appended and the
 * progress bar advanced; Vaciar_Datos cancels the worker and resets everything.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_EntityFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WelneVan.ControlesAuxiliares
{
    public partial class CTU_Contabilidad_Saldo : UserControl
    {
        #region Variables

        #region Globales

        private DateTime g_dtt_FechaTrabajo;

        /// <summary>
        /// Account whose balances are loaded; the worker passes it as the first argument of the
        /// reflected query, and Vaciar_Datos puts it back to -1 along with an empty code and
        /// description.
        /// </summary>
        private long g_lng_idMayor = -1;
        private string g_str_Mayor_Codigo = "";
        private string g_str_Mayor_Descripcion = "";

        /// <summary>
        /// Fiscal period whose temporadaFechaInicio and temporadaFechaFin bound both the query and
        /// the months shown; set by Recargar_Datos and read directly by DoWork, so it must be
        /// non-null before a load runs.
        /// </summary>
        private GEN_EjerciciosActivos_Empresa g_mdl_GEN_EjerciciosActivos_Empresa = null;

        #endregion

        #region TAREAS ASÍNCRONAS

        /// <summary>
        /// Created in the Load handler, so it stays null until the control has loaded; Vaciar_Datos
        /// checks for that.
        /// </summary>
        private BackgroundWorker g_obj_TareaAsincrona_Rellenar_Datos = null;

        /// <summary>
        /// Debounce timer: Rellenar_Listado starts it, and its Tick handler, attached in
        /// Funciones_Timer, starts the actual load.
        /// </summary>
        private System.Windows.Forms.Timer g_timer_TareaAsincrona_Rellenar_Datos = new System.Windows.Forms.Timer();
        /// <summary>
        /// Pending load requests; only whether the list is empty is checked, and the stored tick
        /// values are not read.
        /// </summary>
        private List<long> g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS = new List<long>();

        /// <summary>
        /// Result of the last query, written on the worker thread; set to null whenever a new load
        /// starts or the data is emptied.
        /// </summary>
        private List<INTERNO_Contabilidad_Saldo_Modelo> g_lst_INTERNO_Contabilidad_Saldo_Modelo = null;

        /// <summary>
        /// Running count of rows emitted by the worker; each ReportProgress call is preceded by an
        /// increment, and the ProgressChanged handler copies the count into the progress bar.
        /// </summary>
        private int g_int_TotalRegistrosInsertados = 0;

        #endregion

        #region Apoyo

        private INTERNO_ValoresGenerales_Modelo g_mdl_INTERNO_ValoresGenerales_Modelo = null;

        #endregion

        #endregion

        public CTU_Contabilidad_Saldo()
        {
            InitializeComponent();

            Repintar.Empezar(this);
        }

        /// <summary>
        /// The worker is wired here, not in the constructor. Progress reporting carries each built
        /// row, and cancellation lets a newer request or Vaciar_Datos stop a running load.
        /// </summary>
        private void CTU_Contabilidad_Saldo_Load(object sender, EventArgs e)
        {
            g_obj_TareaAsincrona_Rellenar_Datos = new BackgroundWorker();
            g_obj_TareaAsincrona_Rellenar_Datos.DoWork += new DoWorkEventHandler(TareaAsincrona_Rellenar_Datos_DoWork);
            g_obj_TareaAsincrona_Rellenar_Datos.ProgressChanged += new ProgressChangedEventHandler(TareaAsincrona_Rellenar_Datos_ProgressChanged);
            g_obj_TareaAsincrona_Rellenar_Datos.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_Rellenar_Datos_Completed);
            g_obj_TareaAsincrona_Rellenar_Datos.WorkerReportsProgress = true;
            g_obj_TareaAsincrona_Rellenar_Datos.WorkerSupportsCancellation = true;

            Funciones_Timer();
        }

        private void Funciones_Timer()
        {
            #region TIMER :: Rellenar_Datos
            // Requests made before the tick fires are merged: the tick stops the timer and handles
            // all queued calls as a single load.
            g_timer_TareaAsincrona_Rellenar_Datos.Interval = 500;
            g_timer_TareaAsincrona_Rellenar_Datos.Tick += (s, ee) =>
            {
                g_timer_TareaAsincrona_Rellenar_Datos.Stop();
                // An empty queue means nothing was requested since the last load, so the tick does
                // nothing.
                if (g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS.Count > 0)
                {
                    try
                    {
                        // The queue is emptied before the wait loop, so a call made while messages
                        // are being pumped queues a fresh request and restarts the stopped timer.
                        g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS.Clear();

                        // The worker raises its completion on the UI thread, so IsBusy only clears
                        // once that message is processed; DoEvents pumps the message queue to let
                        // it through rather than blocking the thread.
                        g_obj_TareaAsincrona_Rellenar_Datos.CancelAsync();
                        while (g_obj_TareaAsincrona_Rellenar_Datos.IsBusy)
                        {
                            Application.DoEvents();
                        }

                        // The reset happens after the old run has stopped, and its queued progress
                        // messages were processed during the wait, so none of its rows lands in
                        // the new table.
                        g_lst_INTERNO_Contabilidad_Saldo_Modelo = null;
                        ex_dgv_Saldos.Rows.Clear();
                        g_int_TotalRegistrosInsertados = 0;
                        ex_pgb_BarraProgreso.Selsaro_BarraProgreso_Total = 0;
                        ex_pgb_BarraProgreso.Selsaro_BarraProgreso_Actualizar = 0;

                        // The loading label stays visible until the first row arrives in
                        // ProgressChanged or the worker completes; BringToFront draws it over the
                        // grid.
                        ex_lbl_Cargando.Visible = true;
                        ex_lbl_Cargando.BringToFront();

                        g_obj_TareaAsincrona_Rellenar_Datos.RunWorkerAsync();
                    }
                    catch (Exception _exc_EXCEPTION)
                    {
                        // On failure no worker is started and the queue is already empty, so only
                        // a new Recargar_Datos call retries.
                        Control_Errores.Errores_Log("", _exc_EXCEPTION, "CTU_Contabilidad_Saldo/Funciones_Timer");
                        ex_lbl_Cargando.Visible = false;
                    }
                }
            };
            #endregion
        }

        /// <summary>
        /// Only stores the two values; no reload happens here.
        /// </summary>
        public void Cargar_DatosAuxiliares(INTERNO_ValoresGenerales_Modelo _mdl_INTERNO_ValoresGenerales_Modelo, DateTime _dtt_FechaTrabajo)
        {
            g_mdl_INTERNO_ValoresGenerales_Modelo = _mdl_INTERNO_ValoresGenerales_Modelo;
            g_dtt_FechaTrabajo = _dtt_FechaTrabajo;
        }

        /// <summary>
        /// Can be called before Load, when the worker does not exist yet; otherwise it waits until
        /// any running load has stopped before resetting. The timer queue is left as is, so a
        /// request queued before this call still loads on the next tick.
        /// </summary>
        public void Vaciar_Datos()
        {
            try
            {
                if (g_obj_TareaAsincrona_Rellenar_Datos != null)
                {
                    g_obj_TareaAsincrona_Rellenar_Datos.CancelAsync();
                    while (g_obj_TareaAsincrona_Rellenar_Datos.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }

                g_lng_idMayor = -1;
                g_str_Mayor_Codigo = "";
                g_str_Mayor_Descripcion = "";

                ex_lbl_Mayor_Codigo.Text = g_str_Mayor_Codigo;
                ex_lbl_Mayor_Descripcion.Text = g_str_Mayor_Descripcion;

                ex_dgv_Saldos.Rows.Clear();
                g_int_TotalRegistrosInsertados = 0;
                ex_pgb_BarraProgreso.Selsaro_BarraProgreso_Total = 0;
                ex_pgb_BarraProgreso.Selsaro_BarraProgreso_Actualizar = 0;

                g_lst_INTERNO_Contabilidad_Saldo_Modelo = null;
            }
            catch (Exception _exc_EXCEPTION)
            {
                Control_Errores.Errores_Log("", _exc_EXCEPTION, "CTU_Contabilidad_Saldo/Vaciar_Datos");
            }
        }

        /// <summary>
        /// Stores the account and period and updates the header labels at once, while the grid is
        /// refilled later by the timer. Several calls in quick succession give one load, which uses
        /// the values from the last call because the worker reads the fields when it runs.
        /// </summary>
        public void Recargar_Datos(long _lng_idMayor, string _str_Mayor_Codigo, string _str_Mayor_Descripcion, GEN_EjerciciosActivos_Empresa _mdl_GEN_EjerciciosActivos_Empresa)
        {
            try
            {
                g_lng_idMayor = _lng_idMayor;
                g_str_Mayor_Codigo = _str_Mayor_Codigo;
                g_str_Mayor_Descripcion = _str_Mayor_Descripcion;

                g_mdl_GEN_EjerciciosActivos_Empresa = _mdl_GEN_EjerciciosActivos_Empresa;

                ex_lbl_Mayor_Codigo.Text = g_str_Mayor_Codigo;
                ex_lbl_Mayor_Descripcion.Text = g_str_Mayor_Descripcion;

                Rellenar_Listado();
            }
            catch (Exception _exc_EXCEPTION)
            {
                Control_Errores.Errores_Log("", _exc_EXCEPTION, "CTU_Contabilidad_Saldo/Recargar_Datos");
                ex_lbl_Cargando.Visible = false;
            }
        }

        #region Rellenar Datos

        /// <summary>
        /// Requests are only queued here; the load itself starts from the timer tick on the UI
        /// thread.
        /// </summary>
        private void Rellenar_Listado()
        {
            try
            {
                g_lst_TareaAsincrona_Rellenar_Datos_LLAMADAS.Add(DateTime.Now.Ticks);
                g_timer_TareaAsincrona_Rellenar_Datos.Start();
            }
            catch (Exception _exc_EXCEPTION)
            {
                Control_Errores.Errores_Log("", _exc_EXCEPTION, "CTU_Contabilidad_Saldo/Rellenar_Listado");
                ex_lbl_Cargando.Visible = false;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any exception marks the run as cancelled and is swallowed,
        /// so a failed query leaves the grid empty and the completion handler hides the loading
        /// label.
        /// </summary>
        protected void TareaAsincrona_Rellenar_Datos_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The query is reached by reflection. The assembly path, type name and method name
                // all come from Variables. The method is a non-public instance method that takes
                // the account id and the period start and end dates and returns a List of
                // INTERNO_Contabilidad_Saldo_Modelo.
                Assembly _ast_Assembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + Variables.G_STR_LIBRERIA_CONTABILIDAD + ".dll");
                Type _tpe_Type = _ast_Assembly.GetType(Variables.G_STR_LIBRERIA_CONTABILIDAD + "." + Variables.G_STR_LIBRERIA_DATOSCONTABILIDAD);
                object obj = Activator.CreateInstance(_tpe_Type);
                MethodInfo _mti_MethodInfo = obj.GetType().GetMethod(Variables.G_STR_LIBRERIA_DATOSCONTABILIDAD_PROCEDIMIENTO_CTADIARIOLINEA_OBTENERLISTADOSALDO, BindingFlags.Instance | BindingFlags.NonPublic);
                object[] _obj_Parametros = new object[] { g_lng_idMayor, g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio, g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin };
                g_lst_INTERNO_Contabilidad_Saldo_Modelo = (List<INTERNO_Contabilidad_Saldo_Modelo>)_mti_MethodInfo.Invoke(obj, _obj_Parametros);

                // A null or empty result produces no rows at all, not even the totals.
                if (g_lst_INTERNO_Contabilidad_Saldo_Modelo != null && g_lst_INTERNO_Contabilidad_Saldo_Modelo.Count > 0)
                {
                    // Opening, regularization and closing entries are recognised by
                    // idPredefinidoFichero matching the configured ids; only the first match of
                    // each is used.
                    INTERNO_Contabilidad_Saldo_Modelo _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_APERTURA = g_lst_INTERNO_Contabilidad_Saldo_Modelo.Where(n => (n.idPredefinidoFichero != -1 && n.idPredefinidoFichero.Equals(Variables.G_PREDEFINIDOFICHERO_GENERAL_APERTURA.Id))).FirstOrDefault();
                    INTERNO_Contabilidad_Saldo_Modelo _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_REGULARIZACION = g_lst_INTERNO_Contabilidad_Saldo_Modelo.Where(n => (n.idPredefinidoFichero != -1 && n.idPredefinidoFichero.Equals(Variables.G_PREDEFINIDOFICHERO_GENERAL_REGULARIZACION.Id))).FirstOrDefault();
                    INTERNO_Contabilidad_Saldo_Modelo _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_CIERRE = g_lst_INTERNO_Contabilidad_Saldo_Modelo.Where(n => (n.idPredefinidoFichero != -1 && n.idPredefinidoFichero.Equals(Variables.G_PREDEFINIDOFICHERO_GENERAL_CIERRE.Id))).FirstOrDefault();

                    // Years covered by the period, at most two: the start year, plus the end year
                    // when it is later.
                    List<int> _lst_int_Anyos = new List<int>();
                    _lst_int_Anyos.Add(g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio.Year);
                    if (g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio.Year < g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin.Year)
                    {
                        _lst_int_Anyos.Add(g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin.Year);
                    }

                    // Expected row count, used as the bar's total: months from start to end
                    // inclusive, plus one for each special entry found, plus the two total rows.
                    // Example: 1 Jul 2023 to 30 Jun 2024 gives 6 − 7 + 12 × 1 + 1 = 12 months;
                    // with opening and closing present that is 12 + 2 + 2 = 16.
                    int _int_Numero_De_Filas_A_Tratar = (g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin.Month - g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio.Month + 12 * (g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin.Year - g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio.Year) + 1) + (_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_APERTURA != null ? 1 : 0) + (_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_REGULARIZACION != null ? 1 : 0) + (_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_CIERRE != null ? 1 : 0) + 2;
                    ex_pgb_BarraProgreso.Selsaro_BarraProgreso_Total = _int_Numero_De_Filas_A_Tratar;

                    INTERNO_Contabilidad_Saldo_Modelo _mdl_INTERNO_Contabilidad_Saldo_Modelo = null;
                    DateTime _dtt_DateTime_Validar;
                    // The year sums add only month rows, while the total sums also add the
                    // opening, regularization and closing entries. The year sums are never reset
                    // between years, so the Total Año row covers every month of the period.
                    decimal _dcm_Debe_Anyo = 0;
                    decimal _dcm_Haber_Anyo = 0;
                    decimal _dcm_Debe_Total = 0;
                    decimal _dcm_Haber_Total = 0;
                    if (_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_APERTURA != null)
                    {
                        g_int_TotalRegistrosInsertados += 1;
                        ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_Especiales(_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_APERTURA));

                        _dcm_Debe_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_APERTURA.Debe;
                        _dcm_Haber_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_APERTURA.Haber;
                    }

                    // A year suffix such as " (2023)" is appended only to the first month shown
                    // for each year and then emptied, so later months show the month name alone.
                    string _str_AuxAnyo = "";
                    foreach (int int_Anyo in _lst_int_Anyos)
                    {
                        _str_AuxAnyo = " (" + int_Anyo + ")";
                        // Cancellation is checked at the start of each year and after every month
                        // row; setting e.Cancel lets the completion event report a cancelled run.
                        if (((BackgroundWorker)sender).CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        for (int int_Mes = 1; int_Mes < 13; int_Mes++)
                        {
                            string _str_Mes = int_Mes.ToString();
                            if (int_Mes < 10)
                            {
                                _str_Mes = "0" + int_Mes;
                            }
                            // A month is shown only when its first day lies within the period.
                            // With a start of 1 Jul 2023, January to June 2023 are skipped; with
                            // an end of 30 Jun 2024, July to December 2024 are skipped.
                            _dtt_DateTime_Validar = DateTime.ParseExact("01/" + _str_Mes + "/" + int_Anyo, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                            if (_dtt_DateTime_Validar >= g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaInicio && _dtt_DateTime_Validar <= g_mdl_GEN_EjerciciosActivos_Empresa.temporadaFechaFin)
                            {
                                // A month with no data still produces a row (zeros), so every
                                // month in range shows up even when the account had no movement.
                                // Opening, regularization and closing rows are not month data.
                                _mdl_INTERNO_Contabilidad_Saldo_Modelo = g_lst_INTERNO_Contabilidad_Saldo_Modelo.Where(n => (n.Anyo.Equals(int_Anyo) && n.Mes.Equals(int_Mes) && n.idPredefinidoFichero == -1)).FirstOrDefault();

                                // The counter is increased before reporting, so the value
                                // ProgressChanged reads already includes this row.
                                g_int_TotalRegistrosInsertados += 1;
                                ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row(_mdl_INTERNO_Contabilidad_Saldo_Modelo, _str_AuxAnyo, int_Mes, false));

                                if (((BackgroundWorker)sender).CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // Gives up the thread briefly between month rows.
                                Thread.Sleep(1);

                                if (_mdl_INTERNO_Contabilidad_Saldo_Modelo != null)
                                {
                                    _dcm_Debe_Anyo += _mdl_INTERNO_Contabilidad_Saldo_Modelo.Debe;
                                    _dcm_Haber_Anyo += _mdl_INTERNO_Contabilidad_Saldo_Modelo.Haber;

                                    _dcm_Debe_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo.Debe;
                                    _dcm_Haber_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo.Haber;
                                }

                                _str_AuxAnyo = "";
                            }
                        }
                    }
                    // Year total row; it comes after all the months and before regularization and
                    // closing, and it does not include them.
                    g_int_TotalRegistrosInsertados += 1;
                    ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_Totales("Total Año", _dcm_Debe_Anyo, _dcm_Haber_Anyo));

                    if (_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_REGULARIZACION != null)
                    {
                        g_int_TotalRegistrosInsertados += 1;
                        ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_Especiales(_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_REGULARIZACION));

                        _dcm_Debe_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_REGULARIZACION.Debe;
                        _dcm_Haber_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_REGULARIZACION.Haber;
                    }
                    if (_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_CIERRE != null)
                    {
                        g_int_TotalRegistrosInsertados += 1;
                        ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_Especiales(_mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_CIERRE));

                        _dcm_Debe_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_CIERRE.Debe;
                        _dcm_Haber_Total += _mdl_INTERNO_Contabilidad_Saldo_Modelo_ASIENTO_CIERRE.Haber;
                    }
                    // Account total: opening, all months, regularization and closing together,
                    // with a balance of Debe − Haber.
                    g_int_TotalRegistrosInsertados += 1;
                    ((BackgroundWorker)sender).ReportProgress(2, Transformar_Modelo_A_Row_Totales("TOTAL CUENTA", _dcm_Debe_Total, _dcm_Haber_Total));
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Thread.ResetAbort stops the abort from being raised again at the end of the
                // catch, so the worker ends as cancelled.
                e.Cancel = true;
                Thread.ResetAbort();
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread; the percentage argument is ignored and the row arrives in
        /// UserState. Errors while adding are swallowed, so a row that fails is simply not shown.
        /// </summary>
        private void TareaAsincrona_Rellenar_Datos_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                ex_dgv_Saldos.Rows.Add((DataGridViewRow)e.UserState);
                ex_pgb_BarraProgreso.Selsaro_BarraProgreso_Actualizar = g_int_TotalRegistrosInsertados;
                // The first row added hides the loading label.
                if (ex_lbl_Cargando.Visible)
                {
                    ex_lbl_Cargando.Visible = false;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Hides the loading label whether the run finished, was cancelled or failed.
        /// </summary>
        protected void TareaAsincrona_Rellenar_Datos_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            ex_lbl_Cargando.Visible = false;
        }

        /// <summary>
        /// Month row; a null model, meaning no movement that month, gives 0 in every amount cell.
        /// Cells 0 to 3 are Periodo, Debe, Haber and Saldo, with Saldo = Debe − Haber; for example,
        /// Debe 1500 and Haber 400 give 1100.
        /// </summary>
        private DataGridViewRow Transformar_Modelo_A_Row(INTERNO_Contabilidad_Saldo_Modelo _mdl_INTERNO_Contabilidad_Saldo_Modelo, string _str_Anyo, int _int_ValorAUX, bool _bol_Anyo)
        {
            // Cloning the template and calling CreateCells gives a detached row with one cell for
            // each grid column, ready to be added on the UI thread.
            DataGridViewRow _row_DataGridViewRow = (DataGridViewRow)ex_dgv_Saldos.RowTemplate.Clone();
            _row_DataGridViewRow.CreateCells(ex_dgv_Saldos);

            _row_DataGridViewRow.Cells[0].Value = Devolver_Mes(_int_ValorAUX) + _str_Anyo;
            _row_DataGridViewRow.Cells[1].Value = _mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Debe : 0;
            _row_DataGridViewRow.Cells[2].Value = _mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Haber : 0;
            _row_DataGridViewRow.Cells[3].Value = (_mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Debe : 0) - (_mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Haber : 0);

            return _row_DataGridViewRow;
        }

        private DataGridViewRow Transformar_Modelo_A_Row_Especiales(INTERNO_Contabilidad_Saldo_Modelo _mdl_INTERNO_Contabilidad_Saldo_Modelo)
        {
            DataGridViewRow _row_DataGridViewRow = (DataGridViewRow)ex_dgv_Saldos.RowTemplate.Clone();
            _row_DataGridViewRow.CreateCells(ex_dgv_Saldos);

            // The period text is the configured description of whichever special entry the id
            // matches; an id matching none of them leaves the cell empty.
            if (Variables.G_PREDEFINIDOFICHERO_GENERAL_APERTURA.Id.Equals(_mdl_INTERNO_Contabilidad_Saldo_Modelo.idPredefinidoFichero))
            {
                _row_DataGridViewRow.Cells[0].Value = Variables.G_PREDEFINIDOFICHERO_GENERAL_APERTURA.Descripcion;
            }
            else if (Variables.G_PREDEFINIDOFICHERO_GENERAL_CIERRE.Id.Equals(_mdl_INTERNO_Contabilidad_Saldo_Modelo.idPredefinidoFichero))
            {
                _row_DataGridViewRow.Cells[0].Value = Variables.G_PREDEFINIDOFICHERO_GENERAL_CIERRE.Descripcion;
            }
            else if (Variables.G_PREDEFINIDOFICHERO_GENERAL_REGULARIZACION.Id.Equals(_mdl_INTERNO_Contabilidad_Saldo_Modelo.idPredefinidoFichero))
            {
                _row_DataGridViewRow.Cells[0].Value = Variables.G_PREDEFINIDOFICHERO_GENERAL_REGULARIZACION.Descripcion;
            }
            _row_DataGridViewRow.Cells[1].Value = _mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Debe : 0;
            _row_DataGridViewRow.Cells[2].Value = _mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Haber : 0;
            _row_DataGridViewRow.Cells[3].Value = (_mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Debe : 0) - (_mdl_INTERNO_Contabilidad_Saldo_Modelo != null ? _mdl_INTERNO_Contabilidad_Saldo_Modelo.Haber : 0);

            return _row_DataGridViewRow;
        }

        /// <summary>
        /// Totals row for a label and the given sums; Saldo is their difference, which is negative
        /// when Haber exceeds Debe.
        /// </summary>
        private DataGridViewRow Transformar_Modelo_A_Row_Totales(string _str_Descripcion, decimal _dcm_Debe, decimal _dcm_Haber)
        {
            DataGridViewRow _row_DataGridViewRow = (DataGridViewRow)ex_dgv_Saldos.RowTemplate.Clone();
            _row_DataGridViewRow.CreateCells(ex_dgv_Saldos);

            _row_DataGridViewRow.Cells[0].Value = _str_Descripcion;
            _row_DataGridViewRow.Cells[1].Value = _dcm_Debe;
            _row_DataGridViewRow.Cells[2].Value = _dcm_Haber;
            _row_DataGridViewRow.Cells[3].Value = (_dcm_Debe - _dcm_Haber);

            return _row_DataGridViewRow;
        }

        #endregion

        #region Apoyo

        /// <summary>
        /// Spanish month name for 1 to 12; any other value returns an empty string.
        /// </summary>
        private string Devolver_Mes(int _int_Mes)
        {
            string _str_Respuesta = "";
            if (_int_Mes == 1)
            {
                _str_Respuesta = "Enero";
            }
            else if (_int_Mes == 2)
            {
                _str_Respuesta = "Febrero";
            }
            else if (_int_Mes == 3)
            {
                _str_Respuesta = "Marzo";
            }
            else if (_int_Mes == 4)
            {
                _str_Respuesta = "Abril";
            }
            else if (_int_Mes == 5)
            {
                _str_Respuesta = "Mayo";
            }
            else if (_int_Mes == 6)
            {
                _str_Respuesta = "Junio";
            }
            else if (_int_Mes == 7)
            {
                _str_Respuesta = "Julio";
            }
            else if (_int_Mes == 8)
            {
                _str_Respuesta = "Agosto";
            }
            else if (_int_Mes == 9)
            {
                _str_Respuesta = "Septiembre";
            }
            else if (_int_Mes == 10)
            {
                _str_Respuesta = "Octubre";
            }
            else if (_int_Mes == 11)
            {
                _str_Respuesta = "Noviembre";
            }
            else if (_int_Mes == 12)
            {
                _str_Respuesta = "Diciembre";
            }

            return _str_Respuesta;
        }

        #endregion
    }
}
