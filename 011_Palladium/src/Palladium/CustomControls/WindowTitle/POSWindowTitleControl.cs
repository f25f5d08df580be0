using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Palladium.CustomControls.WindowTitle
{
    /// <summary>
    /// Title bar of the point-of-sale dialogs: shows the window's title, moves the window when
    /// dragged and closes it from its close button. Disabling it leaves the dialog to be closed
    /// only through its own buttons.
    /// </summary>
    public class POSWindowTitleControl : UserControl
    {
        public POSWindowTitleControl()
        {
            var title = new TextBlock { Margin = new Thickness(10, 5, 10, 5), VerticalAlignment = VerticalAlignment.Center };
            title.SetBinding(TextBlock.TextProperty, new Binding("Title")
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(Window), 1)
            });
            var close = new Button { Content = "X", MinWidth = 30, Margin = new Thickness(5) };
            close.Click += (sender, e) => Window.GetWindow(this)?.Close();
            DockPanel.SetDock(close, Dock.Right);

            var panel = new DockPanel();
            panel.Children.Add(close);
            panel.Children.Add(title);
            Content = panel;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Window.GetWindow(this)?.DragMove();
        }
    }
}
