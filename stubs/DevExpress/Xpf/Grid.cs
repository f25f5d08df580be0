// Plain stand-in for the DevExpress WPF GridControl (not served here): a WPF data grid.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]

namespace DevExpress.Xpf.Grid
{
    public partial class GridControl : DataGrid
    {
    }
}
