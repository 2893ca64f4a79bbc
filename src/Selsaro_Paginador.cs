/*
 * A paging bar with four buttons for first, previous, next and last page, a box for the current
 * page and a label for the total. Button clicks and filtered key presses are re-raised as the
 * control's own events, and the host does the paging and writes the results back. Set
 * PaginasTotales before PaginaActual, because the PaginaActual setter compares against the total
 * to enable or disable the buttons. Cambiar_Colores applies the shared palette from Colores and
 * Fuentes, and the host must call it.
 */
using Selsaro_Aplicacion.Visualizacion;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    public class Selsaro_Paginador : UserControl
    {
        #region "Controles"
        private Selsaro_Button ex_btn_Primera;
        private Selsaro_Button ex_btn_Anterior;
        private Selsaro_Button ex_btn_Siguiente;
        private Selsaro_Button ex_btn_Ultima;
        private Selsaro_Label ex_lbl_PaginasTotales;
        private Selsaro_Label ex_lbl_BarraDivisoria;
        private Selsaro_TextBox ex_txt_PaginaActual;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region "Métodos"
        /// <summary>
        /// Reapplies the shared palette to every child control, so it must run after
        /// InitializeComponent, and again whenever those shared values change, for the new ones to
        /// show. ForeColor is assigned twice in each button group, and the second value,
        /// G_COLOR_PRINCIPAL_OSCURO, is the one left in place.
        /// </summary>
        public void Cambiar_Colores()
        {
            // Botones
            ex_btn_Anterior.ForeColor = Colores.G_COLOR_PRINCIPAL_BASE;
            ex_btn_Anterior.BackColor = Colores.G_COLOR_FONDO_BOTON;
            ex_btn_Anterior.ForeColor = Colores.G_COLOR_PRINCIPAL_OSCURO;
            ex_btn_Anterior.FlatAppearance.MouseDownBackColor = Colores.G_COLOR_PRINCIPAL_CLARO;
            ex_btn_Anterior.FlatAppearance.MouseOverBackColor = Colores.G_COLOR_PRINCIPAL_TRASLUCIDO;

            ex_btn_Primera.ForeColor = Colores.G_COLOR_PRINCIPAL_BASE;
            ex_btn_Primera.BackColor = Colores.G_COLOR_FONDO_BOTON;
            ex_btn_Primera.ForeColor = Colores.G_COLOR_PRINCIPAL_OSCURO;
            ex_btn_Primera.FlatAppearance.MouseDownBackColor = Colores.G_COLOR_PRINCIPAL_CLARO;
            ex_btn_Primera.FlatAppearance.MouseOverBackColor = Colores.G_COLOR_PRINCIPAL_TRASLUCIDO;

            ex_btn_Siguiente.ForeColor = Colores.G_COLOR_PRINCIPAL_BASE;
            ex_btn_Siguiente.BackColor = Colores.G_COLOR_FONDO_BOTON;
            ex_btn_Siguiente.ForeColor = Colores.G_COLOR_PRINCIPAL_OSCURO;
            ex_btn_Siguiente.FlatAppearance.MouseDownBackColor = Colores.G_COLOR_PRINCIPAL_CLARO;
            ex_btn_Siguiente.FlatAppearance.MouseOverBackColor = Colores.G_COLOR_PRINCIPAL_TRASLUCIDO;

            ex_btn_Ultima.ForeColor = Colores.G_COLOR_PRINCIPAL_BASE;
            ex_btn_Ultima.BackColor = Colores.G_COLOR_FONDO_BOTON;
            ex_btn_Ultima.ForeColor = Colores.G_COLOR_PRINCIPAL_OSCURO;
            ex_btn_Ultima.FlatAppearance.MouseDownBackColor = Colores.G_COLOR_PRINCIPAL_CLARO;
            ex_btn_Ultima.FlatAppearance.MouseOverBackColor = Colores.G_COLOR_PRINCIPAL_TRASLUCIDO;

            // TextBox
            ex_txt_PaginaActual.BackColor = Colores.G_COLOR_FONDO_BASE;
            // The text box takes its text colour and font through its own methods, not through the
            // ForeColor and Font properties used for the labels.
            ex_txt_PaginaActual.Selsaro_TextBox_ColorTexto(Colores.G_COLOR_TEXTO_ESCRITO);
            ex_txt_PaginaActual.Selsaro_TextBox_BordeColor_Foco = Colores.G_COLOR_ATENCION;
            ex_txt_PaginaActual.Selsaro_TextBox_BordeColor_Normal = Colores.G_COLOR_PRINCIPAL_BASE;
            ex_txt_PaginaActual.Selsaro_TextBox_FuenteTexto(Fuentes.G_FONT_TEXTOS);

            // Etiquetas
            ex_lbl_BarraDivisoria.BackColor = Colores.G_COLOR_FONDO_ETIQUETAS;
            ex_lbl_BarraDivisoria.ForeColor = Colores.G_COLOR_PRINCIPAL_OSCURO;
            ex_lbl_BarraDivisoria.Font = Fuentes.G_FONT_ETIQUETAS;

            ex_lbl_PaginasTotales.BackColor = Colores.G_COLOR_FONDO_ETIQUETAS;
            ex_lbl_PaginasTotales.ForeColor = Colores.G_COLOR_PRINCIPAL_OSCURO;
            ex_lbl_PaginasTotales.Font = Fuentes.G_FONT_ETIQUETAS;
        }
        #endregion

        #region "Variables"
        private int g_int_PaginasTotales = 1;
        /// <summary>
        /// Stores the total and shows it in the label as is, with no range check. It does not touch
        /// the button states, so set PaginaActual afterwards to refresh them against the new total.
        /// </summary>
        public int PaginasTotales
        {
            get { return g_int_PaginasTotales; }
            set 
            {
                g_int_PaginasTotales = value;                
                ex_lbl_PaginasTotales.Text = g_int_PaginasTotales.ToString();
            }
        }

        private int g_int_txt_ValorPaginaActual = 1;
        /// <summary>
        /// Works with the page number as typed, which is 1-based. Unlike PaginaActual, the setter
        /// writes value without adding 1, so after PaginaActual = 2 the box shows 3 and this getter
        /// returns 3.
        /// </summary>
        public int txt_ValorPaginaActual
        {
            // Reading this has a side effect: an empty, blank or non-numeric box is reset to "1"
            // and 1 is returned.
            get 
            {
                // En caso no tenga valor, lo inicializa con el mínimo
                g_int_txt_ValorPaginaActual = 1;

                // En caso exista valor, lo coloca en la variable correspondiente
                // Pasted text is not filtered by the keys, so it may not be a valid int, for
                // example digits past int.MaxValue or text with inner spaces.
                if (ex_txt_PaginaActual.Text.Trim().Length > 0 && int.TryParse(ex_txt_PaginaActual.Text, out int l_int_Pagina))
                {
                    g_int_txt_ValorPaginaActual = l_int_Pagina;
                }
                else
                {
                    ex_txt_PaginaActual.Text = "1";
                }


                // Retorna el valor de la página
                return g_int_txt_ValorPaginaActual;
            }
            set
            {
                g_int_txt_ValorPaginaActual = value;
                ex_txt_PaginaActual.Text = g_int_txt_ValorPaginaActual.ToString();
            }
        }
       
        private int g_int_PaginaActual = 1;
        /// <summary>
        /// Zero-based page index; the setter enables the buttons that can move from it and shows
        /// the index plus 1. With PaginasTotales = 5, value 0 disables first and previous and
        /// enables next and last, and 2 enables all four. Value 4 meets 4 &gt;= 5 - 1, so next and
        /// last are disabled. With PaginasTotales = 1 and value 0, 0 &gt;= 0 disables all four.
        /// Values are not clamped to the total.
        /// </summary>
        public int PaginaActual
        {
            get { return g_int_PaginaActual; }
            set 
            { 
                g_int_PaginaActual = value;
                // Si la página actual es mayor o igual que la cantidad de páginas totales - 1 (por la Última)
                if (g_int_PaginaActual >= (PaginasTotales - 1))
                {
                    // Primera página
                    ex_btn_Primera.Enabled = g_int_PaginaActual > 0;
                    // Página anterior
                    ex_btn_Anterior.Enabled = g_int_PaginaActual > 0;
                    // Página siguiente
                    ex_btn_Siguiente.Enabled = false;
                    // Última página
                    ex_btn_Ultima.Enabled = false;
                }
                else
                {                    
                    // Se la página actual es mayor que cero, el botón primero queda habilitado
                    if (g_int_PaginaActual > 0)
                    {
                        // Primera página
                        ex_btn_Primera.Enabled = true;
                        // Página anterior
                        ex_btn_Anterior.Enabled = true;
                        // Página siguiente
                        ex_btn_Siguiente.Enabled = true;
                        // Última página
                        ex_btn_Ultima.Enabled = true;
                    }                    
                    else
                    {
                        // Primera página
                        ex_btn_Primera.Enabled = false;
                        // Página anterior
                        ex_btn_Anterior.Enabled = false;
                        // Página siguiente
                        ex_btn_Siguiente.Enabled = true;
                        // Última página
                        ex_btn_Ultima.Enabled = true;
                    }
                }
                
                // Colocar el número de página
                ex_txt_PaginaActual.Text = (g_int_PaginaActual + 1).ToString();

            }
        }                                
        #endregion

        #region "Pagina: Eventos In, Out"
        /// <summary>
        /// Each button click is re-raised with the paginator as sender and the button's EventArgs.
        /// The paginator never changes the page on its own, so a subscriber must work out the new
        /// page and set PaginaActual.
        /// </summary>
        public event EventHandler Selsaro_Paginador_Evento_Primera_Click;
        private void btn_Primera_Click(object sender, EventArgs e)
        {
            if (Selsaro_Paginador_Evento_Primera_Click != null)
                Selsaro_Paginador_Evento_Primera_Click(this , e);
        }

        public event EventHandler Selsaro_Paginador_Evento_Anterior_Click;
        private void btn_Anterior_Click(object sender, EventArgs e)
        {
            if (Selsaro_Paginador_Evento_Anterior_Click != null)
                Selsaro_Paginador_Evento_Anterior_Click(this, e);
        }

        public event EventHandler Selsaro_Paginador_Evento_Siguiente_Click;
        private void btn_Siguiente_Click(object sender, EventArgs e)
        {
            if( Selsaro_Paginador_Evento_Siguiente_Click != null )
                Selsaro_Paginador_Evento_Siguiente_Click(this, e);
        }

        public event EventHandler Selsaro_Paginador_Evento_Ultima_Click;
        private void btn_Ultima_Click(object sender, EventArgs e)
        {
            if( Selsaro_Paginador_Evento_Ultima_Click != null )
                Selsaro_Paginador_Evento_Ultima_Click(this, e);
        }

        /// <summary>
        /// Raised only for keys that pass the digit filter below. Control characters such as
        /// Backspace and Enter pass too, so a subscriber can act on Enter.
        /// </summary>
        public event KeyPressEventHandler Selsaro_Paginador_Evento_PaginaActual_KeyPress;
        private void txt_PaginaActual_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Sólo acepta números
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) )
            {
                // Llama al evento
                if (Selsaro_Paginador_Evento_PaginaActual_KeyPress != null)
                    Selsaro_Paginador_Evento_PaginaActual_KeyPress(this, e);
            }
            else
            {
                // Marking the key handled keeps letters, signs and other non-digit characters out
                // of the box, and subscribers are not told about them.
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// TabStop is turned off after the layout is built, so tabbing skips the paginator itself.
        /// Its buttons also have TabStop false.
        /// </summary>
        public Selsaro_Paginador()
        {
            InitializeComponent();
            // Se quita el TabStop del paginador
            this.TabStop = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button clicks go to the handlers above, and the page box's
        /// Selsaro_TextBox_Evento_KeyPress, not the base KeyPress, goes to the digit filter. The
        /// right-hand controls are anchored top-right and the page box top-left-right, so widening
        /// the paginator stretches the box and keeps the right-hand group at the edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.ex_btn_Primera = new Selsaro_Button();
            this.ex_btn_Anterior = new Selsaro_Button();
            this.ex_btn_Siguiente = new Selsaro_Button();
            this.ex_btn_Ultima = new Selsaro_Button();
            this.ex_lbl_PaginasTotales = new Selsaro_Label();
            this.ex_lbl_BarraDivisoria = new Selsaro_Label();
            this.ex_txt_PaginaActual = new Selsaro_TextBox();
            this.SuspendLayout();
            // 
            // ex_btn_Primera
            // 
            this.ex_btn_Primera.BackColor = Color.Transparent;
            this.ex_btn_Primera.BackgroundImageLayout = ImageLayout.Stretch;
            this.ex_btn_Primera.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Primera.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Primera.Selsaro_Button_ToolTip = "";
            this.ex_btn_Primera.FlatAppearance.BorderSize = 0;
            this.ex_btn_Primera.FlatStyle = FlatStyle.Flat;
            this.ex_btn_Primera.Font = new Font("Fuentes_SigmaERP", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ex_btn_Primera.Location = new Point(3, 3);
            this.ex_btn_Primera.Margin = new Padding(0);
            this.ex_btn_Primera.Name = "ex_btn_Primera";
            this.ex_btn_Primera.Size = new Size(26, 32);
            this.ex_btn_Primera.TabIndex = 0;
            this.ex_btn_Primera.TabStop = false;
            this.ex_btn_Primera.Text = "3";
            this.ex_btn_Primera.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_Primera.UseVisualStyleBackColor = false;
            this.ex_btn_Primera.Click += new EventHandler(this.btn_Primera_Click);
            // 
            // ex_btn_Anterior
            // 
            this.ex_btn_Anterior.BackColor = Color.Transparent;
            this.ex_btn_Anterior.BackgroundImageLayout = ImageLayout.Stretch;
            this.ex_btn_Anterior.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Anterior.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Anterior.Selsaro_Button_ToolTip = "";
            this.ex_btn_Anterior.FlatAppearance.BorderSize = 0;
            this.ex_btn_Anterior.FlatStyle = FlatStyle.Flat;
            this.ex_btn_Anterior.Font = new Font("Fuentes_SigmaERP", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ex_btn_Anterior.Location = new Point(33, 3);
            this.ex_btn_Anterior.Margin = new Padding(0);
            this.ex_btn_Anterior.Name = "ex_btn_Anterior";
            this.ex_btn_Anterior.Size = new Size(26, 32);
            this.ex_btn_Anterior.TabIndex = 1;
            this.ex_btn_Anterior.TabStop = false;
            this.ex_btn_Anterior.Text = "1";
            this.ex_btn_Anterior.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_Anterior.UseVisualStyleBackColor = false;
            this.ex_btn_Anterior.Click += new EventHandler(this.btn_Anterior_Click);
            // 
            // ex_btn_Siguiente
            // 
            this.ex_btn_Siguiente.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ex_btn_Siguiente.BackColor = Color.Transparent;
            this.ex_btn_Siguiente.BackgroundImageLayout = ImageLayout.Stretch;
            this.ex_btn_Siguiente.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Siguiente.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Siguiente.Selsaro_Button_ToolTip = "";
            this.ex_btn_Siguiente.FlatAppearance.BorderSize = 0;
            this.ex_btn_Siguiente.FlatStyle = FlatStyle.Flat;
            this.ex_btn_Siguiente.Font = new Font("Fuentes_SigmaERP", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ex_btn_Siguiente.Location = new Point(342, 3);
            this.ex_btn_Siguiente.Margin = new Padding(0);
            this.ex_btn_Siguiente.Name = "ex_btn_Siguiente";
            this.ex_btn_Siguiente.Size = new Size(26, 32);
            this.ex_btn_Siguiente.TabIndex = 2;
            this.ex_btn_Siguiente.TabStop = false;
            this.ex_btn_Siguiente.Text = "2";
            this.ex_btn_Siguiente.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_Siguiente.UseVisualStyleBackColor = false;
            this.ex_btn_Siguiente.Click += new EventHandler(this.btn_Siguiente_Click);
            // 
            // ex_btn_Ultima
            // 
            this.ex_btn_Ultima.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ex_btn_Ultima.BackColor = Color.Transparent;
            this.ex_btn_Ultima.BackgroundImageLayout = ImageLayout.Stretch;
            this.ex_btn_Ultima.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.ex_btn_Ultima.Selsaro_Button_ReadOnly = false;
            this.ex_btn_Ultima.Selsaro_Button_ToolTip = "";
            this.ex_btn_Ultima.FlatAppearance.BorderSize = 0;
            this.ex_btn_Ultima.FlatStyle = FlatStyle.Flat;
            this.ex_btn_Ultima.Font = new Font("Fuentes_SigmaERP", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ex_btn_Ultima.Location = new Point(372, 3);
            this.ex_btn_Ultima.Margin = new Padding(0);
            this.ex_btn_Ultima.Name = "ex_btn_Ultima";
            this.ex_btn_Ultima.Size = new Size(26, 32);
            this.ex_btn_Ultima.TabIndex = 3;
            this.ex_btn_Ultima.TabStop = false;
            this.ex_btn_Ultima.Text = "4";
            this.ex_btn_Ultima.TextAlign = ContentAlignment.BottomCenter;
            this.ex_btn_Ultima.UseVisualStyleBackColor = false;
            this.ex_btn_Ultima.Click += new EventHandler(this.btn_Ultima_Click);
            // 
            // ex_lbl_PaginasTotales
            // 
            this.ex_lbl_PaginasTotales.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ex_lbl_PaginasTotales.Location = new Point(214, 7);
            this.ex_lbl_PaginasTotales.Name = "ex_lbl_PaginasTotales";
            this.ex_lbl_PaginasTotales.Size = new Size(118, 25);
            this.ex_lbl_PaginasTotales.TabIndex = 4;
            this.ex_lbl_PaginasTotales.Text = "999999999";
            this.ex_lbl_PaginasTotales.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ex_lbl_BarraDivisoria
            // 
            this.ex_lbl_BarraDivisoria.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ex_lbl_BarraDivisoria.Location = new Point(193, 7);
            this.ex_lbl_BarraDivisoria.Name = "ex_lbl_BarraDivisoria";
            this.ex_lbl_BarraDivisoria.Size = new Size(15, 25);
            this.ex_lbl_BarraDivisoria.TabIndex = 5;
            this.ex_lbl_BarraDivisoria.Text = "/";
            this.ex_lbl_BarraDivisoria.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ex_txt_PaginaActual
            // 
            this.ex_txt_PaginaActual.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ex_txt_PaginaActual.Selsaro_TextBox_BordeColor_Foco = Color.Red;
            this.ex_txt_PaginaActual.Selsaro_TextBox_BordeColor_Normal = Color.Black;
            this.ex_txt_PaginaActual.Selsaro_TextBox_Fondo = SystemColors.Window;
            this.ex_txt_PaginaActual.Selsaro_TextBox_MaxLength = 32767;
            this.ex_txt_PaginaActual.Selsaro_TextBox_Multiline = false;
            this.ex_txt_PaginaActual.Selsaro_TextBox_NoBloquear = true;
            this.ex_txt_PaginaActual.Selsaro_TextBox_Obligatorio = false;
            this.ex_txt_PaginaActual.Selsaro_TextBox_PasswordChar = '\0';
            this.ex_txt_PaginaActual.Selsaro_TextBox_ReadOnly = false;
            this.ex_txt_PaginaActual.Selsaro_TextBox_ScrollBars = ScrollBars.None;
            this.ex_txt_PaginaActual.Selsaro_TextBox_TabStop_Txt = true;
            this.ex_txt_PaginaActual.Selsaro_TextBox_TextAlign = HorizontalAlignment.Right;
            this.ex_txt_PaginaActual.Selsaro_TextBox_Texto_Inicial = "999999999";
            this.ex_txt_PaginaActual.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.ex_txt_PaginaActual.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.ex_txt_PaginaActual.Selsaro_TextBox_Tipos = Selsaro_Aplicacion.General.Enumerados.G_ENUM_TEXTBOX_TIPODATO.Texto;
            this.ex_txt_PaginaActual.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.ex_txt_PaginaActual.Location = new Point(78, 9);
            this.ex_txt_PaginaActual.Margin = new Padding(0);
            this.ex_txt_PaginaActual.Name = "ex_txt_PaginaActual";
            this.ex_txt_PaginaActual.Padding = new Padding(2);
            this.ex_txt_PaginaActual.Size = new Size(111, 25);
            this.ex_txt_PaginaActual.TabIndex = 6;
            this.ex_txt_PaginaActual.Text = "999999999";
            this.ex_txt_PaginaActual.Selsaro_TextBox_Evento_KeyPress += new KeyPressEventHandler(this.txt_PaginaActual_KeyPress);
            // 
            // Selsaro_Paginador
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ex_txt_PaginaActual);
            this.Controls.Add(this.ex_lbl_BarraDivisoria);
            this.Controls.Add(this.ex_lbl_PaginasTotales);
            this.Controls.Add(this.ex_btn_Ultima);
            this.Controls.Add(this.ex_btn_Siguiente);
            this.Controls.Add(this.ex_btn_Anterior);
            this.Controls.Add(this.ex_btn_Primera);
            this.Name = "Selsaro_Paginador";
            this.Size = new Size(405, 39);
            this.ResumeLayout(false);
        }
    }
}
