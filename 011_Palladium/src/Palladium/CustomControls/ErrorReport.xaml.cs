using System.Windows;

namespace Palladium.CustomControls
{
    /// <summary>
    /// Asks before an error report is sent: the sender's e-mail address and whether the product key
    /// goes with it. ShowDialog returns true only when Send is clicked.
    /// </summary>
    public partial class ErrorReport : Window
    {
        public ErrorReport()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
