/*
 * Rebuilds the program's main window around the top menu, with a split container, primary and
 * secondary embedded panels, and static lists of open screens and their captures, and opens
 * placeholder screens the way the program does. The tests then drive tab selection, closing, strip
 * scrolling, close-all, breadcrumb titles and the capture picker through handlers invoked by name.
 * The open-screen list, the capture dictionary and the panels are statics in Variables that are
 * shared with the menu, so each window build resets them first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using Xunit;

namespace WelneVan.Tests
{
    public class MenuSuperiorTests
    {
        /// <summary>Ventana principal como la monta el programa: menú superior, panel de pantallas y panel secundario.</summary>
        private static Selsaro_MenuSuperior Ventana_Principal()
        {
            Form l_frm = new Form { Size = new Size(900, 600), ShowInTaskbar = false };
            Selsaro_MenuSuperior l_mnu = new Selsaro_MenuSuperior { Dock = DockStyle.Top };
            // The menu finds the embedded panels and the split container through these statics, so
            // they must be set before any screen is opened.
            Variables.G_SPL_PANTALLASPRINCIPAL = new SplitContainer { Dock = DockStyle.Fill };
            Variables.G_PNL_PANTALLASEMPOTRADAS = new Panel { Dock = DockStyle.Fill };
            Variables.G_PNL_PANTALLASEMPOTRADAS_SECUNDARIA = new Panel { Dock = DockStyle.Fill };
            Variables.G_SPL_PANTALLASPRINCIPAL.Panel1.Controls.Add(Variables.G_PNL_PANTALLASEMPOTRADAS);
            Variables.G_SPL_PANTALLASPRINCIPAL.Panel2.Controls.Add(Variables.G_PNL_PANTALLASEMPOTRADAS_SECUNDARIA);
            // These collections are static and would otherwise carry screens over from an earlier
            // test.
            Variables.G_LST_PANTALLASABIERTAS.Clear();
            Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS.Clear();
            l_frm.Controls.Add(Variables.G_SPL_PANTALLASPRINCIPAL);
            l_frm.Controls.Add(l_mnu);
            l_frm.Show();
            return l_mnu;
        }

        /// <summary>Abre una pantalla como lo hace el programa: empotrada, en la lista de abiertas y con su pestaña.</summary>
        private static P_Base Abrir(Selsaro_MenuSuperior _mnu, string _str_Identificador)
        {
            // TopLevel must be false for a Form to be added as a child control. Tag carries the
            // identifier that links the form, its tab and its list entries.
            P_Base l_frm = new P_Base { TopLevel = false, Tag = _str_Identificador, P_Base_TituloPantalla = "Pantalla " + _str_Identificador };
            l_frm.P_Base_TituloPantalla_CaminoHormigas = l_frm.P_Base_TituloPantalla;
            Variables.G_PNL_PANTALLASEMPOTRADAS.Controls.Add(l_frm);
            Variables.G_LST_PANTALLASABIERTAS.Add(_str_Identificador);
            // Each open screen gets a capture entry. The capture picker test expects one thumbnail
            // per screen.
            Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS[_str_Identificador] = new Bitmap(20, 20);
            // The caller sets the open-screen counter itself, which is why it reads "3" after
            // three opens.
            _mnu.Selsaro_MenuSuperior_Total_NumeroProcesosAbiertos = Variables.G_LST_PANTALLASABIERTAS.Count.ToString();
            l_frm.Show();
            // Only screen "C" gets a record code, so the test can check that the code reaches tab
            // C.
            _mnu.Add_Boton_PantallaAbierta(new INTERNO_MenuSuperior_Modelo { Identificador = _str_Identificador, Empresa_Codigo = "E01", Nombre_Pantalla = "Clientes", CodigoRegistro = _str_Identificador == "C" ? "P-0042" : "", TipoAccion = "Alta", Descripcion_Completa = "Clientes " + _str_Identificador });
            return l_frm;
        }

        private static Selsaro_Button_MenuSuperior Pestaña(Selsaro_MenuSuperior _mnu, string _str_Identificador)
        {
            // Returns null once a tab has been closed, which the close assertion depends on. The
            // Cast expects every control on the strip to be a tab button.
            return Ayuda.Campo<Panel>(_mnu, "pnl_Pantallas").Controls.Cast<Selsaro_Button_MenuSuperior>().FirstOrDefault(b => b.Selsaro_Button_MenuSuperior_Indentificador == _str_Identificador);
        }

        [Fact]
        public void Menu_AbreSeleccionaCierraYDesplaza() => Ayuda.UI(() =>
        {
            Selsaro_MenuSuperior l_mnu = Ventana_Principal();
            P_Base l_frm_A = Abrir(l_mnu, "A");
            P_Base l_frm_B = Abrir(l_mnu, "B");
            P_Base l_frm_C = Abrir(l_mnu, "C");
            // The newest tab is selected and the screens opened before it are hidden.
            Assert.True(Pestaña(l_mnu, "C").Selsaro_Button_MenuSuperior_Seleccionar);
            Assert.False(l_frm_B.Visible);
            Assert.Equal("3", l_mnu.Selsaro_MenuSuperior_Total_NumeroProcesosAbiertos);
            Assert.Equal("P-0042", Pestaña(l_mnu, "C").Selsaro_Button_MenuSuperior_CodigoAModificar);
            Panel l_pnl = Ayuda.Campo<Panel>(l_mnu, "pnl_Pantallas");
            int l_int_Ancho = l_pnl.Width;
            // Deleting an identifier that is not open changes neither the counter nor the strip
            // width.
            l_mnu.Delete("no-abierta");
            Assert.Equal("3", l_mnu.Selsaro_MenuSuperior_Total_NumeroProcesosAbiertos);
            Assert.Equal(l_int_Ancho, l_pnl.Width);

            Ayuda.Llamar(Pestaña(l_mnu, "A"), "UserControl_Boton_PantallaAbierta_Click", l_mnu, EventArgs.Empty);
            Assert.True(l_frm_A.Visible);
            Assert.False(l_frm_C.Visible);
            Assert.False(Pestaña(l_mnu, "C").Selsaro_Button_MenuSuperior_Seleccionar);

            // Closing a tab removes the tab, disposes its form, lowers the counter and drops the
            // identifier from the open list.
            Ayuda.Llamar(Pestaña(l_mnu, "B"), "btn_Cerrar_Click", l_mnu, EventArgs.Empty);
            Assert.Null(Pestaña(l_mnu, "B"));
            Assert.True(l_frm_B.IsDisposed);
            Assert.Equal("2", l_mnu.Selsaro_MenuSuperior_Total_NumeroProcesosAbiertos);
            Assert.DoesNotContain("B", Variables.G_LST_PANTALLASABIERTAS);

            // Six more tabs are added so the strip has content to scroll. Moving right shifts the
            // panel left, and moving left brings it back to the same X.
            for (int i = 0; i < 6; i++)
            {
                Abrir(l_mnu, "D" + i);
            }
            int l_int_X = l_pnl.Location.X;
            Ayuda.Llamar(l_mnu, "btn_Mover_Derecha_Click", l_mnu, EventArgs.Empty);
            Assert.True(l_pnl.Location.X < l_int_X);
            Ayuda.Llamar(l_mnu, "btn_Mover_Izquierda_Click", l_mnu, EventArgs.Empty);
            Assert.Equal(l_int_X, l_pnl.Location.X);

            Ayuda.Llamar(l_mnu, "btn_CerrarTodasPantallas_Click", l_mnu, EventArgs.Empty);
            Assert.Empty(l_pnl.Controls);
            // Closing all screens empties the strip and hides the split container.
            Assert.False(Variables.G_SPL_PANTALLASPRINCIPAL.Visible);
        });

        [Fact]
        public void Menu_CaminoDeHormigasYCapturas() => Ayuda.UI(() =>
        {
            Selsaro_MenuSuperior l_mnu = Ventana_Principal();
            P_Base l_frm_A = Abrir(l_mnu, "A");
            Abrir(l_mnu, "B");
            // Adding a record code appends "[code] -> Mod." to the breadcrumb title and shows the
            // code on the tab. The update call puts back the plain screen title.
            l_mnu.Add_Texto_NombrePantalla_Descripciones("A", "C001");
            Assert.Equal("Pantalla A [C001] -> Mod.", l_frm_A.P_Base_TituloPantalla_CaminoHormigas);
            Assert.Equal("C001", Pestaña(l_mnu, "A").Selsaro_Button_MenuSuperior_CodigoAModificar);
            l_mnu.Update_Texto_NombrePantalla("A");
            Assert.Equal("Pantalla A", l_frm_A.P_Base_TituloPantalla_CaminoHormigas);

            // Inside the picker there is one thumbnail per capture (two here). Clicking the
            // thumbnail tagged "A" must bring screen A to the front and select its tab.
            Func<int> l_fnc_Veces = Ayuda.Al_Abrirse("PE_CapturasPantallas", f =>
            {
                FlowLayoutPanel l_flp = Ayuda.Campo<FlowLayoutPanel>(f, "g_flp_Capturas");
                Assert.Equal(2, l_flp.Controls.Count);
                Ayuda.Llamar(l_flp.Controls.Cast<Control>().First(c => "A".Equals(c.Tag)), "OnClick", EventArgs.Empty);
            });
            Ayuda.Llamar(l_mnu, "btn_MostrarImagenesPantallas_Click", l_mnu, EventArgs.Empty);
            // The returned function counts how many times the picker opened.
            Assert.Equal(1, l_fnc_Veces());
            Assert.True(l_frm_A.Visible);
            Assert.True(Pestaña(l_mnu, "A").Selsaro_Button_MenuSuperior_Seleccionar);
        });
    }
}
