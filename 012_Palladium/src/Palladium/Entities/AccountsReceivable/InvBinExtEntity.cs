/*
 * Holds one item's stock in a bin location: document and row IDs, issue quantity, bin and location
 * names, stock levels, item category fields and a list of bin location picker entries. It is a
 * plain data object on BaseEntity with no logic of its own.
 */
using Palladium.Entities.CommonEntity;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsReceivable
{
    public class InvBinExtEntity : BaseEntity
    {
        #region Public Properties

        public string strDocId { get; set; }
        public int intRowId { get; set; }
        public decimal decIssueQty { get; set; }
        /// <summary>
        /// bitDefault and bitAllowed are nullable, so null is a third state besides true and false;
        /// bitInActive below works the same way.
        /// </summary>
        public bool? bitDefault { get; set; }
        public bool? bitAllowed { get; set; }
        public decimal decMaximumQty { get; set; }

        public decimal decOnHand { get; set; }

        #region Stock Levels
        public decimal decAlloc { get; set; }
        public decimal decAvail { get; set; }
        #endregion
        public string strDescription { get; set; }
        public string strLocName { get; set; }
        public string strBinCode { get; set; }
        public long lngBinId { get; set; }

        public string strDesc { get; set; }
        public string strPartNumber { get; set; }
        public bool IsAllowEditing { get; set; }

        public int intItemType { get; set; }

        public string Category { get; set; }
        public string CategoryDesc { get; set; }
        public string SubCategory { get; set; }
        public string SubCategoryDesc { get; set; }
        public string SubCategoryGroup { get; set; }
        public string SubCategoryGroupDesc { get; set; }
        public string strAcctSet { get; set; }
        public int intAccess { get; set; }

        #region MyExtendedProperties
        public decimal decManufacture { get; set; }
        public bool? bitInActive { get; set; }
        public decimal decOnOrder { get; set; }
        public decimal decValue { get; set; }

        #endregion

        /// <summary>
        /// Not created in the constructor, so it is null until assigned.
        /// </summary>
        public List<InvBinLocationPickerEntity> InvBinLocationPickerEntitys { get; set; }


        public decimal Total { get; set; }


        public bool IsPickingBin { get; set; }

        /// <summary>
        /// Stored separately from IsPickingBin and lngBinId; nothing here keeps them consistent.
        /// </summary>
        public long PickingBinId { get; set; }

        /// <summary>
        /// A second int row ID beside intRowId; the two are set independently.
        /// </summary>
        public int RowId { get; set; }

        #endregion

        #region Constructors

        public InvBinExtEntity()
        {

        }

        #endregion
    }
}
