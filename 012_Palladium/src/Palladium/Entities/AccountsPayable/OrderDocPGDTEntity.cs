/*
 * Holds one order document line: part and location; buy and stock quantities with remaining and
 * GRV-remaining amounts; prices, tax and discount in plain and F-suffixed form; twelve line fields
 * and six inventory fields; weights; project and bin data; and user and date values. It shares
 * most line members with GRVDocDTEntity, but its PutAwayQty and SODocItemLineNo are nullable and
 * its serial flag is named IsInvSerialType.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class OrderDocPGDTEntity : BaseEntity
    {
       
        public string OrdPGDocID { get; set; }

        public int LineNumber { get; set; }

        public string PartNumber { get; set; }
      
        public string Location { get; set; }
      
        public string PartDescription { get; set; }

        /// <summary>
        /// Quantities and their Remain counterparts are independent members; nothing here lowers a
        /// remaining amount when another quantity changes.
        /// </summary>
        public decimal BuyQty { get; set; }

        public decimal BuyQtyRemain { get; set; }

        public string BuyUnit { get; set; }
 
        public decimal StockQty { get; set; }
 
        public decimal StockQtyRemain { get; set; }

        public string StockUnit { get; set; }

        public byte Type { get; set; }

        public decimal PriceEaExc { get; set; }

        public decimal LineTotalExc { get; set; }

        public decimal LineTaxAmount { get; set; }
 
        public string TaxCode { get; set; }

        public decimal EaIncTax { get; set; }

        public decimal TotalIncTax { get; set; }

        /// <summary>
        /// Raw tax bytes; not interpreted in this class.
        /// </summary>
        public byte[] TaxObj { get; set; }

        public string Currency { get; set; }

        public bool IsForeign { get; set; }

        public decimal PriceEaExcF { get; set; }

        public decimal LineTotalExcF { get; set; }

        public decimal LineTaxAmountF { get; set; }

        public decimal EaIncTaxF { get; set; }

        public decimal TotalIncTaxF { get; set; }

        public string InvField1 { get; set; }

        public string InvField2 { get; set; }

        public string InvField3 { get; set; }

        public string InvField4 { get; set; }

        public string InvField5 { get; set; }
       
        public string InvField6 { get; set; }

        public string LineField1 { get; set; }
 
        public string LineField2 { get; set; }

        public string LineField3 { get; set; }

        public string LineField4 { get; set; }
 
        public string LineField5 { get; set; }

        public string LineField6 { get; set; }

        public string LineField7 { get; set; }
 
        public string LineField8 { get; set; }
      
        public string LineField9 { get; set; }

        public string LineField10 { get; set; }

        public string LineField11 { get; set; }
    
        public string LineField12 { get; set; }

        public decimal LineDiscountPercentage { get; set; }

        /// <summary>
        /// Discount appears twice, as DiscountAmount/DiscountAmountF and as
        /// LineDiscAmt/LineDiscAmtF, and no code here keeps the pairs equal.
        /// </summary>
        public decimal DiscountAmount { get; set; }
    
        public decimal DiscountAmountF { get; set; }

        public bool IsDiscountTax { get; set; }
      
        public string OrderSODocID { get; set; }

        public string PartExtendedDesc { get; set; }
      
        public decimal ItemWeight { get; set; }
     
        public decimal VolumetricWeight { get; set; }
       
        public Guid TransactionFieldID { get; set; }

        public decimal BuyGRVQtyRemain { get; set; }
     
        public decimal StockGRVQtyRemain { get; set; }
        
        /// <summary>
        /// Nullable, so a line can carry no put-away quantity. GRVDocDTEntity declares the same
        /// member as a plain decimal, which has no null.
        /// </summary>
        public decimal? PutAwayQty { get; set; }

        /// <summary>
        /// Nullable here but a plain int on GRVDocDTEntity.
        /// </summary>
        public int? SODocItemLineNo { get; set; }

        public string ProjNumber { get; set; }

        public string CustName { get; set; }

        public bool IsInvSerialType { get; set; }

        public bool IsMethod { get; set; }

        public string UnitOfMeasure { get; set; }

        public string DimProCode { get; set; }
    
        public bool IsDimensionExist { get; set; }

        public string BinCode { get; set; }

        public string BinId { get; set; }

        /// <summary>
        /// Stored as given; BuyQty and StockQty are not recalculated from it here.
        /// </summary>
        public decimal BuyToStock { get; set; }

        public decimal LineDiscAmt { get; set; }

        public decimal LineDiscAmtF { get; set; }

        /// <summary>
        /// Holds DateTime.MinValue until set, as nothing here stamps it.
        /// </summary>
        public DateTime SystemDate { get; set; }

        public string UserName { get; set; }

        public int NoOfOrdPDocID { get; set; }

        public bool IsCleared { get; set; }

        /// <summary>
        /// A long, unlike the decimal quantities, so it cannot hold a fractional difference.
        /// </summary>
        public long POQtyDiff { get; set; }
    }
}
