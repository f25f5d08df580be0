/*
 * Carries the filters for a copy-sales-order search: filter and view indexes, bookmark settings,
 * search text, document and mode flags, and a date range.
 */
using System;

namespace Palladium.Entities
{
    public class PurchasesCopySOSearchSetEntity : BaseEntity
    {
        public int FilterIndex { get; set; }
        public bool IsBookmark { get; set; }
        public int BookmarkIndex { get; set; }
        /// <summary>
        /// BookmarkType1 to BookmarkType6 are six separate integers rather than a collection, so
        /// adding a seventh needs a new property.
        /// </summary>
        public int BookmarkType1 { get; set; }
        public int BookmarkType2 { get; set; }
        public int BookmarkType3 { get; set; }
        public int BookmarkType4 { get; set; }
        public int BookmarkType5 { get; set; }
        public int BookmarkType6 { get; set;}
        public int ViewType { get; set; }
        public string Search { get; set; }
        public string Name { get; set; }
        public string InvDocID { get; set; }
        public bool IsARFHQCreatePurchaseOrder { get; set; }
        public bool IsWorkOrder { get; set; }
        public bool IsInventoryOnly { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
