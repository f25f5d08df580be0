/*
 * Holds a purchase order document header together with its lines, dimension profiles, hidden
 * column values, vendor settings, authorization tracking and attached documents. Only IsChecked
 * notifies listeners when set; the rest are plain auto-properties. The header totals, their
 * F-suffixed counterparts and the formatted strings are stored side by side, and this class does
 * not recalculate them from PurchaseOrderDocDTList.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common.Tax;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseOrderDocEntity : BaseEntity
    {
        /// <summary>
        /// IsChecked stores its value in this private field and then passes its name to the
        /// inherited OnPropertyChanged, which makes it the only member here that signals a change.
        /// </summary>
        private bool _isChecked;
        public string PurchaseOrderDocID { get; set; }
        public string VendorName { get; set; }
        public string VendInvNo { get; set; }
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
        public string BoughtFrom { get; set; }
        public string OrderFQDocID { get; set; }
        public string OrderRFQDocID { get; set; }
        public string Reference { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public DateTime SystemDate { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountAmountF { get; set; }
        public string DiscountFormatted { get; set; }
        public decimal DiscountPercentage { get; set; }
        public decimal ExchangeValue { get; set; }
        public decimal SubTotal { get; set; }
        public decimal SubTotalF { get; set; }
        public string SubTotalFormatted { get; set; }
        public decimal VAT { get; set; }
        public decimal VATF { get; set; }
        public string VATFormatted { get; set; }
        public decimal Total { get; set; }
        public decimal TotalF { get; set; }
        public string TotalFormatted { get; set; }
        public decimal NetItemWeight { get; set; }
        public decimal NetVolumetricWeight { get; set; }
        /// <summary>
        /// Department is a non-nullable int, so an absent department reads as 0 here, unlike the
        /// nullable Dept on OrderDocPGEntity.
        /// </summary>
        public int Department { get; set; }
        public byte DocType { get; set; }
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
        public bool IsRFQConvert { get; set; }
        public bool IsSOCopy { get; set; }
        public bool IsSOCopyMulti { get; set; }
        
        public string CustName { get; set; }

        /// <summary>
        /// The line list and the other collection properties start null; callers must assign them
        /// before adding items.
        /// </summary>
        public List<PurchaseOrderDocDTEntity> PurchaseOrderDocDTList { get; set; }
        public List<LineDimensionProfileEntity> DimensionsList { get; set; }
        /// <summary>
        /// HiddenInvColumns carries the POHiddenColumnsEntity values for this order alongside its
        /// lines.
        /// </summary>
        public POHiddenColumnsEntity HiddenInvColumns { get; set; }
        public VendorEntity VendorSettings { get; set; }
        public bool IsEnableGRVeSubmit { get; set; }
        /// <summary>
        /// bitConvertingRQ and IsAdjusting are plain flags with no logic attached here.
        /// </summary>
        public bool bitConvertingRQ { get; set; }

        public bool IsAdjusting { get; set; }
        public string BuyerName { get; set; }
        public string CreatorUsername { get; set; }
        //for approval process
        public string POApproveDeclineReason { get; set; }

        public List<AuthorizeTrackingEntity> AuthorizationTrackingList { get; set; }
        /// <summary>
        /// NextPONumber and NextRQNumber are plain longs; nothing here increments them or checks
        /// them against existing document ids.
        /// </summary>
        public long NextPONumber { get; set; }
        public long NextRQNumber { get; set; }
        public string OrderRequisitionDocID { get; set; }
        /// <summary>
        /// documentEntity holds a single document while DocumentEntites holds an observable
        /// collection; the two are not linked.
        /// </summary>
        public DocumentEntity documentEntity { get; set; }
        public ObservableCollection<DocumentEntity> DocumentEntites { get; set; }
        /// <summary>
        /// CurrentLocation uses the fully qualified type name because this file does not import
        /// that type's namespace.
        /// </summary>
        public Palladium.Entities.CommonEntity.UsersLocationEntity CurrentLocation { get; set; }
        public string VendorVAT { get; set; }
    }
}
