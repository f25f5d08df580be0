/*
 * Describes an inventory category with margin settings, account sets and subcategory lists. Only
 * Description and TotalGroup pass their names to OnPropertyChanged from the base class after
 * storing a value. Every other property is a plain auto-property, so no OnPropertyChanged call
 * follows its changes.
 */
using NorreLio.Obberen.Common.Settings;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class InvCatEntity : BaseEntity
    {
        #region Constructor
        public InvCatEntity() { }
        #endregion

        #region AutoGen Properties
        public string Category { get; set; }
        public bool IsUseMinMarginPerc { get; set; }
        public decimal MinMarginPerc { get; set; }
        public int AlertOnMinMarginPerc { get; set; }
        public string PartNumber { get; set; }
        /// <summary>
        /// DisplayMinMarginPerc is a separate string, so assigning MinMarginPerc does not update it
        /// and callers must keep the two in step.
        /// </summary>
        public string DisplayMinMarginPerc { get; set; }
        public mEnums.PL_InvAlertOnMinMarginPerc InvAlertOnMinMarginPerc { get; set; }
        public bool InActive { get; set; }
        private string _description;

        public string Description
        {
            get { return _description; }
            set
            {

                _description = value;
                OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// The list properties have no initializer and start as null, so callers must assign a list
        /// before adding to it.
        /// </summary>
        public List<string> SubCategory { get; set; }
        public List<string> SubCategoryGroup { get; set; }
        public string AccSetInv { get; set; }
        public string AccSetSvc { get; set; }
        public string AccSetBo { get; set; }
        public string ParentCategory { get; set; }
        public string OldCategory { get; set; }
        public string ParentSubCategory { get; set; }
        public List<InvCatEntity> SubcatGroups { get; set; }
        private string _totalGroup;

        public string TotalGroup
        {
            get { return _totalGroup; }
            set
            {

                _totalGroup = value;
                OnPropertyChanged("TotalGroup");
            }
        }

        public bool IsFlag { get; set; }
        public string Reason { get; set; }
        public bool IsDefault { get; set; }
        #endregion
    }
}
