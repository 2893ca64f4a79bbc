/*
 * Tests Selsaro_TextBox and Selsaro_RichTextBox input by calling private handlers of the inner box
 * directly. A returned Handled of true means the key was not let through to the box. It covers
 * decimal and digit limits, account expansion and decimal formatting on leaving the box, the
 * required-field background, and the sender of forwarded events.
 */
using System;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Xunit;

namespace WelneVan.Tests
{
    public class EntradasTests
    {
        [Fact]
        public void TextBox_Decimales_RechazaPasadoElLimiteYUnaSegundaComa() => Ayuda.UI(() =>
        {
            // With 5 integer digits and 2 decimals and the cursor at the end of "12,34", a third
            // decimal is rejected and so is a second comma.
            Selsaro_TextBox l_txt = new Selsaro_TextBox { Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Decimales, Selsaro_TextBox_Tipo_Decimal_Enteros = 5, Selsaro_TextBox_Tipo_Decimal_Decimales = 2 };
            object l_obj = Ayuda.Interna(l_txt);
            ((TextBox)l_obj).Text = "12,34";
            ((TextBox)l_obj).SelectionStart = 5;
            Assert.True(Ayuda.Tecla(l_obj, "txt_KeyPress", '5').Handled);
            Assert.True(Ayuda.Tecla(l_obj, "txt_KeyPress", ',').Handled);
            ((TextBox)l_obj).Text = "12";
            ((TextBox)l_obj).SelectionStart = 2;
            // A dot is let through but rewritten to a comma in KeyChar.
            KeyPressEventArgs l_kpe = Ayuda.Tecla(l_obj, "txt_KeyPress", '.');
            Assert.False(l_kpe.Handled);
            Assert.Equal(',', l_kpe.KeyChar);
            // La coma en medio de los dígitos corta los decimales y deja el cursor tras ella.
            ((TextBox)l_obj).Text = "12345";
            ((TextBox)l_obj).SelectionStart = 2;
            // Handled is true here because the handler writes the new text itself instead of
            // passing the key on.
            Assert.True(Ayuda.Tecla(l_obj, "txt_KeyPress", ',').Handled);
            Assert.Equal("12,34", ((TextBox)l_obj).Text);
            Assert.Equal(3, ((TextBox)l_obj).SelectionStart);
        });

        [Fact]
        public void TextBox_Digitos_LimitaYDevuelveVacioSiNoEsNumero() => Ayuda.UI(() =>
        {
            // With a 3-digit limit, the minus sign does not count, so "-12" still accepts a third
            // digit.
            Selsaro_TextBox l_txt = new Selsaro_TextBox { Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Digitos, Selsaro_TextBox_Tipo_Decimal_Enteros = 3 };
            object l_obj = Ayuda.Interna(l_txt);
            ((TextBox)l_obj).Text = "-12";
            Assert.False(Ayuda.Tecla(l_obj, "txt_KeyPress", '3').Handled);
            ((TextBox)l_obj).Text = "123";
            // At three digits a fourth digit is rejected, and so is a letter.
            Assert.True(Ayuda.Tecla(l_obj, "txt_KeyPress", '4').Handled);
            Assert.True(Ayuda.Tecla(l_obj, "txt_KeyPress", 'a').Handled);
            Assert.Equal("123", l_txt.Text);
            ((TextBox)l_obj).Text = "abc";
            // The wrapper's Text gives an empty string when the inner text is not a number.
            Assert.Equal("", l_txt.Text);
        });

        [Fact]
        public void TextBox_AlSalir_RellenaLaCuentaOFormateaDecimales() => Ayuda.UI(() =>
        {
            Selsaro_TextBox l_txt = new Selsaro_TextBox();
            // With 8 accounting digits, leaving the box expands the dot into zeros: "43.7" becomes
            // 43, then five zeros, then 7, which gives 43000007.
            l_txt.Selsaro_TextBox_AutoCompletar_Mayor(new INTERNO_ValoresGenerales_Modelo { Control_Contabilidad = new INTERNO_Control_Contabilidad_Modelo { numeroDigitosContabilidad = 8 } });
            object l_obj = Ayuda.Interna(l_txt);
            ((TextBox)l_obj).Text = "43.7";
            Ayuda.Llamar(l_obj, "txt_LostFocus", l_obj, EventArgs.Empty);
            Assert.Equal("43000007", l_txt.Text);

            Selsaro_RichTextBox l_rtb = new Selsaro_RichTextBox();
            l_rtb.Selsaro_RichTextBox_AutoCompletar_Mayor(new INTERNO_ValoresGenerales_Modelo { Control_Contabilidad = new INTERNO_Control_Contabilidad_Modelo { numeroDigitosContabilidad = 8 } });
            RichTextBox l_rtb_Interna = Ayuda.Campo<RichTextBox>(l_rtb, "g_obj_RichTextBox_Principal");
            l_rtb_Interna.Text = "57.1";
            Ayuda.Llamar(l_rtb_Interna, "rtxt_LostFocus", l_rtb_Interna, EventArgs.Empty);
            // The rich box does the same: "57.1" becomes 57000001, compared after TrimEnd.
            Assert.Equal("57000001", l_rtb.Text.TrimEnd());

            Selsaro_TextBox l_txt_Decimal = new Selsaro_TextBox { Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.Decimales, Selsaro_TextBox_Tipo_Decimal_Decimales = 2 };
            object l_obj_Decimal = Ayuda.Interna(l_txt_Decimal);
            ((TextBox)l_obj_Decimal).Text = "5";
            Ayuda.Llamar(l_obj_Decimal, "txt_LostFocus", l_obj_Decimal, EventArgs.Empty);
            // The expected text is formatted the same way, so it uses the same decimal separator
            // as the box.
            Assert.Equal(string.Format("{0:0.00}", 5m), l_txt_Decimal.Text);
        });

        [Fact]
        public void TextBox_Obligatorio_PintaElFondoYReenviaLosEventosConElControl() => Ayuda.UI(() =>
        {
            Selsaro_TextBox l_txt = new Selsaro_TextBox { Selsaro_TextBox_Obligatorio = true };
            // Setting Obligatorio paints the required background at once.
            Assert.Equal(Colores.G_COLOR_FONDO_OBLIGATORIO, l_txt.Selsaro_TextBox_Fondo);
            object l_obj_Emisor = null;
            l_txt.Selsaro_TextBox_Evento_TextChanged += (s, e) => l_obj_Emisor = s;
            ((TextBox)Ayuda.Interna(l_txt)).Text = "x";
            // The forwarded TextChanged event gives the wrapper, not the inner box, as its sender.
            Assert.Same(l_txt, l_obj_Emisor);
        });
    }
}
