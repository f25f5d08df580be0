/*
 * Carries the state of one document through its processing as a single mutable object: header
 * values such as dates, customer, currency and totals, the line, serial number, bin,
 * bill-of-materials and dimension lists, and flags that other code reads and sets. It has no logic
 * of its own, and every member is an auto-property, so callers can fill it in any order. No
 * constructor runs, so each list, collection, array and reference property is null and each
 * DateTime is DateTime.MinValue until a caller assigns it.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

    namespace Palladium.Entities
    {
        /// <summary>
        /// Derives from BaseEntity, but none of its own properties call OnPropertyChanged, so
        /// changing one of them raises no notification from this class.
        /// </summary>
        public class DAHelperEntity : BaseEntity
        {
        
        public bool IsAdjusting { get; set; }
        public System.DateTime AdjJournalDate { get; set; }
        public string DocNumber { get; set; }
        public string CustomerCurrencyCode { get; set; }
        /// <summary>
        /// A plain decimal that is 0 when unset; nothing in this class converts amounts with it.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public string UserName { get; set; }
        public string CustNumber { get; set; }
        public long JourID { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
        public System.Collections.Generic.List<SerialNumberAdjustEntity> SerialNumberAdjusts { get; set; }
        public long AdjJournalID { get; set; }
        public System.DateTime DocDate { get; set; }
        public ObservableCollection<OrderDocDADTEntity> OrderDocDADTData { get; set; }
        public int DocumentDepartment { get; set; }
        public bool IsForeign { get; set; }
        public string Reference { get; set; }
        public System.DateTime Required { get; set; }
        public string CustomerInfo { get; set; }
        public string ShipTo { get; set; }
        public decimal DiscountPerc { get; set; }
        /// <summary>
        /// SubTotal, DiscAmt, DeliveryCost, VAT and Total are stored separately, and nothing here
        /// recomputes Total from the other amounts.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public decimal Discount { get; set; }
        public string SONumber { get; set; }
        public string Notes { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string Term { get; set; }
        public bool PL_DepartmentsEnabled { get; set; }
        /// <summary>
        /// Field1 to Field12 are free strings, while Field13 and Field14 are DateTime values that
        /// default to DateTime.MinValue rather than null.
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
        public System.DateTime Field13 { get; set; }        
        public System.DateTime Field14 { get; set; }
        /// <summary>
        /// The formatted strings are held apart from the decimal amounts, so setting SubTotal does
        /// not update SubFormatted; each must be set on its own.
        /// </summary>
        public string SubFormatted { get; set; }
        public string DiscountFormatted { get; set; }
        public string VATFormatted { get; set; }
        public string TotalFormatted { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public string OrdFQDocID { get; set; }
        public string StatusTypeCode { get; set; }
        public bool IsBookmark { get; set; }
        public string AddInfo { get; set; }
        public string SalesName { get; set; }
        public bool IsActivateProcessingDoc { get; set; }
        public decimal WeightCL { get; set; }
        public decimal VolumetricCL { get; set; }
        public bool IsDeliveryMethodVisible { get; set; }
        public string SelectedDeliveryMethod { get; set; }
        public string SelectedRevisionNumber { get; set; }
        public string StoreNumber { get; set; }
        public string EDI { get; set; }
        /// <summary>
        /// NextDANumber is numeric and DANumber is a string, and this class does not convert
        /// between them.
        /// </summary>
        public long NextDANumber { get; set; }
        public string DANumber { get; set; }

        public List<InsertDADTCustomEntity> DADTData { get; set; }
        public bool TaxNotSetup { get; set; }
        public List<SerialNoTrackingCustomEntity> SerialNoData { get; set; }
        public bool isProjNotAllocAll { get; set; }
        public List<LineDimensionProfileEntity> DimensionsList { get; set; }
        public Guid DimensionGUID { get; set; }
        public bool SOOpen { get; set; }
        public long SOQtyDiff { get; set; }
        public bool CancellBackOrder { get; set; }
        /// <summary>
        /// Typed by the mEnums.PL_ARPartialBackorders enumeration, so when unset it holds that
        /// enum's zero value.
        /// </summary>
        public mEnums.PL_ARPartialBackorders PartialBackorders { get; set; }
        public int Module { get; set; }
        public string TempGuid { get; set; }
        public string PODGuid { get; set; }
        public List<AutoCompleteEntity> OptionalFieldsValue { get; set; }
        /// <summary>
        /// Lets an exception travel with the document data instead of being thrown; it is null
        /// until assigned.
        /// </summary>
        public Exception ExceptionData { get; set; }
        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }
        public GLEntryHelperEntity GLHelper { get; set; }
        public List<InvExtBinEntity> ListInvBinExtRowId { get; set; }
        public List<InvExtBinEntity> ListInvBinExtRowIdBOM { get; set; }
        public List<InvBOMEntity> LstBOM { get; set; }
        /// <summary>
        /// Raw signature bytes, which are null when none were assigned.
        /// </summary>
        public byte[] CustomerSignature { get; set; }
        public bool IsMobileDA { get; set; }
        public bool IsRollback { get; set; }
        public ObservableCollection<DocumentEntity> DocumentEntites { get; set; }


    }
    }
