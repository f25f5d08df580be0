/*
 * Holds one line of a GRV document: part and location; buy and stock quantities with their
 * remaining amounts and units; prices, tax and discount in plain and F-suffixed form; twelve line
 * fields and six inventory fields; weights; project, bin and put-away values; and the line's
 * serial data. Every member is a plain auto-property, so nothing here recomputes totals or
 * remaining quantities when another member changes.
 */
using Palladium.Entities.CommonEntity;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Palladium.Entities.AccountsPayable
{
    public class GRVDocDTEntity : BaseEntity
    {

        public string GRVOrderDocID { get; set; }

        public string OrdPGDocID { get; set; }

        public int LineNumber { get; set; }
        
        public string PartNumber { get; set; }
     
        public string Location { get; set; }
     
        public string PartDescription { get; set; }
     
        /// <summary>
        /// Buy and stock quantities are separate members with no conversion between them here, so
        /// changing one leaves the other untouched.
        /// </summary>
        public decimal BuyQty { get; set; }
      
        /// <summary>
        /// Set by the caller; no member here derives it from BuyQty.
        /// </summary>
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
        /// Raw bytes for the tax data; their layout is not interpreted in this class.
        /// </summary>
        public byte[] TaxObj { get; set; }
    
        public string Currency { get; set; }
   
        public bool IsForeign { get; set; }
   
        /// <summary>
        /// Each F-suffixed amount is a separate member from its plain counterpart, so both must be
        /// set. No rate is applied here.
        /// </summary>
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
  
        public decimal DiscountAmount { get; set; }
 
        public decimal DiscountAmountF { get; set; }
    
        public bool IsDiscountTax { get; set; }
    
        public string OrderSODocID { get; set; }
    
        public string PartExtendedDesc { get; set; }
 
        public decimal ItemWeight { get; set; }
    
        public decimal VolumetricWeight { get; set; }
  
        /// <summary>
        /// Defaults to Guid.Empty until assigned.
        /// </summary>
        public Guid TransactionFieldID { get; set; }
  
        public decimal BuyGRVQtyRemain { get; set; }
  
        public decimal StockGRVQtyRemain { get; set; }

        public string ProjNumber { get; set; }

        public string CustName { get; set; }

        public bool IsSerialType { get; set; }

        public bool IsMethod { get; set; }

        public string UnitOfMeasure { get; set; }

        public string DimProCode { get; set; }
     
        public bool IsDimensionExist { get; set; }

        public string BarCode { get; set; }

        public string BarCode2 { get; set; }

        /// <summary>
        /// This is a plain decimal, unlike the decimal? PutAwayQty on OrderDocPGDTEntity, so a null
        /// value there has no direct counterpart here.
        /// </summary>
        public decimal PutAwayQty { get; set; }

        public string BinCode { get; set; }

        /// <summary>
        /// Bin ID is a string here, while serial entities such as GRVDocDTSerialEntity keep BinID
        /// as a long.
        /// </summary>
        public string BinId { get; set; }
           
        /// <summary>
        /// Starts null, so callers must create the list before adding serial numbers.
        /// </summary>
        public List<SerialNumberEntity> UserSerialData { get; set; }

        public SerialInfoEntity SerialInfo { get; set; }

        /// <summary>
        /// A plain int here, while OrderDocPGDTEntity declares SODocItemLineNo as int?.
        /// </summary>
        public int SODocItemLineNo { get; set; }
    }
}
