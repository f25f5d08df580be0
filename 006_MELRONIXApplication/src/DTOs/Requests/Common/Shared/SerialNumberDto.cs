/*
 * Holds the same current and Old-prefixed serial or lot fields as the adjustment form. It adds
 * record and line ids, repack, transfer and picking document ids, several bin ids, available and
 * put-away quantities, expiry days and new-lot and bin-picking flags. None of these fields is
 * derived from another, so each must be set on its own.
 */
using System;

namespace MELRONIX.Application.DTOs.Requests.Common.Shared
{
    /// <summary>
    /// Serial/lot number entity for inventory tracking across documents.
    /// </summary>
    public class SerialNumberDto
    {
        public string SerialNumber { get; set; }
        public string Location { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
        public bool IsExpiryDateExists { get; set; }
        /// <summary>
        /// ExpiryDate is nullable, and IsExpiryDateExists is a separate flag that nothing keeps
        /// consistent with it.
        /// </summary>
        public System.DateTime? ExpiryDate { get; set; }
        public string LastDoc { get; set; }
        public int LastStatus { get; set; }
        public int SerialLotType { get; set; }
        public int LineNumber { get; set; }
        public bool IsDimensionExists { get; set; }
        public string Dimension { get; set; }
        public string OldSerialNumber { get; set; }
        public string OldSerialNumberGRV { get; set; }
        public string OldLocation { get; set; }
        public decimal OldQuantity { get; set; }
        public System.DateTime? OldExpiryDate { get; set; }
        public string OldLastDoc { get; set; }
        public int OldLastStatus { get; set; }
        public int OldSerialLotType { get; set; }
        public int OldLineNumber { get; set; }
        public string InvSerialType { get; set; }
        public string AvailableSerialLot { get; set; }
        public string PartNumber { get; set; }
        public long ID { get; set; }
        /// <summary>
        /// LineNumber and LineNo are two unrelated properties, so readers must know which one the
        /// caller filled.
        /// </summary>
        public int LineNo { get; set; }
        public string RepackDocID { get; set; }
        public string TransferDocID { get; set; }
        public string Bin { get; set; }
        /// <summary>
        /// The bin id appears three ways: a nullable long, an untyped object and a plain long. None
        /// is derived from another, and BinIdLong reads 0 when unset.
        /// </summary>
        public long? SerailNumberBinId { get; set; }
        public object BinId { get; set; }
        public long BinIdLong { get; set; }
        public decimal AvailQty { get; set; }
        public bool IsNewLotNumber { get; set; }
        public int DaysExpire { get; set; }
        public string PkTkDocId { get; set; }
        public string AutLoadSN { get; set; }
        public Guid DimensionGuId { get; set; }
        public bool IsBinPicking { get; set; }
        public decimal PutAwayQty { get; set; }
    }
}
