/*
 * Tests the F3 lookup field and its SoloSeleccion, SoloSeleccion_Simple and Auxiliar variants on a
 * shown screen. Typing is imitated by calling the private got-focus, key-down and lost-focus
 * handlers of the code or description box in that order. The search runs when the box loses focus.
 * The list and maintenance screens the field opens are reached through Pantalla.Abierto and driven
 * directly, and results that arrive later are awaited with Ayuda.Esperar. Escribir_Y_Salir is
 * internal so that DireccionesTests can reuse it.
 */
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
            // The container screen and the search option are set before Show.
            Selsaro_F3 l_f3 = new Selsaro_F3();
            _frm = Pantalla.Nueva(l_f3);
            l_f3.Selsaro_F3_PantallaContenedora = _frm;
            l_f3.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = _str_Opcion;
            _frm.Show();
            return l_f3;
        }

        internal static void Escribir_Y_Salir(Selsaro_F3 _f3, string _str_Caja, string _str_Texto)
        {
            // Only "Codigo" picks the code box. Any other value picks the description box, and the
            // handler names follow the same text.
            Escribir_Y_Salir(_f3, _str_Caja == "Codigo" ? _f3.Selsaro_F3_PRINCIPAL_TextBox_Codigo : _f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion, _str_Caja, _str_Texto);
        }

        /// <summary>Entrar en la caja, teclear el texto y salir, como el usuario, en cualquiera de los campos F3.</summary>
        private static void Escribir_Y_Salir(Control _f3, Selsaro_TextBox l_txt, string _str_Caja, string _str_Texto)
        {
            // Handler names are built from the box name, so "Codigo" calls
            // "ex_txt_Codigo_Selsaro_TextBox_Evento_LostFocus". A key-down is sent before the text
            // changes, as a typed key would be.
            Ayuda.Llamar(_f3, "ex_txt_" + _str_Caja + "_Selsaro_TextBox_Evento_GotFocus", l_txt, EventArgs.Empty);
            Ayuda.Llamar(_f3, "ex_txt_" + _str_Caja + "_Selsaro_TextBox_Evento_KeyDown", l_txt, new KeyEventArgs(Keys.A));
            l_txt.Text = _str_Texto;
            Ayuda.Llamar(_f3, "ex_txt_" + _str_Caja + "_Selsaro_TextBox_Evento_LostFocus", l_txt, EventArgs.Empty);
        }

        /// <summary>F3 en la caja abre el listado de la opción; se elige su primer registro.</summary>
        private static void Elegir_En_La_Lista(Control _f3, Selsaro_TextBox _txt)
        {
            // F3_Pulsado opens the list for the option with the box's text. The first record is
            // chosen, and its values can reach the field after this returns.
            Ayuda.Llamar(_f3, "F3_Pulsado", _txt);
            Pantalla.Abierto("FRM_Listado").Seleccionar(0);
        }

        [Fact]
        public void F3_CodigoConocido_RellenaElRegistroYDesconocido_LoVacia() => Ayuda.UI(() =>
        {
            P_Base l_frm;
            Selsaro_F3 l_f3 = Nuevo("VTA_CLIENTE", out l_frm);
            // The "VTA_CLIENTE" option sets the field's title to "Cliente".
            Assert.Equal("Cliente", l_f3.Selsaro_F3_Titulo);
            int l_int_Terminos = 0;
            l_f3.Selsaro_F3_Evento_TerminoBusqueda += (s, e) => l_int_Terminos++;

            // C002 gives id 101. Because the record has a deletion date, the description box is
            // drawn with a strikeout font. The first auxiliary data value is filled as well.
            Escribir_Y_Salir(l_f3, "Codigo", "C002");
            Assert.Equal(101, l_f3.Selsaro_F3_Id);
            Assert.Equal("Cliente Dos", l_f3.Selsaro_F3_Descripcion);
            Assert.Equal(new DateTime(2024, 3, 15), l_f3.Selsaro_F3_FechaBorrado);
            Assert.True(Ayuda.Interna(l_f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion).Font.Strikeout);
            Assert.Equal("A58818501", l_f3.Selsaro_F3_DatosAuxiliares_1);

            // The description search ignores case: "cliente tres" finds "Cliente Tres", id 102.
            Escribir_Y_Salir(l_f3, "Descripcion", "cliente tres");
            Assert.Equal(102, l_f3.Selsaro_F3_Id);
            Assert.Equal("C003", l_f3.Selsaro_F3_Codigo);

            // An unknown code sets the id to -1, clears the description and paints the error
            // background. TerminoBusqueda fired once for each of the three searches, including
            // this failed one.
            Escribir_Y_Salir(l_f3, "Codigo", "NOEXISTE");
            Assert.Equal(-1, l_f3.Selsaro_F3_Id);
            Assert.Equal("", l_f3.Selsaro_F3_Descripcion);
            Assert.Equal(Colores.G_COLOR_FONDO_ERROR, l_f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo);
            Assert.Equal(3, l_int_Terminos);
        });
    
        [Fact]
        public void F3_ListaFiltradaPorElTexto_ElegirRellenaElCampo() => Ayuda.UI(() =>
        {
            P_Base l_frm;
            Selsaro_F3 l_f3 = Nuevo("VTA_CLIENTE", out l_frm);
            Selsaro_F3 l_f3_Enlazado = new Selsaro_F3();
            l_frm.Controls.Add(l_f3_Enlazado);
            l_f3_Enlazado.Selsaro_F3_PantallaContenedora = l_frm;
            l_f3_Enlazado.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "VTA_CLIENTE";
            // The field linked here receives the same record when one is chosen in the list.
            l_f3.Selsaro_F3_Objeto_CopiarInformacion = l_f3_Enlazado;
            l_f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Text = "tres";
            // The list is filtered by the description text, so "tres" leaves a single record.
            Ayuda.Llamar(l_f3, "F3_Pulsado", l_f3.Selsaro_F3_PRINCIPAL_TextBox_Descripcion);
            dynamic l_frm_Listado = Pantalla.Abierto("FRM_Listado");
            Assert.Equal(1, l_frm_Listado.g_lst_Registros.Count);
            l_frm_Listado.Seleccionar(0);
            Ayuda.Esperar(() => l_f3.Selsaro_F3_Id == 102);
            Assert.Equal(102, l_f3.Selsaro_F3_Id);
            Assert.Equal("C003", l_f3.Selsaro_F3_Codigo);
            Assert.Equal("Cliente Tres", l_f3.Selsaro_F3_Descripcion);
            Assert.Equal(102, l_f3_Enlazado.Selsaro_F3_Id);
            Assert.Equal("C003", l_f3_Enlazado.Selsaro_F3_Codigo);
        });

        [Fact]
        public void F3_VerYAñadir_AbrenLaFichaYGrabarActualizaElCampo() => Ayuda.UI(() =>
        {
            P_Base l_frm;
            Selsaro_F3 l_f3 = Nuevo("VTA_CLIENTE", out l_frm);
            // Every message box is closed by the timer. Ver with no record loaded shows one
            // message.
            Func<int> l_fnc_Mensajes = Ayuda.Al_Abrirse("MessageBox", f => f.Close());
            Ayuda.Llamar(l_f3, "ex_btn_Ver_Click", l_f3, EventArgs.Empty);
            Assert.Equal(1, l_fnc_Mensajes());
            Escribir_Y_Salir(l_f3, "Codigo", "C001");
            Ayuda.Llamar(l_f3, "ex_btn_Ver_Click", l_f3, EventArgs.Empty);
            // After C001, Ver opens the maintenance form on record 100. Saving a new description
            // there updates the field.
            dynamic l_frm_Ficha = Pantalla.Abierto("FRM_Mantenimiento");
            Assert.Equal(100, l_frm_Ficha.g_reg_Registro.Id);
            l_frm_Ficha.g_txt_Descripcion.Text = "Cliente Uno SL";
            l_frm_Ficha.Grabar();
            Ayuda.Esperar(() => l_f3.Selsaro_F3_Descripcion == "Cliente Uno SL");
            Assert.Equal("Cliente Uno SL", l_f3.Selsaro_F3_Descripcion);

            // Add opens the maintenance form on a new record (-1). Saving it loads its code,
            // description and a new id above 102 into the field.
            Ayuda.Llamar(l_f3, "ex_btn_Add_Click", l_f3, EventArgs.Empty);
            l_frm_Ficha = Pantalla.Abierto("FRM_Mantenimiento");
            Assert.Equal(-1, l_frm_Ficha.g_reg_Registro.Id);
            l_frm_Ficha.g_txt_Codigo.Text = "C009";
            l_frm_Ficha.g_txt_Descripcion.Text = "Cliente Nuevo";
            l_frm_Ficha.Grabar();
            Ayuda.Esperar(() => l_f3.Selsaro_F3_Codigo == "C009");
            Assert.Equal("Cliente Nuevo", l_f3.Selsaro_F3_Descripcion);
            Assert.True(l_f3.Selsaro_F3_Id > 102);

            Selsaro_F3 l_f3_Cuenta = new Selsaro_F3();
            l_frm.Controls.Add(l_f3_Cuenta);
            l_f3_Cuenta.Selsaro_F3_PantallaContenedora = l_frm;
            l_f3_Cuenta.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "CTA_MAYOR";
            l_frm_Ficha.Close();
            // For the "CTA_MAYOR" option, Add shows a message, the second counted, and no
            // maintenance form is open afterwards.
            Ayuda.Llamar(l_f3_Cuenta, "ex_btn_Add_Click", l_f3_Cuenta, EventArgs.Empty);
            Assert.Equal(2, l_fnc_Mensajes());
            Assert.Null(Pantalla.Abierto("FRM_Mantenimiento"));
        });

        [Fact]
        public void F3_Hijo_BuscaConElIdDelPadre_YBorrarElPadreVaciaAlHijo() => Ayuda.UI(() =>
        {
            Selsaro_F3 l_f3_Pais = new Selsaro_F3();
            Selsaro_F3 l_f3_Provincia = new Selsaro_F3();
            P_Base l_frm = Pantalla.Nueva(l_f3_Pais, l_f3_Provincia);
            l_f3_Pais.Selsaro_F3_PantallaContenedora = l_frm;
            l_f3_Provincia.Selsaro_F3_PantallaContenedora = l_frm;
            l_f3_Pais.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "GEN_PAIS";
            l_f3_Provincia.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "GEN_PROVINCIA";
            // Parent and child are wired both ways: the country lists the province as its child,
            // and the province points to the country.
            l_f3_Pais.Selsaro_F3_RELACIONAL_TipoRelacion = Selsaro_F3.Selsaro_F3_TipoRelacion.Padre;
            l_f3_Pais.Selsaro_F3_RELACIONADOS_Objetos_Hijos = new System.Collections.Generic.List<Selsaro_F3> { l_f3_Provincia };
            l_f3_Provincia.Selsaro_F3_RELACIONAL_TipoRelacion = Selsaro_F3.Selsaro_F3_TipoRelacion.Hijo;
            l_f3_Provincia.Selsaro_F3_RELACIONADO_Objeto_Padre = l_f3_Pais;
            l_frm.Show();

            Escribir_Y_Salir(l_f3_Pais, "Codigo", "PT");
            // With country PT, province 28 is not found, so its id is -1, while "LIS" gives 12.
            Escribir_Y_Salir(l_f3_Provincia, "Codigo", "28");
            Assert.Equal(-1, l_f3_Provincia.Selsaro_F3_Id);
            Escribir_Y_Salir(l_f3_Provincia, "Codigo", "LIS");
            Assert.Equal(12, l_f3_Provincia.Selsaro_F3_Id);

            // Deleting the parent record empties the parent and also the child, which loses its id
            // and description and is disabled.
            l_f3_Pais.Selsaro_F3_ActualizarRegistro(-1, Enumerados.G_ENUM_TIPOACCION.BORRAR_REGISTRO);
            Assert.Equal(-1, l_f3_Pais.Selsaro_F3_Id);
            Assert.Equal(-1, l_f3_Provincia.Selsaro_F3_Id);
            Assert.Equal("", l_f3_Provincia.Selsaro_F3_Descripcion);
            Assert.False(l_f3_Provincia.Enabled);
        });

        [Fact]
        public void SoloSeleccion_BuscaPorCodigoYPorLista() => Ayuda.UI(() =>
        {
            Selsaro_F3_SoloSeleccion l_f3 = new Selsaro_F3_SoloSeleccion();
            P_Base l_frm = Pantalla.Nueva(l_f3);
            l_f3.Selsaro_F3_SoloSeleccion_PantallaContenedora = l_frm;
            l_f3.Selsaro_F3_SoloSeleccion_PRINCIPAL_Opcion_BuscarDatos = "GEN_PAIS";
            l_frm.Show();
            Assert.Equal("País", l_f3.Selsaro_F3_SoloSeleccion_Titulo);
            // In this variant the code box is a private field, so it is read by reflection and
            // passed to the private overload.
            Selsaro_TextBox l_txt = Ayuda.Campo<Selsaro_TextBox>(l_f3, "ex_txt_Codigo");
            Escribir_Y_Salir(l_f3, l_txt, "Codigo", "FR");
            // FR gives 3, Francia. Later, the list for "P" gives Portugal, 2, as its first record.
            Ayuda.Esperar(() => l_f3.Selsaro_F3_SoloSeleccion_Id == 3);
            Assert.Equal("Francia", l_f3.Selsaro_F3_SoloSeleccion_Descripcion);

            l_txt.Text = "P";
            Elegir_En_La_Lista(l_f3, l_txt);
            Ayuda.Esperar(() => l_f3.Selsaro_F3_SoloSeleccion_Id == 2);
            Assert.Equal("Portugal", l_f3.Selsaro_F3_SoloSeleccion_Descripcion);
        });

        [Fact]
        public void SoloSeleccionSimple_BuscaPorCodigoYPorLista() => Ayuda.UI(() =>
        {
            Selsaro_F3_SoloSeleccion_Simple l_f3 = new Selsaro_F3_SoloSeleccion_Simple();
            P_Base l_frm = Pantalla.Nueva(l_f3);
            l_f3.Selsaro_F3_SoloSeleccion_Simple_PantallaContenedora = l_frm;
            l_f3.Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_Opcion_BuscarDatos = "GEN_TIPOVIA";
            l_frm.Show();
            Assert.Equal("Tipo de vía", l_f3.Selsaro_F3_SoloSeleccion_Simple_Titulo);
            // With auxiliary data shown, AV gives 41, "Avenida", and the auxiliary label's right
            // edge sits 3 pixels inside the field.
            l_f3.Selsaro_F3_SoloSeleccion_Simple_DATOAUXILIAR_MOSTRAR = true;
            Selsaro_TextBox l_txt = l_f3.Selsaro_F3_SoloSeleccion_Simple_PRINCIPAL_TextBox_Codigo;
            Escribir_Y_Salir(l_f3, l_txt, "Codigo", "AV");
            Ayuda.Esperar(() => l_f3.Selsaro_F3_SoloSeleccion_Simple_Id == 41);
            Assert.Equal(41, l_f3.Selsaro_F3_SoloSeleccion_Simple_Id);
            Assert.Equal("Avenida", l_f3.Selsaro_F3_SoloSeleccion_Simple_Auxiliar);
            Assert.Equal(l_f3.Width - 3, Ayuda.Campo<Control>(l_f3, "ex_lbl_DatoAuxiliar").Right);
            // The Limpiar action also clears the auxiliary text.
            l_f3.Selsaro_F3_SoloSeleccion_Simple_ActualizarRegistro(-1, Enumerados.G_ENUM_TIPOACCION.Limpiar);
            Assert.Equal("", l_f3.Selsaro_F3_SoloSeleccion_Simple_Auxiliar);

            l_txt.Text = "CL";
            Elegir_En_La_Lista(l_f3, l_txt);
            Ayuda.Esperar(() => l_f3.Selsaro_F3_SoloSeleccion_Simple_Id == 40);
            Assert.Equal("CL", l_f3.Selsaro_F3_SoloSeleccion_Simple_Codigo);
        });

        [Fact]
        public void Auxiliar_BuscaPorCodigoYPermitirAddMuestraAñadir() => Ayuda.UI(() =>
        {
            Selsaro_F3_Auxiliar l_f3 = new Selsaro_F3_Auxiliar();
            P_Base l_frm = Pantalla.Nueva(l_f3);
            l_f3.Selsaro_F3_Auxiliar_PantallaContenedora = l_frm;
            l_f3.Selsaro_F3_Auxiliar_PRINCIPAL_Opcion_BuscarDatos = "VTA_CLIENTE";
            l_frm.Show();
            Assert.Equal("Cliente", l_f3.Selsaro_F3_Auxiliar_Titulo);
            // PermitirAdd false hides the Add button but leaves Ver visible. Calling the Add
            // handler directly below still opens a new-record form.
            l_f3.Selsaro_F3_Auxiliar_PRINCIPAL_PermitirAdd = false;
            Assert.False(Ayuda.Campo<Selsaro_Button>(l_f3, "ex_btn_Add").Visible);
            Assert.True(Ayuda.Campo<Selsaro_Button>(l_f3, "ex_btn_Ver").Visible);
            Selsaro_TextBox l_txt = l_f3.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
            Escribir_Y_Salir(l_f3, l_txt, "Codigo", "C002");
            Ayuda.Esperar(() => l_f3.Selsaro_F3_Auxiliar_Id == 101);
            Assert.Equal("Cliente Dos", l_f3.Selsaro_F3_Auxiliar_Descripcion);

            Ayuda.Llamar(l_f3, "ex_btn_Add_Click", l_f3, EventArgs.Empty);
            dynamic l_frm_Ficha = Pantalla.Abierto("FRM_Mantenimiento");
            Assert.Equal(-1, l_frm_Ficha.g_reg_Registro.Id);
            l_frm_Ficha.g_txt_Codigo.Text = "C010";
            l_frm_Ficha.Grabar();
            Ayuda.Esperar(() => l_f3.Selsaro_F3_Auxiliar_Codigo == "C010");
            Assert.Equal("C010", l_f3.Selsaro_F3_Auxiliar_Codigo);
            // The Nuevo action clears the code.
            l_f3.Selsaro_F3_Auxiliar_ActualizarRegistro(-1, Enumerados.G_ENUM_TIPOACCION.Nuevo);
            Assert.Equal("", l_f3.Selsaro_F3_Auxiliar_Codigo);
        });
    }
}
