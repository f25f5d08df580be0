using System;

namespace Palladium.Entities.ControlPanel.ImportExport
{
    /// <summary>
    /// One rebate line for import or export. StartDate and EndDate are non-nullable, so a missing
    /// date becomes DateTime.MinValue.
    /// </summary>
    public class APImportExportRebateEntity : BaseEntity
    {
        /// <summary>
        /// Gets Sets the string RebateName
        /// </summary>
        public string RebateName { get; set; }

        /// <summary>
        /// Gets Sets the string VendorName
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// Gets Sets the DateTime StartDate
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets Sets the DateTime EndDate
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets Sets the string PartNumber
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Gets Sets the decimal RebateValue
        /// </summary>
        public decimal RebateValue { get; set; }

        /// <summary>
        /// Gets Sets the int RebateOrder
        /// </summary>
        public int RebateOrder { get; set; }

        /// <summary>
        /// Gets Sets the string CustName
        /// </summary>
        public string CustName { get; set; }

        /// <summary>
        /// Gets Sets the int RebateID
        /// </summary>
        public int RebateID { get; set; }

        /// <summary>
        /// Gets Sets the string Category
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets Sets the string SubCategory
        /// </summary>
        public string SubCategory { get; set; }

        /// <summary>
        /// Gets Sets the string SubCategoryGroup
        /// </summary>
        public string SubCategoryGroup { get; set; }

        /// <summary>
        /// Gets Sets the int LineNo
        /// </summary>
        public int LineNo { get; set; }

        /// <summary>
        /// Gets Sets the int CategoryLineNo
        /// </summary>
        public int CategoryLineNo { get; set; }
    }
}
