// Stand-in for the program's payroll module library: portfolio of payslips.
using System;
using System.Collections.Generic;
using Selsaro_Aplicacion.Modelos_Contabilidad;
using Selsaro_Cartera_Comun;

namespace Selsaro_Personal
{
    public class DatosPersonal
    {
        private static readonly Dictionary<string, Tuple<string, string, int>> g_dct_Tipos = new Dictionary<string, Tuple<string, string, int>>
        {
            { "PN", Tuple.Create("Nómina", "Nomina_Importe", 1) },
            { "PV", Tuple.Create("Vencimiento", "Vencimiento_Importe", 0) },
            { "PP", Tuple.Create("Pago", "Pago_Importe", -1) }
        };

        private List<INTERNO_CTU_Cartera_Personal_Modelo> PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_NOMINA(long _lng_idNomina, long _lng_idEmpresa)
        {
            return Cartera.Listado<INTERNO_CTU_Cartera_Personal_Modelo>(Cartera.Documentos(GetType().Assembly), d => d.IdEmpresa == _lng_idEmpresa && d.Id == _lng_idNomina, g_dct_Tipos, "Nomina_Codigo");
        }

        private List<INTERNO_CTU_Cartera_Personal_Modelo> PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_EMPLEADO(long _lng_idEmpleado, long _lng_idEmpresa)
        {
            return Cartera.Listado<INTERNO_CTU_Cartera_Personal_Modelo>(Cartera.Documentos(GetType().Assembly), d => d.IdEmpresa == _lng_idEmpresa && d.IdTercero == _lng_idEmpleado, g_dct_Tipos, "Nomina_Codigo");
        }
    }

    public class Opciones : Opciones_Cartera
    {
    }
}
