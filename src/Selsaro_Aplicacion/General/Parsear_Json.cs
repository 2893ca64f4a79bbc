using System;
using System.Collections.Generic;

namespace Selsaro_Aplicacion.General
{
    public static class Parsear_Json
    {
    }
}
