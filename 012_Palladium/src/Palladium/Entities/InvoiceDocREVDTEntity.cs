/*
 * Holds one line of a revision record. RevisionNumber and RevisionDate sit beside the part,
 * quantity, price, discount and tax values, all plain auto-properties with no logic.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of Invoice Document REV DT
    /// </summary>
    public class InvoiceDocREVDTEntity : BaseEntity
    {
        #region Constructor

        public InvoiceDocREVDTEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public long EntID { get; set; }
        public string InvDocID { get; set; }
        public int RevisionNumber { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime RevisionDate { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string PartDesc { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
        public decimal PriceEaInc { get; set; }
        public decimal LineDiscPerc { get; set; }
        public string TaxCode { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal LineTotInc { get; set; }
        public decimal Discount { get; set; }
        public byte Type { get; set; }
        /// <summary>
        /// ImageTaxObj holds raw bytes while TaxObject below is an untyped object, and neither is
        /// derived from the other.
        /// </summary>
        public byte[] ImageTaxObj { get; set; }

        public Guid TransactionFieldID { get; set; }
        #endregion Properties

        #region 
        public decimal GPCalc { get; set; }

        public object TaxObject { get; set; }

        /// <summary>
        /// Nullable, so null marks no value and stays distinct from 0.
        /// </summary>
        public decimal? LastPPUnit { get; set; }

        public string ProjNumber { get; set; }

        public bool IsInvSerialType { get; set; }

        public string UnitOfMeasure { get; set; } 
        #endregion
    }
}
