/*
 * A WPF user control that serves as its own binding source for one inventory field. The
 * constructor points DataContext at the instance itself, and every public property setter raises
 * PropertyChanged with the property's own name, even when the value is unchanged. The control
 * holds a description, its display text, a label value, new and search flags, an optional order
 * and a list of strings. Two editor handlers pass each edit-value change on through the single
 * TextEdtValueChanged event, so a host subscribes once to hear about both editors.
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
    /// Interaction logic for InventoryUserField.xaml
    /// </summary>
    public partial class InventoryUserField : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {             
        public InventoryUserField()
        {
            // With DataContext set to the control, any binding without an explicit source resolves
            // against the properties declared below.
            this.DataContext = this;
            InitializeComponent();
            // Assigning through the property raises PropertyChanged for FieldDataList; until this
            // line the backing store is null.
            FieldDataList = new ObservableCollection<string>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local before the null check keeps a subscriber that
            // detaches in between from causing a null call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        String _description;
        string _descriptionDispaly;
        string _labelValue;
        bool _isNew;

        /// <summary>
        /// Replacing the whole collection notifies through the setter, while Add or Remove calls
        /// are reported by the collection's own CollectionChanged event.
        /// </summary>
        ObservableCollection<string> _fieldDataList { get; set; }
        int? _descriptionOrder;
        bool _isInSearch;

        public string Description
        {
            get
            { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public ObservableCollection<string> FieldDataList
        {
            get
            { return _fieldDataList; }
            set
            {
                _fieldDataList = value;
                OnPropertyChanged("FieldDataList");
            }
        }

        public string DescriptionDispaly
        {
            get
            { return _descriptionDispaly; }
            set
            {
                _descriptionDispaly = value;
                OnPropertyChanged("DescriptionDispaly");
            }
        }

        public string LabelValue
        {
            get
            { return _labelValue; }
            set
            {
                _labelValue = value;
                OnPropertyChanged("LabelValue");
            }
        }
        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                _isNew = value;
                OnPropertyChanged("IsNew");
            }
        }

        public bool IsInSearch
        {
            get
            { return _isInSearch; }
            set
            {
                _isInSearch = value;
                OnPropertyChanged("IsInSearch");
            }
        }

        public int? DescriptionOrder
        {
            get { return _descriptionOrder; }
            set
            {
                _descriptionOrder = value;
                OnPropertyChanged("DescriptionOrder");
            }
        }
        /// <summary>
        /// Subscribers receive the editor as sender rather than this control, and must cast e to
        /// EditValueChangedEventArgs to read the old and new values.
        /// </summary>
        public event EventHandler TextEdtValueChanged;

        /// <summary>
        /// Does nothing when there are no subscribers, and passes the sender and arguments on
        /// unchanged.
        /// </summary>
        private void TxtFieldValue_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {             
            if (TextEdtValueChanged != null)
            {
                TextEdtValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Shares TextEdtValueChanged with the text handler, so a subscriber tells the two editors
        /// apart only by sender.
        /// </summary>
        private void ComboBoxEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (TextEdtValueChanged != null)
            {
                TextEdtValueChanged(sender, e);
            }
        }
    }
}
