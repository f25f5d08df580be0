/*
 * Shows a modal error, warning or information dialog with a title, a message and a resolution
 * text, and can send an error report through a web service call. A caller either uses the
 * exception constructor, which fills the texts and keeps the exception, or uses the parameterless
 * constructor and calls Init itself. If reporting is on, btnReport_Click opens an ErrorReport
 * dialog and, once the user confirms, builds one comma-separated report line plus a stack trace,
 * each capped at 4000 characters. It then hands them to SendMail, which closes this dialog only
 * when the send succeeds. Window_Loaded clears the window's system-menu style bit once a native
 * handle exists.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.CustomControls
{
public partial class MessageDialogPOS : ViewBase
{
        /// <summary>
        /// Message, ProductName and ProductVersion are set only inside btnReport_Click, so
        /// ProductName is null as a caption if SendMail is called before a report is built.
        /// </summary>
        private string Message { get; set; }
        private string ProductName { get; set; }
        private string ProductVersion { get; set; }
        /// <summary>
        /// Stays null with the parameterless constructor; the report then carries an empty
        /// exception message and an empty stack trace.
        /// </summary>
        private Exception Localex;

        //----------------Run witout Sysytem menu-----------------
        const int GWL_STYLE = -16; //for style changes
        /// <summary>
        /// Window_Loaded clears this style bit, which removes the title-bar system menu and its
        /// close box.
        /// </summary>
        const int WS_SYSMENU = 0x80000; //for the system menu


        /// <summary>
        /// The current style is read first so that clearing WS_SYSMENU leaves every other style bit
        /// as it was.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        //--------------End-----------------

        public MessageDialogPOS()
        {
            InitializeComponent();
            // Caps the window at the primary screen's maximized height, so the expanded 345-pixel
            // layout cannot grow past the screen.
            MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            btnCancel.Visibility = Visibility.Collapsed;
        }

        public MessageDialogPOS(Exception ex, string ErrorTitle, string ErrorMessage, string ErrorDescription,
            bool isReportToObberen = false, MessageType Type = MessageType.Error)
        {
            InitializeComponent();
            MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            // Init does not read Localex, so setting the exception after Init changes nothing.
            Init(ErrorTitle, ErrorMessage, ErrorDescription, Type, isReportToObberen);
            Localex = ex;
        }

        public void Init(string ErrorTitle, string ErrorMessage, string ErrorDescription, MessageType MessageType,
            bool isReportToObberen = false)
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Activate and Topmost keep the dialog in front of other application windows when it
            // opens.
            Activate();
            Topmost = true;
            btnCancel.Visibility = Visibility.Collapsed;

            tblockErrorTitle.Text = ErrorTitle;
            tblockErrorMessage.Text = ErrorMessage;
            tblockErrorResolve.Text = ErrorDescription;

            // Hidden, unlike Collapsed, keeps the report button's layout space, so the other
            // buttons do not shift.
            if (isReportToObberen)
                btnReport.Visibility = Visibility.Visible;
            else btnReport.Visibility = Visibility.Hidden;

            // A MessageType outside these three cases leaves the image and the window title
            // unchanged.
            switch (MessageType)
            {
                case MessageType.Error:
                    Errorimage.Source = new BitmapImage(new Uri("/Obberen.Assets;component/PointOfSale/errorPOS.png",
                        UriKind.RelativeOrAbsolute));
                    Title = ExceptionTitle.MBoxErrorTitle;
                    break;
                case MessageType.Warning:
                    Errorimage.Source = new BitmapImage(new Uri("/Obberen.Assets;component/PointOfSale/warningPOS.png",
                        UriKind.RelativeOrAbsolute));
                    Title = ExceptionTitle.MBoxWarningTitle;
                    break;
                case MessageType.Information:
                    Errorimage.Source = new BitmapImage(new Uri("/Obberen.Assets;component/PointOfSale/informationPOS.png",
                        UriKind.RelativeOrAbsolute));
                    Title = ExceptionTitle.MBoxWarningTitle;
                    break;
            }
        }

        /// <summary>
        /// Checked collapses the view to 245 pixels and hides the description, while Unchecked
        /// restores 345 pixels. The two handlers must stay paired.
        /// </summary>
        private void tbtnMoreLess_Checked(object sender, RoutedEventArgs e)
        {
            grdDescription.Visibility = Visibility.Hidden;
            this.Height = 245;
        }

        private void tbtnMoreLess_Unchecked(object sender, RoutedEventArgs e)
        {
            grdDescription.Visibility = Visibility.Visible;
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
            var errorDialog = new ErrorReport();
            var dialogRes = errorDialog.ShowDialog();
            // ShowDialog returns a nullable bool. Null or false means the user dismissed
            // ErrorReport, and nothing is sent.
            if (dialogRes != null && dialogRes.Value)
            {
                Assembly _assembly = Assembly.GetEntryAssembly();
                ProductName = _assembly.GetName().Name;
                ProductVersion = _assembly.GetName().Version.ToString();
                Message = ProductName +","+ ProductVersion;

                // When the box is checked, a non-empty install key is appended, or "Evaluation"
                // when the key is empty. When unchecked, the fixed placeholder text is appended
                // instead.
                if (errorDialog.chkProductKey.IsChecked == true)
                    if (mSysVariables.PL_InstallKey.Length > 0)
                        Message = Message + "," + mSysVariables.PL_InstallKey;
                    else
                        Message = Message + ",Evaluation";
                else
                    Message = Message + ",<PRIVATEKEY>";

                tblockErrorResolve.Text = "Connecting to Server....";
                Message = Message + "," + (Localex != null ? Localex.Message : string.Empty);
                // A 4500-character line keeps only its first 4000 characters. The stack trace
                // below gets the same cap.
                Message = Message.Length <= 4000 ? Message : Message = Message.Substring(0, 4000);

                string StackTrace = Localex == null || string.IsNullOrEmpty(Localex.StackTrace) ? string.Empty :
                    Localex.StackTrace.Length <= 4000 ? Localex.StackTrace : Localex.StackTrace.Substring(0, 4000);

                // The email is read from the dialog here, before dispatching, and is captured by
                // the lambda.
                var EmailAddress = errorDialog.txtEmail.Text;
                // Invoke queues SendMail at Background priority and waits for it to finish, so the
                // handler returns only after the send attempt.
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() => { SendMail(EmailAddress, Message, StackTrace); }));
            }
        }

        /// <summary>
        /// On success this shows a thank-you box with ProductName as its caption and closes the
        /// dialog. Any exception shows an error box and leaves the dialog open, so the user can
        /// report again.
        /// </summary>
        public void SendMail(string Email, string Message, string StackTrace)
        {
            try
            {
                var ws = new clObberenWeb();
                ws.uReportError(Email, Message, StackTrace);
                MessageBox.Show(
                    "Your report was sent successfully." + Environment.NewLine + Environment.NewLine +
                    "The majority of reported errors stem from operating system problems, network problems, or printer problems. Obberen is unable to determine every error that could possibly occur. If this report contains a valid software fault, your contribution will help to improve future releases. Our development team does inspect every report sent." +
                    Environment.NewLine + Environment.NewLine +
                    "We thank you for your time in sending this report to us. If you continue to receive errors you can’t resolve, please contact your nearest Obberen Business Partner to assist you.", ProductName,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                this.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error sending report. Please try again later.", ProductName,
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }


        /// <summary>
        /// The native handle exists only after the window is loaded, which is why the style change
        /// happens here.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
        }
}
}
