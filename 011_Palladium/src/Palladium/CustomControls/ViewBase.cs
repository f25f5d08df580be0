using System.Windows;

namespace Palladium.CustomControls
{
    /// <summary>
    /// Base window of the dialogs in this library (ProgressDialog, MessageDialogPOS, POSMessageBox,
    /// ModifiedInputBox).
    /// </summary>
    public class ViewBase : Window
    {
    }
}
