/*
 * Carries every input for adding a purchase order in one mutable object: header and vendor text,
 * three dates, money figures with their formatted strings, status flags, free-form text fields,
 * and nested line, dimension, authorization, attachment and location objects. It has no
 * constructor, defaults or validation. Every reference property therefore starts as null, and
 * every value type starts at its default, so an unset DateTime reads as DateTime.MinValue. Callers
 * must fill or check the lists and nested objects before reading them.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Application.DTOs.Requests.AccountsPayable.Maintenance;
using MELRONIX.Application.DTOs.Requests.Common.AuthorizeTracking;
using MELRONIX.Application.DTOs.Requests.Common.Attachments;
using MELRONIX.Application.DTOs.Requests.Common.TrackUserLocation;

namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing
{
    public class AddPurchaseOrderRequest
    {
        public string PurchaseOrderDocID { get; set; }
        public string VendorName { get; set; }
        public string VendInvNo { get; set; }
        public bool IsChecked { get; set; }
        public string BoughtFrom { get; set; }
        public string OrderFQDocID { get; set; }
        public string OrderRFQDocID { get; set; }
        public string Reference { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public DateTime SystemDate { get; set; }
        /// <summary>
        /// Discount, SubTotal, VAT and Total each have a decimal, a second decimal with an F suffix
        /// and a formatted string. The class keeps no link between them, so setting one never
        /// updates the others.
        /// </summary>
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
        /// This is the only nullable number here, so a missing department can be told apart from
        /// zero.
        /// </summary>
        public int? Department { get; set; }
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
        /// These lists are null until assigned, so enumerating them on an unfilled request throws a
        /// NullReferenceException.
        /// </summary>
        public List<PurchaseOrderDocDTDto> PurchaseOrderDocDTList { get; set; }
        public List<LineDimensionProfileDto> DimensionsList { get; set; }
        public POHiddenColumnsDto HiddenInvColumns { get; set; }
        public VendorDto VendorSettings { get; set; }
        public bool IsEnableGRVeSubmit { get; set; }
        public bool bitConvertingRQ { get; set; }
        public bool IsAdjusting { get; set; }
        public string BuyerName { get; set; }
        public string CreatorUsername { get; set; }
        public string POApproveDeclineReason { get; set; }
        public List<AuthorizeTrackingDto> AuthorizationTrackingList { get; set; }
        /// <summary>
        /// Both counters are 64-bit, so they can hold values beyond int.MaxValue (2,147,483,647).
        /// </summary>
        public long NextPONumber { get; set; }
        public long NextRQNumber { get; set; }
        public string OrderRequisitionDocID { get; set; }
        /// <summary>
        /// A single attachment and a list of attachments sit side by side, and no rule ties the
        /// single one to any list entry.
        /// </summary>
        public DocumentAttachmentDto documentEntity { get; set; }
        public List<DocumentAttachmentDto> DocumentEntites { get; set; }
        public UsersLocationDto CurrentLocation { get; set; }
        public string VendorVAT { get; set; }
    }

}
