/*
 * Builds each validating input control on its own, sets its value, and checks the validation
 * result, the normalised value and, where it applies, the error background. Private handlers such
 * as lost-focus or the calendar button are fired by name through Ayuda. Dialogs opened by a
 * handler are intercepted with Ayuda.Al_Abrirse, so the test can act inside them and count how
 * often they opened. The month calendar is checked through its labels' text, colours and Tags and
 * through the range event it raises.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Xunit;

namespace WelneVan.Tests
{
    public class ValidacionesTests
    {
        private static Selsaro_TextBox Caja(object _obj_Control, string _str_Campo)
        {
            return Ayuda.Campo<Selsaro_TextBox>(_obj_Control, _str_Campo);
        }

        [Theory]
        [InlineData("12345678Z", true)]
        [InlineData("12345678A", false)]
        [InlineData("X1234567L", true)]
        [InlineData("Y1234567X", true)]
        [InlineData("B12345674", true)]
        [InlineData("B12345675", false)]
        [InlineData("Q2826000H", true)]
        public void CIFNIF_ValidaNifNieYCifEnEspaña(string _str_Documento, bool _bol_Valido) => Ayuda.UI(() =>
        {
            Selsaro_TextBox_CIFNIF l_usc = new Selsaro_TextBox_CIFNIF { Selsaro_TextBox_CIFNIF_PaisCodigo_Validacion = "ES" };
            // The value is entered in lower case. After the lost-focus handler runs, it must match
            // the original upper-case document.
            l_usc.Selsaro_TextBox_CIFNIF_Valor = _str_Documento.ToLower();
            Ayuda.Llamar(l_usc, "ex_txt_CIFNIF_Selsaro_TextBox_Evento_LostFocus", l_usc, EventArgs.Empty);
            Assert.Equal(_bol_Valido, l_usc.Validar_CIFNIF());
            Assert.Equal(_str_Documento, l_usc.Selsaro_TextBox_CIFNIF_Valor);
            // A valid document leaves the inner box white, and an invalid one turns it to the
            // shared error colour.
            Assert.Equal(_bol_Valido ? Color.White : Colores.G_COLOR_FONDO_ERROR, Caja(l_usc, "ex_txt_CIFNIF").Selsaro_TextBox_Fondo);
        });

        [Fact]
        public void CIFNIF_OtroPais_NoSeComprueba() => Ayuda.UI(() =>
        {
            // With a country other than ES, no check is made, so a document that fails under ES
            // still validates.
            Selsaro_TextBox_CIFNIF l_usc = new Selsaro_TextBox_CIFNIF { Selsaro_TextBox_CIFNIF_PaisCodigo_Validacion = "FR", Selsaro_TextBox_CIFNIF_Valor = "12345678A" };
            Assert.True(l_usc.Validar_CIFNIF());
        });

        [Fact]
        public void IBAN_ConLaMascara_ValidaElDigitoDeControl() => Ayuda.UI(() =>
        {
            Selsaro_TextBox_IBAN l_usc = new Selsaro_TextBox_IBAN();
            // An empty IBAN counts as valid.
            Assert.True(l_usc.Validar_IBAN());
            l_usc.Selsaro_TextBox_IBAN_Valor = "ES9121000418450200051332";
            Assert.True(l_usc.Validar_IBAN());
            // This value differs from the valid one only in the check digits (92 instead of 91),
            // so it must fail.
            l_usc.Selsaro_TextBox_IBAN_Valor = "ES9221000418450200051332";
            Assert.False(l_usc.Validar_IBAN());
            // The static validator accepts the same IBAN with spaces between groups and trailing
            // spaces.
            Assert.True(Funciones.Validar_IBAN("ES91 2100  0418  4502  0005  1332    "));
        });

        [Fact]
        public void Email_Y_URL_Validan_YLaURLAñadeElProtocolo() => Ayuda.UI(() =>
        {
            Selsaro_TextBox_Email l_usc_Email = new Selsaro_TextBox_Email();
            // Empty email and empty URL both count as valid, so optional fields do not raise
            // errors.
            Assert.True(l_usc_Email.Validar_Email());
            l_usc_Email.Selsaro_TextBox_Email_Valor = "ana.perez@empresa.es";
            Assert.True(l_usc_Email.Validar_Email());
            l_usc_Email.Selsaro_TextBox_Email_Valor = "ana.perez@empresa";
            // An address whose domain has no dot after the @ is rejected.
            Assert.False(l_usc_Email.Validar_Email());

            Selsaro_TextBox_URL l_usc_URL = new Selsaro_TextBox_URL();
            Assert.True(l_usc_URL.Validar_URL());
            l_usc_URL.Selsaro_TextBox_URL_Valor = "www.empresa.es";
            Assert.True(l_usc_URL.Validar_URL());
            Assert.Equal("http://www.empresa.es", l_usc_URL.Selsaro_TextBox_URL_Valor);
            l_usc_URL.Selsaro_TextBox_URL_Valor = "no es una url";
            Assert.False(l_usc_URL.Validar_URL());
        });

        [Fact]
        public void FechaSeleccion_FechaRealPasaYFechaImposibleMarcaError() => Ayuda.UI(() =>
        {
            Selsaro_FechaSeleccion l_usc = new Selsaro_FechaSeleccion();
            int l_int_Avisos = 0;
            // The counter records how many times a date change is reported to listeners.
            l_usc.Selsaro_FechaSeleccion_TextBox_TextChanged += (s, e) => l_int_Avisos++;
            // 29 February 2024 is a real leap-year date, so it is accepted and reported once.
            l_usc.Selsaro_FechaSeleccion_Fecha = "29/02/2024";
            Assert.Equal(1, l_int_Avisos);
            // An impossible date does not raise a second change, and it marks the masked box with
            // the error colour.
            l_usc.Selsaro_FechaSeleccion_Fecha = "31/02/2024";
            Assert.Equal(1, l_int_Avisos);
            Assert.Equal(Colores.G_COLOR_FONDO_ERROR, Ayuda.Campo<Selsaro_TextBox_ConMascara>(l_usc, "ex_txtm_Fecha").Selsaro_TextBox_ConMascara_Fondo);
        });
    
        [Fact]
        public void FechaSeleccion_ElBotonAbreElCalendarioYCopiaLaFechaElegida() => Ayuda.UI(() =>
        {
            Selsaro_FechaSeleccion l_usc = new Selsaro_FechaSeleccion();
            Pantalla.Nueva(l_usc).Show();
            l_usc.Selsaro_FechaSeleccion_Fecha = "10/05/2026";
            // The calendar dialog must open on the control's current date. Choosing 21 May in it
            // must copy the date back in dd/MM/yyyy form.
            Func<int> l_fnc_Veces = Ayuda.Al_Abrirse("PE_Calendario", f =>
            {
                MonthCalendar l_mcl = Ayuda.Campo<MonthCalendar>(f, "g_mcl_Calendario");
                Assert.Equal(new DateTime(2026, 5, 10), l_mcl.SelectionStart);
                Ayuda.Llamar(l_mcl, "OnDateSelected", new DateRangeEventArgs(new DateTime(2026, 5, 21), new DateTime(2026, 5, 21)));
            });
            Ayuda.Llamar(l_usc, "ex_btn_Calendario_Click", l_usc, EventArgs.Empty);
            Assert.Equal(1, l_fnc_Veces());
            Assert.Equal("21/05/2026", l_usc.Selsaro_FechaSeleccion_Fecha);
        });

        [Fact]
        public void CalendarioMes_NavegaYAvisaDelDiaYDeLaSemana() => Ayuda.UI(() =>
        {
            Selsaro_CalendarioMes l_cal = new Selsaro_CalendarioMes();
            Pantalla.Nueva(l_cal).Show();
            // March 2026 is shown with the 11th as both start and end of the selection.
            l_cal.Fechas(new DateTime(2026, 3, 11), new DateTime(2026, 3, 11), "2");
            Assert.Equal("Marzo", Ayuda.Campo<Control>(l_cal, "ex_lbl_Mes").Text);
            // El 11 de marzo de 2026 está en la tercera fila: su semana se resalta a la primera.
            Assert.NotEqual(Ayuda.Campo<Control>(l_cal, "ex_lbl_Semana_1").BackColor, Ayuda.Campo<Control>(l_cal, "ex_lbl_Semana_3").BackColor);
            // Going forward one month from March gives April. Going back one year from April 2026
            // gives 2025.
            Ayuda.Llamar(l_cal, "ex_btn_Mes_Adelante_Click", l_cal, EventArgs.Empty);
            Assert.Equal("Abril", Ayuda.Campo<Control>(l_cal, "ex_lbl_Mes").Text);
            Ayuda.Llamar(l_cal, "ex_btn_Anyo_Atras_Click", l_cal, EventArgs.Empty);
            Assert.Equal("2025", Ayuda.Campo<Control>(l_cal, "ex_lbl_Anyo").Text);

            List<INTERNO_EventArgs_TresValores> l_lst = new List<INTERNO_EventArgs_TresValores>();
            l_cal.Selsaro_CalendarioMes_Seleccion_Fechas += (s, e) => l_lst.Add(e);
            Control l_lbl_Dia = Ayuda.Campo<Control>(l_cal, "ex_lbl_Dia_10");
            // A day click raises the selection event with that label's Tag as both ends of the
            // range.
            Ayuda.Llamar(l_cal, "Evento_Dia_Click", l_lbl_Dia, EventArgs.Empty);
            Assert.Equal(l_lbl_Dia.Tag, l_lst[0].Valor1);
            Assert.Equal(l_lbl_Dia.Tag, l_lst[0].Valor2);
            // The second week row covers day labels 8 to 14, seven cells per row, so its click
            // reports the Tags of labels 8 and 14 as start and end.
            Ayuda.Llamar(l_cal, "Evento_Semana_Click", Ayuda.Campo<Control>(l_cal, "ex_lbl_Semana_2"), EventArgs.Empty);
            Assert.Equal(Ayuda.Campo<Control>(l_cal, "ex_lbl_Dia_8").Tag, l_lst[1].Valor1);
            Assert.Equal(Ayuda.Campo<Control>(l_cal, "ex_lbl_Dia_14").Tag, l_lst[1].Valor2);
        });
    }
}
