/*
 * Shows a dialog with a title, a message and a description that can be folded away, and can send
 * an error report on request. The exception constructor calls Init to fill in the texts, icon,
 * window title and report button, then keeps the exception for the report. Clicking Report opens
 * an ErrorReport dialog. When the user confirms, it builds a comma-separated string from the entry
 * assembly's name and version, a key field and the exception message, caps that string and the
 * stack trace, and hands them with the entered email to SendMail. Window_Loaded removes the system
 * menu from the native window style.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Palladium.Common.Enums;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Threading;

using Palladium.Common.Shared;

namespace Palladium.CustomControls
{
    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>
    public partial class MessageDialog : Window
    {

        /// <summary>
        /// Set only by the exception constructor. When it is null, the report carries an empty
        /// message part and an empty stack trace.
        /// </summary>
        Exception Localex;

        /// <summary>
        /// Style index read and written by Window_Loaded, which clears the WS_SYSMENU bit in it.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        private string Message { get; set; }
        private string ProductName { get; set; }
        private string ProductVersion { get; set; }
        /// <summary>
        /// Leaves the texts, icon and report button as the XAML defines them; Init can fill them in
        /// afterwards.
        /// </summary>
        public MessageDialog()
        {
            this.InitializeComponent();

            // Keeps the dialog from growing taller than the primary screen's maximized height.
            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            btnCancel.Visibility = Visibility.Collapsed;
        }

        public MessageDialog(Exception ex, string ErrorTitle, string ErrorMessage, string ErrorDescription, bool isReportToObberen = false, MessageType Type = MessageType.Error)
        {
            InitializeComponent();

            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;

            Init(ErrorTitle, ErrorMessage, ErrorDescription, Type, isReportToObberen);

            
            Localex = ex;

           
        }

        /// <summary>
        /// The Cancel button is always collapsed here. The report button is Hidden rather than
        /// Collapsed, so it keeps its layout space. An unlisted MessageType leaves the icon and
        /// title unchanged.
        /// </summary>
        public void Init(string ErrorTitle, string ErrorMessage, string ErrorDescription, MessageType MessageType, bool isReportToObberen = false)
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.Activate();
            this.Topmost = true;

            btnCancel.Visibility = Visibility.Collapsed;

            tblockErrorTitle.Text = ErrorTitle;
            tblockErrorMessage.Text = ErrorMessage;
            tblockErrorResolve.Text = ErrorDescription;

            
            if (isReportToObberen)
            {
                btnReport.Visibility = Visibility.Visible;
            }
            else
            {
                btnReport.Visibility = Visibility.Hidden;
            }

            switch (MessageType)
            {
                case MessageType.Error:
                    Errorimage.Source = new BitmapImage(new Uri(@"/Obberen.Assets;component/MessageDialog/pbxErrorMessage.png", UriKind.RelativeOrAbsolute));
                    this.Title = ExceptionTitle.MBoxErrorTitle;
                    break;
                case MessageType.Warning:
                    Errorimage.Source = new BitmapImage(new Uri(@"/Obberen.Assets;component/MessageDialog/pbxWarningMessage.png", UriKind.RelativeOrAbsolute));
                    this.Title = ExceptionTitle.MBoxWarningTitle;
                    break;
                case MessageType.Information:
                    Errorimage.Source = new BitmapImage(new Uri(@"/Obberen.Assets;component/MessageDialog/pbxWarningMessage.png", UriKind.RelativeOrAbsolute));
                    this.Title = ExceptionTitle.MBoxWarningTitle;
                    break;
                default:
                    break;
            }


          


        }
        /// <summary>
        /// The checked state hides the description grid and shrinks the window to 245. Unchecking
        /// shows the grid again at 345.
        /// </summary>
        private void tbtnMoreLess_Checked(object sender, RoutedEventArgs e)
        {
            grdDescription.Visibility = Visibility.Hidden;
            tbtnMoreLess.Background = Brushes.WhiteSmoke;
            this.Height = 245;
            
        }
        private void tbtnMoreLess_Unchecked(object sender, RoutedEventArgs e)
        {
          
            grdDescription.Visibility = Visibility.Visible;
            tbtnMoreLess.Background = Brushes.WhiteSmoke;
            this.Height = 345;
          
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnContinue_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnReport_Click(object sender, RoutedEventArgs e)
        {
            var errorReport = new ErrorReport();
            var result = errorReport.ShowDialog();

            // ShowDialog returns a bool?, so only an explicit true sends a report. False or null
            // does nothing.
            if (result != null)
                if (result == true)
                {
                    var entryAssembly = Assembly.GetEntryAssembly();

                    // These are kept in fields because SendMail uses ProductName as the caption of
                    // its result message boxes.
                    ProductName = entryAssembly.GetName().Name.ToString();
                    ProductVersion = entryAssembly.GetName().Version.ToString();

                    Message = ProductName + "," + ProductVersion;

                    // When the box is checked, the install key is added, or "Evaluation" if the
                    // key is empty. When it is unchecked, the fixed placeholder text is added
                    // instead.
                    if (errorReport.chkProductKey.IsChecked == true)
                    {
                        if (NorreLio.Obberen.Common.Settings.mSysVariables.PL_InstallKey.Length > 0)
                        { Message = Message + "," + NorreLio.Obberen.Common.Settings.mSysVariables.PL_InstallKey; }
                        else { Message = Message + ",Evaluation"; }
                    }
                    else { Message = Message + ",<PRIVATEKEY>"; }
            

                    tblockErrorResolve.Text = "Connecting to Server....";

                    // Localex is set only by the exception constructor; without it the message
                    // part is empty.
                    Message = Message + "," + (Localex != null ? Localex.Message : string.Empty);
                    // Caps the message at 4000 characters. For example, a 4500-character message
                    // keeps only characters 0 to 3999.
                    Message = Message.Length <= 4000 ? Message : Message = Message.Substring(0, 4000); 

                    // Empty when there is no exception or no trace. Otherwise it gets the same
                    // 4000-character cap as the message.
                    string StackTrace = Localex == null || string.IsNullOrEmpty(Localex.StackTrace) ? string.Empty : (Localex.StackTrace.Length > 4000 ? Localex.StackTrace.Substring(0, 4000) : Localex.StackTrace);

                    var EmailAddress = errorReport.txtEmail.Text;

                    // Invoke runs SendMail synchronously on the dispatcher at Background priority,
                    // so this handler waits until the send and its message box finish.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
                    {
                        SendMail(EmailAddress, Message, StackTrace);
                    }));

                  

                }
        }

        /// <summary>
        /// On success it shows a confirmation and closes this dialog. Any exception from the web
        /// call or the confirmation box is caught and shown as a generic error, and the dialog
        /// stays open so the user can try again.
        /// </summary>
        public void SendMail(string Email, string Message, string StackTrace)
        {
            try
            {
                NorreLio.Obberen.Common.Settings.clObberenWeb objWeb = new NorreLio.Obberen.Common.Settings.clObberenWeb();

                objWeb.uReportError(Email, Message, StackTrace);

                System.Windows.MessageBox.Show("Your report was sent successfully." + System.Environment.NewLine + System.Environment.NewLine +
                                              "The majority of reported errors stem from operating system problems, network problems, or printer problems. Obberen is unable to determine every error that could possibly occur. If this report contains a valid software fault, your contribution will help to improve future releases. Our development team does inspect every report sent." + System.Environment.NewLine + System.Environment.NewLine +
                                               "We thank you for your time in sending this report to us. If you continue to receive errors you can’t resolve, please contact your nearest Obberen Business Partner to assist you.", ProductName, MessageBoxButton.OK, MessageBoxImage.Asterisk);


                this.Close();


            }
            catch (Exception) 
            {
                System.Windows.MessageBox.Show("Error sending report. Please try again later.", ProductName, MessageBoxButton.OK, MessageBoxImage.Error);
            }
           
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            // Reads the current style, clears the WS_SYSMENU bit with & ~, and writes the style
            // back, so the title bar loses its system menu and close button. It needs a window
            // handle, which is why this runs on Loaded and not in the constructor.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
        }
    }

}
