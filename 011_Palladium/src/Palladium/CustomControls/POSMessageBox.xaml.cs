using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Imaging;

namespace Palladium.CustomControls
{
public partial class POSMessageBox : ViewBase
{
        /// <summary>
        /// Read by the caller after the window closes. It stays at its default value,
        /// DialogResult.None, unless a preset or a click sets it.
        /// </summary>
        public DialogResult _result;
        
        /// <summary>
        /// The setter has no getter, and it only forwards the value to the window's Title.
        /// </summary>
        public string MessageTitle
        {
                set { Title = value; }
        }

        /// <summary>
        /// Reads and writes the message text block directly, with no stored copy.
        /// </summary>
        public string Message
        {
                get { return txtMessage.Text; }
                set
                {
                        txtMessage.Text = value;
                }
        }

        public POSMessageBox()
        {
                InitializeComponent();
        }

        /// <summary>
        /// Each case collapses the buttons that are not in the chosen set, focuses the default
        /// button, and, except for YesNo and AbortRetryIgnore, presets the result for a close
        /// without a click. Other enum values change nothing.
        /// </summary>
        internal void SetVisibilityOfButtons(MessageBoxButtons button)
        {
                switch (button)
                {
                        case MessageBoxButtons.OK:
                                btnCancel.Visibility = Visibility.Collapsed;
                                btnNo.Visibility = Visibility.Collapsed;
                                btnYes.Visibility = Visibility.Collapsed;
                                btnAbort.Visibility = Visibility.Collapsed;
                                btnRetry.Visibility = Visibility.Collapsed;
                                btnIgnore.Visibility = Visibility.Collapsed;
                                btnOk.Focus();
                                // With only OK shown, closing the window any other way still
                                // reports OK.
                                _result = System.Windows.Forms.DialogResult.OK;
                                break;
                        case MessageBoxButtons.OKCancel:
                                btnNo.Visibility = Visibility.Collapsed;
                                btnYes.Visibility = Visibility.Collapsed;
                                btnAbort.Visibility = Visibility.Collapsed;
                                btnRetry.Visibility = Visibility.Collapsed;
                                btnIgnore.Visibility = Visibility.Collapsed;
                                btnCancel.Focus();
                                // OKCancel, YesNoCancel and RetryCancel all preset Cancel, so
                                // dismissing the window counts as a cancel.
                                _result = System.Windows.Forms.DialogResult.Cancel;
                                break;
                        case MessageBoxButtons.YesNo:
                                btnOk.Visibility = Visibility.Collapsed;
                                btnCancel.Visibility = Visibility.Collapsed;
                                btnAbort.Visibility = Visibility.Collapsed;
                                btnRetry.Visibility = Visibility.Collapsed;
                                btnIgnore.Visibility = Visibility.Collapsed;
                                // The title bar is disabled and no result is preset. _result
                                // therefore stays None unless Yes or No is clicked.
                                Titlebar.IsEnabled = false;
                                btnNo.Focus();
                                break;
                        case MessageBoxButtons.YesNoCancel:
                                btnOk.Visibility = Visibility.Collapsed;
                                btnAbort.Visibility = Visibility.Collapsed;
                                btnRetry.Visibility = Visibility.Collapsed;
                                btnIgnore.Visibility = Visibility.Collapsed;
                                btnCancel.Focus();
                                _result = System.Windows.Forms.DialogResult.Cancel;
                                break;
                        case MessageBoxButtons.AbortRetryIgnore:
                                btnCancel.Visibility = Visibility.Collapsed;
                                btnNo.Visibility = Visibility.Collapsed;
                                btnYes.Visibility = Visibility.Collapsed;
                                btnOk.Visibility = Visibility.Collapsed;
                                // The same rule as YesNo applies here: the title bar is disabled,
                                // there is no preset, and Ignore receives focus.
                                Titlebar.IsEnabled = false;
                                btnIgnore.Focus();
                                break;
                        case MessageBoxButtons.RetryCancel:
                                btnOk.Visibility = Visibility.Collapsed;
                                btnNo.Visibility = Visibility.Collapsed;
                                btnYes.Visibility = Visibility.Collapsed;
                                btnAbort.Visibility = Visibility.Collapsed;
                                btnIgnore.Visibility = Visibility.Collapsed;
                                btnCancel.Focus();
                                _result = System.Windows.Forms.DialogResult.Cancel;
                                break;
                }
        }

        /// <summary>
        /// Loads the icon from the shared assets assembly. None, and any value not listed,
        /// collapses the image instead.
        /// </summary>
        internal void SetImageOfMessageBox(MessageBoxIcon image)
        {
                switch (image)
                {
                        case MessageBoxIcon.Warning:
                                messagebox.Source = new BitmapImage(new System.Uri("/Obberen.Assets;component/PointOfSale/warningPOS.png", System.UriKind.Relative));
                                break;
                        case MessageBoxIcon.Question:
                                messagebox.Source = new BitmapImage(new System.Uri("/Obberen.Assets;component/PointOfSale/questionPOS.png", System.UriKind.Relative));
                                break;
                        case MessageBoxIcon.Information:
                                messagebox.Source = new BitmapImage(new System.Uri("/Obberen.Assets;component/PointOfSale/informationPOS.png", System.UriKind.Relative));
                                break;
                        case MessageBoxIcon.Error:
                                messagebox.Source = new BitmapImage(new System.Uri("/Obberen.Assets;component/PointOfSale/errorPOS.png", System.UriKind.Relative));
                                break;
                        default:
                                messagebox.Visibility = Visibility.Collapsed;
                                break;
                }
        }

        /// <summary>
        /// The clicked button's Content text decides the result. For example, a button labelled
        /// "Retry" gives DialogResult.Retry, while a label that matches no case, such as a
        /// translated one, gives None.
        /// </summary>
        private void BtnYes_Click(object sender, RoutedEventArgs e)
        {
                var dialog = sender as System.Windows.Controls.Button;
                switch (dialog.Content.ToString())
                {
                        case "Yes":
                                _result = System.Windows.Forms.DialogResult.Yes;
                                break;
                        case "No":
                                _result = System.Windows.Forms.DialogResult.No;
                                break;
                        case "Cancel":
                                _result = System.Windows.Forms.DialogResult.Cancel;
                                break;
                        case "OK":
                                _result = System.Windows.Forms.DialogResult.OK;
                                break;
                        case "Abort":
                                _result = System.Windows.Forms.DialogResult.Abort;
                                break;
                        case "Retry":
                                _result = System.Windows.Forms.DialogResult.Retry;
                                break;
                        case "Ignore":
                                _result = System.Windows.Forms.DialogResult.Ignore;
                                break;
                        default:
                                _result = System.Windows.Forms.DialogResult.None;
                                break;
                }
                // The window closes on every click, after _result has been set.
                Close();
        }
}
}
