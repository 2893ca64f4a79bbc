using System;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
using Xunit;

namespace WelneVan.Tests
{
    public class F3Tests
    {
        private static Selsaro_F3 Nuevo(string _str_Opcion, out P_Base _frm)
        {
            Selsaro_F3 l_f3 = new Selsaro_F3();
            _frm = Pantalla.Nueva(l_f3);
            l_f3.Selsaro_F3_PantallaContenedora = _frm;
            l_f3.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = _str_Opcion;
            _frm.Show();
            return l_f3;
        }

        private static void Escribir_Y_Salir(Selsaro_F3 _f3, string _str_Caja, string _str_Texto)
        {
            Selsaro_TextBox l_txt = _str_Caja == "Codigo" ? _f3.Selsaro_F3_PRINCIPAL_TextBox_Codigo : _f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion;
            Ayuda.Llamar(_f3, "ex_txt_" + _str_Caja + "_Selsaro_TextBox_Evento_GotFocus", l_txt, EventArgs.Empty);
            Ayuda.Llamar(_f3, "ex_txt_" + _str_Caja + "_Selsaro_TextBox_Evento_KeyDown", l_txt, new KeyEventArgs(Keys.A));
            l_txt.Text = _str_Texto;
            Ayuda.Llamar(_f3, "ex_txt_" + _str_Caja + "_Selsaro_TextBox_Evento_LostFocus", l_txt, EventArgs.Empty);
        }

        [Fact]
        public void F3_CodigoConocido_RellenaElRegistroYDesconocido_LoVacia() => Ayuda.UI(() =>
        {
            P_Base l_frm;
            Selsaro_F3 l_f3 = Nuevo("VTA_CLIENTE", out l_frm);
            Assert.Equal("Cliente", l_f3.Selsaro_F3_Titulo);
            int l_int_Terminos = 0;
            l_f3.Selsaro_F3_Evento_TerminoBusqueda += (s, e) => l_int_Terminos++;

            Escribir_Y_Salir(l_f3, "Codigo", "C002");
            Assert.Equal(101, l_f3.Selsaro_F3_Id);
            Assert.Equal("Cliente Dos", l_f3.Selsaro_F3_Descripcion);
            Assert.Equal(new DateTime(2024, 3, 15), l_f3.Selsaro_F3_FechaBorrado);
            Assert.True(Ayuda.Interna(l_f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion).Font.Strikeout);
            Assert.Equal("A58818501", l_f3.Selsaro_F3_DatosAuxiliares_1);

            Escribir_Y_Salir(l_f3, "Codigo", "NOEXISTE");
            Assert.Equal(-1, l_f3.Selsaro_F3_Id);
            Assert.Equal("", l_f3.Selsaro_F3_Descripcion);
            Assert.Equal(Colores.G_COLOR_FONDO_ERROR, l_f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo);
            Assert.Equal(2, l_int_Terminos);
        });
    }
}
