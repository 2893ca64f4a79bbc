/*
 * Loads account 43000001 into the balance and group grids on a shown screen and waits for the
 * "TOTAL CUENTA" row, which marks the end of the load. It then compares each row's debit, credit
 * and balance, and the group grid's column layout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Selsaro_EntityFramework;
using WelneVan.ControlesAuxiliares;
using Xunit;

namespace WelneVan.Tests
{
    public class ContabilidadTests
    {
        private static GEN_EjerciciosActivos_Empresa Ejercicio_2026()
        {
            return Selsaro_General.Datos_Generales.GEN_EjerciciosActivos_Empresa_Buscar(3);
        }

        /// <summary>
        /// Finds the first row whose first cell starts with the text and returns its other cells as
        /// decimals, with empty cells as 0, so rows compare as debit, credit and balance. Throws
        /// InvalidOperationException if no row matches.
        /// </summary>
        private static object[] Fila(DataGridView _dgv, string _str_Periodo)
        {
            DataGridViewRow l_dgvr = _dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value).StartsWith(_str_Periodo));
            return l_dgvr.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => (object)Convert.ToDecimal(c.Value ?? 0m)).ToArray();
        }

        [Fact]
        public void Saldo_AperturaMesesTotalesRegularizacionYCierre() => Ayuda.UI(() =>
        {
            CTU_Contabilidad_Saldo l_ctu = new CTU_Contabilidad_Saldo();
            Pantalla.Nueva(l_ctu).Show();
            DataGridView l_dgv = Ayuda.Campo<DataGridView>(l_ctu, "ex_dgv_Saldos");
            l_ctu.Recargar_Datos(200, "43000001", "Clientes", Ejercicio_2026());
            Ayuda.Esperar(() => l_dgv.Rows.Cast<DataGridViewRow>().Any(r => "TOTAL CUENTA".Equals(r.Cells[0].Value)));
            // 17 rows fits opening, twelve months, year total, regularization, closing and account
            // total.
            Assert.Equal(17, l_dgv.Rows.Count);
            Assert.Equal(new object[] { 1000m, 0m, 1000m }, Fila(l_dgv, "Apertura"));
            // The month label is read from row 1 itself, so the check does not depend on how the
            // month name is written.
            Assert.Equal(new object[] { 500m, 200m, 300m }, Fila(l_dgv, l_dgv.Rows[1].Cells[0].Value.ToString()));
            // Each balance is debit minus credit. The account total adds up the rows above it:
            // debit 1000 + 800 = 1800, credit 200 + 100 + 1500 = 1800, balance 0.
            Assert.Equal(new object[] { 800m, 200m, 600m }, Fila(l_dgv, "Total Año"));
            Assert.Equal(new object[] { 0m, 100m, -100m }, Fila(l_dgv, "Regularización"));
            Assert.Equal(new object[] { 0m, 1500m, -1500m }, Fila(l_dgv, "Cierre"));
            Assert.Equal(new object[] { 1800m, 1800m, 0m }, Fila(l_dgv, "TOTAL CUENTA"));

            // Vaciar_Datos removes every row.
            l_ctu.Vaciar_Datos();
            Assert.Equal(0, l_dgv.Rows.Count);
        });

        [Fact]
        public void Grupos_ColumnasPorGrupoDescendenteYSumasDeSusCuentas() => Ayuda.UI(() =>
        {
            CTU_Contabilidad_Grupos l_ctu = new CTU_Contabilidad_Grupos();
            Pantalla.Nueva(l_ctu).Show();
            DataGridView l_dgv = Ayuda.Campo<DataGridView>(l_ctu, "ex_dgv_Grupos");
            l_ctu.Recargar_Datos(200, "43000001", "Clientes", Ejercicio_2026());
            Ayuda.Esperar(() => l_dgv.Rows.Cast<DataGridViewRow>().Any(r => "TOTAL CUENTA".Equals(r.Cells[0].Value)));
            // After the period column come debit, credit and balance for each group, from 430 down
            // to 43. 10 columns is the period plus three groups of three.
            Assert.Equal(new[] { "dgvc_Periodo", "dgvc_Debe_Grupo430", "dgvc_Haber_Grupo430", "dgvc_Saldo_Grupo430", "dgvc_Debe_Grupo43" },
                l_dgv.Columns.Cast<DataGridViewColumn>().Take(5).Select(c => c.Name).ToArray());
            Assert.Equal(10, l_dgv.Columns.Count);
            // The label is read from row 3, and only its first three values, those of group 430,
            // are compared.
            object[] l_arr_Marzo = Fila(l_dgv, l_dgv.Rows[3].Cells[0].Value.ToString());
            Assert.Equal(new object[] { 550m, 0m, 550m }, l_arr_Marzo.Take(3).ToArray());
            Assert.Equal(new object[] { 2050m, 1800m, 250m }, Fila(l_dgv, "TOTAL CUENTA").Take(3).ToArray());
            // Draws the grid into a bitmap, which runs its paint code. The test only needs this
            // not to throw.
            l_dgv.DrawToBitmap(new System.Drawing.Bitmap(l_dgv.Width, l_dgv.Height), l_dgv.ClientRectangle);
        });
    }
}
