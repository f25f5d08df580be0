// Plain stand-in for the DevExpress WPF layout control's Tile (not served here): a button.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]

namespace DevExpress.Xpf.LayoutControl
{
    public partial class Tile : Button
    {
    }
}
