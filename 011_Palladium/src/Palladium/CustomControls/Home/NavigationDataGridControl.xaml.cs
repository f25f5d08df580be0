/*
 * Code-behind whose constructor only loads the XAML-defined layout.
 */
namespace Palladium.CustomControls.Home
{
	public partial class NavigationDataGridControl 
	{
        public NavigationDataGridControl()
		{
			InitializeComponent();
		}
	}
}
