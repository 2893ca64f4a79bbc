using System;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Registro elegido en el listado de una opción.</summary>
    public class INTERNO_EventArgs_Listado : EventArgs
    {
        public dynamic REGISTRO_SELECCIONADO { get; set; }

        public INTERNO_EventArgs_Listado(object _obj_Registro)
        {
            REGISTRO_SELECCIONADO = _obj_Registro;
        }
    }
}
