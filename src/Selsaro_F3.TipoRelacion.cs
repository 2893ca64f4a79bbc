/*
 * Defines the three relation kinds a Selsaro_F3 control can hold: none, parent or child.
 */
using System.Windows.Forms;
using Selsaro_Aplicacion;

using Selsaro_EntityFramework;

using Selsaro_Aplicacion.General;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {
        public enum Selsaro_F3_TipoRelacion
        {
            Ninguna, 
            Padre,
            Hijo
        }
    }
}
