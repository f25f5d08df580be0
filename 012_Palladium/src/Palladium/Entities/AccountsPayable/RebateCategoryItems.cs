/*
 * Represents one item row in a rebate category assignment view. It carries the part, line,
 * description and type, the chosen category, sub-category and sub-category group, and the lists
 * and selected entries that populate those choices. Most members raise change notifications
 * through BaseEntity's OnPropertyChanged so a bound view refreshes when they change. PartNumber,
 * LineNumber, Description, Type, IsChanged and UserData are plain automatic properties and do not
 * notify.
 */
#region Using
using System.Collections.Generic;
using System.Collections.ObjectModel;

#endregion

namespace Palladium.Entities.AccountsPayable
{
    public class RebateCategoryItems : BaseEntity
    {
        #region RebateCategoryItems
        /// <summary>
        /// The setter notifies on every assignment, even when the value is unchanged. The string
        /// passed must match the property name for listeners to react.
        /// </summary>
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// These automatic properties raise no notification, so a view bound to them does not
        /// update when they are reassigned after binding.
        /// </summary>
        public string PartNumber { get; set; }
        public int LineNumber { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }

        private string _category;
        /// <summary>
        /// Category, SubCategory and SubCategoryGroup are plain strings, kept separately from the
        /// SelectedCategoryList, SelectedSubCategoryList and SelectedGroupList objects. Setting one
        /// does not update the other.
        /// </summary>
        public string Category
        {
            get { return _category; }
            set
            {
                _category = value;
                OnPropertyChanged("Category");
            }
        }

        private string _subCategory;
        public string SubCategory
        {
            get { return _subCategory; }
            set
            {
                _subCategory = value;
                OnPropertyChanged("SubCategory");
            }
        }

        /// <summary>
        /// IsChanged is not set by any setter in this class, so the code that edits an item must
        /// set it explicitly.
        /// </summary>
        public bool IsChanged { get; set; }

        private string _subCategoryGroup;
        public string SubCategoryGroup
        {
            get { return _subCategoryGroup; }
            set
            {
                _subCategoryGroup = value;
                OnPropertyChanged("SubCategoryGroup");
            }
        }

        /// <summary>
        /// The list holds items of this same type and is null until assigned.
        /// </summary>
        public List<RebateCategoryItems> UserData { get; set; }

        private ObservableCollection<CategoryItems> _categoryList;
        /// <summary>
        /// Reassigning the collection raises a notification for this property. Adding or removing
        /// items raises CollectionChanged from the ObservableCollection itself, not from this
        /// class.
        /// </summary>
        public ObservableCollection<CategoryItems> CategoryList
        {
            get { return _categoryList; }
            set { _categoryList = value; OnPropertyChanged("CategoryList"); }
        }

        private ObservableCollection<CategoryItems> _subCategoryGroupList;
        public ObservableCollection<CategoryItems> SubCategoryGroupList
        {
            get { return _subCategoryGroupList; }
            set { _subCategoryGroupList = value; OnPropertyChanged("SubCategoryGroupList"); }
        }

        private ObservableCollection<CategoryItems> _subCategoryList;
        public ObservableCollection<CategoryItems> SubCategoryList
        {
            get { return _subCategoryList; }
            set { _subCategoryList = value; OnPropertyChanged("SubCategoryList"); }
        }

        private CategoryItems _selectedCategoryList;
        /// <summary>
        /// The selected entries are not checked against their lists here, so a selection can hold
        /// an item that is not in CategoryList, SubCategoryList or SubCategoryGroupList, or null.
        /// </summary>
        public CategoryItems SelectedCategoryList
        {
            get { return _selectedCategoryList; }
            set { _selectedCategoryList = value; OnPropertyChanged("SelectedCategoryList"); }
        }

        private CategoryItems _selectedSubCategoryList;
        public CategoryItems SelectedSubCategoryList
        {
            get { return _selectedSubCategoryList; }
            set { _selectedSubCategoryList = value; OnPropertyChanged("SelectedSubCategoryList"); }
        }

        private CategoryItems _selectedGroupList;
        public CategoryItems SelectedGroupList
        {
            get { return _selectedGroupList; }
            set { _selectedGroupList = value; OnPropertyChanged("SelectedGroupList"); }
        }
        #endregion
    }
}
