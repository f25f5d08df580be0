/*
 * A dialog that asks for one line of text under a given prompt and title. OK stores the typed text
 * in ReturnValue, and Cancel stores an empty string. Callers read ReturnValue after the dialog
 * closes.
 */
using DevExpress.Xpf.Editors;
using System.Windows;

namespace Palladium.CustomControls.CustomControl
{
    /// <summary>
    /// Interaction logic for ModifiedInputBox.xaml
    /// </summary>
    public partial class ModifiedInputBox : ViewBase
    {
        public string ReturnValue;
        public ModifiedInputBox(string prompt, string title = "")
        {
            InitializeComponent();

            // Caps the height at the primary screen's maximized height so a long prompt can't push
            // the window off-screen.
            MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            lblPrompt.Text = prompt;
            Title = title;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            ReturnValue = txtInput.Text;
            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            ReturnValue = "";
            this.Close();
        }

        private void txtInput_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Tracks every edit, so OK stays disabled whenever the box is emptied.
            BtnOk.IsEnabled = !string.IsNullOrEmpty(txtInput.Text);
        }
    }
}
