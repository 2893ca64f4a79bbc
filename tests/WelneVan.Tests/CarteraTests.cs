/*
 * Drives the purchase, sales and payroll portfolio controls on a shown screen. Each test builds
 * the control, places it with Pantalla.Nueva, initializes it and fills it, waiting for the fill
 * worker. It then checks grid columns cell by cell in display order. Buttons, header clicks and
 * double-clicks are triggered by calling their private handlers through Ayuda.Llamar. The purchase
 * test also changes the sort, applies column filters through the filters dialog, exports to Excel
 * and opens the selected document.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using WelneVan.ControlesAuxiliares;
using Xunit;

namespace WelneVan.Tests
{
    public class CarteraTests
    {
        /// <summary>
        /// The listing grid is a private field of each portfolio control.
        /// </summary>
        private static DataGridView Listado(Control _ctu)
        {
            return Ayuda.Campo<DataGridView>(_ctu, "ex_dgv_Listado");
        }

        /// <summary>Pone el control en una pantalla, lo inicializa y lo rellena, esperando a que termine la carga.</summary>
        private static dynamic Preparar(Control _ctu, Action<dynamic> _act_Rellenar)
        {
            // The control is shown on the screen before Inicializar_Control receives that screen's
            // general values, work date and the screen itself.
            P_Base l_frm = Pantalla.Nueva(_ctu);
            l_frm.Show();
            dynamic l_ctu = _ctu;
            l_ctu.Inicializar_Control(l_frm.P_Base_ValoresGenerales, l_frm.P_Base_FechaTrabajo, l_frm);
            Rellenar(_ctu, _act_Rellenar);
            return l_ctu;
        }

        private static void Rellenar(Control _ctu, Action<dynamic> _act_Rellenar)
        {
            _act_Rellenar(_ctu);
            // Waits, up to Esperar's 10 seconds, until the fill worker is no longer busy. It then
            // pumps messages for about 100 ms more, so work queued on the interface thread at the
            // end of the fill runs before the assertions.
            Ayuda.Esperar(() => !Ayuda.Campo<BackgroundWorker>(_ctu, "g_obj_TareaAsincrona_RellenarGrid").IsBusy);
            for (int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        private static object[] Columna(DataGridView _dgv, string _str_Columna)
        {
            // Returns values in display order, so assertions on it check the sort as well as the
            // content. An unknown column name throws.
            return _dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[_str_Columna].Value).ToArray();
        }

        [Fact]
        public void Compras_RellenaOrdenaFiltraExportaYVe() => Ayuda.UI(() =>
        {
            CTU_Cartera_Compras l_ctu = new CTU_Cartera_Compras();
            // Filters by supplier 50. The six rows come in the default "NumeroOrden_Mostrar"
            // order, with each document's Saldo repeated on its related rows.
            Preparar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Proveedor, 50L, true));
            DataGridView l_dgv = Listado(l_ctu);
            Assert.False(l_dgv.Columns["Documento_Id"].Visible);
            Assert.Equal("NumeroOrden_Mostrar", ((INTERNO_ComboBox_Modelo)Ayuda.Campo<ComboBox>(l_ctu, "ex_cbo_OrdenListado").SelectedItem).Identificador);
            Assert.Equal(new object[] { 1000m, 1000m, 500m, 500m, 300m, 200m }, Columna(l_dgv, "Saldo"));
            Assert.Equal(new object[] { "CF", "CV", "CP", "CV", "CF", "CP" }, Columna(l_dgv, "Documento_Tipo"));

            Rellenar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Todos, 5L, true));
            Assert.Equal(new object[] { 300m, 200m }, Columna(l_dgv, "Saldo"));
            Rellenar(l_ctu, c => Ayuda.Llamar(c, "ex_btn_Actualizar_Click", c, EventArgs.Empty));
            Assert.Equal(2, l_dgv.Rows.Count);

            Rellenar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO.Proveedor, 50L, true));
            ComboBox l_cbo = Ayuda.Campo<ComboBox>(l_ctu, "ex_cbo_OrdenListado");
            // Choosing an item in the order combo re-sorts the grid without a new fill. At first
            // the latest date is on top. After the direction button is clicked, its Tag becomes
            // "0" and the earliest date comes first.
            l_cbo.SelectedItem = l_cbo.Items.Cast<INTERNO_ComboBox_Modelo>().First(m => m.Identificador == "Documento_Fecha");
            Assert.Equal(new DateTime(2026, 3, 10), l_dgv.Rows[0].Cells["Documento_Fecha"].Value);
            Button l_btn_Orden = Ayuda.Campo<Button>(l_ctu, "ex_btn_OrdenListado");
            Ayuda.Llamar(l_ctu, "ex_btn_OrdenListado_Click", l_btn_Orden, EventArgs.Empty);
            Assert.Equal("0", l_btn_Orden.Tag);
            Assert.Equal(new DateTime(2026, 1, 10), l_dgv.Rows[0].Cells["Documento_Fecha"].Value);
            // A left click on a header cell (row -1) makes that column the order field, and the
            // combo then shows "Pago_Importe".
            Ayuda.Llamar(l_ctu, "ex_dgv_Listado_ColumnHeaderMouseClick", l_dgv, new DataGridViewCellMouseEventArgs(l_dgv.Columns["Pago_Importe"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal("Pago_Importe", ((INTERNO_ComboBox_Modelo)l_cbo.SelectedItem).Identificador);

            // Registered before the click because the dialog is handled while it is open. The
            // handler hides Delegacion, sets the filter "pago" on the type text column, clears the
            // other filters and accepts.
            Ayuda.Al_Abrirse("PE_Listados_Filtros", f =>
            {
                DataGridView l_dgv_Columnas = Ayuda.Campo<DataGridView>(f, "g_dgv_Columnas");
                foreach (DataGridViewRow l_fila in l_dgv_Columnas.Rows)
                {
                    string l_str_Columna = ((INTERNO_ABS_Listado_ColumnasDatos_Modelo)l_fila.Tag).Descripcion_Interna;
                    l_fila.Cells["Mostrar"].Value = l_str_Columna != "Delegacion";
                    l_fila.Cells["Filtro"].Value = l_str_Columna == "Documento_Tipo_Texto" ? "pago" : null;
                }
                Ayuda.Llamar(f, "Aceptar");
            });
            Rellenar(l_ctu, c => Ayuda.Llamar(c, "ex_btn_Filtros_Click", c, EventArgs.Empty));
            Assert.False(l_dgv.Columns["Delegacion"].Visible);
            Assert.Equal(new object[] { "CP", "CP" }, Columna(l_dgv, "Documento_Tipo"));
            // Filtrar's result has the same two rows the grid shows after the filter.
            Assert.Equal(2, l_ctu.Filtrar().Count);

            // The file name carries today's date as yyyyMMdd. It is deleted first so the workbook
            // opened below is the one this export writes; File.Delete does nothing when the file
            // is absent.
            string l_str_Fichero = Path.Combine("C:", "Cartera_" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx");
            File.Delete(l_str_Fichero);
            Ayuda.Llamar(l_ctu, "ex_btn_Excel_Click", l_ctu, EventArgs.Empty);
            using (XLWorkbook l_xlw = new XLWorkbook(l_str_Fichero))
            {
                IXLWorksheet l_xls = l_xlw.Worksheet("Cartera");
                // The header row has one used cell per visible grid column. Three used rows means
                // the header plus the two filtered rows.
                Assert.Equal(l_dgv.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible), l_xls.Row(1).CellsUsed().Count());
                Assert.Equal(3, l_xls.RowsUsed().Count());
            }

            l_dgv.Rows[0].Selected = true;
            // Ver opens the document of the selected row. Row 0 is a CP row after the filter, so
            // the payment option is expected.
            Ayuda.Llamar(l_ctu, "ex_btn_Ver_Click", l_ctu, EventArgs.Empty);
            dynamic l_frm_Documento = Pantalla.Abierto("FRM_Documento");
            Assert.Equal(Variables.G_STR_OPCION_COM_PAGO, l_frm_Documento.g_str_Opcion);
            Assert.Equal(Convert.ToInt64(l_dgv.Rows[0].Cells["Documento_Id"].Value), l_frm_Documento.g_doc_Documento.Id);
        });

        [Fact]
        public void Ventas_PorFacturaAlbaranYCliente_YVerConDobleClic() => Ayuda.UI(() =>
        {
            CTU_Cartera_Ventas l_ctu = new CTU_Cartera_Ventas();
            // Filtering by invoice 1 shows the invoice row followed by its related rows.
            Preparar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.VentasFactura, 1L, true));
            DataGridView l_dgv = Listado(l_ctu);
            Assert.Equal(new object[] { 1200m, 1200m, 200m, 300m }, Columna(l_dgv, "Saldo"));
            Rellenar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.VentasAlbaran, 5L, true));
            Assert.Equal(new object[] { "VA", "VCA" }, Columna(l_dgv, "Documento_Tipo"));
            // Client 101 has a single row, with an invoice amount of 50.
            Rellenar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO.Cliente, 101L, true));
            Assert.Equal(new object[] { 50m }, Columna(l_dgv, "Factura_Importe"));
            l_dgv.Rows[0].Selected = true;
            // A double-click on a cell opens the selected document, like the Ver button.
            Ayuda.Llamar(l_ctu, "ex_dgv_Listado_CellDoubleClick", l_dgv, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(Variables.G_STR_OPCION_VTA_FACTURACABECERA, Pantalla.Abierto("FRM_Documento").g_str_Opcion);
        });

        [Fact]
        public void Personal_PorNominaYTrabajador_YVer() => Ayuda.UI(() =>
        {
            CTU_Cartera_Personal l_ctu = new CTU_Cartera_Personal();
            Preparar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO.PORNOMINA, 1L, true));
            DataGridView l_dgv = Listado(l_ctu);
            Assert.Equal(new object[] { 1500m, 1500m, 0m }, Columna(l_dgv, "Saldo"));
            Rellenar(l_ctu, c => c.Rellenar_DataGrid(Enumerados.G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO.PORTRABAJADOR, 10L, true));
            Assert.Equal(new object[] { "PN", "PV", "PP", "PN" }, Columna(l_dgv, "Documento_Tipo"));
            // Row 2 is the "PP" row, which opens the payroll payment option.
            l_dgv.Rows[2].Selected = true;
            Ayuda.Llamar(l_ctu, "ex_btn_Ver_Click", l_ctu, EventArgs.Empty);
            Assert.Equal(Variables.G_STR_OPCION_PER_NOMINAPAGO, Pantalla.Abierto("FRM_Documento").g_str_Opcion);
        });
    }
}
