/*
 * Event data carrying three strings, given to the constructor in order; each property has a public
 * setter, so a handler can change them.
 */
using System;

namespace Selsaro_Aplicacion.General
{
    public class INTERNO_EventArgs_TresValores : EventArgs
    {
        public string Valor1 { get; set; }
        public string Valor2 { get; set; }
        public string Valor3 { get; set; }

        public INTERNO_EventArgs_TresValores(string _str_Valor1, string _str_Valor2, string _str_Valor3)
        {
            Valor1 = _str_Valor1;
            Valor2 = _str_Valor2;
            Valor3 = _str_Valor3;
        }
    }
}
