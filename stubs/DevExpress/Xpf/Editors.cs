// Plain stand-in for the DevExpress WPF editors (not served here): each editor is the WPF control it stands for, plus EditValueChanged.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]

namespace DevExpress.Xpf.Editors
{
    public class EditValueChangedEventArgs : RoutedEventArgs
    {
        public EditValueChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    /// <summary>A text box that raises EditValueChanged with the old and new text.</summary>
    public partial class TextEdit : TextBox
    {
        private string lastText = string.Empty;

        public event EditValueChangedEventHandler EditValueChanged;

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            var oldText = lastText;
            lastText = Text;
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(oldText, Text));
        }
    }

    public partial class SpinEdit : TextEdit
    {
    }

    /// <summary>A combo box that raises EditValueChanged with the old and new selected item.</summary>
    public partial class ComboBoxEdit : ComboBox
    {
        public event EditValueChangedEventHandler EditValueChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            var oldValue = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null;
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(oldValue, SelectedItem));
        }
    }

    public partial class CheckEdit : CheckBox
    {
    }
}
