/*
 * Exercises the custom Windows Forms controls on the UI thread through Ayuda.UI, reaching their
 * inner buttons, text boxes and handlers by name with Ayuda.Campo and Ayuda.Llamar instead of
 * simulating the mouse. The pager test covers which buttons are enabled, the page number shown,
 * event forwarding and key filtering. The button test checks the gray disabled image, the
 * read-only click block and that the image comes back. The combo test paints one row into a
 * bitmap. The last test puts every control on one form from Pantalla.Nueva, shows it and renders
 * each control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
using Xunit;

namespace WelneVan.Tests
{
    public class ControlesTests
    {
        [Fact]
        public void Paginador_HabilitaLosBotonesSegunLaPaginaYReenviaLosEventos() => Ayuda.UI(() =>
        {
            Selsaro_Paginador l_pag = new Selsaro_Paginador { PaginasTotales = 5 };
            // On the first page, index 0, the first-page button is off while the last-page button
            // stays on.
            l_pag.PaginaActual = 0;
            Assert.False(Ayuda.Campo<Button>(l_pag, "ex_btn_Primera").Enabled);
            Assert.True(Ayuda.Campo<Button>(l_pag, "ex_btn_Ultima").Enabled);
            l_pag.PaginaActual = 4;
            // Index 4 of 5 pages shows as 5, so the text value counts from one while PaginaActual
            // counts from zero.
            Assert.Equal(5, l_pag.txt_ValorPaginaActual);
            // On the last page the next button is off and the previous button is on.
            Assert.False(Ayuda.Campo<Button>(l_pag, "ex_btn_Siguiente").Enabled);
            Assert.True(Ayuda.Campo<Button>(l_pag, "ex_btn_Anterior").Enabled);
            object l_obj_Emisor = null;
            l_pag.Selsaro_Paginador_Evento_Siguiente_Click += (s, e) => l_obj_Emisor = s;
            // The inner next button's handler is called directly, and the public event must report
            // the pager itself as sender, not the inner button.
            Ayuda.Llamar(l_pag, "btn_Siguiente_Click", l_pag, EventArgs.Empty);
            Assert.Same(l_pag, l_obj_Emisor);
            // A letter typed into the page box comes back marked Handled, so non-digit keys are
            // rejected.
            Assert.True(Ayuda.Tecla(l_pag, "txt_PaginaActual_KeyPress", 'x').Handled);
            // Un texto pegado que no es un número se toma como la página 1.
            Ayuda.Campo<Selsaro_TextBox>(l_pag, "ex_txt_PaginaActual").Text = "99999999999";
            // 99999999999 is beyond the int range, and the test expects it to be read as page 1.
            Assert.Equal(1, l_pag.txt_ValorPaginaActual);
            l_pag.PaginasTotales = 1;
            l_pag.PaginaActual = 0;
            // With a single page, both backward buttons are off at index 0.
            Assert.False(Ayuda.Campo<Button>(l_pag, "ex_btn_Anterior").Enabled);
            Assert.False(Ayuda.Campo<Button>(l_pag, "ex_btn_Primera").Enabled);
        });

        [Fact]
        public void Boton_DeshabilitadoEnGrisYSoloLecturaSinClick() => Ayuda.UI(() =>
        {
            // A 4x4 bitmap with one red pixel lets the test tell the original image from the
            // grayed one.
            Bitmap l_bmp = new Bitmap(4, 4);
            l_bmp.SetPixel(0, 0, Color.Red);
            Selsaro_Button l_btn = new Selsaro_Button { BackgroundImage = l_bmp };
            l_btn.Enabled = false;
            Color l_clr_Gris = ((Bitmap)l_btn.BackgroundImage).GetPixel(0, 0);
            // Disabling swaps in a gray image; at the red pixel, equal red and green channels show
            // that it was desaturated.
            Assert.Equal(l_clr_Gris.R, l_clr_Gris.G);
            l_btn.Enabled = true;
            // Enabling brings back the original red pixel.
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)l_btn.BackgroundImage).GetPixel(0, 0).ToArgb());
            int l_int_Clicks = 0;
            l_btn.Click += (s, e) => l_int_Clicks++;
            l_btn.Selsaro_Button_ReadOnly = true;
            // This click happens while the button is read-only and must not raise Click, so the
            // count ends at 1.
            l_btn.PerformClick();
            l_btn.Selsaro_Button_ReadOnly = false;
            l_btn.PerformClick();
            Assert.Equal(1, l_int_Clicks);

            // Una imagen cambiada después (el botón de orden) vuelve tras deshabilitar y habilitar.
            foreach (Control l_ctl in new Control[] { l_btn, new Selsaro_Button_ConBorde { BackgroundImage = l_bmp }, new Selsaro_Button_Vertical { BackgroundImage = l_bmp } })
            {
                // For each of the three button types, a blue image set after construction must
                // survive a disable and enable cycle rather than being replaced by the first red
                // image.
                Bitmap l_bmp_Nueva = new Bitmap(4, 4);
                l_bmp_Nueva.SetPixel(0, 0, Color.Blue);
                l_ctl.BackgroundImage = l_bmp_Nueva;
                l_ctl.Enabled = false;
                l_ctl.Enabled = true;
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)l_ctl.BackgroundImage).GetPixel(0, 0).ToArgb());
            }
        });

        [Fact]
        public void ComboBox_PintaElColorDeLaFilaYElRegistroBorradoEnAtencion() => Ayuda.UI(() =>
        {
            Selsaro_ComboBox l_cbo = new Selsaro_ComboBox();
            // Items are keyed by their first argument, which ToString returns; the second item
            // also carries a date.
            l_cbo.Items.Add(new INTERNO_ComboBox_Modelo("A", "Alta"));
            l_cbo.Items.Add(new INTERNO_ComboBox_Modelo("B", "Baja", DateTime.Today));
            Assert.Equal("A", l_cbo.Items[0].ToString());
            // Colours are looked up by the item key "A" as a pair of hex values split by a bar.
            l_cbo.Actualizar_ListadoColores(new Dictionary<string, string> { { "A", "#00FF00|#000000" } });
            Bitmap l_bmp = new Bitmap(100, 20);
            using (Graphics l_grp = Graphics.FromImage(l_bmp))
            {
                // The DrawItem handler is called for index 0 on a 100x20 bitmap instead of through
                // a real drop-down list.
                Ayuda.Llamar(l_cbo, "Selsaro_ComboBox_DrawItem", l_cbo, new DrawItemEventArgs(l_grp, l_cbo.Font, new Rectangle(0, 0, 100, 20), 0, DrawItemState.None));
            }
            // A pixel near the bottom-right corner, away from the text, must hold the first colour
            // of the pair, #00FF00.
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), l_bmp.GetPixel(95, 18).ToArgb());
        });

        [Fact]
        public void Controles_SeColocanEnUnaPantallaYSeMuestran() => Ayuda.UI(() =>
        {
            Selsaro_CheckListBox l_clb = new Selsaro_CheckListBox();
            l_clb.Items.AddRange(new object[] { "Uno", "Dos" });
            // Marks "Dos" as checked and locks it.
            l_clb.Selsaro_CheckListBox_CheckAndDisable("Dos");
            Selsaro_DateTimePicker l_dtp = new Selsaro_DateTimePicker { Selsaro_DateTimePicker_Value = new DateTime(2026, 3, 10) };
            Selsaro_NumericUpDown l_nud = new Selsaro_NumericUpDown { Selsaro_NumericUpDown_Maximum = 10, Selsaro_NumericUpDown_Value = 7 };
            Selsaro_RichTextBox l_rtb = new Selsaro_RichTextBox { Text = "texto" };
            Selsaro_BarraProgreso l_pgb = new Selsaro_BarraProgreso { Selsaro_BarraProgreso_Total = 10, Selsaro_BarraProgreso_Actualizar = 4 };
            Selsaro_RadioButton l_rdb = new Selsaro_RadioButton { Selsaro_RadioButton_ReadOnly = true };
            Selsaro_TabControl l_tab = new Selsaro_TabControl();
            l_tab.TabPages.Add("Uno");
            Control[] l_arr = { l_clb, l_dtp, l_nud, l_rtb, l_pgb, l_rdb, l_tab, new Selsaro_TextBox_ConMascara(), new Selsaro_Button_ConBorde(), new Selsaro_Button_Vertical(), new Selsaro_Button_Situacion(),
                new Selsaro_Label(), new Selsaro_Label_Error(), new Selsaro_Label_InformacionEmpresa(), new Selsaro_Label_SinColor(), new Selsaro_Label_Total(), new Selsaro_Label_Vertical(),
                new Selsaro_Panel_Degradado(), new Selsaro_Panel_Degradado_CambioColor(), new Selsaro_CheckBox(), new Selsaro_GroupBox(), new Selsaro_ListView(), new Selsaro_TreeView(), new Selsaro_DataGridView(), new Selsaro_CalendarioMes() };
            // Pantalla.Nueva places all the controls on one P_Base form, and showing that form is
            // what the Visible checks below rely on.
            P_Base l_frm = Pantalla.Nueva(l_arr);
            l_frm.Show();
            foreach (Control l_ctl in l_arr)
            {
                Assert.True(l_ctl.Visible, l_ctl.GetType().Name);
                // Math.Max(1, ...) keeps the bitmap at least 1x1, because Bitmap rejects a zero
                // width or height for a control that was never sized.
                l_ctl.DrawToBitmap(new Bitmap(Math.Max(1, l_ctl.Width), Math.Max(1, l_ctl.Height)), new Rectangle(0, 0, Math.Max(1, l_ctl.Width), Math.Max(1, l_ctl.Height)));
            }
            // The month comes from the date 10 March, giving 3.
            Assert.Equal(3, l_dtp.Selsaro_DateTimePicker_Mes);
            Assert.Equal(7, l_nud.Selsaro_NumericUpDown_Value);
            Assert.Equal(4, l_pgb.Selsaro_BarraProgreso_Actualizar);
            l_rdb.PerformClick();
            // A read-only radio button stays unchecked after a click.
            Assert.False(l_rdb.Checked);
            Assert.Equal(new object[] { "Dos" }, l_clb.CheckedItems.Cast<object>().ToArray());
            // Unchecking the locked item at index 1 has no effect.
            l_clb.SetItemChecked(1, false);
            Assert.True(l_clb.GetItemChecked(1));
        });
    }
}
