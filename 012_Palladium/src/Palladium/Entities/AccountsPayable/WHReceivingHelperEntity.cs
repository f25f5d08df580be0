/*
 * Carries the header of a warehouse receiving document together with its lines and the supporting
 * data for posting, as settable properties with no logic. The lines sit in PurchasesEntities, an
 * ObservableCollection of WHReceivingEntity, so a bound view can see rows being added or removed;
 * changes inside a row are not reported by anything shown here. Header totals, formatted strings,
 * exchange data and flags are each stored on their own, so nothing here keeps SubTotal, VAT, Total
 * and their formatted copies in agreement. Collections are not created here and start out null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities.AccountsPayable
{
    public class WHReceivingHelperEntity : BaseEntity
    {

        #region Properties

        /// <summary>
        /// Nullable, so it can hold null, whereas AdjJournalDate and JournalDate are plain DateTime
        /// values that default to DateTime.MinValue when unset.
        /// </summary>
        public Nullable<long> AdjJournalID { get; set; }

        public DateTime AdjJournalDate { get; set; }
        public DateTime JournalDate { get; set; }
        /// <summary>
        /// Stores an Exception as an ordinary value; assigning it does not throw anything.
        /// </summary>
        public Exception ExceptionData { get; set; }

        public string VendorCurrencyCode { get; set; }

        public string UserName { get; set; }

        public string DocumentNumber { get; set; }
        /// <summary>
        /// Defaults to 0 when unset, because nothing here assigns a starting rate.
        /// </summary>
        public decimal ExchangeValue { get; set; }
        public string VendName { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
        public bool IsRollBack { get; set; }
        public int PartDeliveriesRequired { get; set; }

        public GLEntryHelperEntity GLHelper { get; set; }
        public List<SerialNumberAdjustEntity> SerialNumberAdjusts { get; set; }

        public ObservableCollection<WHReceivingEntity> PurchasesEntities { get; set; }

        public bool TaxNotSetup { get; set; }

        public bool IsForeign { get; set; }

        

        /// <summary>
        /// Declared with an explicit accessor block, but it behaves like the other auto-properties
        /// and starts out null.
        /// </summary>
        public List<InvExtBinEntity> ListInvBinExtRowid
        {
            get; set;
        }

        public int department { get; set; }

        public bool PL_DepartmentsEnabled { get; set; }

        public decimal SubTotal { get; set; }

        public decimal VAT { get; set; }

        public decimal Total { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal DiscountPercentage { get; set; }

        /// <summary>
        /// A plain DateTime, so an unset required date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Required { get; set; }

        public string ShipTo { get; set; }

        public string DelNoteNo { get; set; }

        public string VendDesc { get; set; }

        public string Reference { get; set; }

        public string PONumber { get; set; }

        public string Notes { get; set; }
        public string AdditionalInfo { get; set; }

        public string PL_HomeCurrencyCode { get; set; }

        public string Term { get; set; }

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

        public string SubFormatted { get; set; }

        public string DiscountFormatted { get; set; }

        public string VATFormatted { get; set; }

        public string TotalFormatted { get; set; }

        public string BoughtFrom { get; set; }

        public string OrdFQDocID { get; set; }

        public bool IsFQConvert { get; set; }
        public bool IsPOCopyMulti { get; set; }

        public bool IsPOCopy { get; set; }

        public string StatusTypeCode { get; set; }
        public bool IsBookmark { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }
        public string SelectedRevisionNumber { get; set; }
        /// <summary>
        /// A long, unlike the string GRVNumber next to it; the two are stored separately and
        /// nothing here keeps them in step.
        /// </summary>
        public long NextGRNumber { get; set; }
        public string GRVNumber { get; set; }
        public bool isProjNotAllocAll { get; set; }
        public List<LineDimensionProfileEntity> DimensionsList { get; set; }

        public bool IsAdjusting { get; set; }

        public string ConvertingDocNumber { get; set; }

        public bool isCancellBackOrder { get; set; }

        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }
        public List<AutoCompleteEntity> OptionalFieldsValue { get; set; }

        public string TempGuid { get; set; }

        #endregion
    }
}
