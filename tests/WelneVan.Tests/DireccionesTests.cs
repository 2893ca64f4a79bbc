/*
 * Tests the address controls Selsaro_Direccion and Selsaro_DireccionFiscal and the account picker
 * Selsaro_Cuentas on a shown screen. A GEN_Direcciones model is loaded, the F3 lookup fields it
 * fills are checked, the model for saving is read back, and the state is copied into a second
 * control. The control is then emptied and validated. Cascading country and province lookups are
 * typed through F3Tests.Escribir_Y_Salir, as in F3Tests.
 */
using System;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_EntityFramework;
using Selsaro_Formularios;
using Xunit;

namespace WelneVan.Tests
{
    public class DireccionesTests
    {
        /// <summary>
        /// In-memory address whose related entities all have distinct ids: country 1, province 10,
        /// municipality 20, town 30, street type 40. Each asserted id therefore shows which level
        /// it came from.
        /// </summary>
        private static GEN_Direcciones Direccion_Madrid()
        {
            return new GEN_Direcciones
            {
                id = 7,
                nombreVia = "Gran Vía 1",
                codigoPostal = "28013",
                tipoNumeracion = "KM",
                numeroCasa = "12",
                GEN_Paises = new GEN_Paises { id = 1, codigo_ISO = "ES", codigo_ISO2D = "ES", descripcion = "España" },
                GEN_Provincias = new GEN_Provincias { id = 10, codigo = "28", descripcion = "Madrid" },
                GEN_Municipios = new GEN_Municipios { id = 20, codigoINE = "28079", descripcion = "Madrid" },
                GEN_Poblaciones = new GEN_Poblaciones { id = 30, codigo = "2807901", descripcion = "Madrid" },
                GEN_TiposVias = new GEN_TiposVias { id = 40, codigoINE = "CL", descripcion = "Calle" }
            };
        }

        /// <summary>
        /// Each lookup is a private field named "ex_usc_F3_" plus its level, such as Provincia or
        /// Pais.
        /// </summary>
        private static Selsaro_F3 F3(Control _usc, string _str_Nombre)
        {
            return Ayuda.Campo<Selsaro_F3>(_usc, "ex_usc_F3_" + _str_Nombre);
        }

        [Fact]
        public void Direccion_CargaFiltraEnCascadaValidaYDevuelveElModelo() => Ayuda.UI(() =>
        {
            Selsaro_Direccion l_usc = new Selsaro_Direccion();
            Selsaro_Direccion l_usc_Copia = new Selsaro_Direccion();
            P_Base l_frm = Pantalla.Nueva(l_usc, l_usc_Copia);
            // Each control is bound to the screen with ActualizarRegistros before the screen is
            // shown.
            l_usc.ActualizarRegistros(l_frm);
            l_usc_Copia.ActualizarRegistros(l_frm);
            l_frm.Show();

            l_usc.CargarDatos(Direccion_Madrid());
            Assert.Equal(10, F3(l_usc, "Provincia").Selsaro_F3_Id);
            Assert.Equal("28079", F3(l_usc, "Municipio").Selsaro_F3_Codigo);
            Assert.Equal("Gran Vía 1", Ayuda.Campo<Selsaro_TextBox>(l_usc, "ex_txt_Direccion").Text);

            // The model keeps id 7 from the loaded address. The 5 passed in second place ends up
            // in idCliente, and each level's id comes from its F3.
            GEN_Direcciones l_mdl = l_usc.Obtener_Modelo_Para_Grabacion("1", 5, null, null, null, null);
            Assert.Equal(new long?[] { 7, 5, 1, 10, 20, 30 }, new long?[] { l_mdl.id, l_mdl.idCliente, l_mdl.idPais, l_mdl.idProvincia, l_mdl.idMunicipio, l_mdl.idPoblacion });
            Assert.Equal("28013", l_mdl.codigoPostal);

            // Obtener_Modelo_A_Copiar gives the state that Copiar loads into the second control,
            // including town and country.
            l_usc_Copia.Copiar(l_usc.Obtener_Modelo_A_Copiar());
            Assert.Equal(30, F3(l_usc_Copia, "Poblacion").Selsaro_F3_Id);
            Assert.Equal("España", F3(l_usc_Copia, "Pais").Selsaro_F3_Descripcion);

            // Emptying sets the province to -1 and disables it. It becomes enabled again once a
            // country is entered.
            l_usc.VaciarDatos();
            Assert.Equal(-1, F3(l_usc, "Provincia").Selsaro_F3_Id);
            Assert.False(F3(l_usc, "Provincia").Enabled);
            // With everything empty the required-field check fails. Once only the street is typed,
            // the full validation names the empty country field.
            Assert.False(l_usc.ValidarDatos_Obligatorios().TodoCorrecto);
            Ayuda.Campo<Selsaro_TextBox>(l_usc, "ex_txt_Direccion").Text = "Gran Vía 1";
            Assert.Equal(Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(F3(l_usc, "Pais").Selsaro_F3_Titulo), l_usc.ValidarDatos().Mensaje);

            // With country PT, code 28 finds no province, so the id stays -1 and validation
            // reports an invalid lookup. "LIS" then gives province 12 and validation passes.
            F3Tests.Escribir_Y_Salir(F3(l_usc, "Pais"), "Codigo", "PT");
            Assert.True(F3(l_usc, "Provincia").Enabled);
            F3Tests.Escribir_Y_Salir(F3(l_usc, "Provincia"), "Codigo", "28");
            Assert.Equal(-1, F3(l_usc, "Provincia").Selsaro_F3_Id);
            INTERNO_ValorDevuelto_Modelo l_mdl_Validacion = l_usc.ValidarDatos();
            Assert.False(l_mdl_Validacion.TodoCorrecto);
            Assert.Equal(Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(F3(l_usc, "Provincia").Selsaro_F3_Titulo), l_mdl_Validacion.Mensaje);
            F3Tests.Escribir_Y_Salir(F3(l_usc, "Provincia"), "Codigo", "LIS");
            Assert.Equal(12, F3(l_usc, "Provincia").Selsaro_F3_Id);
            Assert.True(l_usc.ValidarDatos().TodoCorrecto);
        });

        [Fact]
        public void DireccionFiscal_CargaTipoDeViaYNumeracionYValida() => Ayuda.UI(() =>
        {
            Selsaro_DireccionFiscal l_usc = new Selsaro_DireccionFiscal();
            P_Base l_frm = Pantalla.Nueva(l_usc);
            l_usc.ActualizarRegistros(l_frm);
            l_frm.Show();

            l_usc.CargarDatos(Direccion_Madrid());
            Assert.Equal(40, F3(l_usc, "TipoVia").Selsaro_F3_Id);
            // The "KM" numbering type selects the combo item whose identifier is "KM".
            Assert.Equal("KM", ((INTERNO_ComboBox_Modelo)Ayuda.Campo<ComboBox>(l_usc, "ex_cbo_TipoNumeracion").SelectedItem).Identificador);
            Assert.True(l_usc.ValidarDatos().TodoCorrecto);
            // Here the 8 in third place ends up in idProveedor, and the street type and house
            // number come from the loaded address.
            GEN_Direcciones l_mdl = l_usc.Obtener_Modelo_Para_Grabacion("2", null, 8, null, null, null);
            Assert.Equal(8, l_mdl.idProveedor);
            Assert.Equal(40, l_mdl.idTipoVia);
            Assert.Equal("12", l_mdl.numeroCasa);

            Selsaro_DireccionFiscal l_usc_Copia = new Selsaro_DireccionFiscal();
            // The second control is added to the already shown screen and bound before Copiar.
            l_frm.Controls.Add(l_usc_Copia);
            l_usc_Copia.ActualizarRegistros(l_frm);
            l_usc_Copia.Copiar(l_usc.Obtener_Modelo_A_Copiar());
            Assert.Equal("Calle", F3(l_usc_Copia, "TipoVia").Selsaro_F3_Descripcion);
            Assert.Equal(40, l_usc_Copia.Obtener_Modelo_Para_Grabacion("2", null, 8, null, null, null).idTipoVia);

            l_usc.VaciarDatos();
            Ayuda.Campo<Selsaro_TextBox>(l_usc, "ex_txt_NombreVia").Text = "Mayor";
            // After emptying, a street name alone is not enough, and the control is still invalid
            // once country ES is entered.
            Assert.False(l_usc.ValidarDatos().TodoCorrecto);
            F3Tests.Escribir_Y_Salir(F3(l_usc, "Pais"), "Codigo", "ES");
            INTERNO_ValorDevuelto_Modelo l_mdl_Validacion = l_usc.ValidarDatos();
            Assert.False(l_mdl_Validacion.TodoCorrecto);
        });

        [Fact]
        public void Cuentas_FijaOVariableConParametrosYValidaLaCuenta() => Ayuda.UI(() =>
        {
            Selsaro_Cuentas l_usc = new Selsaro_Cuentas();
            P_Base l_frm = Pantalla.Nueva(l_usc);
            l_usc.Selsaro_Cuentas_PantallaContenedora = l_frm;
            l_usc.Selsaro_Cuentas_Selsaro_F3.Selsaro_F3_PantallaContenedora = l_frm;
            // The account's lookup searches the "CTA_MAYOR" option.
            l_usc.Selsaro_Cuentas_Selsaro_F3.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = "CTA_MAYOR";
            l_frm.Show();

            l_usc.Selsaro_Cuentas_CuentaVariable = "430";
            // The add-variables button opens a selection list. The handler picks its item 1, which
            // appends the supplier code parameter to "430".
            Func<int> l_fnc_Veces = Ayuda.Al_Abrirse("PE_Listados_SoloSeleccion", f => Ayuda.Llamar(f, "Seleccionar", 1));
            Ayuda.Llamar(l_usc, "ex_btn_AddVariables_Click", l_usc, EventArgs.Empty);
            Assert.Equal(1, l_fnc_Veces());
            Assert.Equal("430" + Variables.G_MDL_PARAMETRO_SELSARO_CUENTAS_PROVEEDOR_CODIGO.Codigo, l_usc.Selsaro_Cuentas_CuentaVariable);

            // Turning Fija on makes the account lookup visible.
            l_usc.Selsaro_Cuentas_Fija = true;
            Assert.True(l_usc.Selsaro_Cuentas_Selsaro_F3.Visible);
            // Account 43999999 fails validation, while 57200001 passes.
            F3Tests.Escribir_Y_Salir(l_usc.Selsaro_Cuentas_Selsaro_F3, "Codigo", "43999999");
            Assert.False(l_usc.Validar().TodoCorrecto);
            F3Tests.Escribir_Y_Salir(l_usc.Selsaro_Cuentas_Selsaro_F3, "Codigo", "57200001");
            Assert.True(l_usc.Validar().TodoCorrecto);

            // Vaciar sets Fija back to false, the lookup id to -1 and the variable account to an
            // empty string.
            l_usc.Vaciar();
            Assert.False(l_usc.Selsaro_Cuentas_Fija);
            Assert.Equal(-1, l_usc.Selsaro_Cuentas_Selsaro_F3.Selsaro_F3_Id);
            Assert.Equal("", l_usc.Selsaro_Cuentas_CuentaVariable);
        });
    }
}
