/*
 * Code-behind for a XAML control with three lists: lvMenu, lvReport1 and lvReport2. Each
 * single-click handler sets its list's SelectedItem to null, so the list has no selection once the
 * handler finishes.
 */
using System.Windows;
using System.Windows.Input;

namespace Palladium.CustomControls.Home
{
    public partial class NavigationContainer 
    {
        public NavigationContainer()
        {
            // InitializeComponent builds the elements declared in XAML. The lvMenu and lvReport
            // fields are set only after it returns, and the handlers below depend on them.
            InitializeComponent();
        }

        private void lvMenu_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvMenu.SelectedItem != null)
            {
                var selectedItem = lvMenu.SelectedItem;
            }
        }

        private void lvMenu_MouseSingleClick(object sender, MouseButtonEventArgs e)
        {
            // Setting SelectedItem to null clears the list's selection. The null check skips the
            // assignment when nothing is selected.
            if (lvMenu.SelectedItem != null)
            {
                lvMenu.SelectedItem = null;
            }
        }

        private void lvReport1_MouseSingleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvReport1.SelectedItem != null)
            {
                lvReport1.SelectedItem = null;
            }
        }

        private void lvReport2_MouseSingleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvReport2.SelectedItem != null)
            {
                lvReport2.SelectedItem = null;
            }
        }
    }
}
