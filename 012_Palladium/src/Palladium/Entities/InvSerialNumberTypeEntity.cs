/*
 * Holds the settings of one serial or lot number type as a property bag derived from BaseEntity.
 * DisplayType is the only property that raises change notification, so bound views see updates to
 * it and to no other property. The rest covers a Min and Max range, expiry-date options, lot
 * numbering and five numbered barcode segment groups.
 */
using System;

namespace Palladium.Entities
{
    public class InvSerialNumberTypeEntity : BaseEntity
    {
        /// <summary>
        /// Backing field for DisplayType. Every other property here is an auto-property with no
        /// notification.
        /// </summary>
        private string _displayType;
        public string InvSerialType { get; set; }
        public string Description { get; set; }
        public bool Inactive { get; set; }
        public byte Type { get; set; }
        public string DisplayType
        {
            get { return _displayType; }
            set
            {
                _displayType = value;
                // The name is passed as a literal string, so renaming the property without
                // changing this string leaves listeners keyed on "DisplayType" without updates.
                base.OnPropertyChanged("DisplayType");
            }
        }

        public bool IsMethod { get; set; }
        /// <summary>
        /// Min and Max are independent Int32 values, and nothing here checks that Min is not above
        /// Max.
        /// </summary>
        public Int32 Min { get; set; }
        public Int32 Max { get; set; }

        public Int32 Format { get; set; }

        public bool IsPrintInv { get; set; }

        public bool IsTrackExpiryDate { get; set; }

        /// <summary>
        /// One Int32 per document-code suffix. ExpiryDateAuthDA further down is declared as int,
        /// which is the same type.
        /// </summary>
        public Int32 ExpiryDateAuthGRV { get; set; }
        public Int32 ExpiryDateAuthPI { get; set; }
        public Int32 ExpiryDateAuthDN { get; set; }
        public Int32 ExpiryDateAuthSI { get; set; }
        public Int32 ExpiryDateAuthCN { get; set; }
        public Int32 ExpiryDateAuthAD { get; set; }
        public Int32 ExpiryDateAuthAS { get; set; }
        public Int32 ExpiryDateAuthTR { get; set; }
        public bool IsBCBreakdown { get; set; }
        public string BCFlag { get; set; }
        public bool IsBC1Enabled { get; set; }
        public string BC1Type { get; set; }
        /// <summary>
        /// Start and end positions are bytes, so each holds 0 to 255. Nothing here checks that a
        /// start comes before its end, and the same layout repeats for BC2 to BC5.
        /// </summary>
        public byte BC1StartPos { get; set; }
        public byte BC1EndPos { get; set; }
        public bool IsBC2Enabled { get; set; }
        public string BC2Type { get; set; }
        public byte BC2StartPos { get; set; }
        public byte BC2EndPos { get; set; }
        public bool IsBC3Enabled { get; set; }
        public string BC3Type { get; set; }
        public byte BC3StartPos { get; set; }
        public byte BC3EndPos { get; set; }
        public bool IsBC4Enabled { get; set; }
        public string BC4Type { get; set; }
        public byte BC4StartPos { get; set; }
        public byte BC4EndPos { get; set; }
        public bool IsBC5Enabled { get; set; }
        public string BC5Type { get; set; }
        public byte BC5StartPos { get; set; }
        public byte BC5EndPos { get; set; }
        public int ExpiryDateAuthDA { get; set; }
        public bool IsDimensionExist { get; set; }
        public string DimProCode { get; set; }
        public bool DPSingleSN { get; set; }
        public Int32 PartNumberCount { get; set; }
        public bool AutoCreateLotNumber { get; set; }
        /// <summary>
        /// NextLotNumber is a stored value only; nothing in this class advances it.
        /// </summary>
        public Int32 NextLotNumber { get; set; }
        public Int32 ExpiryDaysNumber { get; set; }
        public bool BCFormat { get; set; }
    }
}
