using System;
using System.Collections.Generic;

namespace Selsaro_Aplicacion.Modelos_Generales
{
    public class INTERNO_DatosMapa_Modelo
    {
    }
}
