/*
 * Data grid whose constructor sets single-line column header borders, a 17-pixel header row, and
 * headers without visual styles.
 */
namespace WelneVan
{
    using System.Windows.Forms;

    public class Selsaro_DataGridView : DataGridView
    {
        public Selsaro_DataGridView()
        {
            this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.ColumnHeadersHeight = 17;
            this.EnableHeadersVisualStyles = false;
        }
    }
}
