/*
 * Settings for one serial-number type: length limits, format, expiry-date tracking with an integer
 * authorisation value for each document kind, five barcode segments each set by a type and byte
 * start/end positions, and a dimension-profile link. It holds data only.
 */
using System;
using System.Data.Common;

namespace Palladium.Entities
{
    public class InventorySerialTypesEntity : BaseEntity
    {
        public InventorySerialTypesEntity()
        {


        }
        public string InventorySerialType { get; set; }
        public string Desc { get; set; }
        public bool IsMethod { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public int Format { get; set; }
        public bool IsPrintInventory { get; set; }
        public bool IsInactive { get; set; }
        public byte Type { get; set; }
        public Boolean IsTrackExpiryDate { get; set; }
        /// <summary>
        /// There is one integer per document kind, told apart only by the suffix; their numeric
        /// meaning is not defined here.
        /// </summary>
        public int ExpiryDateAuthGRV { get; set; }
        public int ExpiryDateAuthPI { get; set; }
        public int ExpiryDateAuthDN { get; set; }
        public int ExpiryDateAuthSI { get; set; }
        public int ExpiryDateAuthCN { get; set; }
        public int ExpiryDateAuthAD { get; set; }
        public int ExpiryDateAuthAS { get; set; }
        public int ExpiryDateAuthTR { get; set; }

        /// <summary>
        /// Each barcode segment has an enable flag, a type string and byte positions, so positions
        /// range from 0 to 255.
        /// </summary>
        public bool IsBCBreakdown { get; set; }
        public string BCFlag { get; set; }
        public bool IsBC1Enabled { get; set; }
        public string BC1Type { get; set; }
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
        public int IsBC4Enabled { get; set; }
        public string BC4Type { get; set; }
        public byte BC4StartPos { get; set; }
        public byte BC4EndPos { get; set; }
        public bool IsBC5Enabled { get; set; }
        public string BC5Type { get; set; }
        public byte BC5StartPos { get; set; }
        public byte BC5EndPos { get; set; }
        /// <summary>
        /// ExpiryDateAuthDA is declared apart from the other expiry settings but follows the same
        /// integer pattern.
        /// </summary>
        public int ExpiryDateAuthDA { get; set; }

        /// <summary>
        /// DimProCode carries a code of the same name as InvDimensionEntity.DimProCode.
        /// </summary>
        public Boolean IsDimensionExist { get; set; }
        public String DimProCode { get; set; }
        public Boolean IsDPSingleSN { get; set; }
        public bool IsInventorySerialType { get; set; }
        public string BuyUnit { get; set; }
    }
}
