// Stand-in for the WPF Toolkit's grid, which no package registry here serves: the two types that
// the pages name, each a plain subclass of WPF's own grid type, which does all the real work.

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// The toolkit's DataGrid; columns, sorting, selection and scrolling come from WPF's DataGrid.
    /// </summary>
    public class DataGrid : System.Windows.Controls.DataGrid
    {
    }

    /// <summary>
    /// The toolkit's text column; header and binding come from WPF's DataGridTextColumn.
    /// </summary>
    public class DataGridTextColumn : System.Windows.Controls.DataGridTextColumn
    {
    }
}
