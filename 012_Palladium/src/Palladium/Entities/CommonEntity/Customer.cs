/*
 * Flat customer record: address and contact channels, several email targets, tax and withholding
 * settings, credit control limits, pricing and matrix options, and invoice workflow flags. It also
 * holds twelve string and six boolean custom fields, one enquiry slot with a day and a time range,
 * and child collections of contacts, shipping locations, trading times and exemption codes. The
 * collections are ObservableCollection, so a view bound to them sees items as they are added or
 * removed.
 */
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities.CommonEntity
{
    public class Customer
    {
        public string Name { get; set; }
        public string OldName { get; set; } 
        public string Description { get; set; } 
        public string Contact { get; set; } 
        public string Contact2 { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string VAT { get; set; } 
        public string Website { get; set; } 
        public string CK { get; set; } 
        public string Phone { get; set; } 
        public string CellPhone { get; set; } 
        public string Fax { get; set; }         
        public string Facebook { get; set; } 
        public string LinkedIn { get; set; } 
        public string CustTPIN { get; set; } 
        public string KenyaCustPin { get; set; }
        public string Email { get; set; } 
        public string EmailInv { get; set; } 
        public string EmailStat { get; set; } 
        public string EmailOso { get; set; } 
        public int NAPrintMethod { get; set; }  
        public int DistributionMethod { get; set; }  
        public string Notes { get; set; }  
        /// <summary>
        /// Since and Updated are plain DateTime, so when never assigned they read as
        /// DateTime.MinValue, not null; only CreditLimitExpiryDate below can be truly empty.
        /// </summary>
        public DateTime Since { get; set; } 
        public bool IsInactive { get; set; } 
        public DateTime Updated { get; set; }
        public string TaxCode { get; set; }
        public bool IsWithholdTax { get; set; }
        public string WithholdTaxCode { get; set; }
        public bool IsCreditCtrl { get; set; }
        /// <summary>
        /// Credit figures are decimals that default to zero, so an unset limit or override reads as
        /// 0 rather than missing.
        /// </summary>
        public decimal CreditLimit { get; set; }   
        public DateTime? CreditLimitExpiryDate { get; set; }    
        public bool IsCreditHold { get; set; }  
        public decimal IntRate { get; set; }   
        public decimal CreditLimitOverride { get; set; }   
        public string RSTTerminalSync { get; set; }
        public string Term { get; set; }
        public string TenderType { get; set; }
        public string INVFormDocName { get; set; }
        public string SalesName { get; set; }
        public string Currency { get; set; }
        public string ORDFormDocName { get; set; }
        public string Category { get; set; }
        public string Pricelist { get; set; }
        public bool IsFixedChecked { get; set; }   
        public bool IsMatrixTypeChecked { get; set; }  
        public decimal TradeDiscPerc { get; set; }   
        public string MatrixType { get; set; }
        public string ProfitCenters { get; set; }
        /// <summary>
        /// Nullable, so "no department" is null and distinct from department 0.
        /// </summary>
        public int? Department { get; set; }
        public bool IsInvWorkflowNew { get; set; }  
        public bool IsInvWorkflowDA { get; set; }  
        public bool IsInvWorkflowSO { get; set; }  
        public string ValueBased { get; set; }
        public string DelMethodCode { get; set; }
        public int PartialBackorders { get; set; }                
        public bool IsExcludeFromCommission { get; set; }
        /// <summary>
        /// Field1 to Field12 are free strings and Field13 to Field18 are booleans defaulting to
        /// false; the class gives them no meaning.
        /// </summary>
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
        public bool Field13 { get; set; } 
        public bool Field14 { get; set; } 
        public bool Field15 { get; set; } 
        public bool Field16 { get; set; }
        public bool Field17 { get; set; }
        public bool Field18 { get; set; }
        public long CustEnqId { get; set; }
        public string CustName { get; set; }
        public string Day { get; set; }
        /// <summary>
        /// FromTime and ToTime default to TimeSpan.Zero, so an unset range reads as zero to zero.
        /// </summary>
        public TimeSpan FromTime { get; set; }
        public TimeSpan ToTime { get; set; }
        public string EnqType { get; set; }
        public bool IsEnabled { get; set; }
        /// <summary>
        /// The class creates none of these collections, so each is null on a new instance and must
        /// be assigned before items are added.
        /// </summary>
        public ObservableCollection<CustomerContactsEntity> Contacts { get; set; }
        public ObservableCollection<CustomerLocEntity> ShippingLocations { get; set; }
        public ObservableCollection<CustomerTradingTimesEntity> TradingTimes { get; set; }
        /// <summary>
        /// Exemption codes are plain strings, and withholding-tax exemptions are held in their own
        /// list apart from ordinary ones.
        /// </summary>
        public ObservableCollection<string> TaxExemptions { get; set; }
        public ObservableCollection<string> TaxWTExemptions { get; set; }
    }
}
