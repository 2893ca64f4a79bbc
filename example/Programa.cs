/*
 * Builds one P_Base screen and runs it as the application's main window. The screen gets session
 * values: company 1 with code E01, the active exercise returned by
 * Datos_Generales.GEN_EjerciciosActivos_Empresa_Buscar(3), and eight accounting digits. It then
 * holds four library controls: a required two-decimal text box, a paginator, an F3 field and a
 * map.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using WelneVan;

namespace Ejemplo
{
    /// <summary>Abre una pantalla del programa con algunos controles de la librería.</summary>
    internal static class Programa
    {
        [STAThread]
        private static void Main()
        {
            // Visual styles are switched on before any control is created, since WinForms applies
            // them only to controls made afterwards.
            Application.EnableVisualStyles();
            P_Base l_frm = new P_Base
            {
                P_Base_TituloPantalla = "WelneVan - ejemplo",
                P_Base_ValoresGenerales = new INTERNO_ValoresGenerales_Modelo
                {
                    lng_idEmpresa = 1,
                    str_Empresa_Codigo = "E01",
                    EjercicioActivo = Selsaro_General.Datos_Generales.GEN_EjerciciosActivos_Empresa_Buscar(3),
                    Control_Contabilidad = new INTERNO_Control_Contabilidad_Modelo { numeroDigitosContabilidad = 8 }
                },
                Size = new Size(700, 420)
            };
            Selsaro_TextBox l_txt = new Selsaro_TextBox { Location = new Point(10, 10), Size = new Size(150, 22), Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Decimales, Selsaro_TextBox_Tipo_Decimal_Decimales = 2, Selsaro_TextBox_Obligatorio = true };
            Selsaro_Paginador l_pag = new Selsaro_Paginador { Location = new Point(10, 40) };
            Selsaro_F3 l_f3 = new Selsaro_F3 { Location = new Point(10, 90), Width = 600 };
            // The F3 field is told which screen holds it, besides being added to that screen's
            // Controls below.
            l_f3.Selsaro_F3_PantallaContenedora = l_frm;
            l_f3.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "VTA_CLIENTE";
            WelneVan.ControlesAuxiliares.CTU_Mapa l_map = new WelneVan.ControlesAuxiliares.CTU_Mapa { Location = new Point(10, 130), Size = new Size(660, 220) };
            l_frm.Controls.AddRange(new Control[] { l_txt, l_pag, l_f3, l_map });
            // Run shows the screen and blocks in its message loop until it closes, which ends
            // Main.
            Application.Run(l_frm);
        }
    }
}
