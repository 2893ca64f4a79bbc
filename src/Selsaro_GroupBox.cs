using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// Controles Windows.Controls para Aplicativo.
    /// </summary>
    public class Selsaro_GroupBox : GroupBox
    {
        /// <summary>
        /// Controles Windows.Controls para Aplicativo.
        /// </summary>
        public Selsaro_GroupBox()
        {
        }
    }
}
