/*
 * Models one optional field defined for an item type, together with its editing state: the chosen
 * field type, a combo item list and its copy, the selected item, and enabled, visible and inactive
 * flags. Setting Description, FieldName or SelectedFieldTypeEntity reruns checkData, so
 * IsOKEnabled follows those edits. A chosen field type entity flows through SelectedFieldType into
 * the stored FieldType integer. Every property with an explicit setter passes its own name to the
 * inherited OnPropertyChanged.
 */
using Palladium.Entities.Workshop;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.ObjectModel;


namespace Palladium.Entities
{
    public class CRMItemTypeOptFieldsEntity : BaseEntity
    {
        string _itemList;
    
        string _controlGUID;
        int _selectedFieldType;
        FieldTypeMasterEntity _selectedFieldTypeEntity;
        bool _isEnabledItemList;
        string _value;
        ObservableCollection<ItemListEntity> _itemListForComboEntities;
        ObservableCollection<ItemListEntity> _itemListForComboEntitiesCopy;
        ItemListEntity _selectedComboItem;
       
        public long FieldId { get; set; }
        public long ItemTypeId { get; set; }
        /// <summary>
        /// Written by the SelectedFieldType setter. Setting FieldType directly does not update
        /// SelectedFieldType.
        /// </summary>
        public Int32 FieldType { get; set; } 
        /// <summary>
        /// Public auto-property that also backs FieldName. Writing it directly skips both the
        /// notice and the checkData call.
        /// </summary>
        public string _fieldName { get; set; }
        /// <summary>
        /// Backs Description in the same way. A direct write here leaves IsOKEnabled unchanged
        /// until the next set that calls checkData.
        /// </summary>
        public string _description { get; set; }
        public bool IsMandatory { get; set; }
        public Int16 DisplayOrder { get; set; }
        public bool isCustomField { get; set; }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Stores the value first, then notifies, then calls checkData, which reads
                // Description back. If checkData ran before the store, it would test the old
                // value.
                _description = value;
                OnPropertyChanged("Description");
                checkData();
            }
        }
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
                OnPropertyChanged("FieldName");
                checkData();
            }
        }
        public string ItemList
        {
            get
            {
                return _itemList;
            }
            set
            {
                _itemList = value;
                OnPropertyChanged("ItemList");

            }
        }
        public string ControlGUID
        {
            get
            {
                return _controlGUID;
            }
            set
            {
                _controlGUID = value;
                OnPropertyChanged("ControlGUID");
            }
        }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string UpdatedBy { get; set; }

    
        public int SelectedFieldType
        {
            get { return _selectedFieldType; }
            // Copies the value into FieldType before notifying, so the two stay equal whenever the
            // value is set through here.
            set
            {
                _selectedFieldType = value;
                FieldType = _selectedFieldType;
                OnPropertyChanged("SelectedFieldType");
            }
        }
        public FieldTypeMasterEntity SelectedFieldTypeEntity
        {
            get { return _selectedFieldTypeEntity; }
            set
            {
                _selectedFieldTypeEntity = value;
                // A null entity leaves SelectedFieldType and FieldType at their previous values.
                // checkData still runs afterwards and clears IsOKEnabled, because it requires a
                // non-null entity.
                if (_selectedFieldTypeEntity != null)
                    SelectedFieldType = _selectedFieldTypeEntity.ID;
                OnPropertyChanged("SelectedFieldTypeEntity");

                checkData();
            }
        }
        private bool _isVisibleItemListBtn = false;
        public bool IsEnabledItemList
        {
            get
            {
                return _isEnabledItemList;
            }
            set
            {
                _isEnabledItemList = value;
                OnPropertyChanged("IsEnabledItemList");
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }
        public ObservableCollection<ItemListEntity> ItemListForComboEntities
        {
            get { return _itemListForComboEntities; }
            set { _itemListForComboEntities = value; OnPropertyChanged("ItemListForComboEntities"); }
        }
        /// <summary>
        /// A separate reference from ItemListForComboEntities; setting one does not change the
        /// other.
        /// </summary>
        public ObservableCollection<ItemListEntity> ItemListForComboEntitiesCopy
        {
            get { return _itemListForComboEntitiesCopy; }
            set { _itemListForComboEntitiesCopy = value; OnPropertyChanged("ItemListForComboEntitiesCopy"); }
        }
        public ItemListEntity SelectedComboItem
        {
            get { return _selectedComboItem; }
            set { _selectedComboItem = value; OnPropertyChanged("SelectedComboItem"); }
        }
        public bool IsVisibleItemListBtn
        {
            get { return _isVisibleItemListBtn; }
            set { _isVisibleItemListBtn = value; OnPropertyChanged("IsVisibleItemListBtn"); }
        }
        bool _isInactive { get; set; }
        public bool IsInactive { get { return _isInactive; } set { _isInactive = value; OnPropertyChanged("IsInactive"); } }

        bool _isOKEnabled { get; set; }
        public bool IsOKEnabled { get { return _isOKEnabled; } set { _isOKEnabled = value; OnPropertyChanged("IsOKEnabled"); } }
        /// <summary>
        /// Sets IsOKEnabled true only when Description has non-whitespace text, an entity is
        /// selected, and its FieldType is neither blank nor the literal "--Select--". Example:
        /// Description "Colour" with FieldType "--Select--" gives false, and switching to FieldType
        /// "Text" gives true. IsOKEnabled is assigned on every call, so it notifies even when the
        /// result is unchanged.
        /// </summary>
        public void checkData()
        {
            if (!string.IsNullOrWhiteSpace(Description) && SelectedFieldTypeEntity != null && !string.IsNullOrWhiteSpace(SelectedFieldTypeEntity.FieldType) && SelectedFieldTypeEntity.FieldType != "--Select--")
            {
                IsOKEnabled = true;
            }
            else
            {
                IsOKEnabled = false;
            }
        }
    }
}
