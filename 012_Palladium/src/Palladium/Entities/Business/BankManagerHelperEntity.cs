/*
 * Collects the working values of a bank manager run in settable members. These include the
 * selected setup line and allocation lists, the receipt and payment tax code sets, the journal and
 * payment numbers, and the running totals. The class has no methods, so nothing here computes,
 * checks or links any value. Each total, number and flag holds only what the last caller assigned.
 * Collections and tax objects stay null until assigned, decimals and longs start at zero, and
 * booleans start at false.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common.Tax;

namespace Palladium.Entities.Business
{
    /// <summary>
    /// Shared state passed between bank manager steps, including totals, tax codes and numbering.
    /// </summary>
    public class BankmanagerHelperEntity : BaseEntity
    {
        #region Declaration

        public string Acct1 { get; set; }

        public string SelectedCurrency { get; set; }

        /// <summary>
        /// Starts at zero rather than one, so a caller that multiplies by it before assigning it
        /// gets zero.
        /// </summary>
        public decimal BankExchangeValue { get; set; }

        public long ErrorLineNo { get; set; }

        public long jourID { get; set; }

        public int intSelectedDepetment { get; set; }

        public long VendPayID { get; set; }

        public string Comment1 { get; set; }

        public string PL_oCurrentUser { get; set; }

        public bool IsReconChecked { get; set; }

        #endregion Declaration

        #region Property

        /// <summary>
        /// This list and the single BankManagerEntity are independent, and setting one does not add
        /// or select the other.
        /// </summary>
        public ObservableCollection<BankManagerSetupEntity> BankManagerEntities { get; set; }

        /// <summary>
        /// Nothing here keeps the selected rows a subset of lstAllocations.
        /// </summary>
        public ObservableCollection<BMAllocationsEntity> lstSelectedAllocationsRows { get; set; }

        public ObservableCollection<BMAllocationsEntity> lstAllocations { get; set; }

        public BankManagerSetupEntity BankManagerEntity { get; set; }

        /// <summary>
        /// This is a public field, not a property, so binding and reflection over properties skip
        /// it.
        /// </summary>
        public clTaxCodes oTaxCodes;

        public string DeptVerify { get; set; }

        public mEnums.PL_DepartmentReq GLRPJDeptRequired { get; set; }

        /// <summary>
        /// These two sets and the public oTaxCodes field are separate references, and assigning one
        /// leaves the others unchanged.
        /// </summary>
        public clTaxCodes TaxCodesReceipts { get; set; }

        public clTaxCodes TaxCodesPayments { get; set; }

        /// <summary>
        /// A flag that callers set. It is not worked out from GLNumber here.
        /// </summary>
        public bool IsDuplicateGLNumber { get; set; }

        public string GLNumber { get; set; }

        /// <summary>
        /// The numeric counter and the JENumber text are stored separately, and nothing formats one
        /// into the other. The same holds for NextPYNumber and PYNumber.
        /// </summary>
        public long NextJENumber { get; set; }

        public string JENumber { get; set; }

        public string BankDesc { get; set; }

        public string SourceDoc { get; set; }

        public bool IsMaintainCenters { get; set; }

        public bool blnBankIsForeign { get; set; }

        public string TempGuid { get; set; }
        
        /// <summary>
        /// Reads as DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime DocDate { get; set; }

        public GLEntryHelperEntity GLHelper { get; set; }

        public clTaxLine clTaxLine { get; set; }

        public clTaxExemptions _clTaxExemptions { get; set; }

        public long PayID { get; set; }

        public List<clTaxLine> taxLineTableType { get; set; }

        public clTaxLine taxline { get; set; }

        public long NextPYNumber { get; set; }

        public string PYNumber { get; set; }

        public string txtAcct1Text { get; set; }

        public string SelectedTenderType { get; set; }

        public string defCodeByVendor { get; set; }

        public string strPaymentNumber { get; set; }

        /// <summary>
        /// The F-suffixed totals sit beside the unsuffixed ones. Nothing here ties the two
        /// together.
        /// </summary>
        public decimal decTotalPrePayments { get; set; }

        public decimal decTotalPrePaymentsF { get; set; }

        public decimal decTotalBankAmount { get; set; }

        public decimal decTotalBankAmountF { get; set; }

        public decimal CustExchangeValue { get; set; }

        //Receipt Value
        public decimal ReceiptValue { get; set; }

        /// <summary>
        /// The F variant is a separate total here as well.
        /// </summary>
        public decimal decTotalAPAmount { get; set; }

        public decimal decTotalAPAmountF { get; set; }

        public decimal decDiscountMatched { get; set; }

        public decimal decTotalVariance { get; set; }

        public decimal decTotalBankVariance { get; set; }

        public decimal decAllocatedTotal { get; set; }

        public decimal Total { get; set; }

        public bool IsRollBack { get; set; }

        /// <summary>
        /// Holds an exception for a later step to inspect.
        /// </summary>
        public Exception ExceptionData { get;set; }

        public decimal WithholdTaxAmt { get; set; }

        public string WHTaxCode { get; set; }

        public string SelectedWTTaxCode { get; set; }

        /// <summary>
        /// WithholdTaxAmt is not worked out from WHPerc here, so callers must keep the two in step.
        /// </summary>
        public decimal WHPerc { get; set; }
        #endregion Property

    }
}
