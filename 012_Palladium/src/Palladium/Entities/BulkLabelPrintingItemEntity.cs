/*
 * Carries one inventory item row for bulk label printing and is marked as a data contract so it
 * can be serialized. Every member except SerialNumber has DataMember with IsRequired set to false,
 * so a missing element leaves that member at its default instead of failing deserialization. Only
 * intAmount raises PropertyChanged when set.
 */
using System;
using System.Runtime.Serialization;

namespace Palladium.Entities
{
    [DataContract]
    public class BulkLabelPrintingItemEntity : BaseEntity
    {
        /// <summary>
        /// Private and unmarked, so this value is serialized only through the intAmount property,
        /// whose setter also runs on deserialization.
        /// </summary>
        private int? _intAmount;
        [DataMember(IsRequired = false)]
        public int? bitSelect { get; set; }
        [DataMember(IsRequired = false)]
        public string strPartNumber { get; set; }
        [DataMember(IsRequired = false)]
        public string strDesc { get; set; }
        [DataMember(IsRequired = false)]
        public string strCategory { get; set; }
        [DataMember(IsRequired = false)]
        public string strUnit { get; set; }
        [DataMember(IsRequired = false)]
        public decimal? decSelling { get; set; }
        [DataMember(IsRequired = false)]
        public decimal decSumOnHand { get; set; }
        [DataMember(IsRequired = false)]
        public string intGLNumber { get; set; }
        [DataMember(IsRequired = false)]
        public string strAcctSet { get; set; }
        [DataMember(IsRequired = false)]
        public int? intAmount {
            get { return _intAmount; }
            set
            {
                _intAmount = value;
                OnPropertyChanged("intAmount");
            } 
        }
        [DataMember(IsRequired = false)]
        public string strSubCategory { get; set; }
        [DataMember(IsRequired = false)]
        public string strLocName { get; set; }
        [DataMember(IsRequired = false)]
        public DateTime? dteUpdatedDate { get; set; }
        [DataMember(IsRequired = false)]
        public decimal? decPriceFrom { get; set; }
        [DataMember(IsRequired = false)]
        public decimal? decPriceTo { get; set; }
        [DataMember(IsRequired = false)]
        public int? intRowCount { get; set; }
        [DataMember(IsRequired = false)]
        public string strInvSerialType { get; set; }
        /// <summary>
        /// Has no DataMember attribute, so DataContractSerializer neither writes nor reads it, and
        /// it exists only in memory.
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// The initializer sets false on construction. A deserialized instance also ends up false
        /// when the element is absent, because bool defaults to false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool isUpdated { get; set; } = false;
    }
}
