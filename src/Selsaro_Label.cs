using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// Librería.Bloque futurible para Labels de Controles Propios
    /// </summary>
    public class Selsaro_Label : Label
    {
        /// <summary>
        /// Label Básico
        /// </summary>
        public Selsaro_Label()
        {

        }
    }
}
