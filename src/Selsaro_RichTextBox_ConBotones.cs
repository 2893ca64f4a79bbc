/*
 * Wraps a Selsaro_RichTextBox in a user control with two tool strips and two font combos, and
 * turns button clicks, shortcut keys and combo choices into formatting of the editor's current
 * selection. The font handlers rebuild a whole Font from the size combo, usually the name combo,
 * and a set of style flags, so the combos' selected items are state that most handlers read and
 * must be filled before any of them runs. Paragraph alignment for full justification skips the
 * wrapped editor and sends rich edit messages with a PARAFORMAT struct to the handle of its inner
 * RichTextBox. Numbered lists are kept by hand: a flag and a counter in fields, an indent of 30,
 * and a KeyUp handler that writes the next "n. " prefix after each Return. Colors picked in a
 * ColorDialog are stored in fields and later applied by the plain color buttons without a dialog.
 */
namespace WelneVan
{
    using Selsaro_Aplicacion.General;
    using Selsaro_Aplicacion.Visualizacion;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Composite editor: a Selsaro_RichTextBox with two tool strips and two combo boxes (font name
    /// and size) that drive the formatting of the current selection.
    /// </summary>
    public class Selsaro_RichTextBox_ConBotones : UserControl
    {
        // Strings iniciales del control, estos son heredados de mismo con el fin de usarlos internamente 
        private string G_STR_TABLA_FILAS = "Número de filas";
        /// <summary>
        /// Texts of the labels and the accept button built in ShowTableDialog for the row and
        /// column counts.
        /// </summary>
        private string G_STR_TABLA_COLUMNAS = "Número de columnas";
        private string G_STR_TABLA_ACEPTAR = "Aceptar";

        /// <summary>
        /// Filled once in Rellenar_DatosIniciales from the size of the editor's font.
        /// </summary>
        private string g_str_TamanioInicial;
        // Variables locales para definir valores y usarlos en el control
        private List<INTERNO_ComboBox_Modelo> g_lst_INTERNO_ComboBox_Modelo_Dimension = null;
        /// <summary>
        /// True while a numbered list is being typed. btn_ListadoNumerico_Click sets it, and clears
        /// it when the list is switched off. The KeyUp handler also clears it when an empty item
        /// ends the list. While it is true, each Return writes the next number.
        /// </summary>
        private bool g_bol_ListadoNumerico = false;
        /// <summary>
        /// Number of the last "n. " prefix written. The KeyUp handler searches the text for this
        /// number followed by ". " and adds one before it writes the next prefix.
        /// </summary>
        private int g_int_ListadoNumerico_Numero = 0;

        /// <summary>
        /// Windows message numbers and flag values that are passed to the inner rich edit window
        /// through SendMessage.
        /// </summary>
        private const int EM_SETEVENTMASK = 1073;
        private const int EM_GETPARAFORMAT = 1085;
        private const int EM_SETPARAFORMAT = 1095;
        private const int EM_SETTYPOGRAPHYOPTIONS = 1226;
        private const int WM_SETREDRAW = 11;
        private const int TO_ADVANCEDTYPOGRAPHY = 1;
        private const int PFM_ALIGNMENT = 8;
        private const int SCF_SELECTION = 1;

        /// <summary>
        /// Colors confirmed in the color dialogs. btn_ColorLetra, btn_ColorFondo and btn_Sombreado
        /// apply these stored values without opening a dialog, so each one holds the default Color
        /// until its dialog or property setter runs.
        /// </summary>
        private Color g_color_letra;
        private Color g_color_Fondo;
        private Color g_color_Sombreado;

        // Variables que son usadas en la clase para visualizar dialogos
        private int int_Filas;
        /// <summary>
        /// Row and column counts written by the accept button inside ShowTableDialog and read by
        /// btn_Tabla_Click after the modal form returns. ShowTableDialog resets both to 0 first, so
        /// closing the form any other way leaves them at 0.
        /// </summary>
        private int int_Columnas;

        private IContainer components = null;
        /// <summary>
        /// The wrapped editor. Text, RTF, selection, font, color, indent and bullet changes all go
        /// through its Selsaro_ properties. Alignment goes through its inner RichTextBox child.
        /// </summary>
        private Selsaro_RichTextBox ex_rtb_Texto;

        private ToolStripButton btn_Sombreado;
        private ToolStripButton btn_Dialog_ColorSombreado;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStrip toolStrip1;
        private ToolStripComboBox cbo_Fuente_Nombre;
        private ToolStripSeparator toolStripSeparator1;
        private Selsaro_ComboBox ex_cbo_Fuentes_Nombre;
        private ToolStripButton cortarToolStripButton;
        private ToolStripButton copiarToolStripButton;
        private ToolStripButton pegarToolStripButton;
        private Selsaro_ComboBox ex_cbo_Fuentes_Dimension;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btn_Negrita;
        private ToolStripButton btn_Italica;
        private ToolStripButton btn_Subrayado;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btn_Justificado_Izquierda;
        private ToolStripButton btn_Justificado_Centrado;
        private ToolStripButton btn_Justificado_Derecha;
        private ToolStripButton btn_Justificado_Completo;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton btn_Listado;
        private ToolStripComboBox cbo_Fuente_Dimension;
        private ToolStripButton btn_Aumentar;
        private ToolStripButton btn_Disminuir;
        private ToolStripButton btn_Tachado;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btn_Subindice;
        private ToolStripButton btn_Superindice;
        private ToolStripButton btn_ListadoNumerico;
        private ToolStrip toolStrip2;
        private ToolStripButton btn_AgregarIdentacion;
        private ToolStripButton btn_QuitarIdentacion;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btn_ColorLetra;
        private ToolStripButton btn_ColorFondo;
        private ToolStripButton btn_Dialog_ColorLetra;
        private ToolStripButton btn_Dialog_ColorFondo;
        private ToolStripSeparator toolStripSeparator7;

        /// <summary>
        /// InitializeComponent must run first. It creates the combos and the editor that
        /// Rellenar_DatosIniciales fills and reads.
        /// </summary>
        public Selsaro_RichTextBox_ConBotones()
        {
            InitializeComponent();

            Repintar.Empezar(this);
            Rellenar_DatosIniciales();

            var e = this.EditorForeColor;
            var m = this.EditorBackColor;
            var n = this.EditorSombreadoColor;
        }

        public void prueba()
        {

        }

        /// <summary>
        /// Text is forwarded to the editor, so reading or setting the control's Text works on the
        /// editor content rather than on the UserControl's own caption.
        /// </summary>
        public override string Text
        {
            get
            {
                return ex_rtb_Texto.Text;
            }
            set
            {
                ex_rtb_Texto.Text = value;
            }
        }

        /// <summary>
        /// Passes the document as RTF straight through to the editor. btn_Tabla_Click also reads
        /// and rewrites the whole document through this property when it appends a table.
        /// </summary>
        public string Selsaro_RichTextBox_RTF
        {
            get { return ex_rtb_Texto.Selsaro_RichTextBox_RTF; }
            set { ex_rtb_Texto.Selsaro_RichTextBox_RTF = value; }
        }

        /// <summary>
        /// Loads the name combo with the installed font families and the size combo with a fixed
        /// list of 14 sizes from 8 to 28. It then selects the editor's current font name, when that
        /// font is installed, and size 11. Both combos must hold a selected item afterwards,
        /// because most handlers call SelectedItem.ToString() and would fail on null.
        /// </summary>
        private void Rellenar_DatosIniciales()
        {
            // Se obtienen todas las fuentes del sistema operativo a cargar en el combo
            var lst_INTERNO_ComboBox_Modelo = new List<INTERNO_ComboBox_Modelo>();
            // FontFamily.Families lists the installed families, and the family name is passed
            // twice for each entry. Font construction in the handlers later uses the selected
            // item's text as the family name.
            foreach (var fontFamily in System.Drawing.FontFamily.Families)
            {
                lst_INTERNO_ComboBox_Modelo.Add(new INTERNO_ComboBox_Modelo(fontFamily.Name, fontFamily.Name, null));
            }
            ex_cbo_Fuentes_Nombre.DataSource = lst_INTERNO_ComboBox_Modelo;
            ex_cbo_Fuentes_Nombre.DropDownWidth = 220;

            // Se muestra la seleccionada como fuente por defecto del richTextBox
            INTERNO_ComboBox_Modelo _INTERNO_ComboBox_Modelo = lst_INTERNO_ComboBox_Modelo.Where(m => m.Identificador.Equals(ex_rtb_Texto.Font.Name)).FirstOrDefault();
            // FirstOrDefault returns null when the editor font's name is not among the installed
            // families, and the combo then keeps whatever item the data source selected first.
            if (_INTERNO_ComboBox_Modelo != null)
            {
                ex_cbo_Fuentes_Nombre.SelectedItem = _INTERNO_ComboBox_Modelo;
            }

            // Se obtiene la fuente por defecto y se usa como tamaño por defecto también
            g_str_TamanioInicial = ex_rtb_Texto.Font.Size.ToString().Substring(0, 1);

            // Tamaños de fuente que se van a mostrar
            g_lst_INTERNO_ComboBox_Modelo_Dimension = new List<INTERNO_ComboBox_Modelo>();
            // This list stays in ascending order because Aumentar takes the first entry above the
            // current size and Disminuir takes the last entry below it. A size inserted out of
            // order would make those steps skip or repeat.
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("8", "8", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("9", "9", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("10", "10", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("11", "11", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("12", "12", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("14", "14", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("15", "15", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("16", "16", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("18", "18", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("20", "20", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("22", "22", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("24", "24", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("26", "26", null));
            g_lst_INTERNO_ComboBox_Modelo_Dimension.Add(new INTERNO_ComboBox_Modelo("28", "28", null));

            // Se cargan los tamaños y por defecto el de tamaño 11
            ex_cbo_Fuentes_Dimension.DataSource = g_lst_INTERNO_ComboBox_Modelo_Dimension;
            ex_cbo_Fuentes_Dimension.SelectedItem = g_lst_INTERNO_ComboBox_Modelo_Dimension[3];

            // El selecciona en el combo el valor de la dimensión
            _INTERNO_ComboBox_Modelo = lst_INTERNO_ComboBox_Modelo.Where(m => m.Identificador.Equals(g_str_TamanioInicial)).FirstOrDefault();
            if (_INTERNO_ComboBox_Modelo != null)
            {
                ex_cbo_Fuentes_Dimension.SelectedItem = _INTERNO_ComboBox_Modelo;
            }
        }

        /// <summary>
        /// Raised only when the user commits a choice in the name combo, not when code sets
        /// SelectedItem. Because of that, the programmatic selections in Aumentar, Disminuir and
        /// the TextChanged handler do not loop back here.
        /// </summary>
        private void ex_cbo_Fuentes_Nombre_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Name and size come from the combos and only the style is kept from the selection, so
            // changing the font never drops bold, italic and the like. A selection that mixes
            // fonts has no SelectionFont and no one style to keep, and gets the regular one.
            ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
            // Focus goes back to the editor after a font is picked, so typing continues in the
            // text. The size combo handler below does not do this.
            if (!ex_rtb_Texto.Selsaro_RichTextBox_TieneFoco)
            {
                ex_rtb_Texto.Focus();
            }
        }

        /// <summary>
        /// Same Font rebuild as the name handler, fired when a size is committed. float.Parse turns
        /// the item text into the point size, so "14" gives 14f.
        /// </summary>
        private void ex_cbo_Fuentes_Dimension_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
        }

        private void btn_Negrita_Click(object sender, EventArgs e)
        {
            Negrita();
        }

        /// <summary>
        /// Toggles bold on the selection and keeps its other style bits. When the selection is
        /// bold, &amp;= ~Bold clears the flag, so Bold|Italic becomes Italic. Otherwise |= Bold
        /// sets it. The button turns ControlDark for on and Control for off. Name and size come
        /// from the combos, not from the selection. Nothing happens when SelectionFont is null,
        /// which is the case for a selection that mixes fonts. Ctrl+N in ProcessCmdKey also calls
        /// this method.
        /// </summary>
        private void Negrita()
        {
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont != null)
            {
                var fontStyle = ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Style;

                if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Bold)
                {
                    fontStyle &= ~FontStyle.Bold;
                    btn_Negrita.BackColor = SystemColors.Control;
                }
                else
                {
                    fontStyle |= FontStyle.Bold;
                    btn_Negrita.BackColor = SystemColors.ControlDark;
                }
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), fontStyle);
            }
        }

        private void btn_Italica_Click(object sender, EventArgs e)
        {
            Cursiva();
        }

        /// <summary>
        /// Same toggle as Negrita, applied to the Italic flag and btn_Italica's color. Reached from
        /// the button and from Ctrl+K.
        /// </summary>
        private void Cursiva()
        {
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont != null)
            {
                var fontStyle = ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Style;

                if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Italic)
                {
                    fontStyle &= ~FontStyle.Italic;
                    btn_Italica.BackColor = SystemColors.Control;
                }
                else
                {
                    fontStyle |= FontStyle.Italic;
                    btn_Italica.BackColor = SystemColors.ControlDark;
                }
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), fontStyle);
            }
        }

        private void btn_Subrayado_Click(object sender, EventArgs e)
        {
            Subrayado();
        }

        /// <summary>
        /// Same toggle as Negrita with the Underline flag. It also calls Selsaro_RichTextBox_Foco
        /// on the editor after applying the font. Reached from the button and from Ctrl+S.
        /// </summary>
        private void Subrayado()
        {
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont != null)
            {
                var fontStyle = ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Style;

                if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Underline)
                {
                    fontStyle &= ~FontStyle.Underline;
                    btn_Subrayado.BackColor = SystemColors.Control;
                }
                else
                {
                    fontStyle |= FontStyle.Underline;
                    btn_Subrayado.BackColor = SystemColors.ControlDark;
                }
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), fontStyle);
                ex_rtb_Texto.Selsaro_RichTextBox_Foco();
            }
        }

        /// <summary>
        /// Strikeout toggle in the same pattern as Negrita, with no keyboard shortcut. Nothing
        /// happens for a selection that mixes fonts.
        /// </summary>
        private void btn_Tachado_Click(object sender, EventArgs e)
        {
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont != null)
            {
                FontStyle fontStyle = ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Style;

                if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Strikeout)
                {
                    fontStyle &= ~FontStyle.Strikeout;
                    btn_Tachado.BackColor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    fontStyle |= FontStyle.Strikeout;
                    btn_Tachado.BackColor = SystemColors.ControlDark;
                }
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), fontStyle);
                ex_rtb_Texto.Selsaro_RichTextBox_Foco();
            }
        }

        /// <summary>
        /// CharOffset holds the baseline state: 0 is normal, -1 subscript, 3 superscript. Subscript
        /// and superscript also halve the combo size, so 12 becomes 6, and the TextChanged handler
        /// leaves such text alone while the offset is not 0.
        /// </summary>
        private void btn_Subindice_Click(object sender, EventArgs e)
        {
            // Leaving superscript first restores the full size and offset 0. The next test then
            // sees offset 0 and falls into the else branch, so a single click goes from
            // superscript straight to subscript.
            if (ex_rtb_Texto.Selsaro_RichTexBox_CharOffset == 3)
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_rtb_Texto.Font.FontFamily, float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                btn_Superindice.BackColor = System.Drawing.SystemColors.Control;
                ex_rtb_Texto.Selsaro_RichTexBox_CharOffset = 0;
            }

            // A second click on subscript returns to offset 0 at full size. These reset branches
            // take the family from the editor's base Font, not from the name combo.
            if (ex_rtb_Texto.Selsaro_RichTexBox_CharOffset == -1)
            {
                ex_rtb_Texto.Selsaro_RichTexBox_CharOffset = 0;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_rtb_Texto.Font.FontFamily, float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                btn_Subindice.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                ex_rtb_Texto.Selsaro_RichTexBox_CharOffset = -1;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()) / 2, ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                btn_Subindice.BackColor = SystemColors.ControlDark;
            }
        }

        /// <summary>
        /// Mirror of btn_Subindice_Click with offset 3. From subscript, one click resets the text
        /// and then sets superscript. From superscript, it resets. Otherwise it sets offset 3 and
        /// half the combo size.
        /// </summary>
        private void btn_Superindice_Click(object sender, EventArgs e)
        {
            if (ex_rtb_Texto.Selsaro_RichTexBox_CharOffset == -1)
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_rtb_Texto.Font.FontFamily, float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                btn_Subindice.BackColor = System.Drawing.SystemColors.Control;
                ex_rtb_Texto.Selsaro_RichTexBox_CharOffset = 0;
            }

            if (ex_rtb_Texto.Selsaro_RichTexBox_CharOffset == 3)
            {
                ex_rtb_Texto.Selsaro_RichTexBox_CharOffset = 0;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_rtb_Texto.Font.FontFamily, float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                btn_Superindice.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                ex_rtb_Texto.Selsaro_RichTexBox_CharOffset = 3;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()) / 2, ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                btn_Superindice.BackColor = SystemColors.ControlDark;
            }
        }

        private void btn_Cortar_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_Cortar();
        }

        private void btn_Copiar_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_Copiar();
        }

        private void btn_CopiarFormato_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_Pegar(new DataFormats.Format(ex_rtb_Texto.Selsaro_RichTextBox_SelectedText, 0));
        }

        private void btn_Pegar_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_Pegar(new DataFormats.Format(ex_rtb_Texto.Selsaro_RichTextBox_SelectedText, 0));
        }

        /// <summary>
        /// Runs before the child controls see the key. Each handled combination returns true, so
        /// the editor does not also act on it, and any other key goes to the base class. Ctrl+N,
        /// Ctrl+K and Ctrl+S call the same Negrita, Cursiva and Subrayado methods as the buttons,
        /// and F5 pastes through the same call as the paste button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.C))
            {
                ex_rtb_Texto.Selsaro_RichTextBox_Copiar();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.X))
            {
                ex_rtb_Texto.Selsaro_RichTextBox_Cortar();
                return true;
            }
            else if (keyData == (Keys.F5))
            {
                ex_rtb_Texto.Selsaro_RichTextBox_Pegar(new DataFormats.Format(ex_rtb_Texto.Selsaro_RichTextBox_SelectedText, 0));
                return true;
            }
            else if (keyData == (Keys.Control | Keys.N))
            {
                Negrita();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.K))
            {
                Cursiva();
                return true;
            }
            else if (keyData == (Keys.Control | Keys.S))
            {
                Subrayado();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btn_Aumentar_Click(object sender, EventArgs e)
        {
            Aumentar();
        }

        /// <summary>
        /// Steps the selection up to the next size in the list and selects that size in the combo,
        /// so later handlers build their fonts from it. For example, 12 goes to 14, skipping 13. 28
        /// is the top of the list and is left unchanged.
        /// </summary>
        private void Aumentar()
        {
            // int.Parse of the combo item text, so the items must stay whole numbers.
            var int_valorPrevio = int.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString());
            if (int_valorPrevio != 28)
            {
                var p_INTERNO_ComboBox_Modelo = g_lst_INTERNO_ComboBox_Modelo_Dimension.Where(m => Convert.ToInt32(m.Identificador) > int_valorPrevio).FirstOrDefault();
                if (p_INTERNO_ComboBox_Modelo != null)
                {
                    ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(p_INTERNO_ComboBox_Modelo.Identificador.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                    ex_cbo_Fuentes_Dimension.SelectedItem = p_INTERNO_ComboBox_Modelo;
                }
            }
        }

        private void btn_Disminuir_Click(object sender, EventArgs e)
        {
            Disminuir();
        }

        /// <summary>
        /// Steps down to the largest list size below the current one. For example, 14 goes to 12.
        /// At 8 the guard stops the lookup, because Last() throws InvalidOperationException on an
        /// empty sequence.
        /// </summary>
        private void Disminuir()
        {
            var int_valorPrevio = int.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString());
            if (int_valorPrevio != 8)
            {
                var p_INTERNO_ComboBox_Modelo = g_lst_INTERNO_ComboBox_Modelo_Dimension.Where(m => Convert.ToInt32(m.Identificador) < int_valorPrevio).Last();
                if (p_INTERNO_ComboBox_Modelo != null)
                {
                    ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(p_INTERNO_ComboBox_Modelo.Identificador.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont?.Style ?? FontStyle.Regular);
                    ex_cbo_Fuentes_Dimension.SelectedItem = p_INTERNO_ComboBox_Modelo;
                }
            }
        }

        /// <summary>
        /// Left, center and right alignment go through the editor's own alignment property. Only
        /// full justification uses the SendMessage path below.
        /// </summary>
        private void btn_Justificado_Izquierda_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_Aligment = HorizontalAlignment.Left;
        }

        private void btn_Justificado_Centrado_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_Aligment = HorizontalAlignment.Center;
        }

        private void btn_Justificado_Derecha_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_Aligment = HorizontalAlignment.Right;
        }

        private void btn_Justificado_Completo_Click(object sender, EventArgs e)
        {
            // Full justification goes through the SelectionAlignment property of this control,
            // which sends EM_SETPARAFORMAT, instead of through the editor's alignment property.
            // The rich edit control shows it only with advanced typography switched on.
            SendMessage(new HandleRef(this, ex_rtb_Texto.Controls.OfType<RichTextBox>().First().Handle), EM_SETTYPOGRAPHYOPTIONS, TO_ADVANCEDTYPOGRAPHY, TO_ADVANCEDTYPOGRAPHY);
            this.SelectionAlignment = TextAlign.Justify;
        }

        /// <summary>
        /// Toggles bullets on the selection together with an indent of 30. Switching them off sets
        /// the indent back to 0, whatever it was before. Focus returns to the editor in both
        /// branches.
        /// </summary>
        private void btn_Listado_Click(object sender, EventArgs e)
        {
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionBullet)
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 0;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionBullet = false;
                ex_rtb_Texto.Focus();
            }
            else
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 30;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionBullet = true;
                ex_rtb_Texto.Focus();
            }
        }

        /// <summary>
        /// Numbered list. An indent of exactly 30 is read as "list already on", and clicking again
        /// clears the indent and ends the list.
        /// </summary>
        private void btn_ListadoNumerico_Click(object sender, EventArgs e)
        {
            // Switching off only clears the indent and the flag. The "n. " prefixes already typed
            // stay in the text.
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent == 30)
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 0;
                g_bol_ListadoNumerico = false;
            }
            else
            {
                // Numbering restarts at 1 on each start. By the end of the loop the counter holds
                // the last number written, which KeyUp continues from.
                g_int_ListadoNumerico_Numero = 1;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 30;

                string line = ex_rtb_Texto.Selsaro_RichTextBox_SelectedText;
                // Start and length are read before the caret moves, so the loop below scans the
                // range the user had selected.
                int start = ex_rtb_Texto.Selsaro_RichTextBox_SelectionStart;
                int length = ex_rtb_Texto.Selsaro_RichTextBox_SelectionLength;

                // The first prefix goes at the start of the caret's line. The selection is
                // collapsed there, and assigning SelectedText inserts at that point.
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionStart = ex_rtb_Texto.Selsaro_RichTextBox_GetFirstCharIndexOfCurrentLine;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionLength = 0;
                ex_rtb_Texto.Selsaro_RichTextBox_SelectedText = g_int_ListadoNumerico_Numero + ". ";

                // Every '\n' inside the scanned range starts a new item, and the next number is
                // inserted right after it. For example, selecting "a\nb\nc" produces "1. ", "2. "
                // and "3. " prefixes and leaves the counter at 3. length grows by 3 per insert,
                // the size of a prefix such as "2. ", so the end of the scan follows the text
                // shifted by the insert.
                for (int i = 2, j = start; j < start + length; ++j)
                    if (ex_rtb_Texto.Text[j] == '\n')
                    {
                        ex_rtb_Texto.Selsaro_RichTextBox_SelectionStart = j + 1;
                        ex_rtb_Texto.Selsaro_RichTextBox_SelectionLength = 0;
                        ex_rtb_Texto.Selsaro_RichTextBox_SelectedText = i.ToString() + ". ";
                        g_int_ListadoNumerico_Numero = i;
                        i++;
                        length += 3;
                    }

                // From now on, KeyUp writes a new number after each Return until an empty item or
                // this button ends the list.
                g_bol_ListadoNumerico = true;
            }
        }

        /// <summary>
        /// Each click adds 30 to the selection indent, the same step the list buttons use for their
        /// indent.
        /// </summary>
        private void btn_AgregarIdentacion_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent += 30;
        }

        /// <summary>
        /// Steps the selection indent down by 30. An indent of exactly 30 goes straight to 0.
        /// </summary>
        private void btn_QuitarIdentacion_Click(object sender, EventArgs e)
        {
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent == 30)
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 0;
            }
            else
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent -= 30;
            }
        }

        /// <summary>
        /// Applies the stored text color without a dialog. g_color_letra changes only through the
        /// EditorForeColor setter, which the dialog button calls.
        /// </summary>
        private void btn_ColorLetra_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_SelectionColor = this.g_color_letra;
        }

        /// <summary>
        /// Opens the dialog on the editor's current text color. On OK, the EditorForeColor setter
        /// colors the selection and stores the color for btn_ColorLetra. Cancel changes nothing.
        /// </summary>
        private void btn_Dialog_ColorLetra_Click(object sender, EventArgs e)
        {
            Color color = this.EditorForeColor;
            if (this.ShowColorDialog(ref color))
                this.EditorForeColor = color;
        }

        /// <summary>
        /// Applies the stored background color, set through the EditorBackColor setter, to the
        /// selection.
        /// </summary>
        private void btn_ColorFondo_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTextBox_SelectionBackColor = this.g_color_Fondo;
        }

        /// <summary>
        /// Same flow as the text color dialog, using EditorBackColor. On OK the color is applied to
        /// the selection right away and kept for btn_ColorFondo.
        /// </summary>
        private void btn_Dialog_ColorFondo_Click(object sender, EventArgs e)
        {
            Color color = this.EditorBackColor;
            if (this.ShowColorDialog(ref color))
                this.EditorBackColor = color;
        }

        /// <summary>
        /// Applies g_color_Sombreado as the selection background and then collapses the selection
        /// to position 0.
        /// </summary>
        private void btn_Sombreado_Click(object sender, EventArgs e)
        {
            ex_rtb_Texto.Selsaro_RichTexBox_Select(0, ex_rtb_Texto.Width);
            ex_rtb_Texto.Selsaro_RichTextBox_SelectionBackColor = this.g_color_Sombreado;
            ex_rtb_Texto.Selsaro_RichTexBox_Select(0,0);
        }

        /// <summary>
        /// Unlike the other two dialogs, this only stores the color. It shows up in the text only
        /// when btn_Sombreado is clicked.
        /// </summary>
        private void btn_Dialog_ColorSombreado_Click(object sender, EventArgs e)
        {
            Color color = this.EditorSombreadoColor;
            if (this.ShowColorDialog(ref color))
                this.EditorSombreadoColor = color;
        }

        /// <summary>
        /// Shows a modal ColorDialog limited to the basic palette, with solid colors only and no
        /// custom color panel, opened on the passed color. It returns true and writes the choice
        /// back through ref only when the user clicks OK. On cancel the caller's color is left as
        /// it was. The using block disposes the dialog in both cases.
        /// </summary>
        private bool ShowColorDialog(ref Color _clr_Color)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                bool bol_Resultado;
                colorDialog.SolidColorOnly = true;
                colorDialog.AllowFullOpen = false;
                colorDialog.AnyColor = false;
                colorDialog.FullOpen = false;
                colorDialog.CustomColors = (int[])null;
                colorDialog.Color = _clr_Color;
                if (colorDialog.ShowDialog((IWin32Window)this) == DialogResult.OK)
                {
                    bol_Resultado = true;
                    _clr_Color = colorDialog.Color;
                }
                else
                {
                    bol_Resultado = false;
                }
                return bol_Resultado;
            }
        }

        /// <summary>
        /// The getter rebuilds the editor's ForeColor through a "#RRGGBB" string, which keeps red,
        /// green and blue and drops alpha. A color with alpha 128 and RGB 255,0,0 therefore comes
        /// back as "#FF0000", opaque red. The setter makes the same round trip on the value,
        /// applies the result to the selection and stores it in g_color_letra.
        /// </summary>
        [Browsable(false)]
        public Color EditorForeColor
        {
            get
            {
                return ConvertToColor(string.Format("#{0:X2}{1:X2}{2:X2}", (object)this.ex_rtb_Texto.ForeColor.R, (object)this.ex_rtb_Texto.ForeColor.G, (object)this.ex_rtb_Texto.ForeColor.B));
            }
            set
            {
                string strColor = string.Format("#{0:X2}{1:X2}{2:X2}", (object)value.R, (object)value.G, (object)value.B);

                ex_rtb_Texto.Selsaro_RichTextBox_SelectionColor = ConvertToColor(strColor);
                g_color_letra = ConvertToColor(strColor);
            }
        }

        /// <summary>
        /// Same hex round trip as EditorForeColor. The getter reads the editor's BackColor. The
        /// setter applies the color to the selection background and stores it in g_color_Fondo.
        /// </summary>
        [Browsable(false)]
        public Color EditorBackColor
        {
            get
            {
                return ConvertToColor(string.Format("#{0:X2}{1:X2}{2:X2}", (object)ex_rtb_Texto.BackColor.R, (object)ex_rtb_Texto.BackColor.G, (object)ex_rtb_Texto.BackColor.B));
            }
            set
            {
                string strColor = string.Format("#{0:X2}{1:X2}{2:X2}", (object)value.R, (object)value.G, (object)value.B);

                ex_rtb_Texto.Selsaro_RichTextBox_SelectionBackColor = ConvertToColor(strColor);
                g_color_Fondo = ConvertToColor(strColor);
            }
        }

        /// <summary>
        /// The setter stores the color in g_color_Sombreado only, with the same loss of alpha. The
        /// text changes only when btn_Sombreado applies it.
        /// </summary>
        [Browsable(false)]
        public Color EditorSombreadoColor
        {
            get
            {
                return ConvertToColor(string.Format("#{0:X2}{1:X2}{2:X2}", (object)ex_rtb_Texto.BackColor.R, (object)ex_rtb_Texto.BackColor.G, (object)ex_rtb_Texto.BackColor.B));
            }
            set
            {
                string strColor = string.Format("#{0:X2}{1:X2}{2:X2}", (object)value.R, (object)value.G, (object)value.B);
                g_color_Sombreado = ConvertToColor(strColor);
            }
        }

        /// <summary>
        /// Accepts two formats. "#RRGGBB" is parsed as hex with red in the high byte: "#FF8000"
        /// gives 0xFF8000, so R 255, G 128, B 0. Any other string is a decimal integer in Win32
        /// COLORREF order, with red in the low byte: "255" gives R 255, G 0, B 0. Color.FromArgb
        /// with three arguments always yields alpha 255. Text that is not numeric makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private static Color ConvertToColor(string _str_Color)
        {
            int red, green, blue;

            if (_str_Color.StartsWith("#"))
            {
                int argb = Convert.ToInt32(_str_Color.Substring(1), 16);

                red = ((argb >> 16) & 0xff);
                green = ((argb >> 8) & 0xff);
                blue = ((argb >> 0) & 0xff);
            }
            else
            {
                int argb = Convert.ToInt32(_str_Color);
                red = argb & 0xff;
                green = ((argb >> 8) & 0xff);
                blue = ((argb >> 16) & 0xff);
            }

            Color color = Color.FromArgb(red, green, blue);
            return color;
        }

        /// <summary>
        /// Builds a small modal form by hand, with two text boxes and an accept button. The counts
        /// come back through int_Filas and int_Columnas rather than a return value. The using block
        /// disposes the form, and with it the controls added to it, once ShowDialog returns.
        /// </summary>
        private void ShowTableDialog()
        {
            using (Form frm_Tabla = new Form())
            {
                int_Filas = 0;
                int_Columnas = 0;
                frm_Tabla.Width = 190;
                frm_Tabla.Height = 200;
                frm_Tabla.StartPosition = FormStartPosition.CenterParent;

                Label lab_Filas = new Label() { Left = 5, Top = 21, Width = 80, Text = G_STR_TABLA_FILAS };
                TextBox txt_Filas = new TextBox() { Left = 117, Top = 20, Width = 50 };

                Label lab_Columnas = new Label() { Left = 5, Top = 61, Width = 110, Text = G_STR_TABLA_COLUMNAS };
                TextBox txt_Columnas = new TextBox() { Left = 117, Top = 60, Width = 50 };

                Button cmd_Aceptar = new Button() { Text = G_STR_TABLA_ACEPTAR, Left = 50, Width = 70, Top = 120, DialogResult = DialogResult.OK };
                // A blank box gives 0. Text that is not an integer makes Convert.ToInt32 throw
                // FormatException inside this click handler.
                cmd_Aceptar.Click += (sender, e) =>
                {
                    int_Filas = txt_Filas.Text.Trim().Length != 0 ? Convert.ToInt32(txt_Filas.Text) : 0;
                    int_Columnas = txt_Columnas.Text.Trim().Length > 0 ? Convert.ToInt32(txt_Columnas.Text) : 0;
                    frm_Tabla.Close();
                };
                frm_Tabla.Controls.Add(lab_Filas);
                frm_Tabla.Controls.Add(txt_Filas);
                frm_Tabla.Controls.Add(lab_Columnas);
                frm_Tabla.Controls.Add(txt_Columnas);
                frm_Tabla.Controls.Add(cmd_Aceptar);
                frm_Tabla.ShowDialog();
            }
        }

        /// <summary>
        /// Appends a table to the document only when both counts are positive. TrimEnd('}') strips
        /// every closing brace at the end of the current RTF, so the table text is written inside
        /// the open document group, and InsertarTabla writes one '}' at its end. The cell width is
        /// (Width + 10000) / columns, so a width of 677 with 3 columns gives 10677 / 3 = 3559.
        /// </summary>
        private void btn_Tabla_Click(object sender, EventArgs e)
        {
            ShowTableDialog();
            if (int_Filas > 0 && int_Columnas > 0)
            {
                ex_rtb_Texto.Selsaro_RichTextBox_RTF = ex_rtb_Texto.Selsaro_RichTextBox_RTF.Trim().TrimEnd('}') + InsertarTabla(int_Filas, int_Columnas, (ex_rtb_Texto.Width + 10000) / int_Columnas);
            }
        }

        /// <summary>
        /// Builds the RTF text for int_Fila rows of int_Columnas cells. A table style group comes
        /// first. Each row then gets a \trowd definition and, for each column, one cell definition.
        /// The text ends with \pard and a single closing brace.
        /// </summary>
        private string InsertarTabla(int int_Fila, int int_Columnas, int int_Ancho)
        {
            int ancho;
            StringBuilder ls = new StringBuilder();
            ls.Append(@"{\*\ts15\tsrowd\trbrdrt\brdrs\brdrw10 \trbrdrl\brdrs\brdrw10 \trbrdrb\brdrs\brdrw10 \trbrdrr\brdrs\brdrw10 \trbrdrh\brdrs\brdrw10 \trbrdrv\brdrs\brdrw10\trftsWidthB3\trpaddl108\trpaddr108\trpaddfl3\trpaddft3\trpaddfb3\trpaddfr3\tblind0\tblindtype3\tsvertalt\tsbrdrt\tsbrdrl\tsbrdrb\tsbrdrr\tsbrdrdgl\tsbrdrdgr\tsbrdrh\tsbrdrv\ql \li0\ri0\widctlpar\wrapdefault\aspalpha\aspnum\faauto\adjustright\rin0\lin0\itap0 \rtlch\fcs1 \af31507\afs22\alang1025 \ltrch\fcs0 \f31506\fs22\lang3082\langfe1033\cgrid\langnp3082\langfenp1033 \sbasedon11 \snext15 \spriority39 \styrsid10952277 Table Grid}");
            for (int i = 0; i < int_Fila; i++)
            {
                ls.Append(@"\trowd\trgaph70\trleft5\trbrdrt\brdrs\brdrw10 \trbrdrl\brdrs\brdrw10 \trbrdrb\brdrs\brdrw10 \trbrdrr\brdrs\brdrw10");
                for (int j = 0; j < int_Columnas; j++)
                {
                    // \cellx gives the right edge of each cell measured from the row's left side,
                    // so the edges add up. A width of 3559 gives 3559, 7118 and 10677 for three
                    // columns.
                    ancho = (j + 1) * int_Ancho;
                    ls.Append(@" \trftsWidth1\trftsWidthB3\trautofit1\trpaddl108\trpaddr108\trpaddfl3\trpaddft3\trpaddfb3\trpaddfr3\tblrsid4742271\tbllkhdrrows\tbllkhdrcols\tbllknocolband\tblind0\tblindtype3 \clbrdrt\brdrw10\brdrs\clbrdrl\brdrw10\brdrs\clbrdrb\brdrw10\brdrs\clbrdrr\brdrw10\brdrs\cellx" + ancho + @"\pard\plain \ltrpar\ql \li0\ri0\widctlpar\intbl\wrapdefault\aspalpha\aspnum\faauto\adjustright\rin0\lin0\yts15 \rtlch\fcs1 \af0\afs22\alang1025 \ltrch\fcs0 \f31506\fs22\lang3082\langfe1033\cgrid\langnp3082\langfenp1033 {\rtlch\fcs1 \af0 \ltrch\fcs0 \insrsid4724451 \cell \cell ");
                }
                ls.Append(@"\intbl \cell \row ");
            }
            ls.Append(@"\pard");
            ls.Append(@"}");
            return ls.ToString();
        }

        /// <summary>
        /// Keeps the selection in line with the combos. A null SelectionFont means the selection
        /// mixes fonts, and the name combo is then cleared.
        /// </summary>
        private void ex_rtb_Texto_Selsaro_RichTextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont == null)
            {
                ex_cbo_Fuentes_Nombre.SelectedItem = null;
            }
            else
            {
                // Only at offset 0. In subscript or superscript, rebuilding from the combo size
                // would replace the half-size font those buttons set. At offset 0, the selection
                // is brought back to the combos' name and size after each change, so new text
                // follows the combos.
                if (ex_rtb_Texto.Selsaro_RichTexBox_CharOffset == 0)
                {
                    ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new Font(ex_cbo_Fuentes_Nombre.SelectedItem.ToString(), float.Parse(ex_cbo_Fuentes_Dimension.SelectedItem.ToString()), ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont.Style);
                }
            }
        }

        /// <summary>
        /// Runs when Return is released, so the new line break is already in the text. With bullets
        /// on, nothing happens. With a numbered list active, the list either continues or ends.
        /// Otherwise the new line's indent is reset to 0.
        /// </summary>
        private void ex_rtb_Texto_Selsaro_RichTextBox_Evento_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !ex_rtb_Texto.Selsaro_RichTextBox_SelectionBullet)
            {
                if (g_bol_ListadoNumerico)
                {
                    string currentText = ex_rtb_Texto.Text;
                    // Measures the text between the '.' of the item's number and the last '\n'.
                    // For example, "1. Hola.\n" gives ". Hola.", length 7, while an empty item
                    // "2. \n" gives ".", length 1.
                    int l_int_Numero = currentText.LastIndexOf(g_int_ListadoNumerico_Numero + ". ");
                    // l_int_Punto points at the character just after the digits. For "12. ", the
                    // number 12 has 2 digits, so l_int_Punto is two past where "12" starts.
                    int l_int_Punto = l_int_Numero + g_int_ListadoNumerico_Numero.ToString().Length;
                    int length = currentText.Substring(l_int_Punto, currentText.LastIndexOf("\n") - l_int_Punto).Trim().Length;

                    // More than 2 characters after trimming means the item had text, so the next
                    // number is written at the caret. For example, "3. a\n" gives ". a", length 3,
                    // and the list continues. An empty item ends the list.
                    if (length > 2)
                    {
                        g_int_ListadoNumerico_Numero++;
                        ex_rtb_Texto.Selsaro_RichTextBox_SelectedText = g_int_ListadoNumerico_Numero + ". ";
                    }
                    else
                    {
                        // Ending the list cuts the text back to just before the empty item's
                        // number. It then puts the caret at the end, appends a line break, clears
                        // the indent and clears the numbered-list flag.
                        ex_rtb_Texto.Text = currentText.Substring(0, l_int_Numero);
                        ex_rtb_Texto.Selsaro_RichTextBox_SelectionStart = ex_rtb_Texto.Text.Length;
                        ex_rtb_Texto.Text += "\n";
                        ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 0;
                        g_bol_ListadoNumerico = false;
                    }
                }
                else
                {
                    ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 0;
                }
            }
        }

        private void ex_rtb_Texto_Selsaro_RichTextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            // When the editor receives focus with text selected, the selection is set again from
            // its own start, so the same text stays selected.
            if (ex_rtb_Texto.Selsaro_RichTextBox_SelectedText.Length > 0)
            {
                ex_rtb_Texto.Selsaro_RichTextBox_SelectionStart = ex_rtb_Texto.Selsaro_RichTextBox_SelectionStart;
            }
        }

        /// <summary>
        /// Reads and writes paragraph alignment with EM_GETPARAFORMAT and EM_SETPARAFORMAT on the
        /// window handle of the editor's inner RichTextBox. The wParam of 1 and the mask 8 match SCF_SELECTION and
        /// PFM_ALIGNMENT.
        /// </summary>
        public TextAlign SelectionAlignment
        {
            get
            {
                PARAFORMAT pARAFORMAT;
                pARAFORMAT = default(PARAFORMAT);
                // The rich edit control requires cbSize to hold the size of the struct as
                // marshalled, and Marshal.SizeOf derives it from the field layout declared below.
                pARAFORMAT.cbSize = Marshal.SizeOf<PARAFORMAT>(pARAFORMAT);
                SendMessage(new HandleRef(this, ex_rtb_Texto.Controls.OfType<RichTextBox>().First().Handle), EM_GETPARAFORMAT, 1, ref pARAFORMAT);
                if ((pARAFORMAT.dwMask & 8u) == 0u)
                {
                    return TextAlign.Left;
                }
                return (TextAlign)pARAFORMAT.wAlignment;
            }
            set
            {
                PARAFORMAT pARAFORMAT;
                pARAFORMAT = default(PARAFORMAT);
                pARAFORMAT.cbSize = Marshal.SizeOf<PARAFORMAT>(pARAFORMAT);
                // Only the alignment bit is set in dwMask, so the control ignores the other zeroed
                // fields of the struct and leaves the rest of the paragraph format unchanged.
                pARAFORMAT.dwMask = 8u;
                pARAFORMAT.wAlignment = (short)value;
                SendMessage(new HandleRef(this, ex_rtb_Texto.Controls.OfType<RichTextBox>().First().Handle), EM_SETPARAFORMAT, 1, ref pARAFORMAT);
            }
        }

        /// <summary>
        /// Two user32 SendMessage overloads. One takes a plain int lParam for flag messages such as
        /// the typography option. The other takes a ref PARAFORMAT, so the struct is marshalled in
        /// for the set call and back out for the get call.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern int SendMessage(HandleRef hWnd, int msg, int wParam, int lParam);

        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern int SendMessage(HandleRef hWnd, int msg, int wParam, ref PARAFORMAT lp);

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Componentes generados por el diseñador
        /// <summary>
        /// Layout: toolStrip1 at y 0, toolStrip2 at y 25, and the editor at y 53, anchored on all
        /// four sides so it resizes with the control. The two Selsaro_ComboBox controls sit over
        /// toolStrip1 at x 75 and 217, on top of the disabled ToolStripComboBox items, which have
        /// the same widths of 140 and 75. They are added to Controls before toolStrip1, and earlier
        /// children are drawn higher in z-order, so the combos stay on top of the strip.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Selsaro_RichTextBox_ConBotones));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pegarToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copiarToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cortarToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cbo_Fuente_Nombre = new System.Windows.Forms.ToolStripComboBox();
            this.cbo_Fuente_Dimension = new System.Windows.Forms.ToolStripComboBox();
            this.btn_Aumentar = new System.Windows.Forms.ToolStripButton();
            this.btn_Disminuir = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Negrita = new System.Windows.Forms.ToolStripButton();
            this.btn_Italica = new System.Windows.Forms.ToolStripButton();
            this.btn_Subrayado = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Tachado = new System.Windows.Forms.ToolStripButton();
            this.btn_Subindice = new System.Windows.Forms.ToolStripButton();
            this.btn_Superindice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Justificado_Izquierda = new System.Windows.Forms.ToolStripButton();
            this.btn_Justificado_Centrado = new System.Windows.Forms.ToolStripButton();
            this.btn_Justificado_Derecha = new System.Windows.Forms.ToolStripButton();
            this.btn_Justificado_Completo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Listado = new System.Windows.Forms.ToolStripButton();
            this.btn_ListadoNumerico = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btn_AgregarIdentacion = new System.Windows.Forms.ToolStripButton();
            this.btn_QuitarIdentacion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_ColorLetra = new System.Windows.Forms.ToolStripButton();
            this.btn_Dialog_ColorLetra = new System.Windows.Forms.ToolStripButton();
            this.btn_ColorFondo = new System.Windows.Forms.ToolStripButton();
            this.btn_Dialog_ColorFondo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Sombreado = new System.Windows.Forms.ToolStripButton();
            this.btn_Dialog_ColorSombreado = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ex_cbo_Fuentes_Dimension = new Selsaro_ComboBox();
            this.ex_cbo_Fuentes_Nombre = new Selsaro_ComboBox();
            this.ex_rtb_Texto = new Selsaro_RichTextBox();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pegarToolStripButton,
            this.copiarToolStripButton,
            this.cortarToolStripButton,
            this.toolStripSeparator2,
            this.cbo_Fuente_Nombre,
            this.cbo_Fuente_Dimension,
            this.btn_Aumentar,
            this.btn_Disminuir,
            this.toolStripSeparator1,
            this.btn_Negrita,
            this.btn_Italica,
            this.btn_Subrayado,
            this.toolStripSeparator4,
            this.btn_Tachado,
            this.btn_Subindice,
            this.btn_Superindice,
            this.toolStripSeparator3,
            this.btn_Justificado_Izquierda,
            this.btn_Justificado_Centrado,
            this.btn_Justificado_Derecha,
            this.btn_Justificado_Completo,
            this.toolStripSeparator5,
            this.btn_Listado,
            this.btn_ListadoNumerico});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(677, 25);
            this.toolStrip1.TabIndex = 27;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pegarToolStripButton
            // 
            this.pegarToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pegarToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pegarToolStripButton.Image")));
            this.pegarToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pegarToolStripButton.Name = "pegarToolStripButton";
            this.pegarToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pegarToolStripButton.Text = "&Pegar";
            this.pegarToolStripButton.ToolTipText = "Pegar (Ctrl + V)";
            this.pegarToolStripButton.Click += new System.EventHandler(this.btn_Pegar_Click);
            // 
            // copiarToolStripButton
            // 
            this.copiarToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copiarToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copiarToolStripButton.Image")));
            this.copiarToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copiarToolStripButton.Name = "copiarToolStripButton";
            this.copiarToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copiarToolStripButton.Text = "&Copiar";
            this.copiarToolStripButton.ToolTipText = "Copiar (Ctrl + C)";
            this.copiarToolStripButton.Click += new System.EventHandler(this.btn_Copiar_Click);
            // 
            // cortarToolStripButton
            // 
            this.cortarToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cortarToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cortarToolStripButton.Image")));
            this.cortarToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cortarToolStripButton.Name = "cortarToolStripButton";
            this.cortarToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cortarToolStripButton.Text = "Cort&ar";
            this.cortarToolStripButton.ToolTipText = "Cortar (Ctrl + X)";
            this.cortarToolStripButton.Click += new System.EventHandler(this.btn_Cortar_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // cbo_Fuente_Nombre
            // 
            this.cbo_Fuente_Nombre.Enabled = false;
            this.cbo_Fuente_Nombre.Name = "cbo_Fuente_Nombre";
            this.cbo_Fuente_Nombre.Size = new System.Drawing.Size(140, 25);
            this.cbo_Fuente_Nombre.ToolTipText = "Fuente";
            // 
            // cbo_Fuente_Dimension
            // 
            this.cbo_Fuente_Dimension.Enabled = false;
            this.cbo_Fuente_Dimension.Name = "cbo_Fuente_Dimension";
            this.cbo_Fuente_Dimension.Size = new System.Drawing.Size(75, 25);
            this.cbo_Fuente_Dimension.ToolTipText = "Tamaño de Fuente";
            // 
            // btn_Aumentar
            // 
            this.btn_Aumentar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Aumentar.Image = ((System.Drawing.Image)(resources.GetObject("btn_Aumentar.Image")));
            this.btn_Aumentar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Aumentar.Name = "btn_Aumentar";
            this.btn_Aumentar.Size = new System.Drawing.Size(23, 22);
            this.btn_Aumentar.Text = "toolStripButton1";
            this.btn_Aumentar.ToolTipText = "Aumentar fuente";
            this.btn_Aumentar.Click += new System.EventHandler(this.btn_Aumentar_Click);
            // 
            // btn_Disminuir
            // 
            this.btn_Disminuir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Disminuir.Image = ((System.Drawing.Image)(resources.GetObject("btn_Disminuir.Image")));
            this.btn_Disminuir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Disminuir.Name = "btn_Disminuir";
            this.btn_Disminuir.Size = new System.Drawing.Size(23, 22);
            this.btn_Disminuir.Text = "toolStripButton2";
            this.btn_Disminuir.ToolTipText = "Disminuir fuente";
            this.btn_Disminuir.Click += new System.EventHandler(this.btn_Disminuir_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Negrita
            // 
            this.btn_Negrita.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Negrita.Image = ((System.Drawing.Image)(resources.GetObject("btn_Negrita.Image")));
            this.btn_Negrita.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Negrita.Name = "btn_Negrita";
            this.btn_Negrita.Size = new System.Drawing.Size(23, 22);
            this.btn_Negrita.Text = "toolStripButton1";
            this.btn_Negrita.ToolTipText = "Negrita (Ctrl + N)";
            this.btn_Negrita.Click += new System.EventHandler(this.btn_Negrita_Click);
            // 
            // btn_Italica
            // 
            this.btn_Italica.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Italica.Image = ((System.Drawing.Image)(resources.GetObject("btn_Italica.Image")));
            this.btn_Italica.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Italica.Name = "btn_Italica";
            this.btn_Italica.Size = new System.Drawing.Size(23, 22);
            this.btn_Italica.Text = "toolStripButton2";
            this.btn_Italica.ToolTipText = "Cursiva (Ctrl + K)";
            this.btn_Italica.Click += new System.EventHandler(this.btn_Italica_Click);
            // 
            // btn_Subrayado
            // 
            this.btn_Subrayado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Subrayado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Subrayado.Image")));
            this.btn_Subrayado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Subrayado.Name = "btn_Subrayado";
            this.btn_Subrayado.Size = new System.Drawing.Size(23, 22);
            this.btn_Subrayado.Text = "toolStripButton3";
            this.btn_Subrayado.ToolTipText = "Subrayado (Ctrl + S)";
            this.btn_Subrayado.Click += new System.EventHandler(this.btn_Subrayado_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Tachado
            // 
            this.btn_Tachado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Tachado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Tachado.Image")));
            this.btn_Tachado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Tachado.Name = "btn_Tachado";
            this.btn_Tachado.Size = new System.Drawing.Size(23, 22);
            this.btn_Tachado.Text = "toolStripButton1";
            this.btn_Tachado.ToolTipText = "Tachado";
            this.btn_Tachado.Click += new System.EventHandler(this.btn_Tachado_Click);
            // 
            // btn_Subindice
            // 
            this.btn_Subindice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Subindice.Image = ((System.Drawing.Image)(resources.GetObject("btn_Subindice.Image")));
            this.btn_Subindice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Subindice.Name = "btn_Subindice";
            this.btn_Subindice.Size = new System.Drawing.Size(23, 22);
            this.btn_Subindice.Text = "toolStripButton1";
            this.btn_Subindice.ToolTipText = "Subindice";
            this.btn_Subindice.Click += new System.EventHandler(this.btn_Subindice_Click);
            // 
            // btn_Superindice
            // 
            this.btn_Superindice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Superindice.Image = ((System.Drawing.Image)(resources.GetObject("btn_Superindice.Image")));
            this.btn_Superindice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Superindice.Name = "btn_Superindice";
            this.btn_Superindice.Size = new System.Drawing.Size(23, 22);
            this.btn_Superindice.Text = "toolStripButton1";
            this.btn_Superindice.ToolTipText = "Superindice";
            this.btn_Superindice.Click += new System.EventHandler(this.btn_Superindice_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Justificado_Izquierda
            // 
            this.btn_Justificado_Izquierda.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Izquierda.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Izquierda.Image")));
            this.btn_Justificado_Izquierda.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Izquierda.Name = "btn_Justificado_Izquierda";
            this.btn_Justificado_Izquierda.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Izquierda.Text = "toolStripButton3";
            this.btn_Justificado_Izquierda.ToolTipText = "Justificado izquierda";
            this.btn_Justificado_Izquierda.Click += new System.EventHandler(this.btn_Justificado_Izquierda_Click);
            // 
            // btn_Justificado_Centrado
            // 
            this.btn_Justificado_Centrado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Centrado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Centrado.Image")));
            this.btn_Justificado_Centrado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Centrado.Name = "btn_Justificado_Centrado";
            this.btn_Justificado_Centrado.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Centrado.Text = "toolStripButton4";
            this.btn_Justificado_Centrado.ToolTipText = "Jutificado Centro";
            this.btn_Justificado_Centrado.Click += new System.EventHandler(this.btn_Justificado_Centrado_Click);
            // 
            // btn_Justificado_Derecha
            // 
            this.btn_Justificado_Derecha.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Derecha.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Derecha.Image")));
            this.btn_Justificado_Derecha.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Derecha.Name = "btn_Justificado_Derecha";
            this.btn_Justificado_Derecha.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Derecha.Text = "toolStripButton5";
            this.btn_Justificado_Derecha.ToolTipText = "Justificado derecha";
            this.btn_Justificado_Derecha.Click += new System.EventHandler(this.btn_Justificado_Derecha_Click);
            // 
            // btn_Justificado_Completo
            // 
            this.btn_Justificado_Completo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Justificado_Completo.Image = ((System.Drawing.Image)(resources.GetObject("btn_Justificado_Completo.Image")));
            this.btn_Justificado_Completo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Justificado_Completo.Name = "btn_Justificado_Completo";
            this.btn_Justificado_Completo.Size = new System.Drawing.Size(23, 22);
            this.btn_Justificado_Completo.Text = "toolStripButton6";
            this.btn_Justificado_Completo.ToolTipText = "Justificado completo";
            this.btn_Justificado_Completo.Click += new System.EventHandler(this.btn_Justificado_Completo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Listado
            // 
            this.btn_Listado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Listado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Listado.Image")));
            this.btn_Listado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Listado.Name = "btn_Listado";
            this.btn_Listado.Size = new System.Drawing.Size(23, 22);
            this.btn_Listado.Text = "toolStripButton4";
            this.btn_Listado.ToolTipText = "Listado";
            this.btn_Listado.Click += new System.EventHandler(this.btn_Listado_Click);
            // 
            // btn_ListadoNumerico
            // 
            this.btn_ListadoNumerico.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ListadoNumerico.Image = ((System.Drawing.Image)(resources.GetObject("btn_ListadoNumerico.Image")));
            this.btn_ListadoNumerico.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ListadoNumerico.Name = "btn_ListadoNumerico";
            this.btn_ListadoNumerico.Size = new System.Drawing.Size(23, 22);
            this.btn_ListadoNumerico.Text = "toolStripButton1";
            this.btn_ListadoNumerico.Click += new System.EventHandler(this.btn_ListadoNumerico_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_AgregarIdentacion,
            this.btn_QuitarIdentacion,
            this.toolStripSeparator6,
            this.btn_ColorLetra,
            this.btn_Dialog_ColorLetra,
            this.btn_ColorFondo,
            this.btn_Dialog_ColorFondo,
            this.toolStripSeparator7,
            this.btn_Sombreado,
            this.btn_Dialog_ColorSombreado,
            this.toolStripSeparator8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(677, 25);
            this.toolStrip2.TabIndex = 31;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btn_AgregarIdentacion
            // 
            this.btn_AgregarIdentacion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_AgregarIdentacion.Image = ((System.Drawing.Image)(resources.GetObject("btn_AgregarIdentacion.Image")));
            this.btn_AgregarIdentacion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_AgregarIdentacion.Name = "btn_AgregarIdentacion";
            this.btn_AgregarIdentacion.Size = new System.Drawing.Size(23, 22);
            this.btn_AgregarIdentacion.Text = "toolStripButton1";
            this.btn_AgregarIdentacion.Click += new System.EventHandler(this.btn_AgregarIdentacion_Click);
            // 
            // btn_QuitarIdentacion
            // 
            this.btn_QuitarIdentacion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_QuitarIdentacion.Image = ((System.Drawing.Image)(resources.GetObject("btn_QuitarIdentacion.Image")));
            this.btn_QuitarIdentacion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_QuitarIdentacion.Name = "btn_QuitarIdentacion";
            this.btn_QuitarIdentacion.Size = new System.Drawing.Size(23, 22);
            this.btn_QuitarIdentacion.Text = "toolStripButton2";
            this.btn_QuitarIdentacion.Click += new System.EventHandler(this.btn_QuitarIdentacion_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_ColorLetra
            // 
            this.btn_ColorLetra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ColorLetra.Image = ((System.Drawing.Image)(resources.GetObject("btn_ColorLetra.Image")));
            this.btn_ColorLetra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ColorLetra.Name = "btn_ColorLetra";
            this.btn_ColorLetra.Size = new System.Drawing.Size(23, 22);
            this.btn_ColorLetra.Text = "toolStripButton1";
            this.btn_ColorLetra.Click += new System.EventHandler(this.btn_ColorLetra_Click);
            // 
            // btn_Dialog_ColorLetra
            // 
            this.btn_Dialog_ColorLetra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Dialog_ColorLetra.Image = ((System.Drawing.Image)(resources.GetObject("btn_Dialog_ColorLetra.Image")));
            this.btn_Dialog_ColorLetra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Dialog_ColorLetra.Name = "btn_Dialog_ColorLetra";
            this.btn_Dialog_ColorLetra.Size = new System.Drawing.Size(23, 22);
            this.btn_Dialog_ColorLetra.Text = "toolStripButton1";
            this.btn_Dialog_ColorLetra.Click += new System.EventHandler(this.btn_Dialog_ColorLetra_Click);
            // 
            // btn_ColorFondo
            // 
            this.btn_ColorFondo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ColorFondo.Image = ((System.Drawing.Image)(resources.GetObject("btn_ColorFondo.Image")));
            this.btn_ColorFondo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ColorFondo.Name = "btn_ColorFondo";
            this.btn_ColorFondo.Size = new System.Drawing.Size(23, 22);
            this.btn_ColorFondo.Text = "toolStripButton2";
            this.btn_ColorFondo.Click += new System.EventHandler(this.btn_ColorFondo_Click);
            // 
            // btn_Dialog_ColorFondo
            // 
            this.btn_Dialog_ColorFondo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Dialog_ColorFondo.Image = ((System.Drawing.Image)(resources.GetObject("btn_Dialog_ColorFondo.Image")));
            this.btn_Dialog_ColorFondo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Dialog_ColorFondo.Name = "btn_Dialog_ColorFondo";
            this.btn_Dialog_ColorFondo.Size = new System.Drawing.Size(23, 22);
            this.btn_Dialog_ColorFondo.Text = "toolStripButton1";
            this.btn_Dialog_ColorFondo.Click += new System.EventHandler(this.btn_Dialog_ColorFondo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_Sombreado
            // 
            this.btn_Sombreado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Sombreado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Sombreado.Image")));
            this.btn_Sombreado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Sombreado.Name = "btn_Sombreado";
            this.btn_Sombreado.Size = new System.Drawing.Size(23, 22);
            this.btn_Sombreado.Text = "toolStripButton1";
            this.btn_Sombreado.ToolTipText = "Sombreado";
            this.btn_Sombreado.Click += new System.EventHandler(this.btn_Sombreado_Click);
            // 
            // btn_Dialog_ColorSombreado
            // 
            this.btn_Dialog_ColorSombreado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Dialog_ColorSombreado.Image = ((System.Drawing.Image)(resources.GetObject("btn_Dialog_ColorSombreado.Image")));
            this.btn_Dialog_ColorSombreado.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Dialog_ColorSombreado.Name = "btn_Dialog_ColorSombreado";
            this.btn_Dialog_ColorSombreado.Size = new System.Drawing.Size(23, 22);
            this.btn_Dialog_ColorSombreado.Text = "toolStripButton1";
            this.btn_Dialog_ColorSombreado.Click += new System.EventHandler(this.btn_Dialog_ColorSombreado_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // ex_cbo_Fuentes_Dimension
            // 
            this.ex_cbo_Fuentes_Dimension.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_cbo_Fuentes_Dimension.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ex_cbo_Fuentes_Dimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ex_cbo_Fuentes_Dimension.Selsaro_ComboBox_Bloqueable = true;
            this.ex_cbo_Fuentes_Dimension.Selsaro_ComboBox_BorderColor = System.Drawing.Color.Black;
            this.ex_cbo_Fuentes_Dimension.Selsaro_ComboBox_BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.ex_cbo_Fuentes_Dimension.Selsaro_ComboBox_Obligatorio = false;
            this.ex_cbo_Fuentes_Dimension.FormattingEnabled = true;
            this.ex_cbo_Fuentes_Dimension.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "15",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.ex_cbo_Fuentes_Dimension.Location = new System.Drawing.Point(217, 2);
            this.ex_cbo_Fuentes_Dimension.Name = "ex_cbo_Fuentes_Dimension";
            this.ex_cbo_Fuentes_Dimension.Size = new System.Drawing.Size(75, 21);
            this.ex_cbo_Fuentes_Dimension.TabIndex = 30;
            this.ex_cbo_Fuentes_Dimension.SelectionChangeCommitted += new System.EventHandler(this.ex_cbo_Fuentes_Dimension_SelectionChangeCommitted);
            // 
            // ex_cbo_Fuentes_Nombre
            // 
            this.ex_cbo_Fuentes_Nombre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_cbo_Fuentes_Nombre.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ex_cbo_Fuentes_Nombre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ex_cbo_Fuentes_Nombre.Selsaro_ComboBox_Bloqueable = true;
            this.ex_cbo_Fuentes_Nombre.Selsaro_ComboBox_BorderColor = System.Drawing.Color.Black;
            this.ex_cbo_Fuentes_Nombre.Selsaro_ComboBox_BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.ex_cbo_Fuentes_Nombre.Selsaro_ComboBox_Obligatorio = false;
            this.ex_cbo_Fuentes_Nombre.FormattingEnabled = true;
            this.ex_cbo_Fuentes_Nombre.Location = new System.Drawing.Point(75, 2);
            this.ex_cbo_Fuentes_Nombre.Name = "ex_cbo_Fuentes_Nombre";
            this.ex_cbo_Fuentes_Nombre.Size = new System.Drawing.Size(140, 21);
            this.ex_cbo_Fuentes_Nombre.TabIndex = 29;
            this.ex_cbo_Fuentes_Nombre.SelectionChangeCommitted += new System.EventHandler(this.ex_cbo_Fuentes_Nombre_SelectionChangeCommitted);
            // 
            // ex_rtb_Texto
            // 
            this.ex_rtb_Texto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ex_rtb_Texto.Selsaro_RichTexBox_CharOffset = 0;
            this.ex_rtb_Texto.Selsaro_RichTextBox_Aligment = System.Windows.Forms.HorizontalAlignment.Left;
            this.ex_rtb_Texto.Selsaro_RichTextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.ex_rtb_Texto.Selsaro_RichTextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.ex_rtb_Texto.Selsaro_RichTextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_rtb_Texto.Selsaro_RichTextBox_Lines = new string[0];
            this.ex_rtb_Texto.Selsaro_RichTextBox_MaxLength = 2147483647;
            this.ex_rtb_Texto.Selsaro_RichTextBox_Multiline = true;
            this.ex_rtb_Texto.Selsaro_RichTextBox_NoBloquear = true;
            this.ex_rtb_Texto.Selsaro_RichTextBox_Obligatorio = false;
            this.ex_rtb_Texto.Selsaro_RichTextBox_ReadOnly = false;
            this.ex_rtb_Texto.Selsaro_RichTextBox_RTF = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang3082{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sa" +
    "ns Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.ex_rtb_Texto.Selsaro_RichTextBox_ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectedText = "";
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectionBullet = false;
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectionColor = System.Drawing.Color.Black;
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectionIndent = 0;
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectionLength = 0;
            this.ex_rtb_Texto.Selsaro_RichTextBox_SelectionStart = 0;
            this.ex_rtb_Texto.Selsaro_RichTextBox_TabStop_Txt = true;
            this.ex_rtb_Texto.Selsaro_RichTextBox_Texto_Inicial = "";
            this.ex_rtb_Texto.Location = new System.Drawing.Point(0, 53);
            this.ex_rtb_Texto.Name = "ex_rtb_Texto";
            this.ex_rtb_Texto.Padding = new System.Windows.Forms.Padding(2);
            this.ex_rtb_Texto.Size = new System.Drawing.Size(677, 174);
            this.ex_rtb_Texto.TabIndex = 0;
            this.ex_rtb_Texto.Selsaro_RichTextBox_Evento_KeyUp += new System.Windows.Forms.KeyEventHandler(this.ex_rtb_Texto_Selsaro_RichTextBox_Evento_KeyUp);
            this.ex_rtb_Texto.Selsaro_RichTextBox_Evento_TextChanged += new System.EventHandler(this.ex_rtb_Texto_Selsaro_RichTextBox_Evento_TextChanged);
            this.ex_rtb_Texto.Selsaro_RichTextBox_Evento_GotFocus += new System.EventHandler(this.ex_rtb_Texto_Selsaro_RichTextBox_Evento_GotFocus);
            // 
            // Selsaro_RichTextBox_ConBotones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.ex_cbo_Fuentes_Dimension);
            this.Controls.Add(this.ex_cbo_Fuentes_Nombre);
            this.Controls.Add(this.ex_rtb_Texto);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Selsaro_RichTextBox_ConBotones";
            this.Size = new System.Drawing.Size(677, 227);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Elementos usados en el control

        /// <summary>
        /// Managed copy of the Win32 PARAFORMAT2 layout. Field order and sizes must stay as
        /// declared, because cbSize comes from this layout and the control reads and writes fields
        /// by offset. rgxTabs is marshalled inline as 32 ints, and dwMask tells the control which
        /// fields are valid.
        /// </summary>
        private struct PARAFORMAT
        {
            public int cbSize;

            public uint dwMask;

            public short wNumbering;

            public short wReserved;

            public int dxStartIndent;

            public int dxRightIndent;

            public int dxOffset;

            /// <summary>
            /// Read by the SelectionAlignment getter and written by its setter, cast to and from
            /// TextAlign.
            /// </summary>
            public short wAlignment;

            public short cTabCount;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;

            public int dySpaceBefore;

            public int dySpaceAfter;

            public int dyLineSpacing;

            public short sStyle;

            public byte bLineSpacingRule;

            public byte bOutlineLevel;

            public short wShadingWeight;

            public short wShadingStyle;

            public short wNumberingStart;

            public short wNumberingStyle;

            public short wNumberingTab;

            public short wBorderSpace;

            public short wBorderWidth;

            public short wBorders;
        }

        /// <summary>
        /// The values 1 to 4 are the rich edit paragraph alignment codes for left, right, center
        /// and justify. Because of that, SelectionAlignment can cast them straight to and from
        /// wAlignment.
        /// </summary>
        public enum TextAlign
        {
            Left = 1,
            Right = 2,
            Center = 3,
            Justify = 4
        }
        #endregion
    }
}
