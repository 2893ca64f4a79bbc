/*
 * Keeps a horizontal strip of buttons, one per open embedded screen, in step with the shared
 * screen panels held in Variables. Add_Boton_PantallaAbierta stores each screen's model under an
 * ever-increasing key, puts the new button at the left edge and pushes older buttons right.
 * Delete, Add_Texto_NombrePantalla_Descripciones and Update_Texto_NombrePantalla find buttons by a
 * control name built from that key, then shift the older buttons to keep the spacing.
 * Seleccionar_Pantalla is the routine that shows a screen: it hides the previously selected one,
 * marks the buttons and records the selected key. The arrow buttons scroll the strip inside its
 * container by a fixed step.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_MenuSuperior : UserControl
    {
        #region Variables_Propiedades_Interna_Globales

        /// <summary>
        /// Horizontal scroll step, in pixels, applied by the two arrow buttons to the strip's X
        /// position.
        /// </summary>
        private int g_int_Movimiento = 278;
        /// <summary>
        /// Gap, in pixels, used as the strip's left margin, as the button Y offset and as the
        /// spacing between neighbouring buttons.
        /// </summary>
        private int g_int_MargenEntreBotones = 3;
        /// <summary>
        /// Fixed part of a button's width, added to the four measured text widths in
        /// Add_Boton_PantallaAbierta.
        /// </summary>
        private int g_int_AnchoBoton = 59;
        /// <summary>
        /// Width of the close area inside a button, used only when Update_Texto_NombrePantalla
        /// recomputes the button's full width.
        /// </summary>
        private int g_int_AnchoBoton_Cerrar = 23;
        /// <summary>
        /// Width given to the code or action label when its text measured as empty, so the
        /// separators after it still get a position.
        /// </summary>
        private int g_int_AnchoMinimo = 2;
        /// <summary>
        /// Padding added to every measured text width; a padded width of 5 or less means the text
        /// measured 0 pixels.
        /// </summary>
        private int g_int_AnchoAuxiliar = 5;
        private int g_int_Espacio_Separadores = 3;
        private int g_int_Ancho_Separadores = 1;
        /// <summary>
        /// Height of every button created by Add_Boton_PantallaAbierta.
        /// </summary>
        private int g_int_AltoBoton = 26;
        /// <summary>
        /// Only ever incremented, so each key is unique for the life of the control and a larger
        /// key always means a newer button. Keys start at 1, so key 0 never names a button.
        /// </summary>
        private int g_int_Contador = 0;
        /// <summary>
        /// Key of the button currently marked as selected; -1 means none, and no button is ever
        /// named with -1, so the first selection finds nothing to deselect.
        /// </summary>
        private int g_int_Key_BotonSeleccionado = -1;

        /// <summary>
        /// Open screens keyed by g_int_Contador. A button's control name is
        /// "usc_BotonPantallaAbierta" plus its key, which is how every method finds the button for
        /// an entry.
        /// </summary>
        private Dictionary<int, INTERNO_MenuSuperior_Modelo> g_dct_PantallasAbiertas = new Dictionary<int, INTERNO_MenuSuperior_Modelo>();

        #endregion

        #region Constructor

        public Selsaro_MenuSuperior()
        {
            InitializeComponent();
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// The label's text is the running count as a string; Delete parses it with int.Parse, so
        /// it must stay an integer string.
        /// </summary>
        public string Selsaro_MenuSuperior_Total_NumeroProcesosAbiertos
        {
            get { return lbl_TotalProcesosAbiertos.Text; }
            set { lbl_TotalProcesosAbiertos.Text = value; }
        }

        #endregion Propiedades

        #region Funciones

        /// <summary>
        /// Applies the current global palette to the arrows, panels and background, and reloads the
        /// images of the two buttons that use one.
        /// </summary>
        public void Cambiar_Colores()
        {
            btn_Mover_Izquierda.ForeColor = Colores.G_COLOR_PRINCIPAL_BASE;
            btn_Mover_Derecha.ForeColor = Colores.G_COLOR_PRINCIPAL_BASE;
            panel1.BackColor = Colores.G_COLOR_FONDO_BASE;

            pnl_Contenedor.BackColor = Colores.G_COLOR_PRINCIPAL_CLARO;
            this.BackColor = Colores.G_COLOR_PRINCIPAL_BASE;

            Imagenes.Asignar_Imagen(btn_MostrarImagenesPantallas);

            Imagenes.Asignar_Imagen(btn_CerrarTodasPantallas);
        }

        /// <summary>
        /// Stores the model, builds its button, widens the strip and selects the new screen.
        /// Example: the first button, 249 wide, goes to X=3 and the strip becomes 0+249+3=252 wide;
        /// a second button 200 wide also goes to X=3, the strip grows to 455, and the first moves
        /// to 3+200+3=206.
        /// </summary>
        public void Add_Boton_PantallaAbierta(INTERNO_MenuSuperior_Modelo _mdl_INTERNO_MenuSuperior_Modelo)
        {
            // Incremented before use, so the first key is 1.
            g_int_Contador++;
            g_dct_PantallasAbiertas.Add(g_int_Contador, _mdl_INTERNO_MenuSuperior_Modelo);

            Selsaro_Button_MenuSuperior C_Button = new Selsaro_Button_MenuSuperior();
            // Each new button starts at the left edge; older ones are moved right further down.
            C_Button.Location = new Point(g_int_MargenEntreBotones, g_int_MargenEntreBotones);
            C_Button.Name = "usc_BotonPantallaAbierta" + g_int_Contador;

            // Each of the four texts is measured in the large text font and padded by 5. Example:
            // widths 40, 100, 0 and 30 become 45, 105, 5 and 35.
            int int_AnchoTexto_EmpresaCodigo = Funciones.Calcular_AnchoTexto_EnPixeles(_mdl_INTERNO_MenuSuperior_Modelo.Empresa_Codigo, C_Button.CreateGraphics(), Fuentes.G_FONT_TEXTOS_GRANDE) + g_int_AnchoAuxiliar;
            int int_AnchoTexto_NombrePantalla = Funciones.Calcular_AnchoTexto_EnPixeles(_mdl_INTERNO_MenuSuperior_Modelo.Nombre_Pantalla, C_Button.CreateGraphics(), Fuentes.G_FONT_TEXTOS_GRANDE) + g_int_AnchoAuxiliar;
            int int_AnchoTexto_CodigoRegistro = Funciones.Calcular_AnchoTexto_EnPixeles(_mdl_INTERNO_MenuSuperior_Modelo.CodigoRegistro, C_Button.CreateGraphics(), Fuentes.G_FONT_TEXTOS_GRANDE) + g_int_AnchoAuxiliar;
            int int_AnchoTexto_TipoAccion = Funciones.Calcular_AnchoTexto_EnPixeles(_mdl_INTERNO_MenuSuperior_Modelo.TipoAccion, C_Button.CreateGraphics(), Fuentes.G_FONT_TEXTOS_GRANDE) + g_int_AnchoAuxiliar;

            // With the example widths the button is 59+45+105+5+35 = 249 pixels wide.
            C_Button.Size = new System.Drawing.Size(g_int_AnchoBoton + int_AnchoTexto_EmpresaCodigo + int_AnchoTexto_NombrePantalla + int_AnchoTexto_CodigoRegistro + int_AnchoTexto_TipoAccion, g_int_AltoBoton);

            C_Button.Interna_EmpresaCodigo_Label.Size = new Size(int_AnchoTexto_EmpresaCodigo, C_Button.Interna_EmpresaCodigo_Label.Size.Height);

            // Each separator sits 3 pixels after the end of the label before it, and the next
            // label starts 1+3 pixels after the separator, so the layout is built left to right in
            // sequence.
            C_Button.Interna_Separador1_Panel.Location = new Point(C_Button.Interna_EmpresaCodigo_Label.Location.X + int_AnchoTexto_EmpresaCodigo + g_int_Espacio_Separadores, C_Button.Interna_Separador1_Panel.Location.Y);

            C_Button.Interna_NombrePantalla_Label.Location = new Point(C_Button.Interna_Separador1_Panel.Location.X + g_int_Ancho_Separadores + g_int_Espacio_Separadores, C_Button.Interna_NombrePantalla_Label.Location.Y);
            C_Button.Interna_NombrePantalla_Label.Size = new Size(int_AnchoTexto_NombrePantalla, C_Button.Interna_NombrePantalla_Label.Size.Height);

            C_Button.Interna_Separador2_Panel.Location = new Point(C_Button.Interna_NombrePantalla_Label.Location.X + int_AnchoTexto_NombrePantalla + g_int_Espacio_Separadores, C_Button.Interna_Separador2_Panel.Location.Y);

            // A padded width of 5 or less means the text measured 0 pixels, so the label shrinks
            // to 2. The button width set above already included the padded 5.
            if (int_AnchoTexto_CodigoRegistro <= g_int_AnchoAuxiliar)
            {
                int_AnchoTexto_CodigoRegistro = g_int_AnchoMinimo;
            }

            C_Button.Interna_CodigoAModificar_Label.Location = new Point(C_Button.Interna_Separador2_Panel.Location.X + g_int_Ancho_Separadores + g_int_Espacio_Separadores, C_Button.Interna_CodigoAModificar_Label.Location.Y);
            C_Button.Interna_CodigoAModificar_Label.Size = new Size(int_AnchoTexto_CodigoRegistro, C_Button.Interna_CodigoAModificar_Label.Size.Height);

            C_Button.Interna_Separador3_Panel.Location = new Point(C_Button.Interna_CodigoAModificar_Label.Location.X + int_AnchoTexto_CodigoRegistro + g_int_Espacio_Separadores, C_Button.Interna_Separador3_Panel.Location.Y);

            if (int_AnchoTexto_TipoAccion <= g_int_AnchoAuxiliar)
            {
                int_AnchoTexto_TipoAccion = g_int_AnchoMinimo;
            }

            C_Button.Interna_TipoAccion_Label.Location = new Point(C_Button.Interna_Separador3_Panel.Location.X + g_int_Ancho_Separadores + g_int_Espacio_Separadores, C_Button.Interna_TipoAccion_Label.Location.Y);
            C_Button.Interna_TipoAccion_Label.Size = new Size(int_AnchoTexto_TipoAccion, C_Button.Interna_TipoAccion_Label.Size.Height);

            C_Button.Selsaro_Button_MenuSuperior_EmpresaCodigo = _mdl_INTERNO_MenuSuperior_Modelo.Empresa_Codigo;
            C_Button.Selsaro_Button_MenuSuperior_NombrePantalla = _mdl_INTERNO_MenuSuperior_Modelo.Nombre_Pantalla;
            C_Button.Selsaro_Button_MenuSuperior_Indentificador = _mdl_INTERNO_MenuSuperior_Modelo.Identificador;
            C_Button.Selsaro_Button_MenuSuperior_CodigoAModificar = _mdl_INTERNO_MenuSuperior_Modelo.CodigoRegistro;
            C_Button.Selsaro_Button_MenuSuperior_TipoAccion = _mdl_INTERNO_MenuSuperior_Modelo.TipoAccion;

            // Both events come back into this control: a click selects the screen, and the close
            // action goes through Evento_Cerrar.
            C_Button.Selsaro_Button_MenuSuperior_Evento_Click += Evento_Click;
            C_Button.Selsaro_Button_MenuSuperior_Evento_Cerrar += Evento_Cerrar;
            C_Button.Selsaro_Button_MenuSuperior_ToolTip = _mdl_INTERNO_MenuSuperior_Modelo.Descripcion_Completa;
            pnl_Pantallas.Controls.Add(C_Button);

            //-> Aumentar el ancho al añadir nuevo botón.
            pnl_Pantallas.Size = new Size(pnl_Pantallas.Size.Width + C_Button.Width + g_int_MargenEntreBotones, pnl_Pantallas.Size.Height);

            //-> Desplazar hacia la derecha todos los controles añadidos, excepto el que acabamos de añadir.
            if (g_dct_PantallasAbiertas.Count > 0)
            {
                // Only keys below the new one, which are the older buttons, are shifted; each
                // moves right by the new button's width plus the margin so the spacing stays 3
                // pixels.
                foreach (int int_Key in g_dct_PantallasAbiertas.Where(m => m.Key < g_int_Contador).Select(m => m.Key))
                {
                    Selsaro_Button_MenuSuperior usc_ButtonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + int_Key, false).FirstOrDefault();
                    if (usc_ButtonPantallaAbierta != null)
                    {
                        usc_ButtonPantallaAbierta.Location = new Point(usc_ButtonPantallaAbierta.Location.X + C_Button.Width + g_int_MargenEntreBotones, usc_ButtonPantallaAbierta.Location.Y);
                    }
                }
            }

            // Selecting here shows the new screen and hides whichever screen was selected before.
            Seleccionar_Pantalla(_mdl_INTERNO_MenuSuperior_Modelo.Identificador);
        }

        /// <summary>
        /// Removes the button for the identifier, closes the gap it leaves, updates the shared
        /// lists and the count label, then selects another screen or hides the main split container
        /// when none are left.
        /// </summary>
        public void Delete(string _str_Identificador)
        {
            // If the identifier is not found, FirstOrDefault returns a default pair with no
            // value, and nothing changes.
            KeyValuePair<int, INTERNO_MenuSuperior_Modelo> obj_PantallasAbierta = g_dct_PantallasAbiertas.Where(m => m.Value.Identificador.Equals(_str_Identificador)).FirstOrDefault();
            if (obj_PantallasAbierta.Value == null)
                return;

            // The lookup goes by control name, so the dictionary key of the removed entry must
            // still be known here, before it is removed from the dictionary.
            Selsaro_Button_MenuSuperior  usc_BotonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + obj_PantallasAbierta.Key, false).FirstOrDefault();
            if (usc_BotonPantallaAbierta != null)
            {
                //-> Disminuir el ancho al eliminar botón.
                pnl_Pantallas.Controls.Remove(usc_BotonPantallaAbierta);
                pnl_Pantallas.Size = new Size(pnl_Pantallas.Size.Width - usc_BotonPantallaAbierta.Width, pnl_Pantallas.Size.Height);
            }
            // The margin is taken off outside the null check, so it is subtracted for every
            // open screen removed.
            pnl_Pantallas.Size = new Size(pnl_Pantallas.Size.Width - g_int_MargenEntreBotones, pnl_Pantallas.Size.Height);

            // Removing the entry before the shift loop keeps the removed key out of the loop's
            // results.
            g_dct_PantallasAbiertas.Remove(obj_PantallasAbierta.Key);

            //-> Desplazar hacia la izquierda todos los controles menores al Índice del que hemos eliminado.
            if (g_dct_PantallasAbiertas.Count > 0)
            {
                // Only older buttons, with smaller keys, sit to the right of the removed one; each
                // moves left by the removed width plus the margin. Newer buttons stay where they
                // are.
                foreach (int int_Key in g_dct_PantallasAbiertas.Where(m => m.Key < obj_PantallasAbierta.Key).Select(m => m.Key))
                {
                    Selsaro_Button_MenuSuperior usc_ButtonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + int_Key, false).FirstOrDefault();
                    if (usc_ButtonPantallaAbierta != null)
                    {
                        usc_ButtonPantallaAbierta.Location = new Point(usc_ButtonPantallaAbierta.Location.X - usc_BotonPantallaAbierta.Width - g_int_MargenEntreBotones, usc_ButtonPantallaAbierta.Location.Y);
                    }
                }
            }

            // The identifier is also dropped from the global list of open screens shared with
            // other code.
            Variables.G_LST_PANTALLASABIERTAS.Remove(_str_Identificador);

            //-> Modificar el Total de procesos que tenemos abiertos.
            Selsaro_MenuSuperior_Total_NumeroProcesosAbiertos = (int.Parse(Selsaro_MenuSuperior_Total_NumeroProcesosAbiertos) - 1).ToString();

            //-> Eliminar la captura de la pantalla si la hay.
            if (Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS.Count > 0 && Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS.ContainsKey(_str_Identificador))
            {
                Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS.Remove(_str_Identificador);
            }

            // After a removal, selection falls to the last entry in the dictionary's enumeration
            // order.
            if (g_dct_PantallasAbiertas.Count > 0)
            {
                Seleccionar_Pantalla(g_dct_PantallasAbiertas.LastOrDefault().Value.Identificador);
            }
            else
            {
                // With no screens left the main split container is hidden, since there is nothing
                // to show in it.
                Variables.G_SPL_PANTALLASPRINCIPAL.Visible = false;
            }
        }

        /// <summary>
        /// Puts a record code into the matching button, appends it to the screen's breadcrumb title
        /// and widens the button and strip by the code's padded width. An unknown identifier gives
        /// key 0, which names no button, so nothing happens.
        /// </summary>
        public void Add_Texto_NombrePantalla_Descripciones(string _str_Identificador, string _str_Texto_ADD)
        {
            KeyValuePair<int, INTERNO_MenuSuperior_Modelo> obj_PantallasAbierta = g_dct_PantallasAbiertas.Where(m => m.Value.Identificador.Equals(_str_Identificador)).FirstOrDefault();

            Selsaro_Button_MenuSuperior usc_BotonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + obj_PantallasAbierta.Key, false).FirstOrDefault();
            if (usc_BotonPantallaAbierta != null)
            {
                usc_BotonPantallaAbierta.Selsaro_Button_MenuSuperior_CodigoAModificar = _str_Texto_ADD;

                //---------------------------------------------------------------------------------------------------------------------

                Selsaro_Formularios.P_Base c_Pantalla = Variables.G_PNL_PANTALLASEMPOTRADAS.Controls.Cast<P_Base>().FirstOrDefault(control => object.Equals(control.Tag, _str_Identificador));
                if (c_Pantalla != null)
                {
                    c_Pantalla.P_Base_TituloPantalla_CaminoHormigas = c_Pantalla.P_Base_TituloPantalla_CaminoHormigas + " [" + _str_Texto_ADD + "] -> Mod.";

                    usc_BotonPantallaAbierta.Selsaro_Button_MenuSuperior_ToolTip = Funciones_MenuSuperior.FormarTexto_DescripcionLarga(c_Pantalla);
                }

                // Measured with the normal text font, not the large one used when the button was
                // created, and padded by 5.
                int int_AnchoTexto_CodigoAModificar = Funciones.Calcular_AnchoTexto_EnPixeles(_str_Texto_ADD, usc_BotonPantallaAbierta.CreateGraphics(), Fuentes.G_FONT_TEXTOS) + g_int_AnchoAuxiliar;

                // The code label, the third separator and the action label are laid out again from
                // the second separator, in the same order and spacing as in
                // Add_Boton_PantallaAbierta.
                usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Location = new Point(usc_BotonPantallaAbierta.Interna_Separador2_Panel.Location.X + g_int_Ancho_Separadores + g_int_Espacio_Separadores, usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Location.Y);
                usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Size = new Size(int_AnchoTexto_CodigoAModificar, usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Size.Height);

                usc_BotonPantallaAbierta.Interna_Separador3_Panel.Location = new Point(usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Location.X + int_AnchoTexto_CodigoAModificar + g_int_Espacio_Separadores, usc_BotonPantallaAbierta.Interna_Separador3_Panel.Location.Y);

                usc_BotonPantallaAbierta.Interna_TipoAccion_Label.Location = new Point(usc_BotonPantallaAbierta.Interna_Separador3_Panel.Location.X + g_int_Ancho_Separadores + g_int_Espacio_Separadores, usc_BotonPantallaAbierta.Interna_TipoAccion_Label.Location.Y);

                // The button and the strip each grow by the full new code width.
                usc_BotonPantallaAbierta.Size = new Size(usc_BotonPantallaAbierta.Size.Width + int_AnchoTexto_CodigoAModificar, usc_BotonPantallaAbierta.Size.Height);

                pnl_Pantallas.Size = new Size(pnl_Pantallas.Size.Width + int_AnchoTexto_CodigoAModificar, pnl_Pantallas.Size.Height);

                if (g_dct_PantallasAbiertas.Count > 0)
                {
                    // Older buttons, with smaller keys, sit to the right of this one and move
                    // right by the same width.
                    foreach (int int_Key in g_dct_PantallasAbiertas.Where(m => m.Key < obj_PantallasAbierta.Key).Select(m => m.Key))
                    {
                        Selsaro_Button_MenuSuperior usc_ButtonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + int_Key, false).FirstOrDefault();
                        if (usc_ButtonPantallaAbierta != null)
                        {
                            usc_ButtonPantallaAbierta.Location = new Point(usc_ButtonPantallaAbierta.Location.X + int_AnchoTexto_CodigoAModificar, usc_ButtonPantallaAbierta.Location.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the screen's breadcrumb title to its plain title, shrinks the code label to the
        /// minimum width, recomputes the button's width from its inner layout and lays out the
        /// older buttons again from this button's new right edge.
        /// </summary>
        public void Update_Texto_NombrePantalla(string _str_Identificador)
        {
            Selsaro_Formularios.P_Base c_Pantalla = Variables.G_PNL_PANTALLASEMPOTRADAS.Controls.Cast<P_Base>().FirstOrDefault(control => object.Equals(control.Tag, _str_Identificador));
            if (c_Pantalla != null)
            {
                KeyValuePair<int, INTERNO_MenuSuperior_Modelo> obj_PantallasAbierta = g_dct_PantallasAbiertas.Where(m => m.Value.Identificador.Equals(_str_Identificador)).FirstOrDefault();

                Selsaro_Button_MenuSuperior usc_BotonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + obj_PantallasAbierta.Key, false).FirstOrDefault();
                if (usc_BotonPantallaAbierta != null)
                {
                    c_Pantalla.P_Base_TituloPantalla_CaminoHormigas = c_Pantalla.P_Base_TituloPantalla;

                    usc_BotonPantallaAbierta.Selsaro_Button_MenuSuperior_ToolTip = Funciones_MenuSuperior.FormarTexto_DescripcionLarga(c_Pantalla);

                    // Kept so the strip can be adjusted by the change in this button's width.
                    int int_AnchoInicial = usc_BotonPantallaAbierta.Size.Width;

                    int int_AnchoTexto_CodigoAModificar = g_int_AnchoMinimo;

                    usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Location = new Point(usc_BotonPantallaAbierta.Interna_Separador2_Panel.Location.X + g_int_Ancho_Separadores + g_int_Espacio_Separadores, usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Location.Y);
                    usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Size = new Size(int_AnchoTexto_CodigoAModificar, usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Size.Height);

                    usc_BotonPantallaAbierta.Interna_Separador3_Panel.Location = new Point(usc_BotonPantallaAbierta.Interna_CodigoAModificar_Label.Location.X + int_AnchoTexto_CodigoAModificar + g_int_Espacio_Separadores, usc_BotonPantallaAbierta.Interna_Separador3_Panel.Location.Y);

                    usc_BotonPantallaAbierta.Interna_TipoAccion_Label.Location = new Point(usc_BotonPantallaAbierta.Interna_Separador3_Panel.Location.X + g_int_Ancho_Separadores + g_int_Espacio_Separadores, usc_BotonPantallaAbierta.Interna_TipoAccion_Label.Location.Y);

                    // The width runs to the end of the action label, then 5 pixels of padding, the
                    // 23-pixel close area and another 5.
                    int int_AnchoFinal = usc_BotonPantallaAbierta.Interna_TipoAccion_Label.Location.X + usc_BotonPantallaAbierta.Interna_TipoAccion_Label.Size.Width + g_int_AnchoAuxiliar + g_int_AnchoBoton_Cerrar + g_int_AnchoAuxiliar;
                    usc_BotonPantallaAbierta.Size = new Size(int_AnchoFinal, usc_BotonPantallaAbierta.Size.Height);

                    // Left edge of the next older button: this button's right edge plus the
                    // margin. Example: a button at X=3 that is now 260 wide puts the next one at
                    // 3+260+3=266.
                    int int_PosicionX = usc_BotonPantallaAbierta.Location.X + usc_BotonPantallaAbierta.Size.Width + g_int_MargenEntreBotones;

                    // The strip changes by the button's width change, plus a fixed 4 pixels.
                    pnl_Pantallas.Size = new Size(pnl_Pantallas.Size.Width - int_AnchoInicial + int_AnchoFinal + 4, pnl_Pantallas.Size.Height);

                    if (g_dct_PantallasAbiertas.Count > 0)
                    {
                        // Descending key order visits the nearest older button first, so each is
                        // placed right after the previous one and its right edge plus the margin
                        // becomes the next start.
                        foreach (int int_Key in g_dct_PantallasAbiertas.Where(m => m.Key < obj_PantallasAbierta.Key).OrderByDescending(n => n.Key).Select(m => m.Key))
                        {
                            Selsaro_Button_MenuSuperior usc_ButtonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + int_Key, false).FirstOrDefault();
                            if (usc_ButtonPantallaAbierta != null)
                            {
                                usc_ButtonPantallaAbierta.Location = new Point(int_PosicionX, usc_ButtonPantallaAbierta.Location.Y);
                            }

                            int_PosicionX = usc_ButtonPantallaAbierta.Location.X + usc_ButtonPantallaAbierta.Size.Width + g_int_MargenEntreBotones;
                        }
                    }
                }
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// A blank identifier is ignored; otherwise the trimmed identifier is passed to
        /// Seleccionar_Pantalla.
        /// </summary>
        private void Evento_Click(object sender, EventArgs e)
        {
            if (((Selsaro_Button_MenuSuperior)sender).Selsaro_Button_MenuSuperior_Indentificador.Trim().Length > 0)
            {
                Seleccionar_Pantalla(((Selsaro_Button_MenuSuperior)sender).Selsaro_Button_MenuSuperior_Indentificador.Trim());
            }
        }

        /// <summary>
        /// Brings the screen forward and selects its button before calling the screen's exit
        /// routine, so the screen being closed is the one shown when that routine runs.
        /// </summary>
        private void Evento_Cerrar(object sender, EventArgs e)
        {
            if (((Selsaro_Button_MenuSuperior)sender).Selsaro_Button_MenuSuperior_Indentificador.Trim().Length > 0)
            {
                // The screen is matched on the untrimmed identifier, while selection below uses
                // the trimmed one.
                Selsaro_Formularios.P_Base c_Pantalla = Variables.G_PNL_PANTALLASEMPOTRADAS.Controls.Cast<P_Base>().FirstOrDefault(control => object.Equals(control.Tag, ((Selsaro_Button_MenuSuperior)sender).Selsaro_Button_MenuSuperior_Indentificador));
                if (c_Pantalla != null)
                {
                    if (((Selsaro_Button_MenuSuperior)sender).Selsaro_Button_MenuSuperior_Indentificador.Trim().Length > 0)
                    {
                        Seleccionar_Pantalla(((Selsaro_Button_MenuSuperior)sender).Selsaro_Button_MenuSuperior_Indentificador.Trim());
                    }

                    c_Pantalla.Show();
                    c_Pantalla.Focus();
                    c_Pantalla.BringToFront();
                    c_Pantalla.Visible = true;

                    ((P_Base)c_Pantalla).Salir_P_Base_EjecutandoEvento();
                }
            }
        }

        #endregion

        #region Funciones_Seleccionar_Pantalla
        /// <summary>
        /// An empty identifier, or one with no screen in the embedded panel, changes nothing.
        /// Otherwise the secondary panel is hidden and collapsed, the screen is raised, the
        /// previous screen is hidden and its button deselected, and the new button is marked.
        /// </summary>
        public void Seleccionar_Pantalla(string _str_Identificador)
        {
            Selsaro_Formularios.P_Base c_Pantalla = null;
            if(_str_Identificador != "")
            {
                c_Pantalla = Variables.G_PNL_PANTALLASEMPOTRADAS.Controls.Cast<P_Base>().FirstOrDefault(control => object.Equals(control.Tag, _str_Identificador));
                if (c_Pantalla != null)
                {
                    //-> Ocultar todos los paneles.
                    Variables.G_PNL_PANTALLASEMPOTRADAS_SECUNDARIA.Visible = false;

                    // Collapsing Panel2 leaves the whole split container to the main screen panel.
                    Variables.G_SPL_PANTALLASPRINCIPAL.Panel2Collapsed = true;

                    // The secondary panel logic is told about the selection before the screen is
                    // raised.
                    Funciones_PanelSecundario.Seleccionar_Pantalla_DesdePrincipal(_str_Identificador);
                    
                    //-> Traer al principal la pantalla seleccionada.
                    c_Pantalla.Show();
                    c_Pantalla.Focus();
                    c_Pantalla.BringToFront();

                    //-> Asignar el botón como seleccionado y mostrar su pantalla.
                    KeyValuePair<int, INTERNO_MenuSuperior_Modelo> obj_PantallasAbierta = g_dct_PantallasAbiertas.Where(m => m.Value.Identificador.Equals(_str_Identificador)).FirstOrDefault();

                    Selsaro_Button_MenuSuperior usc_BotonPantallaAbierta = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + obj_PantallasAbierta.Key, false).FirstOrDefault();
                    // Only when the selection changes is the previous button deselected and its
                    // screen hidden; selecting the current screen again leaves it visible.
                    if (obj_PantallasAbierta.Key != g_int_Key_BotonSeleccionado)
                    {
                        //-> Desaparecer botón y pantalla anterior
                        Selsaro_Button_MenuSuperior usc_pantallaAbierta_Anterior = (Selsaro_Button_MenuSuperior)pnl_Pantallas.Controls.Find("usc_BotonPantallaAbierta" + g_int_Key_BotonSeleccionado, false).FirstOrDefault();
                        if (usc_pantallaAbierta_Anterior != null)
                        {
                            usc_pantallaAbierta_Anterior.Selsaro_Button_MenuSuperior_Seleccionar = false;
                            Selsaro_Formularios.P_Base c_Pantalla_Anterior = Variables.G_PNL_PANTALLASEMPOTRADAS.Controls.Cast<P_Base>().FirstOrDefault(control => object.Equals(control.Tag, usc_pantallaAbierta_Anterior.Selsaro_Button_MenuSuperior_Indentificador));
                            if (c_Pantalla_Anterior != null)
                            {
                                c_Pantalla_Anterior.Visible = false;
                            }
                        }
                    }
                    if (usc_BotonPantallaAbierta != null)
                    {
                        usc_BotonPantallaAbierta.Selsaro_Button_MenuSuperior_Seleccionar = true;
                    }

                    //-> Aplicar los cambios.
                    c_Pantalla.Visible = true;

                    // If the screen has no dictionary entry, the default key 0 is stored here,
                    // which names no button.
                    g_int_Key_BotonSeleccionado = obj_PantallasAbierta.Key;

                    //-> Mostrar pantalla principal
                    Variables.G_SPL_PANTALLASPRINCIPAL.Visible = true;
                }
            }
        }
        #endregion

        #region Funciones_Control_Botones_Generales
        /// <summary>
        /// Moves the strip right by 278 while its left edge is off to the left. Example: X=-556
        /// goes to -278, then to 0, then stops.
        /// </summary>
        private void btn_Mover_Izquierda_Click(object sender, EventArgs e)
        {
            if (pnl_Pantallas.Location.X < 0)
            {
                pnl_Pantallas.Location = new Point(pnl_Pantallas.Location.X + g_int_Movimiento, pnl_Pantallas.Location.Y);
            }
        }

        /// <summary>
        /// Moves the strip left by 278 while its right edge passes the container's. Example: width
        /// 900 in a 491 container: X=0 gives 409&gt;0, so X=-278; 131&gt;0, so X=-556; -147 stops.
        /// </summary>
        private void btn_Mover_Derecha_Click(object sender, EventArgs e)
        {
            if (pnl_Pantallas.Size.Width + pnl_Pantallas.Location.X - pnl_Contenedor.Width > 0)
            {
                pnl_Pantallas.Location = new Point(pnl_Pantallas.Location.X - g_int_Movimiento, pnl_Pantallas.Location.Y);
            }
        }

        /// <summary>
        /// Opens the capture picker only when captures exist. ShowDialog blocks until the picker
        /// closes, and then its chosen identifier, if not blank, is selected.
        /// </summary>
        private void btn_MostrarImagenesPantallas_Click(object sender, EventArgs e)
        {
            if (Variables.G_DCT_PANTALLASABIERTAS_CAPTURAS.Count > 0)
            {
                Selsaro_Formularios.PE_CapturasPantallas PE_CapturasPantallas = new Selsaro_Formularios.PE_CapturasPantallas();
                PE_CapturasPantallas.ShowDialog();

                if (PE_CapturasPantallas.g_str_identificador.Trim().Length > 0)
                {
                    Seleccionar_Pantalla(PE_CapturasPantallas.g_str_identificador);
                }
            }
            else
            {
                Mensajes.MostrarMensaje("No hay ningun proceso activo.");
            }
        }

        /// <summary>
        /// Deletes every open screen with a non-empty identifier. Each Delete selects another
        /// remaining screen, and the last one hides the main split container.
        /// </summary>
        private void btn_CerrarTodasPantallas_Click(object sender, EventArgs e)
        {
            if (g_dct_PantallasAbiertas != null && g_dct_PantallasAbiertas.Count > 0)
            {
                // Delete removes entries from g_dct_PantallasAbiertas, and changing a Dictionary
                // while enumerating it throws, so the loop runs over a copy.
                Dictionary<int, INTERNO_MenuSuperior_Modelo> c_Copia = new Dictionary<int, INTERNO_MenuSuperior_Modelo>(g_dct_PantallasAbiertas);
                foreach (KeyValuePair<int, INTERNO_MenuSuperior_Modelo> item in c_Copia)
                {
                    if (!item.Value.Identificador.Equals(""))
                    {
                        Delete(item.Value.Identificador);
                    }
                }
            }
        }

        
        #endregion
      
      
    }
}
