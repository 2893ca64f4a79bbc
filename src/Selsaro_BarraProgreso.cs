/*
 * Wraps a ProgressBar that fills the whole control and exposes two properties over it: the total
 * sets the bar's Maximum and the progress sets its Value. Both setters clamp their input.
 */
using System;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>Barra de progreso de las cargas de los listados: total de registros y registros cargados.</summary>
    public class Selsaro_BarraProgreso : UserControl
    {
        private ProgressBar g_pgb_Barra = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = 0 };

        public Selsaro_BarraProgreso()
        {
            Controls.Add(g_pgb_Barra);
        }

        public int Selsaro_BarraProgreso_Total
        {
            get { return g_pgb_Barra.Maximum; }
            // A negative total becomes 0. The ProgressBar also lowers its Value when it is above
            // the new Maximum.
            set { g_pgb_Barra.Maximum = Math.Max(0, value); }
        }

        public int Selsaro_BarraProgreso_Actualizar
        {
            get { return g_pgb_Barra.Value; }
            // Keeps the value within 0..Maximum, so a count of 120 against a total of 100 shows
            // 100 instead of throwing ArgumentOutOfRangeException.
            set { g_pgb_Barra.Value = Math.Min(Math.Max(0, value), g_pgb_Barra.Maximum); }
        }
    }
}
