/*
 * Event data carrying one integer, set by the constructor and settable afterwards.
 */
using System;

namespace Selsaro_Aplicacion.General
{
    public class INTERNO_EventArgs : EventArgs
    {
        public int Valor { get; set; }

        public INTERNO_EventArgs(int _int_Valor)
        {
            Valor = _int_Valor;
        }
    }
}
