/*
 * Describes one line of a purchase order as a flat object with no behaviour. It holds part and
 * location details, buy and stock quantities with their remaining amounts, prices and tax before
 * and after tax in two sets (the second with an F suffix), optional text fields, discount values,
 * links to a sales order and a project, and nested serial-number and bin data. Nothing here
 * computes totals or keeps the paired amounts consistent; whoever fills the line supplies every
 * value.
 */
using MELRONIX.Application.DTOs.Requests.Common.Shared;
using System;
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing
{

public class PurchaseOrderDocDTDto
{
    public string PurchaseOrderDocID { get; set; }
    public int LineNumber { get; set; }
     public string PartNumber { get; set; }
      public string Location { get; set; }
      public string PartDescription { get; set; }
       public decimal BuyQty { get; set; }
       public decimal BuyQtyRemain { get; set; }
        public string BuyUnit { get; set; }   
        public decimal StockQty { get; set; }
        public decimal StockQtyRemain { get; set; }
        public string StockUnit { get; set; }
        /// <summary>
        /// Byte, so the line type is limited to 0 through 255.
        /// </summary>
        public Byte Type { get; set; }
         public decimal PriceEaExc { get; set; }
        public decimal LineTotalExc { get; set; }
        public decimal LineTaxAmount { get; set; }
        public string TaxCode { get; set; }
        public decimal EaIncTax { get; set; }
        public decimal TotalIncTax { get; set; }
        /// <summary>
        /// Typed as object, so any value can be stored, and a reader must cast it back to whatever
        /// type the sender used.
        /// </summary>
        public object TaxObj { get; set; }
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
    /// <summary>
    /// The percentage and the amounts are separate members; changing one does not recompute the
    /// others.
    /// </summary>
    public decimal LineDiscountPercentage { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal DiscountAmountF { get; set; }
    public bool IsDiscountTax { get; set; }
    public string OrderSODocID { get; set; }
    public string PartExtendedDesc { get; set; }
    public decimal ItemWeight { get; set; }
    public decimal VolumetricWeight { get; set; }
    /// <summary>
    /// Holds Guid.Empty until assigned.
    /// </summary>
    public Guid TransactionFieldID { get; set; }
    public int SODocItemLineNo { get; set; }
    public string ProjNumber { get; set; }
    public string Stage { get; set; }
    public string CustName { get; set; }

    public bool IsSerialType { get; set; }
    public bool IsMethod { get; set; }

    public string UnitOfMeasure { get; set; }


    public string DimProCode { get; set; }
	public bool IsDimensionExist { get; set; }

    /// <summary>
    /// The nested members start as null, and each list stays null rather than empty until the
    /// sender assigns it.
    /// </summary>
    public SerialInfoDto SerialInfo { get; set; }
	public List<SerialNumberDto> UserSerialData { get; set; }
    public List<InvDocDTBinDto> BinData { get; set; }
    public List<SerialNumberAdjustDto> AdjustUserSerialData { get; set; }
    /// <summary>
    /// Set independently of BuyQtyRemain; neither one is derived from the other here.
    /// </summary>
    public decimal BuyQtyRemainActual { get; set; }
    public string BarCode { get; set; }
    public string BarCode2 { get; set; }
    public bool TaxNotSetup { get; set; }

}
}
