using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.WH
{
    /// <summary>
    /// Only ListBOM, InvBinExtRowIdBOM and ExceptionData have initialisers, and those set null,
    /// which is already the default. Every list on this helper therefore starts null.
    /// </summary>
    public class SoapStockPickHelper : BaseEntity
    {
        public string UserName { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime DocumentDate { get; set; }

        /// <summary>
        /// Document number for the operation
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Notes associated with the pick ticket
        /// </summary>
        public string PickTicketNotes { get; set; }

        /// <summary>
        /// Primary collection of pick tickets using the strongly-typed data transfer entity
        /// </summary>
        public List<PickTicketsDTEntity> StockPickTicketsDTEntities { get; set; }

        /// <summary>
        /// Internal reference ID for chain operations
        /// </summary>
        public string TempGuid { get; set; }

        /// <summary>
        /// Collection of extended bin entities for inventory binning
        /// </summary>
        public List<InvExtBinEntity> InvBinExtRowId { get; set; }

        /// <summary>
        /// Controls whether picking operations are allowed
        /// </summary>
        public bool IsPickingAllow { get; set; }

        /// <summary>
        /// Controls whether adjustment operations are allowed
        /// </summary>
        public bool IsAdjusting { get; set; }

        /// <summary>
        /// BOM (Bill of Materials) entities (nullable)
        /// </summary>
        public List<InvBOMEntity> ListBOM { get; set; } = null;

        /// <summary>
        /// BOM extended bin entities (nullable)
        /// </summary>
        public List<InvExtBinEntity> InvBinExtRowIdBOM { get; set; } = null;

        /// <summary>
        /// Exception information
        /// </summary>
        public Exception ExceptionData { get; set; } = null;

        /// <summary>
        /// Customer name if single customer is involved
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Serial number entities for adjustment operations
        /// </summary>
        public List<SerialNumberAdjustEntity> SerialNumberAdjust { get; set; }
        public bool IsInvEntries { get; set; }
    }

    /// <summary>
    /// The document nests lines, then bins per line, then serials per bin. None of the quantities
    /// are checked against each other here, so Picked need not equal the sum of the bin quantities.
    /// </summary>
    public class StockPickDocument : BaseEntity
    {
        public string UserName { get; set; }
        public string DocNo { get; set; }
        public DateTime DocDate { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// Lines starts null, as do BinIds and SerialNumbers further down.
        /// </summary>
        public List<StockPickDocumentLine> Lines { get; set; }
    }

    public class StockPickDocumentLine
    {
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public decimal Picked { get; set; }

        public List<StockPickDocumentLineBin> BinIds { get; set; }
    }

    public class StockPickDocumentLineBin
    {
        public string BinCode { get; set; }
        public decimal Quantity { get; set; }

        public List<StockPickDocumentLineSerial> SerialNumbers { get; set; }
    }

    public class StockPickDocumentLineSerial
    {
        public string Serial { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// LotExpiry is null when the serial carries no lot expiry.
        /// </summary>
        public DateTime? LotExpiry { get; set; }
    }

}
