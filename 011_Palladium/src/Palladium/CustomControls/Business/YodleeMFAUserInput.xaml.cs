/*
 * A dialog window that shows a caller-supplied object as its data context under a settable title.
 * OK closes it with a true dialog result and Cancel with false.
 */
using System;
using System.Windows;

namespace Palladium.CustomControls.Business
{
    /// <summary>
    /// Interaction logic for YodleeMFAUserInput.xaml
    /// </summary>
    public partial class YodleeMFAUserInput : Window
    {
        public YodleeMFAUserInput(object DataContext, string Title = "Multi-Factor Authentication")
        {
            InitializeComponent();
            this.Title = Title;
            // Set after InitializeComponent so the loaded bindings resolve against the caller's
            // object.
            this.DataContext = DataContext;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
