/*
 * Models for material issue profiles: a serializable profile header with its item lines, and two
 * bindable classes for editing profile items with a budget frequency choice. The profile and line
 * classes are plain data. BudgetFreq and MaterialProfile pass each property's name to the
 * inherited OnPropertyChanged on set. Nothing in this file converts between
 * EmpMaterialIssueProfileDT and MaterialProfile, so the two item shapes share field names but are
 * filled separately.
 */
namespace Palladium.Entities.Inventory
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// DataContractSerializer writes only the members marked DataMember for this type, so Inactive
    /// and the item list are not serialized.
    /// </summary>
    [DataContract]
    public class InvMaterialIssueProfileEntity
    {
        private string _inactive;

        /// <summary>
        /// IsRequired false lets the member be missing from incoming data without a deserialization
        /// error.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long ID { get; set; }

        [DataMember(IsRequired = false)]
        public string Name { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public bool bitInactive { get; set; }

        /// <summary>
        /// Read-only text from bitInactive: true gives Inactive and false gives Active; the field
        /// is rewritten on each read.
        /// </summary>
        public string Inactive
        {
            get
            {
                _inactive = bitInactive ? "Inactive" : "Active";
                return _inactive;
            }
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<EmpMaterialIssueProfileDT> lstEmpMaterialIssueProfileDT { get; set; }
    }

    /// <summary>
    /// One item line with a budget quantity and frequency, carrying ProfileId alongside its own Id.
    /// </summary>
    public class EmpMaterialIssueProfileDT
    {
        [DataMember(IsRequired = false)]
        public long Id { get; set; }

        [DataMember(IsRequired = false)]
        public long ProfileId { get; set; }

        [DataMember(IsRequired = false)]
        public string PartNumber { get; set; }

        [DataMember(IsRequired = false)]
        public string Description { get; set; }

        [DataMember(IsRequired = false)]
        public string Category { get; set; }

        [DataMember(IsRequired = false)]
        public string Unit { get; set; }

        [DataMember(IsRequired = false)]
        public int BudgetFrequency { get; set; }

        [DataMember(IsRequired = false)]
        public decimal BudgetQty { get; set; }
    }

    /// <summary>
    /// Bindable id and name pair for one budget frequency choice.
    /// </summary>
    public class BudgetFreq : BaseEntity
    {
        private string _name;
        /// <summary>
        /// Public backing value for ID; writing it directly skips the change call that the ID
        /// setter makes.
        /// </summary>
        public int _id { get; set; }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyChanged("ID");
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
    }

    /// <summary>
    /// Bindable item row for a profile, with a list of frequency choices and one selected choice.
    /// </summary>
    public class MaterialProfile : BaseEntity
    {
        private long _id;
        private string _partNumber;
        private string _desc;
        private string _category;
        private string _unit;
        private int _budgetFrequency;
        private decimal _budgetQty;
        /// <summary>
        /// Backing field for the list property BudgetFreq.
        /// </summary>
        private List<BudgetFreq> _budgetFreqText;
        private BudgetFreq _selectedBudgetFreqText;

        public long ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyChanged("ID");
            }
        }

        public string PartNumber
        {
            get
            {
                return _partNumber;
            }
            set
            {
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }

        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                _desc = value;
                OnPropertyChanged("Desc");
            }
        }

        public string Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
                OnPropertyChanged("Category");
            }
        }

        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
                OnPropertyChanged("Unit");
            }
        }

        /// <summary>
        /// An integer frequency stored apart from SelectedBudgetFreqText; setting either leaves the
        /// other as it was.
        /// </summary>
        public int BudgetFrequency
        {
            get
            {
                return _budgetFrequency;
            }
            set
            {
                _budgetFrequency = value;
                OnPropertyChanged("BudgetFrequency");
            }
        }

        public decimal BudgetQty
        {
            get
            {
                return _budgetQty;
            }
            set
            {
                _budgetQty = value;
                OnPropertyChanged("BudgetQty");
            }
        }

        /// <summary>
        /// Replacing the list raises a change for BudgetFreq only; SelectedBudgetFreqText is not
        /// cleared or checked against the new list.
        /// </summary>
        public List<BudgetFreq> BudgetFreq
        {
            get
            {
                return _budgetFreqText;
            }
            set
            {
                _budgetFreqText = value;
                OnPropertyChanged("BudgetFreq");
            }
        }

        /// <summary>
        /// Holds one BudgetFreq object; nothing here requires it to be an item of the BudgetFreq
        /// list.
        /// </summary>
        public BudgetFreq SelectedBudgetFreqText
        {
            get
            {
                return _selectedBudgetFreqText;
            }
            set
            {
                _selectedBudgetFreqText = value;
                OnPropertyChanged("SelectedBudgetFreqText");
            }
        }
    }
}
