/*
 * Grid column whose cells are read-only MainDataCell instances, sorted automatically on header
 * click.
 */
using System.Windows.Forms;

namespace TeldeNo
{
    public class MainDataColumn : DataGridViewColumn
    {
        public MainDataColumn()
        {
            CellTemplate = new MainDataCell();
            ReadOnly = true;
            SortMode = DataGridViewColumnSortMode.Automatic;
        }
    }
}
