using System.Windows.Forms;
using Palladium.Common.Enums;

namespace Palladium.CustomControls
{
    /// <summary>
    /// The point-of-sale form of MessageBox.Show: the text in the POS message dialog, the caption
    /// as its title, and the icon as its severity. The dialog has one button, so it answers OK.
    /// </summary>
    public static class CustomMessageBoxPOS
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var dialog = new MessageDialogPOS();
            dialog.Init(caption, text, string.Empty, icon == MessageBoxIcon.Error ? MessageType.Error : icon == MessageBoxIcon.Warning ? MessageType.Warning : MessageType.Information);
            dialog.ShowDialog();
            return DialogResult.OK;
        }
    }
}
