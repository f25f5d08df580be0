/*
 * Gathers one workshop document's header, lines, payments, linked account codes, country-specific
 * transaction entities and result values into one object that is passed around whole. Every member
 * is an auto-property with no initialiser, so each starts as null, false or 0 until a caller sets
 * it, and code that reads the lists and collections must allow for null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Palladium.Entities.CommonEntity;

namespace Palladium.Entities
{
    /// <summary>
    /// A workshop quotation, process job or invoice job with everything its recording needs: the
    /// document and its lines, payments, linked accounts, the fiscal-device entities and what the
    /// recording writes back. Members as the workshop services and controller use them.
    /// </summary>
    public class WorkshopHelperEntity : BaseEntity
    {
        public ProcessDocEntity ProcessDocEntity { get; set; }
        /// <summary>
        /// ObservableCollection raises change notifications when lines are added or removed, which
        /// the plain List members below do not.
        /// </summary>
        public ObservableCollection<ProcessDocDTEntity> ProcessDocDTEntity { get; set; }
        public EFDInvoiceEntity EFDInvoiceEntity { get; set; }
        public bool IsUpdate { get; set; }
        public string ExistingJobNumber { get; set; }
        /// <summary>
        /// A nested requisition with its own GLHelper, PL_HomeCurrencyCode, PL_NonIntegratedStock,
        /// LinkedAccountWorkInProgress and IsAdjustWithoutChangeInQty; these are separate values
        /// from the same-named members here, and nothing in this class keeps them in step.
        /// </summary>
        public RequisitionHelperEntity RequisitionHelperEntityFromIR { get; set; }
        public int Module { get; set; }
        public bool IsPJBToIJB { get; set; }
        public GLEntryHelperEntity GLHelper { get; set; }
        public string CustomerCurrencyCode { get; set; }
        public ZambiaCountryTransactionHelperEntity ZambiaCountryTransactionHelperEntity { get; set; }
        public bool TaxNotSetup { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        /// <summary>
        /// The type is a class nested inside MauritiusCountryTransactionHelperEntity, not that
        /// class itself.
        /// </summary>
        public MauritiusCountryTransactionHelperEntity.MauritiusTransactionHelperEntity MauritiusCountryTransactionHelperEntity { get; set; }
        public KenyaCountryTransactionHelperEntity KenyaCountryTransactionHelperEntity { get; set; }
        public string GlLinkedAccountAR { get; set; }
        public bool IsSplitPmtUsed { get; set; }
        public bool IsISTerm { get; set; }
        public string AccountNumber { get; set; }
        public ObservableCollection<TenderTypesEntity> SplitPaymentTenderTypeEntities { get; set; }
        public string SelectedDepartment { get; set; }
        public SOConvert SOClear { get; set; }
        public InvoiceDocEntity InvoiceData { get; set; }
        /// <summary>
        /// Holds an Exception object, so a failure can travel with the entity's other data.
        /// </summary>
        public Exception ExceptionData { get; set; }
        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }
        public string TempGuid { get; set; }
        /// <summary>
        /// The payment amounts are decimal and, like the other numbers here, read 0 when unset.
        /// </summary>
        public decimal SplitPaymentChangeAmount { get; set; }
        public decimal SplitPaymentCashAmount { get; set; }
        public string SelectedStatusType { get; set; }
        public List<TenderTypesEntity> PaymentPlanTenderTypeEntities { get; set; }
        public decimal PaymentPlanChangeAmount { get; set; }
        /// <summary>
        /// NextDocNumber is a long, so it can hold numbers beyond the int range.
        /// </summary>
        public long NextDocNumber { get; set; }
        public string LinkedAccountWorkInProgress { get; set; }
        public string LinkedAccountSession_AcctNo { get; set; }
        public bool IsPJToWQ { get; set; }
        public bool IsOnAccount { get; set; }
        public bool IsERPAR { get; set; }
        public bool IsActivateERPIntegration { get; set; }
        public List<FEFTPaymentEntity> FEFTPaymentList { get; set; }
        public ObservableCollection<DocumentEntity> DocumentEntites { get; set; }
        public UsersLocationEntity CurrentLocation { get; set; }
        public string UserName { get; set; }
        public List<SerialNumberAdjustEntity> SerialNumberAdjusts { get; set; }
        public string SelectedPayment { get; set; }
        /// <summary>
        /// SelectedDepartmentIndex and SelectedDepartment are independent, so setting one does not
        /// change the other.
        /// </summary>
        public int SelectedDepartmentIndex { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
        public bool PL_DepartmentsEnabled { get; set; }
        public List<InvBOMEntity> ListBOM { get; set; }
        public string LinkedAcctDoc_Deposits { get; set; }
        public string LinkedAcctDoc_CurrentEarnings { get; set; }
        public string LinkedAcctDoc_CurrencyExchange { get; set; }
        public bool IsWQToPJ { get; set; }
        public bool IsUgandaCountryTransaction { get; set; }
        public bool IsRollBack { get; set; }
        public bool IsDTLinesChanged { get; set; }
        public bool IsAdjustWithoutChangeInQty { get; set; }
        public string ExistingQuoteNumber { get; set; }
        public string CurrentUserRCNumber { get; set; }
        public int CentersRemoved { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
    }
}
