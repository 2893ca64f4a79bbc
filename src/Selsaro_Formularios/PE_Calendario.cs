/*
 * Shows a MonthCalendar that accepts a single date and acts as a date picker. The constructor
 * parses the incoming text and opens the calendar on that date. Picking a day writes it back as
 * dd/MM/yyyy and closes the form. The caller reads PE_Calendario_FechaSeleccionada after the form
 * closes; it stays empty if the window is closed without picking a day.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Selsaro_Formularios
{
    /// <summary>Calendario modal: se abre en la fecha dada y deja en PE_Calendario_FechaSeleccionada la elegida (dd/MM/yyyy).</summary>
    public class PE_Calendario : Form
    {
        public string PE_Calendario_FechaSeleccionada { get; set; } = "";
        internal MonthCalendar g_mcl_Calendario = new MonthCalendar { MaxSelectionCount = 1 };

        public PE_Calendario(string _str_Fecha)
        {
            DateTime l_dtt_Fecha;
            // Tries the exact dd/MM/yyyy form first, then the current culture. Text that fails
            // both leaves the calendar on its default date.
            if (DateTime.TryParseExact(_str_Fecha, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out l_dtt_Fecha)
                || DateTime.TryParse(_str_Fecha, CultureInfo.CurrentCulture, DateTimeStyles.None, out l_dtt_Fecha))
            {
                g_mcl_Calendario.SetDate(l_dtt_Fecha);
            }
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            Controls.Add(g_mcl_Calendario);
            g_mcl_Calendario.DateSelected += (sender, e) =>
            {
                PE_Calendario_FechaSeleccionada = e.Start.ToString("dd/MM/yyyy");
                Close();
            };
        }
    }
}
