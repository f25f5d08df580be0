/*
 * Holds a GRV order document header: related document IDs, vendor, dates, reference, discount,
 * sub-total, VAT and total amounts, weights, department, revision, twelve free fields, notes,
 * ship-to, status, term, user, a set of flags, its lines, and the hidden-column and vendor
 * settings. Every member is a plain auto-property with no validation or calculation.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsPayable
{
    public class GRVOrderDocEntity : BaseEntity
    {
        public string GRVOrderDocID { get; set; }

        public string PurchaseOrderDocID { get; set; }

        public string VendorName { get; set; }

        public string BoughtFrom { get; set; }

        public string OrderFQDocID { get; set; }
      
        public DateTime JournalDate { get; set; }

        public DateTime RequiredDate { get; set; }
      
        public DateTime SystemDate { get; set; }
   
        public string Reference { get; set; }
       
        /// <summary>
        /// Each amount comes as a decimal, an F-suffixed decimal and, for most, a Formatted string.
        /// Setting one never updates the others, so the caller must refresh all three together.
        /// </summary>
        public decimal DiscountAmount { get; set; }
      
        public decimal DiscountAmountF { get; set; }
      
        public string DiscountFormatted { get; set; }
     
        public decimal DiscountPercentage { get; set; }
      
        /// <summary>
        /// Stored as given; neither the plain nor the F-suffixed amounts are converted through it
        /// in this class.
        /// </summary>
        public decimal ExchangeValue { get; set; }
       
        public decimal SubTotal { get; set; }
      
        public decimal SubTotalF { get; set; }
       
        public string SubTotalFormatted { get; set; }
       
        public decimal VAT { get; set; }
       
        public decimal VATF { get; set; }
       
        public string VATFormatted { get; set; }
      
        /// <summary>
        /// Total is not derived from SubTotal, VAT and DiscountAmount. For example, SubTotal 100
        /// and VAT 15 leave Total at 0 until it is set.
        /// </summary>
        public decimal Total { get; set; }
     
        public decimal TotalF { get; set; }
    
        public string TotalFormatted { get; set; }
     
        public decimal NetItemWeight { get; set; }
       
        public decimal NetVolumetricWeight { get; set; }
     
        public int Department { get; set; }
    
        /// <summary>
        /// A plain int; nothing here increments it when the document changes.
        /// </summary>
        public int RevisionNumber { get; set; }
  
        public string AdditionalInfo { get; set; }
       
        public string Currency { get; set; }
  
        public string Field1 { get; set; }

        public string Field2 { get; set; }
    
        public string Field3 { get; set; }

        public string Field4 { get; set; }

        public string Field5 { get; set; }
  
        public string Field6 { get; set; }
 
        public string Field7 { get; set; }
 
        public string Field8 { get; set; }

        public string Field9 { get; set; }

        public string Field10 { get; set; }
   
        public string Field11 { get; set; }
    
        public string Field12 { get; set; }
   
        public string Notes { get; set; }
   
        public string ShipTo { get; set; }
   
        public string StatusTypeCode { get; set; }
     
        public string Term { get; set; }
     
        public string UserName { get; set; }
      
        public bool IsBookmark { get; set; }
   
        public bool IsCleared { get; set; }
     
        public bool IsEmailed { get; set; }
     
        public bool IsFQConvert { get; set; }
    
        public bool IsForeign { get; set; }
      
        public bool IsPrinted { get; set; }
      
        public bool IsSOCopy { get; set; }
    
        public bool IsSOCopyMulti { get; set; }

        public string CustName { get; set; }

        public bool PutAwayCompleted { get; set; }

        /// <summary>
        /// Starts null, so code must assign a list before adding lines.
        /// </summary>
        public List<GRVDocDTEntity> GRVOrderDocDTList { get; set; }

        public POHiddenColumnsEntity HiddenInvColumns { get; set; }

        public VendorEntity VendorSettings { get; set; }
    }
}
