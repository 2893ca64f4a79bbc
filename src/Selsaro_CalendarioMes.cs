/*
 * Shows a month as 42 day cells in six Monday-to-Sunday rows, each a panel wrapping a label, with
 * six week labels and year and month arrow buttons, and lets the user pick a day or a week. The
 * arrows only move the shown date g_dtt_Fecha_Actual and call Redibujar. Day and week clicks read
 * dates from cell tags, pass them to Fechas, then raise Selsaro_CalendarioMes_Seleccion_Fechas.
 * Redibujar stores each cell's date as dd/MM/yyyy text in its panel and label tags, so a redraw
 * must come before any tag read. Cells are found by their names pnl_Dia_N and ex_lbl_Dia_N, for N
 * from 1 to 42.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selsaro_Aplicacion;
using Visualizacion = Selsaro_Aplicacion.Visualizacion;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using Selsaro_EntityFramework;
using System.Globalization;

namespace WelneVan
{  //========================================================================================================================================
    public partial class Selsaro_CalendarioMes : UserControl
    {
        //========================================================================================================================================
        //------------------------------------------------------------------------------------------------
        //......................
        //PROPIEDADES
        //......................
        //------------------------------------------------------------------------------------------------
        //...........
        //Específicas
        //...........
        //============================================================================================================================
        //............
        //ex_CalendarioMes_Tipo
        //............
        /// <summary> COMENTARIOS.
        /// "1" - SELECCION DIA.
        /// "2" - SELECCION SEMANA.
        /// "3" - SELECCION SEMANA L-V.
        /// </summary>
        public string Selsaro_CalendarioMes_Tipo
        {
            // Returns the selection mode as the string code "1", "2" or "3". Fechas and
            // Evento_Semana_Click compare against these exact strings.
            get { return g_str_Tipo; }
            // Only stores the code. Nothing is redrawn and the current selection is not cleared,
            // so the new mode takes effect on the next week click or Fechas call.
            set { g_str_Tipo = value; }
        }//Property
        //-----------------------------------------------
        //-----------------------------------------------
        private Color g_clr_Color_Hoy = ColorTranslator.FromHtml("#5785fb");
        /// <summary>
        /// Text color of a day cell that belongs to the shown month and is not today.
        /// </summary>
        private Color g_clr_Color_Dia_Normal = ColorTranslator.FromHtml("#000000");
        /// <summary>
        /// Grey text for the leading days of the previous month and the trailing days of the next
        /// month.
        /// </summary>
        private Color g_clr_Color_Dia_Mes_NoActual = ColorTranslator.FromHtml("#b5b5b5");
        /// <summary>
        /// Background of day labels inside the selected range, and of the highlighted week label.
        /// </summary>
        private Color g_clr_Color_Fondo_Seleccion = ColorTranslator.FromHtml("#7ddb88");
        /// <summary>
        /// Background put back on every redraw before the selection color is laid on top. Week
        /// labels that are not highlighted also use it.
        /// </summary>
        private Color g_clr_Color_Fondo_Normal = ColorTranslator.FromHtml("#FFFFFF");
        //-----------------------------------------------
        //............
        //DateTime_Fecha_Desde
        //............
        /// <summary> COMENTARIOS.
        /// Fecha desde que se ha seleccionado.
        /// </summary>
        public DateTime Selsaro_CalendarioMes_Fecha_Desde
        {
            // Set only through Fechas. The click handlers call Fechas before raising the selection
            // event, so a handler of that event already reads the new value here.
            get { return g_dtt_Fecha_Desde_Seleccionada; }
        }//Property
        //-----------------------------------------------
        //-----------------------------------------------
        //-----------------------------------------------
        private DateTime g_dtt_Fecha_Actual;
        /// <summary>
        /// Today's date without time, captured again in the constructor. Nothing in the control
        /// refreshes it later, so the today marking stays on this date for the life of the control.
        /// </summary>
        private DateTime g_dtt_Hoy = DateTime.Now.Date;
        /// <summary>
        /// Day mode is the default. Evento_Semana_Click switches "1" to "2" when a week is clicked.
        /// </summary>
        private string g_str_Tipo = "1";
        /// <summary>
        /// Lower bound of the selected range. Redibujar compares it inclusively with each cell
        /// date.
        /// </summary>
        private DateTime g_dtt_Fecha_Desde_Seleccionada;
        //-----------------------------------------------
        //............
        //DateTime_Fecha_Hasta
        //............
        /// <summary> COMENTARIOS.
        /// Fecha hasta que se ha seleccionado.
        /// Si se esta seleccionado una semana o sem. L-V, este valor será automatico.
        /// </summary>
        public DateTime Selsaro_CalendarioMes_Fecha_Hasta
        {
            // In day mode this equals the from-date. For a week click it is the last drawn cell of
            // that row, or the row's fifth cell in mode "3".
            get { return g_dtt_Fecha_Hasta_Seleccionada; }
        }//Property
        /// <summary>
        /// Upper bound of the selection, inclusive. Fechas stores it without comparing it to the
        /// from-date, so if it comes earlier no cell falls inside the range.
        /// </summary>
        private DateTime g_dtt_Fecha_Hasta_Seleccionada;
        //-----------------------------------------------
        //............
        //Eventos
        //............
        /// <summary>
        /// Selsaro_CalendarioMes_Seleccion_Fechas(Object sender , INTERNO_EventArgs_TresValores e)
        /// </summary>
        /// <param name="sender">Objeto del que ha sido invocado.</param>
        /// <param name="e">
        /// Parámetros del control:
        ///     - e.Value_0 String... Fecha seleccionada desde.
        ///     - e.Value_1 String... Fecha seleccionada hasta.
        ///     - e.Value_2 String.... Tipo de selección realizada.
        /// </param>
        //-----------------------------------------------
        public event EventHandler<INTERNO_EventArgs_TresValores> Selsaro_CalendarioMes_Seleccion_Fechas;
        //-----------------------------------------------
        //------------------------------------------------------------------------------------------------
        //......................
        //CONSTRUCTORES
        //......................
        //------------------------------------------------------------------------------------------------
        public Selsaro_CalendarioMes()
        {
            // Must run first because it creates the day cells, the week labels and ex_lbl_Hoy,
            // which the next lines and Redibujar use.
            InitializeComponent();
            //============================================================================================================================
            //-----------------------------------------------------------------------------------
            Visualizacion.Repintar.Empezar(this);
            //-----------------------------------------------------------------------------------
            //------------------------------------------------------------------------------------------------
            g_dtt_Hoy = DateTime.Now.Date;
            // Replaces the design-time placeholder text with today's date.
            ex_lbl_Hoy.Text = g_dtt_Hoy.ToString("dd/MM/yyyy");
            //------------------------------------------------------------------------------------------------
            g_dtt_Fecha_Actual = DateTime.Now.Date;
            // The selection starts as today only, so the first redraw paints today's cell with the
            // selection background inside its today frame.
            g_dtt_Fecha_Desde_Seleccionada = DateTime.Now.Date;
            // Equal from and to dates describe a one-day range, which matches the default mode
            // "1".
            g_dtt_Fecha_Hasta_Seleccionada = DateTime.Now.Date;
            //------------------------------------------------------------------------------------------------
            Redibujar();
            //============================================================================================================================
        }
        //========================================================================================================================================
        //------------------------------------------------------------------------------------------------
        //......................
        //EVENTOS
        //......................
        //------------------------------------------------------------------------------------------------
        //............
        //Adelante_Anyo
        //............
        private void ex_btn_Anyo_Adelante_Click(object sender, EventArgs e)
        {
            //============================================================================================================================
            g_dtt_Fecha_Actual = g_dtt_Fecha_Actual.AddYears(1);
            //------------------------------------------------------------------------------------------------
            Redibujar();
            //============================================================================================================================
        }
        //------------------------------------------------------------------------------------------------
        //............
        //Atras_Anyo
        //............
        private void ex_btn_Anyo_Atras_Click(object sender, EventArgs e)
        {
            //============================================================================================================================
            if (g_dtt_Fecha_Actual.Year > 1900)
            {
                // Years at or below 1900 are never left. From 1901 one click reaches 1900, and
                // later clicks do nothing, not even a redraw.
                g_dtt_Fecha_Actual = g_dtt_Fecha_Actual.AddYears(-1);
                Redibujar();
            }
            //============================================================================================================================
        }
        //------------------------------------------------------------------------------------------------
        //............
        //Adelante_Mes
        //............
        private void ex_btn_Mes_Adelante_Click(object sender, EventArgs e)
        {
            //============================================================================================================================
            g_dtt_Fecha_Actual = g_dtt_Fecha_Actual.AddMonths(1);
            //------------------------------------------------------------------------------------------------
            Redibujar();
            //============================================================================================================================
        }
        //------------------------------------------------------------------------------------------------
        //............
        //Atras_Mes
        //............
        private void ex_btn_Mes_Atras_Click(object sender, EventArgs e)
        {
            //============================================================================================================================
            g_dtt_Fecha_Actual = g_dtt_Fecha_Actual.AddMonths(-1);
            //------------------------------------------------------------------------------------------------
            Redibujar();
            //============================================================================================================================
        }
        //------------------------------------------------------------------------------------------------
        //========================================================================================================================================
        //------------------------------------------------------------------------------------------------
        //......................
        //METODOS
        //......................
        //------------------------------------------------------------------------------------------------
        //............
        //Fechas
        //............
        /// <summary>
        /// Fechas(DateTime _dtt_Fecha_Desde, DateTime _dtt_Fecha_Hasta, String _str_Tipo)
        /// Actualizar las fechas del calendario, según lo definido en el parámetro "_str_Tipo".
        /// </summary>
        /// <param name="_dtt_Fecha_Desde">
        /// Fecha desde que se ha seleccionado en el calendario.
        /// </param>
        /// <param name="_dtt_Fecha_Hasta">
        /// Fecha hasta que se quiere seleccionar en el calendario.
        /// </param>
        /// <param name="_str_Tipo">
        /// Tipo de consulta:
        /// "1"... Seleccionado el día (Fecha 1).
        /// "2"... Seleccionado entre dos fechas (Fecha 2).
        /// "3"... Seleccionado entre dos fechas (Fecha 2) L-V.
        /// </param>
        public void Fechas(DateTime _dtt_Fecha_Desde, DateTime _dtt_Fecha_Hasta, string _str_Tipo)
        {
            //============================================================================================================================
            //---------------------------------------------
            g_dtt_Fecha_Desde_Seleccionada = _dtt_Fecha_Desde;
            // Both values are stored as given, including any time part. Cells carry midnight
            // dates, so a from-date with a time after midnight leaves its own day unhighlighted.
            g_dtt_Fecha_Hasta_Seleccionada = _dtt_Fecha_Hasta;
            //---------------------------------------------
            g_str_Tipo = _str_Tipo;
            //---------------------------------------------
            if (g_dtt_Fecha_Hasta_Seleccionada.Month == g_dtt_Fecha_Actual.Month)
            {
                // Only the month number is compared, not the year. Example: while viewing
                // November, picking 26 Oct to 1 Nov keeps November on screen, with the to-date as
                // the shown date.
                g_dtt_Fecha_Actual = g_dtt_Fecha_Hasta_Seleccionada;
            }
            else
            {
                // Otherwise the from-date becomes the shown date. Example: while viewing November,
                // picking 30 Nov to 6 Dec gives month 12 against 11, so 30 Nov is shown and
                // November stays. Clicking a grey day from another month moves the view to that
                // month.
                g_dtt_Fecha_Actual = g_dtt_Fecha_Desde_Seleccionada;
            }//End If
            //---------------------------------------------
            Redibujar();
            //---------------------------------------------
            if (g_str_Tipo == "2" || g_str_Tipo == "3")
            {
                // Clears every week highlight before the scan, because at most one row is marked
                // and it may differ from the previous one.
                ex_lbl_Semana_1.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_2.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_3.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_4.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_5.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_6.BackColor = g_clr_Color_Fondo_Normal;
                //---------------------------
                Selsaro_Label_SinColor _Control;
                // Cell numbers run row by row: cells 1 to 7 are row 1, cells 8 to 14 are row 2,
                // and so on up to cells 36 to 42 for row 6.
                for (int _int_i = 1; _int_i <= 42; _int_i++)
                {
                    // The search includes child controls because each label sits inside its panel,
                    // not directly on the user control.
                    _Control = (Selsaro_Label_SinColor)this.Controls.Find("ex_lbl_Dia_" + _int_i, true).FirstOrDefault();
                    // Hidden cells keep tags from an earlier redraw, so only visible cells are
                    // compared.
                    if (_Control != null && _Control.Visible == true)
                    {
                        // The grid is redrawn for the new month before this scan. The highlighted
                        // row is the row of the cell whose tag equals the new shown date.
                        if (DateTime.ParseExact(_Control.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture) == g_dtt_Fecha_Actual)
                        {
                            // Maps the matching cell index to its row. For example, cell 17 lies
                            // in 15 to 21, so week label 3 is marked.
                            if (_int_i < 8)
                            {
                                ex_lbl_Semana_1.BackColor = g_clr_Color_Fondo_Seleccion;
                            }
                            else if (_int_i > 7 && _int_i < 15)
                            {
                                ex_lbl_Semana_2.BackColor = g_clr_Color_Fondo_Seleccion;
                            }
                            else if (_int_i > 14 && _int_i < 22)
                            {
                                ex_lbl_Semana_3.BackColor = g_clr_Color_Fondo_Seleccion;
                            }
                            else if (_int_i > 21 && _int_i < 29)
                            {
                                ex_lbl_Semana_4.BackColor = g_clr_Color_Fondo_Seleccion;
                            }
                            else if (_int_i > 28 && _int_i < 36)
                            {
                                ex_lbl_Semana_5.BackColor = g_clr_Color_Fondo_Seleccion;
                            }
                            else if (_int_i > 35 && _int_i < 43)
                            {
                                ex_lbl_Semana_6.BackColor = g_clr_Color_Fondo_Seleccion;
                            }//End If
                            // Stops at the first match. The 42 cells hold consecutive dates, so a
                            // date appears in at most one cell.
                            break;
                        }//End If
                    }//End If
                }//Next
            }
            else
            {
                // Day mode has no week highlight, so all six labels go back to the plain
                // background.
                ex_lbl_Semana_1.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_2.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_3.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_4.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_5.BackColor = g_clr_Color_Fondo_Normal;
                ex_lbl_Semana_6.BackColor = g_clr_Color_Fondo_Normal;
            }//End If
            //============================================================================================================================
        }//subroutine
         //------------------------------------------------------------------------------------------------
         //............
         //Redibujar
         //............
         /// <summary>
         /// Redibujar()
         /// Redibujar visualmente el control con las fechas seleccionadas.
         /// </summary>
        public void Redibujar()
        {
            //============================================================================================================================
            try
            {
                //------------------------
                //Título
                //------------------------
                ex_lbl_Anyo.Text = g_dtt_Fecha_Actual.Year.ToString();
                //------------
                if (g_dtt_Fecha_Actual.Month == 1)
                {
                    // The month name text comes from Variables. Exactly one branch, for month 1 to
                    // 12, sets the header.
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_ENERO;
                }
                else if (g_dtt_Fecha_Actual.Month == 2)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_FEBRERO;
                }
                else if (g_dtt_Fecha_Actual.Month == 3)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_MARZO;
                }
                else if (g_dtt_Fecha_Actual.Month == 4)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_ABRIL;
                }
                else if (g_dtt_Fecha_Actual.Month == 5)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_MAYO;
                }
                else if (g_dtt_Fecha_Actual.Month == 6)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_JUNIO;
                }
                else if (g_dtt_Fecha_Actual.Month == 7)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_JULIO;
                }
                else if (g_dtt_Fecha_Actual.Month == 8)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_AGOSTO;
                }
                else if (g_dtt_Fecha_Actual.Month == 9)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_SEPTIEMBRE;
                }
                else if (g_dtt_Fecha_Actual.Month == 10)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_OCTUBRE;
                }
                else if (g_dtt_Fecha_Actual.Month == 11)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_NOVIEMBRE;
                }
                else if (g_dtt_Fecha_Actual.Month == 12)
                {
                    ex_lbl_Mes.Text = Variables.G_STR_CALENDARIO_MES_DICIEMBRE;
                }//End If
                //------------------------
                //Calendario
                //------------------------
                int _int_Dia_Inicio_Semana = 0;
                // Day number of the shown month to place next. Once it passes the month length,
                // later cells take next-month days.
                int _int_Dia_Actual = 1;
                //------------------------
                DayOfWeek _dyf_Dia_Inicio_Mes = (new DateTime(g_dtt_Fecha_Actual.Year, g_dtt_Fecha_Actual.Month, 1)).DayOfWeek;
                // Month length, such as 29 for February 2024 or 28 for February 2023.
                int _int_Dias_Este_Mes = DateTime.DaysInMonth(g_dtt_Fecha_Actual.Year, g_dtt_Fecha_Actual.Month);
                //------------
                if (_dyf_Dia_Inicio_Mes == DayOfWeek.Monday) 
                {
                    // The offset of the first day from Monday, 0 to 6, equals the number of
                    // previous-month cells at the start of row 1. This chain converts the
                    // Sunday-first DayOfWeek enum to the grid's Monday-first columns.
                    _int_Dia_Inicio_Semana = 0;
                }
                else if (_dyf_Dia_Inicio_Mes == DayOfWeek.Tuesday)
                {
                    _int_Dia_Inicio_Semana = 1;
                }
                else if (_dyf_Dia_Inicio_Mes == DayOfWeek.Wednesday)
                {
                    _int_Dia_Inicio_Semana = 2;
                }
                else if (_dyf_Dia_Inicio_Mes == DayOfWeek.Thursday)
                {
                    _int_Dia_Inicio_Semana = 3;
                }
                else if (_dyf_Dia_Inicio_Mes == DayOfWeek.Friday)
                {
                    _int_Dia_Inicio_Semana = 4;
                }
                else if (_dyf_Dia_Inicio_Mes == DayOfWeek.Saturday)
                {
                    _int_Dia_Inicio_Semana = 5;
                }
                else if (_dyf_Dia_Inicio_Mes == DayOfWeek.Sunday)
                {
                    // Sunday maps to 6, so a month that starts on a Sunday fills six cells of row
                    // 1 with the previous month.
                    _int_Dia_Inicio_Semana = 6;
                }//End If
                //------------------------
                Panel _pnl_Control_Dia = null;
                Selsaro_Label_SinColor _ex_lbl_Control_Dia = null;
                //------------------------
                int _int_Dia_Siguiente = 1;
                // Has three states. It is null until the first cell after the month end, true
                // while next-month days are still drawn, and false once a next-month Monday is
                // reached and the rest of the grid is hidden.
                bool? _bln_Terminado_Mes = null;
                //------------------------
                //HAY QUE COMPROBAR QUE HAY QUE COLOCAR LA SEMANA 6, PUES A VECES AL M.A.Q. ESTA NO HAY QUE COLOCARLA.
                //------------------------
                ex_lbl_Semana_6.Visible = true;
                //------------------------
                DateTime _dtt_Auxiliar_Siguiente_Mes = (new DateTime(g_dtt_Fecha_Actual.Year, g_dtt_Fecha_Actual.Month, 1)).AddMonths(1);
                // Count of previous-month cells already drawn. It moves the leading date forward
                // by one day per cell.
                int _int_Ayer = 0;
                // First day of the previous month. The next line moves it to that month's last
                // day.
                DateTime _dtt_Auxiliar_Anteiror_Mes = (new DateTime(g_dtt_Fecha_Actual.Year, g_dtt_Fecha_Actual.Month, 1)).AddMonths(-1);
                // Adds the previous month's length minus one. For a shown March 2023: 1 Feb plus
                // 27 days gives 28 Feb.
                _dtt_Auxiliar_Anteiror_Mes = _dtt_Auxiliar_Anteiror_Mes.AddDays(DateTime.DaysInMonth(_dtt_Auxiliar_Anteiror_Mes.Year, _dtt_Auxiliar_Anteiror_Mes.Month) - 1);
                //------------------------
                for (int _int_i = 1; _int_i <= 42; _int_i++)
                {
                    // Each pass fetches the panel and the label of cell number i by name. If
                    // either is missing, that cell is left as it was.
                    _pnl_Control_Dia = (Panel)this.Controls.Find("pnl_Dia_" + _int_i, true).FirstOrDefault();
                    // The label and panel with the same number are treated as a pair and get the
                    // same visibility and tag.
                    _ex_lbl_Control_Dia = (Selsaro_Label_SinColor)this.Controls.Find("ex_lbl_Dia_" + _int_i, true).FirstOrDefault();
                    //------------------------
                    //A la fuerza hay que coger el valor del índice.
                    //------------------------
                    if (_pnl_Control_Dia != null && _ex_lbl_Control_Dia != null)
                    {
                        // Every cell is made visible first, which undoes hiding left from an
                        // earlier month. Only the next-month branch below may hide it again.
                        _pnl_Control_Dia.Visible = true;
                        _ex_lbl_Control_Dia.Visible = true;
                        //------------------------
                        if (_int_Dia_Actual <= _int_Dias_Este_Mes)
                        {
                            //------------------------
                            //DEL MES ACTUAL
                            //------------------------
                            if (_int_i < _int_Dia_Inicio_Semana + 1)
                            {
                                //------------------------
                                DateTime _dtt_Fecha_Auxiliar = _dtt_Auxiliar_Anteiror_Mes.AddDays(-(_int_Dia_Inicio_Semana - 1 - _int_Ayer));
                                //------------------------
                                _ex_lbl_Control_Dia.Text = _dtt_Fecha_Auxiliar.Day.ToString();
                                // Leading cell date = last day of the previous month minus (offset
                                // − 1 − cells already done). Example: the month starts Thursday
                                // (offset 3) and April ends on the 30th, so cells 1, 2 and 3 get
                                // 28, 29 and 30 April.
                                DateTime _dtt_Fecha_Completa = new DateTime(_dtt_Fecha_Auxiliar.Year, _dtt_Fecha_Auxiliar.Month, _dtt_Fecha_Auxiliar.Day);
                                // The tag holds the cell date as dd/MM/yyyy text. Fechas and both
                                // click handlers parse it back with the same pattern.
                                _ex_lbl_Control_Dia.Tag = _dtt_Fecha_Completa.ToString("dd/MM/yyyy");
                                // The panel carries the same tag because its border area is also
                                // wired to Evento_Dia_Click, with the panel as sender.
                                _pnl_Control_Dia.Tag = _dtt_Fecha_Completa.ToString("dd/MM/yyyy");
                                //------------------------
                                if (_dtt_Fecha_Completa == g_dtt_Hoy)
                                {
                                    // Today keeps a white label with colored text. The panel
                                    // behind it is one pixel larger on each side, so it shows as a
                                    // colored frame.
                                    _ex_lbl_Control_Dia.ForeColor = g_clr_Color_Hoy;
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Normal;
                                    _pnl_Control_Dia.BackColor = g_clr_Color_Hoy;
                                }
                                else
                                {
                                    // Previous-month days get grey text. The panel takes the
                                    // label's white, so no frame shows.
                                    _ex_lbl_Control_Dia.ForeColor = g_clr_Color_Dia_Mes_NoActual;
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Normal;
                                    _pnl_Control_Dia.BackColor = _ex_lbl_Control_Dia.BackColor;
                                }//End If
                                //------------------------
                                if (_dtt_Fecha_Completa >= g_dtt_Fecha_Desde_Seleccionada && _dtt_Fecha_Completa <= g_dtt_Fecha_Hasta_Seleccionada)
                                {
                                    // Applied after the today check, so a today cell inside the
                                    // range gets the selection background within its today frame.
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Seleccion;
                                }//End If
                                //------------------------
                                _int_Ayer = _int_Ayer + 1;
                            }
                            else
                            {
                                //------------------------
                                DateTime _dtt_Fecha_Completa = new DateTime(g_dtt_Fecha_Actual.Year, g_dtt_Fecha_Actual.Month, _int_Dia_Actual);
                                //------------------------
                                _ex_lbl_Control_Dia.Text = _int_Dia_Actual.ToString();
                                // Cells of the shown month use the day number as text and the full
                                // date as tag. The frame and range rules are the same as for the
                                // other cells.
                                _ex_lbl_Control_Dia.Tag = _dtt_Fecha_Completa.ToString("dd/MM/yyyy");
                                _pnl_Control_Dia.Tag = _dtt_Fecha_Completa.ToString("dd/MM/yyyy");
                                //------------------------
                                if (_dtt_Fecha_Completa == g_dtt_Hoy)
                                {
                                    _ex_lbl_Control_Dia.ForeColor = g_clr_Color_Hoy;
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Normal;
                                    _pnl_Control_Dia.BackColor = g_clr_Color_Hoy;
                                }
                                else
                                {
                                    // Ordinary days of the shown month get the normal text color.
                                    _ex_lbl_Control_Dia.ForeColor = g_clr_Color_Dia_Normal;
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Normal;
                                    _pnl_Control_Dia.BackColor = _ex_lbl_Control_Dia.BackColor;
                                }//End If
                                //------------------------
                                if (_dtt_Fecha_Completa >= g_dtt_Fecha_Desde_Seleccionada && _dtt_Fecha_Completa <= g_dtt_Fecha_Hasta_Seleccionada)
                                {
                                    // The range test is inclusive at both ends, so a one-day range
                                    // with equal dates marks exactly one cell.
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Seleccion;
                                }//End If
                                //------------------------
                                _int_Dia_Actual = _int_Dia_Actual + 1;
                                //------------------------
                                //------------------------
                            }//End If
                            //------------------------
                        }
                        else
                        {
                            //------------------------
                            //DEL MES SIGUIENTE
                            //------------------------
                            if (_bln_Terminado_Mes == null)
                            {
                                //------------------------
                                if (_dtt_Auxiliar_Siguiente_Mes.DayOfWeek == DayOfWeek.Monday) //Comprobar si ha aterrizado en LUNES para ocultar la fila 6.
                                {
                                    // If the shown month ends on a Sunday, the next month starts
                                    // on a Monday at the start of a row. The rest of the grid and
                                    // the week 6 label are then hidden. Example: February 2021
                                    // starts on a Monday and has 28 days, so cells 29 to 42 are
                                    // hidden.
                                    _bln_Terminado_Mes = false;
                                    ex_lbl_Semana_6.Visible = false;
                                }
                                else //RESTO DE DIAS.
                                {
                                    // Otherwise next-month days keep filling the current row.
                                    _bln_Terminado_Mes = true;
                                }//End If
                                 //------------------------
                            }
                            else
                            {
                                //------------------------
                                //Comprobar que no vuelve a caer en LUNES.
                                //------------------------
                                DateTime _dtt_Auxiliar_dia = new DateTime(_dtt_Auxiliar_Siguiente_Mes.Year, _dtt_Auxiliar_Siguiente_Mes.Month, _int_Dia_Siguiente);
                                // Checks whether the next-month day about to be drawn is a Monday,
                                // which would start a new row. Example: March 2023 ends on Friday
                                // in cell 33 (offset 2 plus 31 days). 1 and 2 April fill cells 34
                                // and 35, and 3 April, a Monday, hides cells 36 to 42 and week 6.
                                if (_dtt_Auxiliar_dia.DayOfWeek == DayOfWeek.Monday) //Comprobar si ha aterrizado en LUNES para ocultar la fila 6.
                                {
                                    // Once false, the state never goes back to true, so every
                                    // later cell falls into the hiding branch.
                                    _bln_Terminado_Mes = false;
                                    ex_lbl_Semana_6.Visible = false;
                                }//End If
                                 //------------------------
                            }//End If
                            //------------------------
                            if (_bln_Terminado_Mes == true)
                            {
                                //------------------------
                                _ex_lbl_Control_Dia.Text = _int_Dia_Siguiente.ToString();
                                // Next-month dates are built from that month's year and month plus
                                // the running day number.
                                DateTime _dtt_Fecha_Completa = new DateTime(_dtt_Auxiliar_Siguiente_Mes.Year, _dtt_Auxiliar_Siguiente_Mes.Month, _int_Dia_Siguiente);
                                _ex_lbl_Control_Dia.Tag = _dtt_Fecha_Completa.ToString("dd/MM/yyyy");
                                _pnl_Control_Dia.Tag = _dtt_Fecha_Completa.ToString("dd/MM/yyyy");
                                //------------------------
                                if (_dtt_Fecha_Completa == g_dtt_Hoy)
                                {
                                    _ex_lbl_Control_Dia.ForeColor = g_clr_Color_Hoy;
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Normal;
                                    _pnl_Control_Dia.BackColor = g_clr_Color_Hoy;
                                }
                                else
                                {
                                    // Trailing next-month days also get the grey text.
                                    _ex_lbl_Control_Dia.ForeColor = g_clr_Color_Dia_Mes_NoActual;
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Normal;
                                    _pnl_Control_Dia.BackColor = _ex_lbl_Control_Dia.BackColor;
                                }//End If
                                //------------------------
                                if (_dtt_Fecha_Completa >= g_dtt_Fecha_Desde_Seleccionada && _dtt_Fecha_Completa <= g_dtt_Fecha_Hasta_Seleccionada)
                                {
                                    // A range that reaches into the next month is highlighted in
                                    // these trailing cells too.
                                    _ex_lbl_Control_Dia.BackColor = g_clr_Color_Fondo_Seleccion;
                                }//End If
                                 //------------------------
                                _int_Dia_Siguiente = _int_Dia_Siguiente + 1;
                            }
                            else
                            {
                                // Hidden cells keep their old text and tag, which is why the
                                // readers of these tags check Visible first.
                                _pnl_Control_Dia.Visible = false;
                                _ex_lbl_Control_Dia.Visible = false;
                            }//End If
                            //------------------------
                        }//End If
                    }//End If
                }//Next
            }
            catch (Exception ex)
            {
                // Any failure during the redraw is logged under this method name and not rethrown.
                // Cells already handled keep their new state.
                Control_Errores.Errores_Log("", ex, "Selsaro_CalendarioMes/Redibujar");
            }//End Try
            //============================================================================================================================
        }//Subroutune
         //------------------------------------------------------------------------------------------------
         //............
         //Evento_Dia
         //............
         /// <summary>
         /// Evento_Dia_Click(Object sender , EventArgs e)
         /// Evento que provoca seleccionar un día del calendario.
         /// </summary>
         /// <param name="sender">Object sender : objeto origen del que ha sido invocado.</param>
         /// <param name="e">EventArgs e : resto de datos que se pueden pasar.</param>
        private void Evento_Dia_Click(object sender, EventArgs e)
        {
            //============================================================================================================================
            try
            {
                // Stays null when the sender is neither type. In that case nothing is selected or
                // raised.
                DateTime? _dtt_Fecha_Desde = null;
                // Matches the exact runtime type name, so a control of a derived type with a
                // different name is ignored.
                if (sender.GetType().Name == "Panel")
                {
                    // The panel's border area carries the same date tag as its inner label.
                    _dtt_Fecha_Desde = DateTime.ParseExact(((Panel)sender).Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
                else if (sender.GetType().Name == "Selsaro_Label_SinColor")
                {
                    _dtt_Fecha_Desde = DateTime.ParseExact(((Selsaro_Label_SinColor)sender).Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                }//End If
                 //-------------------------------------------
                if (_dtt_Fecha_Desde != null)
                {
                    // Selects the clicked date as a one-day range in mode "1". Fechas also clears
                    // the week highlight and, when the date lies in another month, moves the view
                    // to that month.
                    Fechas(_dtt_Fecha_Desde.Value, _dtt_Fecha_Desde.Value, "1");
                    // Raised only after Fechas, so handlers see the updated properties. Both dates
                    // are the same dd/MM/yyyy text and the type is "1". With no subscriber,
                    // nothing is raised.
                    Selsaro_CalendarioMes_Seleccion_Fechas?.Invoke(this, new INTERNO_EventArgs_TresValores(_dtt_Fecha_Desde.Value.ToString("dd/MM/yyyy"), _dtt_Fecha_Desde.Value.ToString("dd/MM/yyyy"), "1"));
                }//End If
            }
            catch (Exception ex)
            {
                // Errors, such as a missing tag or text that does not parse, are logged here and
                // do not reach the caller.
                Control_Errores.Errores_Log("", ex, "Selsaro_CalendarioMes/Evento_Dia_Click");
            }//End Try
             //============================================================================================================================
        }//Subroutine
        //------------------------------------------------------------------------------------------------
        //............
        //Evento_Semana
        //............
        /// <summary>
        /// Evento_Semana_Click(Object sender , EventArgs e)
        /// Evento que provoca seleccionar una semana habilitada del calendario.
        /// </summary>
        /// <param name="sender">Object sender : objeto origen del que ha sido invocado.</param>
        /// <param name="e">EventArgs e : resto de datos que se pueden pasar.</param>
        private void Evento_Semana_Click(object sender, EventArgs e)
        {
            //============================================================================================================================
            try
            {
                //-------------------------------------------
                DateTime? _dtt_Fecha_Desde = null;
                // Both bounds must be found. If either stays null, the closing check skips the
                // selection and the event.
                DateTime? _dtt_Fecha_Hasta = null;
                //-------------------------------------------
                int _int_Posicion_Semana = (int.Parse(((Selsaro_Label_SinColor)sender).Tag.ToString()));
                //-------------------------------------------
                if (_int_Posicion_Semana == 1)
                {
                    // The week label's tag holds its row number, 1 to 6, set in Configurar_Semana.
                    // Rows 1 to 4 are always fully drawn, since even a 28-day month starting on a
                    // Monday fills cells 1 to 28, so their first and end cells are read directly.
                    _dtt_Fecha_Desde = DateTime.ParseExact(ex_lbl_Dia_1.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    // Mode "3" ends the week on Friday, the fifth cell of the row. The other modes
                    // end it on Sunday, the seventh cell.
                    if (g_str_Tipo == "3") //Semana L-V. USAR EL 5.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_5.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }
                    else //Semana. USAR EL 7.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_7.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }//End If
                }
                else if (_int_Posicion_Semana == 2)
                {
                    // Row 2 spans cells 8 to 14, and its Friday is cell 12.
                    _dtt_Fecha_Desde = DateTime.ParseExact(ex_lbl_Dia_8.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    if (g_str_Tipo == "3") //Semana L-V. USAR EL 12.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_12.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }
                    else //Semana. USAR EL 14.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_14.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }//End If
                }
                else if (_int_Posicion_Semana == 3)
                {
                    _dtt_Fecha_Desde = DateTime.ParseExact(ex_lbl_Dia_15.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    if (g_str_Tipo == "3") //Semana L-V. USAR EL 19.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_19.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }
                    else //Semana. USAR EL 21.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_21.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }//End If
                }
                else if (_int_Posicion_Semana == 4)
                {
                    _dtt_Fecha_Desde = DateTime.ParseExact(ex_lbl_Dia_22.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    if (g_str_Tipo == "3") //Semana L-V. USAR EL 26.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_26.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }
                    else //Semana. USAR EL 28.
                    {
                        _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_28.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    }//End If
                }
                else if (_int_Posicion_Semana == 5)
                {
                    // Row 5 can be hidden when the month ends on cell 28, so the visibility of its
                    // end cell is checked before it is read.
                    _dtt_Fecha_Desde = DateTime.ParseExact(ex_lbl_Dia_29.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    if (g_str_Tipo == "3") //Semana L-V. USAR EL 33.
                    {
                        if (ex_lbl_Dia_33.Visible == true)
                        {
                            _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_33.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Walks back from the Friday cell to the row's first cell and takes
                            // the last visible one. If none is visible, the to-date stays null.
                            Selsaro_Label_SinColor _Control;
                            for (int _int_i = 33; _int_i >= 29; _int_i -= 1)
                            {
                                _Control = (Selsaro_Label_SinColor)this.Controls.Find("ex_lbl_Dia_" + _int_i, true).FirstOrDefault();
                                if (_Control != null && _Control.Visible == true)
                                {
                                    _dtt_Fecha_Hasta = DateTime.ParseExact(_Control.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    break;
                                }//End If
                            }//Next
                        }//End If
                    }
                    else //Semana. USAR EL 35.
                    {
                        if (ex_lbl_Dia_35.Visible == true)
                        {
                            _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_35.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            Selsaro_Label_SinColor _Control;
                            // Full-week mode searches back from Sunday, cell 35, to cell 29.
                            for (int _int_i = 35; _int_i >= 29; _int_i -= 1)
                            {
                                _Control = (Selsaro_Label_SinColor)this.Controls.Find("ex_lbl_Dia_" + _int_i, true).FirstOrDefault();
                                if (_Control != null && _Control.Visible == true)
                                {
                                    _dtt_Fecha_Hasta = DateTime.ParseExact(_Control.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    break;
                                }//End If
                            }//Next
                        }//End If
                    }//End If
                }
                else if (_int_Posicion_Semana == 6)
                {
                    // Row 6 starts at cell 36. Redibujar hides this week label together with the
                    // row, and a hidden label gets no clicks.
                    _dtt_Fecha_Desde = DateTime.ParseExact(ex_lbl_Dia_36.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    if (g_str_Tipo == "3") //Semana L-V. USAR EL 40.
                    {
                        if (ex_lbl_Dia_40.Visible == true)
                        {
                            _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_40.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            Selsaro_Label_SinColor _Control;
                            for (int _int_i = 40; _int_i >= 36; _int_i -= 1)
                            {
                                _Control = (Selsaro_Label_SinColor)this.Controls.Find("ex_lbl_Dia_" + _int_i, true).FirstOrDefault();
                                if (_Control != null && _Control.Visible == true)
                                {
                                    _dtt_Fecha_Hasta = DateTime.ParseExact(_Control.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    break;
                                }//End If
                            }//Next
                        }//End If
                    }
                    else //Semana. USAR EL 42.
                    {
                        if (ex_lbl_Dia_42.Visible == true)
                        {
                            _dtt_Fecha_Hasta = DateTime.ParseExact(ex_lbl_Dia_42.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            Selsaro_Label_SinColor _Control;
                            // The same backward search over cells 42 to 36, for a full week.
                            for (int _int_i = 42; _int_i >= 36; _int_i -= 1)
                            {
                                _Control = (Selsaro_Label_SinColor)this.Controls.Find("ex_lbl_Dia_" + _int_i, true).FirstOrDefault();
                                if (_Control != null && _Control.Visible == true)
                                {
                                    _dtt_Fecha_Hasta = DateTime.ParseExact(_Control.Tag.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    break;
                                }//End If
                            }//Next
                        }//End If
                    }//End If
                }//End If
                 //-------------------------------------------
                if (_dtt_Fecha_Desde != null && _dtt_Fecha_Hasta != null)
                {
                    // A week click in day mode switches the control to full-week mode "2". Mode
                    // "3" is kept, so weeks ending on Friday stay selected that way.
                    if (g_str_Tipo == "1") //SI ES SELECCION DIA cambiar a SEMANA.
                    {
                        g_str_Tipo = "2";
                    }//End If
                    // Example: while viewing May 2023, clicking row 5 gives 29 May to 4 June. The
                    // to-date's month 6 differs from 5, so the from-date becomes the shown date,
                    // May stays, and row 5 is marked.
                    Fechas(_dtt_Fecha_Desde.Value, _dtt_Fecha_Hasta.Value, g_str_Tipo);
                    // Raises the range as dd/MM/yyyy text, plus the mode code, which may have just
                    // been switched.
                    Selsaro_CalendarioMes_Seleccion_Fechas?.Invoke(this, new INTERNO_EventArgs_TresValores(_dtt_Fecha_Desde.Value.ToString("dd/MM/yyyy"), _dtt_Fecha_Hasta.Value.ToString("dd/MM/yyyy"), g_str_Tipo));
                }//End If
            }
            catch (Exception ex)
            {
                // Errors, such as a cell tag that is missing or does not parse, are logged here
                // instead of propagating.
                Control_Errores.Errores_Log("", ex, "Selsaro_CalendarioMes/Evento_Semana_Click");
            }//End Try
             //============================================================================================================================
        }//Subroutine
         //------------------------------------------------------------------------------------------------
         //========================================================================================================================================
    }// class
     //========================================================================================================================================
}// Namespace
