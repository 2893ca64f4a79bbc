using System;
using System.Linq;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;

namespace WelneVan.Tests
{
    /// <summary>Pantalla del programa con sus valores generales, como la abre el programa, para alojar un control.</summary>
    internal static class Pantalla
    {
        public static P_Base Nueva(params Control[] _arr_Controles)
        {
            P_Base l_frm = new P_Base
            {
                P_Base_ValoresGenerales = new INTERNO_ValoresGenerales_Modelo
                {
                    lng_idEmpresa = 1,
                    str_Empresa_Codigo = "E01",
                    EjercicioActivo = Selsaro_General.Datos_Generales.GEN_EjerciciosActivos_Empresa_Buscar(3),
                    Control_Contabilidad = new INTERNO_Control_Contabilidad_Modelo { numeroDigitosContabilidad = 8 }
                },
                P_Base_FechaTrabajo = new DateTime(2026, 6, 1),
                ShowInTaskbar = false
            };
            l_frm.Controls.AddRange(_arr_Controles);
            return l_frm;
        }

        /// <summary>El formulario abierto del tipo indicado (listas y fichas de los módulos).</summary>
        public static dynamic Abierto(string _str_Tipo)
        {
            Application.DoEvents();
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == _str_Tipo);
        }
    }
}
