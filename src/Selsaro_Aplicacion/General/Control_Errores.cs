/*
 * Defines an exception that carries only a message, plus static helpers that write errors to the
 * trace as one line with a timestamp and an origin.
 */
using System;
using System.Diagnostics;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Error del programa, y registro de los errores en la traza.</summary>
    public class Control_Errores : Exception
    {
        public Control_Errores(string _str_Mensaje) : base(_str_Mensaje)
        {
        }

        /// <summary>
        /// The exception is joined through its ToString, so its type, message and stack trace all
        /// follow the message.
        /// </summary>
        public static void Errores_Log(string _str_Mensaje, Exception _exc_Error, string _str_Origen)
        {
            Errores_Log(_str_Mensaje + " " + _exc_Error, _str_Origen);
        }

        public static void Errores_Log(string _str_Mensaje, string _str_Origen)
        {
            Trace.TraceError(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + _str_Origen + ": " + _str_Mensaje);
        }
    }
}
