/*
 * Event data carrying one string, set by the constructor and settable afterwards.
 */
using System;

namespace Selsaro_Aplicacion.General
{
    public class INTERNO_EventArgs_String : EventArgs
    {
        public string Valor { get; set; }

        public INTERNO_EventArgs_String(string _str_Valor)
        {
            Valor = _str_Valor;
        }
    }
}
