/*
 * Progress window whose title and status labels can be set from any thread: each setter writes
 * directly on the UI thread and otherwise queues the write on the dispatcher without waiting.
 * Closing only hides the window, and a left-button press on its grid drags it.
 */
using System.Windows;
using Palladium.Common.Shared;
using System.Windows.Input;
using System.Windows.Threading;

namespace Palladium.CustomControls
{
    public partial class ProgressDialog : ViewBase
    {
        public ProgressDialog()
        {
            this.InitializeComponent();
            // Defaults the title to the product name and leaves the status label untouched.
            this.lblTitle.Content = SystemVariables.ApplicationProductName;
        }

        public ProgressDialog(string title, string status)
        {
            this.InitializeComponent();
            this.lblTitle.Content = title;
            this.lblStatus.Content = status;
        }

        public delegate void SetTextCallback(string text);
        
        public void SetTitle(string text)
        {
            if (this.lblTitle.Dispatcher.CheckAccess())
            {
                this.lblTitle.Content = text;
            }
            else
            {
                // InvokeAsync returns at once, so the label may change after this call has
                // returned.
                this.lblTitle.Dispatcher.InvokeAsync(() => this.lblTitle.Content = text);
            }
        }

       

        public void SetStaus(string text)
        {
            if (this.lblStatus.Dispatcher.CheckAccess())
            {
                this.lblStatus.Content = text;
            }
            else
            {
                this.lblStatus.Dispatcher.InvokeAsync(() => this.lblStatus.Content = text);
            }
        }

        public void CloseProgressBar()
        {
            if (this.Dispatcher.CheckAccess())
            {
                // Hidden rather than closed, so the window stays loaded and ProgressBarHelper can
                // show it again.
                this.Visibility = Visibility.Hidden;
            }
            else
            {
                this.lblStatus.Dispatcher.InvokeAsync(() => this.Visibility = Visibility.Hidden);
            }
        }

        public void GetMaximum()
        {
            // Unlike the setters, this waits until the dispatcher runs the assignment at
            // background priority, filling the bar to 100.
            this.progressStatus.Dispatcher.Invoke(() => this.progressStatus.Value = 100, DispatcherPriority.Background);
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                DragMove();
            }
        }
    }
}
