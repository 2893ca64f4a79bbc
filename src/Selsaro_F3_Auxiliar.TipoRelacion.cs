/*
 * Nested three-value enum; Ninguna, being zero, is its default value.
 */
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3_Auxiliar : UserControl
    {
        public enum Selsaro_F3_Auxiliar_TipoRelacion
        {
            Ninguna,
            Padre,
            Hijo
        }
    }
}
