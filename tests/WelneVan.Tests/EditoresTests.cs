/*
 * Drives the two rich-text editor user controls and the two file-pick controls on the UI thread.
 * Toolbar buttons are pressed by calling their _Click handlers through Pulsar and Ayuda.Llamar,
 * and results are read back from the inner Selsaro_RichTextBox. The long editor test keeps one
 * control and one text box through all its steps, so each step depends on the text and selection
 * left by the step before. Those steps cover sizes, styles, colour, lists, an RTF copy, cut, list
 * continuation on Return, mixed-font selections and focus. The file-pick test catches the dialogs
 * opened by the browse buttons and cancels them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Xunit;

namespace WelneVan.Tests
{
    public class EditoresTests
    {
        private static void Pulsar(Control _usc, string _str_Boton)
        {
            // Builds the handler name by appending _Click to the button's field name, and passes
            // the control itself as sender.
            Ayuda.Llamar(_usc, _str_Boton + "_Click", _usc, EventArgs.Empty);
        }

        [Fact]
        public void RichTextBoxConBotones_DaFormatoALaSeleccionYGuardaElTexto() => Ayuda.UI(() =>
        {
            Selsaro_RichTextBox_ConBotones l_usc = new Selsaro_RichTextBox_ConBotones();
            Pantalla.Nueva(l_usc).Show();
            Assert.NotNull(Ayuda.Campo<ToolStripButton>(l_usc, "btn_Negrita").Image);
            Selsaro_RichTextBox l_rtb = Ayuda.Campo<Selsaro_RichTextBox>(l_usc, "ex_rtb_Texto");
            ComboBox l_cbo_Dimension = Ayuda.Campo<ComboBox>(l_usc, "ex_cbo_Fuentes_Dimension");
            // Text inserted through the inner box is what the control's Text returns.
            l_rtb.Selsaro_RichTextBox_SelectedText = "Hola mundo";
            Assert.Equal("Hola mundo", l_usc.Text);
            // Escribir no cambia los elementos de los combos.
            Assert.Equal("11", l_cbo_Dimension.SelectedItem.ToString());
            l_rtb.Selsaro_RichTextBox_SelectionStart = 0;
            l_rtb.Selsaro_RichTextBox_SelectionLength = 4;
            l_cbo_Dimension.SelectedItem = l_cbo_Dimension.Items.Cast<INTERNO_ComboBox_Modelo>().First(m => m.Identificador == "14");
            // Choosing the item whose Identificador is "14" is applied only when the
            // SelectionChangeCommitted handler runs, giving the first four characters size 14.
            Ayuda.Llamar(l_usc, "ex_cbo_Fuentes_Dimension_SelectionChangeCommitted", l_cbo_Dimension, EventArgs.Empty);
            Assert.Equal(14f, l_rtb.Selsaro_RichTextBox_SelectionFont.Size);

            Pulsar(l_usc, "btn_Negrita");
            Pulsar(l_usc, "btn_Italica");
            Pulsar(l_usc, "btn_Subrayado");
            Pulsar(l_usc, "btn_Tachado");
            FontStyle l_fst = l_rtb.Selsaro_RichTextBox_SelectionFont.Style;
            // Each style button adds its style to the selection, so after four presses all four
            // flags are set.
            Assert.Equal(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout, l_fst);
            Pulsar(l_usc, "btn_Negrita");
            // A second press of bold removes only bold.
            Assert.False(l_rtb.Selsaro_RichTextBox_SelectionFont.Bold);

            Pulsar(l_usc, "btn_Aumentar");
            Assert.Equal(15f, l_rtb.Selsaro_RichTextBox_SelectionFont.Size);
            Pulsar(l_usc, "btn_Disminuir");
            Pulsar(l_usc, "btn_Disminuir");
            // One increase takes 14 to 15, and two decreases from there reach 12, so the two
            // directions do not always move by one point.
            Assert.Equal(12f, l_rtb.Selsaro_RichTextBox_SelectionFont.Size);
            ComboBox l_cbo_Nombre = Ayuda.Campo<ComboBox>(l_usc, "ex_cbo_Fuentes_Nombre");
            INTERNO_ComboBox_Modelo l_mdl_Fuente = l_cbo_Nombre.Items.Cast<INTERNO_ComboBox_Modelo>().Last();
            l_cbo_Nombre.SelectedItem = l_mdl_Fuente;
            Ayuda.Llamar(l_usc, "ex_cbo_Fuentes_Nombre_SelectionChangeCommitted", l_cbo_Nombre, EventArgs.Empty);
            // The last font in the name combo is applied, and the selection's font name must equal
            // its Identificador.
            Assert.Equal(l_mdl_Fuente.Identificador, l_rtb.Selsaro_RichTextBox_SelectionFont.Name);

            l_usc.EditorForeColor = Color.Red;
            Pulsar(l_usc, "btn_ColorLetra");
            // btn_ColorLetra gives the selection the colour held in EditorForeColor.
            Assert.Equal(Color.Red.ToArgb(), l_rtb.Selsaro_RichTextBox_SelectionColor.ToArgb());

            // Mono's RichTextBox keeps no bullets nor indents (SelectionBullet, SelectionIndent): the buttons run, nothing to read back.
            Pulsar(l_usc, "btn_Listado");
            Pulsar(l_usc, "btn_AgregarIdentacion");
            Pulsar(l_usc, "btn_QuitarIdentacion");

            l_usc.Text = "uno";
            l_rtb.Selsaro_RichTextBox_SelectionStart = 0;
            l_rtb.Selsaro_RichTextBox_SelectionLength = 3;
            Pulsar(l_usc, "btn_ListadoNumerico");
            // After the text is replaced with "uno" and selected, the numbered-list button puts
            // "1. " in front; TrimEnd drops any trailing line break.
            Assert.Equal("1. uno", l_usc.Text.TrimEnd());

            string l_str_RTF = l_usc.Selsaro_RichTextBox_RTF;
            Selsaro_RichTextBox_ConBotones l_usc_Copia = new Selsaro_RichTextBox_ConBotones { Selsaro_RichTextBox_RTF = l_str_RTF };
            // RTF read from one control and assigned to a new one must give the same plain text.
            Assert.Equal(l_usc.Text.TrimEnd(), l_usc_Copia.Text.TrimEnd());

            l_rtb.Selsaro_RichTextBox_SelectionStart = 0;
            l_rtb.Selsaro_RichTextBox_SelectionLength = 3;
            Pulsar(l_usc, "btn_Cortar");
            // Selecting the first three characters, "1. ", and cutting them leaves the bare "uno".
            Assert.Equal("uno", l_usc.Text.TrimEnd());

            // Un elemento que acaba en punto sigue la lista; uno vacío la acaba.
            l_usc.Text = "dos.";
            l_rtb.Selsaro_RichTextBox_SelectionStart = 0;
            l_rtb.Selsaro_RichTextBox_SelectionLength = 4;
            // Starts a numbered list on "dos.", giving "1. dos.".
            Pulsar(l_usc, "btn_ListadoNumerico");
            for (int i = 0; i < 2; i++)
            {
                l_rtb.Selsaro_RichTextBox_SelectionStart = l_usc.Text.Length;
                l_rtb.Selsaro_RichTextBox_SelectedText = "\n";
                // Each pass adds a line break at the end and fires the KeyUp handler for Return.
                // The first pass continues the list with "2. ", and the second, on that empty
                // item, removes its number and ends the list.
                Ayuda.Llamar(l_usc, "ex_rtb_Texto_Selsaro_RichTextBox_Evento_KeyUp", l_rtb, new KeyEventArgs(Keys.Return));
                Assert.Equal(i == 0 ? "1. dos.\n2. " : "1. dos.\n\n", l_usc.Text);
            }

            // Con fuentes mezcladas en la selección, los combos, A+, A- y los índices dan una fuente a toda ella.
            foreach (string l_str_Metodo in new[] { "ex_cbo_Fuentes_Nombre_SelectionChangeCommitted", "ex_cbo_Fuentes_Dimension_SelectionChangeCommitted", "btn_Aumentar_Click", "btn_Disminuir_Click", "btn_Subindice_Click", "btn_Superindice_Click" })
            {
                l_rtb.Selsaro_RichTextBox_SelectionStart = 3;
                l_rtb.Selsaro_RichTextBox_SelectionLength = 3;
                // Bold on characters 3 to 5, then a selection from 1 to 4, gives a range that
                // starts in regular text and ends in bold, and each handler in turn runs on it.
                l_rtb.Selsaro_RichTextBox_SelectionFont = new Font(l_rtb.Font, FontStyle.Bold);
                l_rtb.Selsaro_RichTextBox_SelectionStart = 1;
                l_rtb.Selsaro_RichTextBox_SelectionLength = 4;
                Ayuda.Llamar(l_usc, l_str_Metodo, l_usc, EventArgs.Empty);
                // The selection font must be readable afterwards, which shows one font was applied
                // across the whole range.
                Assert.NotNull(l_rtb.Selsaro_RichTextBox_SelectionFont);
            }
            // Al volver el foco, la selección sigue.
            l_rtb.Selsaro_RichTextBox_SelectionStart = 5;
            l_rtb.Selsaro_RichTextBox_SelectionLength = 2;
            // The GotFocus handler must leave alone a selection set before it runs, here starting
            // at 5.
            Ayuda.Llamar(l_usc, "ex_rtb_Texto_Selsaro_RichTextBox_Evento_GotFocus", l_rtb, EventArgs.Empty);
            Assert.Equal(5, l_rtb.Selsaro_RichTextBox_SelectionStart);
        });

        [Fact]
        public void TextboxHTML_SeConstruyeConSuBarraSinMotorDeDocumento() => Ayuda.UI(() =>
        {
            Selsaro_TextboxHTML l_usc = new Selsaro_TextboxHTML();
            Pantalla.Nueva(l_usc).Show();
            Assert.NotNull(Ayuda.Campo<ToolStripButton>(l_usc, "btn_Negrita").Image);
            // With no document engine loaded, the control reports Uninitialized and no font size.
            Assert.Equal(ReadyState.Uninitialized, l_usc.ReadyState);
            Assert.Equal(FontSize.NA, l_usc.FontSize);
        });

        [Fact]
        public void FicheroSeleccion_RutaObligatoriaSoloLecturaEventoYDialogo() => Ayuda.UI(() =>
        {
            Selsaro_FicheroSeleccion l_usc = new Selsaro_FicheroSeleccion { Selsaro_FicheroSeleccion_Obligatorio = true, Selsaro_FicheroSeleccion_ReadOnlyRuta = true };
            Selsaro_FicheroSeleccion_RutaCompleta l_usc_Fichero = new Selsaro_FicheroSeleccion_RutaCompleta();
            Pantalla.Nueva(l_usc, l_usc_Fichero).Show();
            // A mandatory path box gets the mandatory background colour.
            Assert.Equal(Colores.G_COLOR_FONDO_OBLIGATORIO, Ayuda.Campo<Selsaro_TextBox>(l_usc, "ex_txt_Ruta").Selsaro_TextBox_Fondo);
            Assert.True(l_usc.Selsaro_FicheroSeleccion_ReadOnlyRuta);
            object l_obj_Emisor = null;
            l_usc.Selsaro_FicheroSeleccion_Evento_TextChanged += (s, e) => l_obj_Emisor = s;
            // Setting the folder name raises the public TextChanged event with the user control as
            // sender.
            l_usc.Selsaro_FicheroSeleccion_NombreFichero = "/tmp";
            Assert.Same(l_usc, l_obj_Emisor);
            l_usc_Fichero.Selsaro_FicheroSeleccion_RutaCompleta_Evento_TextChanged += (s, e) => l_obj_Emisor = s;
            // The full-path control does the same for its own event and sender.
            l_usc_Fichero.Selsaro_FicheroSeleccion_RutaCompleta_NombreFichero = "/tmp/a.txt";
            Assert.Same(l_usc_Fichero, l_obj_Emisor);

            // Every form opened from here on passes through the callback, which cancels the modal
            // ones; the returned function is read as the number of dialogs seen.
            Func<int> l_fnc_Dialogos = Ayuda.Al_Abrirse("", f => { if (f.Modal) { f.DialogResult = DialogResult.Cancel; } });
            Pulsar(l_usc, "ex_btn_FicheroSeleccion");
            Pulsar(l_usc_Fichero, "ex_btn_FicheroSeleccion_RutaCompleta");
            // Cancelled dialogs leave both paths as they were.
            Assert.Equal("/tmp", l_usc.Selsaro_FicheroSeleccion_NombreFichero);
            Assert.Equal("/tmp/a.txt", l_usc_Fichero.Selsaro_FicheroSeleccion_RutaCompleta_NombreFichero);
            // At least two dialogs opened, one per browse button.
            Assert.True(l_fnc_Dialogos() >= 2);
        });
    }
}
