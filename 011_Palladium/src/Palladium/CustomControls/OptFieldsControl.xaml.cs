/*
 * A WPF user control describing one optional field, with the control itself as its binding source.
 * The host sets an id, a label and text, and chooses which editor appears by setting four separate
 * visibility flags for a text box, date edit, combo box and spin edit. Each setter calls
 * OnPropertyChanged with its own property name on every assignment, so bound elements refresh.
 * Combo choices live in ComboBoxItemList, which starts empty, and the chosen entry lives in
 * SelectedItem. Editor value changes reach the host through TextEdtValueChanged, with the editor
 * passed on as sender.
 */
using DevExpress.Xpf.Editors;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Palladium.CustomControls
{
    /// <summary>
    /// Interaction logic for OptFieldsControl.xaml
    /// </summary>
    public partial class OptFieldsControl : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        public OptFieldsControl()
        {
            // DataContext is set before InitializeComponent, so elements created from the markup
            // already inherit this instance as their source.
            this.DataContext = this;
            InitializeComponent();

            // The collection is created after InitializeComponent through the setter, so a
            // ComboBoxItemList notification fires; before this line the property is null.
            ComboBoxItemList = new ObservableCollection<string>();

        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Reading the event into a local first keeps a subscriber that detaches between the
            // check and the call from causing a null call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        private string _fieldTypeLabel;
        private string _fieldTypeText;
        /// <summary>
        /// The four editor flags are independent, and nothing in this class stops several of them,
        /// or none, from being true at once.
        /// </summary>
        private bool _isVisibleTextBox;
        private bool _isVisibleDateEdit;
        private bool _isVisibleCombo;
        private bool _isVisibleSpinEdit;
        /// <summary>
        /// Replacing the collection raises PropertyChanged, while adding items to the existing
        /// instance is reported by its own CollectionChanged event.
        /// </summary>
        private ObservableCollection<string> _comboBoxItemList;
        private string _selectedItem;
        /// <summary>
        /// The three name strings are only stored and announced; no code in this class reads them.
        /// </summary>
        private string _textEditName;
        private string _dateEditName;
        private string _comboBoxEditName;
        private bool _isEnabledOptFields;
        /// <summary>
        /// The mandatory flag and the sign text are separate properties, so showing the sign does
        /// not fill in its text.
        /// </summary>
        private bool _isVisibleMandatorySign;
        private string _mandatorySign;
        /// <summary>
        /// A long with a default of zero until the host assigns an id.
        /// </summary>
        private long _fieldId;

        public long FieldId
        {
            get
            {
                return _fieldId;
            }
            set
            {
                _fieldId = value;
                OnPropertyChanged("FieldId");
            }
        }
        public string FieldTypeLabel
        {
            get
            {
                return _fieldTypeLabel;
            }
            set
            {
                _fieldTypeLabel = value;
                OnPropertyChanged("FieldTypeLabel");
            }
        }
        public string FieldTypeText
        {
            get
            {
                return _fieldTypeText;
            }
            set
            {
                _fieldTypeText = value;
                OnPropertyChanged("FieldTypeText");
            }
        }
        public bool IsVisibleTextBox
        {
            get
            {
                return _isVisibleTextBox;
            }
            set
            {
                _isVisibleTextBox = value;
                OnPropertyChanged("IsVisibleTextBox");
            }
        }
        public bool IsVisibleDateEdit
        {
            get
            {
                return _isVisibleDateEdit;
            }
            set
            {
                _isVisibleDateEdit = value;
                OnPropertyChanged("IsVisibleDateEdit");
            }
        }
        public bool IsVisibleCombo
        {
            get
            {
                return _isVisibleCombo;
            }
            set
            {
                _isVisibleCombo = value;
                OnPropertyChanged("IsVisibleCombo");
            }
        }
        public bool IsVisibleSpinEdit
        {
            get
            {
                return _isVisibleSpinEdit;
            }
            set
            {
                _isVisibleSpinEdit = value;
                OnPropertyChanged("IsVisibleSpinEdit");
            }
        }

        public ObservableCollection<string> ComboBoxItemList
        {
            get
            {
                return _comboBoxItemList;
            }
            set
            {
                _comboBoxItemList = value;
                OnPropertyChanged("ComboBoxItemList");
            }
        }

        /// <summary>
        /// Holds a plain string with no check that it appears in ComboBoxItemList.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        public string TextEditName
        {
            get
            {
                return _textEditName;
            }
            set
            {
                _textEditName = value;
                OnPropertyChanged("TextEditName");
            }
        }

        public string DateEditName
        {
            get
            {
                return _dateEditName;
            }

            set
            {
                _dateEditName = value;
                OnPropertyChanged("DateEditName");
            }
        }

        public string ComboBoxEditName
        {
            get
            {
                return _comboBoxEditName;
            }

            set
            {
                _comboBoxEditName = value;
                OnPropertyChanged("ComboBoxEditName");
            }
        }

        public string MandatorySign
        {
            get { return _mandatorySign; }
            set
            {
                _mandatorySign = value;
                OnPropertyChanged("MandatorySign");
            }
        }

        /// <summary>
        /// Starts false like every other bool here, so the host must set it before the fields count
        /// as enabled.
        /// </summary>
        public bool IsEnabledOptFields
        {
            get { return _isEnabledOptFields; }
            set
            {
                _isEnabledOptFields = value;
                OnPropertyChanged("IsEnabledOptFields");
            }
        }

        public bool IsVisibleMandatorySign
        {
            get { return _isVisibleMandatorySign; }
            set
            {
                _isVisibleMandatorySign = value;
                OnPropertyChanged("IsVisibleMandatorySign");
            }
        }

        /// <summary>
        /// One event covers every editor in the control, so a subscriber uses sender to see which
        /// one changed.
        /// </summary>
        public event EventHandler TextEdtValueChanged;

        /// <summary>
        /// Raises TextEdtValueChanged only when it has subscribers, passing on the original sender
        /// and EditValueChangedEventArgs unchanged.
        /// </summary>
        private void ServiceableItemTypeOptFieldsDetails_ValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (TextEdtValueChanged != null)
            {
                TextEdtValueChanged(sender, e);
            }
        }
    }
}
