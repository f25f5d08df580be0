/*
 * Holds the settings of one serial or lot type as flat auto-properties, with no base class, change
 * notification or logic, so nothing validates the values or keeps them consistent. Several values
 * appear in two forms: Type as a byte and intType as an int, DaysExpire and intDaysExpire,
 * DPSingleSN and IsDPSingleSN, and ExpiryDateAuth beside one ExpiryDateAuth property per suffix.
 * Each form is stored on its own, so code that reads one form gets nothing from an assignment to
 * the other.
 */
using System;

namespace Palladium.Entities
{
	public class InvSerialTypeEntity
	{
		public string InvSerialType { get; set; }
		public bool IsInvSerialType { get; set; }
		public string BuyUnit { get; set; }
		public string InventorySerialType { get; set; }
		public string Description { get; set; }
		public bool IsMethod { get; set; }
		public bool Method { get; set; }
		public int Min { get; set; }
		public int Max { get; set; }
		public int Format { get; set; }
		public bool IsPrintInv { get; set; }
		public bool IsInactive { get; set; }
		/// <summary>
		/// Byte range is 0 to 255, so a larger int source must be narrowed by the caller; intType
		/// keeps the full int.
		/// </summary>
		public byte Type { get; set; }
		public bool IsTrackExpiryDate { get; set; }
		public int ExpiryDateAuthGRV { get; set; }
		public int ExpiryDateAuthPI { get; set; }
		public int ExpiryDateAuthDN { get; set; }
		public int ExpiryDateAuthSI { get; set; }
		public int ExpiryDateAuthCN { get; set; }
		public int ExpiryDateAuthAD { get; set; }
		public int ExpiryDateAuthAS { get; set; }
        public int ExpiryDateAuthTR { get; set; }
		public bool IsBCBreakdown { get; set; }
		public string BCFlag { get; set; }
		public bool IsBC1Enabled { get; set; }
		public string BC1Type { get; set; }
		/// <summary>
		/// Each of the five BC groups is an enabled flag, a type string and a start and end
		/// position; nothing here checks that the start is at most the end or ties the positions to
		/// the flag.
		/// </summary>
		public int BC1StartPos { get; set; }
		public int BC1EndPos { get; set; }
		public bool IsBC2Enabled { get; set; }
		public string BC2Type { get; set; }
		public int BC2StartPos { get; set; }
		public int BC2EndPos { get; set; }
		public bool IsBC3Enabled { get; set; }
		public string BC3Type { get; set; }
		public int BC3StartPos { get; set; }
		public int BC3EndPos { get; set; }
		public bool IsBC4Enabled { get; set; }
		public string BC4Type { get; set; }
		public int BC4StartPos { get; set; }
		public int BC4EndPos { get; set; }
		public bool IsBC5Enabled { get; set; }
		public string BC5Type { get; set; }
		public int BC5StartPos { get; set; }
		public int BC5EndPos { get; set; }
        public int ExpiryDateAuthDA { get; set; }
        public bool IsDimensionExist { get; set; }
        public string DimProCode { get; set; }
        public bool DPSingleSN {  get; set; }
        public string Unit { get; set; }
        public bool IsBCFormat { get; set; }
        public bool IsAutoCreateLotNumber { get; set; }
        public int LotNumberStartsFrom { get; set; }
        public int NextLotNumber { get; set; }
        public int DaysExpire { get; set; }
        public int intType { get; set; }
        public int intDaysExpire { get; set; }
        public string SerialNumber { get; set; }

        public bool IsExpiryDate { get; set; }   
        public bool IsDPSingleSN { get; set; }   
        public bool IsNewLotNumber { get; set; } 
        /// <summary>
        /// ExpiryDateAuth is separate from the suffixed ExpiryDateAuth properties above; setting it
        /// changes none of them.
        /// </summary>
        public int ExpiryDateAuth { get; set; }  

    }
}
