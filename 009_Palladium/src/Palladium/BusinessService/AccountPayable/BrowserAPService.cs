using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// This Class is used for all the methods related to Browser AP Screen.
    /// </summary>
    public class BrowserAPService : BaseService
    {
        /// <summary>
        /// Passes false to the base constructor, the same as APAssetRepairsService.
        /// </summary>
        public BrowserAPService() : base(false)
        {
        }

        /// <summary>
        /// To Get the Optional Fields From the Optional Fields Table
        /// </summary>
        /// <returns>List of OptFieldsEntity</returns>
        public IEnumerable<OptFieldsEntity> GetBrowserOptFieldsForAP()
        {
            try
            {
                // The query is returned without being run, so the database is read only when the
                // caller enumerates it. Errors raised at that point do not pass through this try
                // block. Each row of tblOptField becomes one entity with twelve Pay labels.
                return _dBContext.Repository<tblOptField>().Table()
                .Select(optFields => new OptFieldsEntity
                {
                    Pay1 = optFields.strPay1,
                    Pay2 = optFields.strPay2,
                    Pay3 = optFields.strPay3,
                    Pay4 = optFields.strPay4,
                    Pay5 = optFields.strPay5,
                    Pay6 = optFields.strPay6,
                    Pay7 = optFields.strPay7,
                    Pay8 = optFields.strPay8,
                    Pay9 = optFields.strPay9,
                    Pay10 = optFields.strPay10,
                    Pay11 = optFields.strPay11,
                    Pay12 = optFields.strPay12,
                });
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Contacts
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <returns>List of VendorContactsEntity</returns>
        public IEnumerable<VendorContactsEntity> GetVendorContacts(string vendorNumber)
        {
            try
            {
                // As in every method here, the procedure name, a new parameter list and then the
                // parameters are set in that order before the command is built from the context.
                _dBContext.ProcedureName = "GetVendorContacts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                // The result is passed back as ExecWithStoreProcedure returns it. No ToList is
                // applied, unlike the asset repair methods.
                return _dBContext.ExecWithStoreProcedure<VendorContactsEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Price List By Date
        /// </summary>
        /// <param name="vendorName">Vendor Name</param>
        /// <returns>List of InvVendorEntity</returns>
        public IEnumerable<InvVendorEntity> GetInvVendPriceListsByDate(string vendorName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvVendPriceListsByDate";
                _dBContext.CreateParameters();
                // The vendor is identified by name here, while most other methods take a vendor
                // number.
                _dBContext.AddParameters("VendorName", vendorName);
                return _dBContext.ExecWithStoreProcedure<InvVendorEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the AP Vendors Rebate
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <returns>List of RebateProcessDocEntity</returns>
        public IEnumerable<RebateProcessDocEntity> GetRebateAP(string vendorNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateAP";
                _dBContext.CreateParameters();
                // The vendorNumber argument is bound to the parameter named VendorName. The
                // procedure receives whatever the caller passes.
                _dBContext.AddParameters("VendorName", vendorNumber);
                return _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the AP Vendors Rebate
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <returns>List of RebateProcessDocEntity</returns>
        public IEnumerable<RebateProcessDocEntity> GetRebateSummaryAP(string vendorNumber, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // Takes the same vendor argument as GetRebateAP, plus a date range. Both dates are
                // passed without checking their order.
                _dBContext.ProcedureName = "GetRebateSummaryAP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorName", vendorNumber);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Information
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <param name="isForeign">Is Foreign Vendor</param>
        /// <returns>List of DisplayVendorInfoBrowserAPEntity</returns>
        public IEnumerable<DisplayVendorInfoBrowserAPEntity> GetVendorInformation(string vendorNumber, bool isForeign)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorInformation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                // isForeign is sent as a bit flag, and the procedure decides what changes for
                // foreign vendors.
                _dBContext.AddParameters("IsForeign", isForeign);
                return _dBContext.ExecWithStoreProcedure<DisplayVendorInfoBrowserAPEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Item Price List
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="finishDate">End Date</param>
        /// <param name="effectiveDate">Effective Date Index</param>
        /// <returns>List of InvVendorPickerEntity</returns>
        public IEnumerable<InvVendorPickerEntity> GetVendorItemPricing(string vendorNumber, DateTime startDate, DateTime finishDate, int effectiveDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorItemPricing";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                // effectiveDate is an index sent under the name EffectiveDateIndex, not a date
                // value.
                _dBContext.AddParameters("EffectiveDateIndex", effectiveDate);
                return _dBContext.ExecWithStoreProcedure<InvVendorPickerEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Transactions
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <param name="transType">Transaction Type see prVendTransDisplay_Trans in stored procedures Additional Information section</param>
        /// <param name="isChkOpenSalesOrder">Is Check Open Sales Order</param>
        /// <param name="isMultiCurrencyEnable">Is Multi Currency Enable</param>
        /// <param name="fromDate">Start Date</param>
        /// <param name="toDate">End Date</param>
        /// <returns>List of VendTransEntity</returns>
        public IEnumerable<VendTransEntity> GetVendorTransactions(string vendorNumber, int transType,
            bool isChkOpenSalesOrder, bool isMultiCurrencyEnable, DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorTransactions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                // transType is an integer code whose meaning is set by the procedure. The
                // documentation above points to its list of values.
                _dBContext.AddParameters("TransType", transType);
                _dBContext.AddParameters("IsChkOpenSalesOrder", isChkOpenSalesOrder);
                _dBContext.AddParameters("IsMultiCurrencyEnable", isMultiCurrencyEnable);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<VendTransEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// Get Vendors Quotes
        /// </summary>
        /// <param name="vendorNumber">vendorNumber</param>
        /// <param name="isShowQuotes">isShowQuotes</param>
        /// <param name="fromDate">startDate</param>
        /// <param name="toDate">endDate</param>
        /// <returns>List of OrderDocEntity</returns>
        public IEnumerable<OrderDocEntity> GetVendorQuotesInfo(string vendorNumber, bool isShowQuotes, DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorQuotesInfo";
                _dBContext.CreateParameters();
                // A null vendor number is sent as an empty string, not as database NULL. The
                // procedure therefore receives a non-null value either way. The same rule applies
                // in the open orders, trends, purchase, pay-and-transaction and opening-balance
                // methods.
                _dBContext.AddParameters("VendorNumber", string.IsNullOrEmpty(vendorNumber) ? string.Empty : vendorNumber);
                _dBContext.AddParameters("IsShowQuotes", isShowQuotes);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<OrderDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Open Orders
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <param name="isShowOrders">Is Show Orders</param>
        /// <param name="fromDate">Start Date</param>
        /// <param name="toDate">End Date</param>
        /// <returns>List of DisplayOpenOrdersEntity</returns>
        public IEnumerable<DisplayOpenOrdersEntity> GetVendorOpenOrdersInfo(string vendorNumber, bool isShowOrders, DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorOpenOrdersInfo";
                _dBContext.CreateParameters();
                // A null vendor number becomes an empty string here, matching the quotes method.
                _dBContext.AddParameters("VendorNumber", string.IsNullOrEmpty(vendorNumber) ? string.Empty : vendorNumber);
                _dBContext.AddParameters("IsShowOrders", isShowOrders);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<DisplayOpenOrdersEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendor Document Purchase History
        /// </summary>
        /// <param name="docNumber">Document Number</param>
        /// <returns>Done / Exception Message</returns>
        public string CheckPurchaseHistoryTrans(string docNumber)
        {
            try
            {
                // One document ID can match several rows, so every row's historical flag is
                // collected. ToList never returns null, so only the empty case can occur in
                // practice.
                var result = _dBContext.Repository<tblInvoiceDocP>().Table().Where(s => s.strInvPDocID == docNumber).Select(s => s.bitHistoryTrans).ToList();
                // A document with no rows is reported as not found, not as viewable.
                if (result == null || result.Count == 0)
                {
                    throw new NoDataFoundException("Document was not found.");
                }
                else if (result.Contains(true))
                {
                    // If any row is marked historical, the whole document is blocked, even when
                    // other rows are not.
                    throw new InvalidUserOperationException("The transaction you are trying to view occurred as a historical (opening balance) transaction. " +
                        "These transactions cannot be opened or viewed. Please consult your prior accounting system to evaluate these item(s).");
                }
                else
                {
                    // The literal "Done" is the only success value. Every other outcome is raised
                    // as an exception.
                    return "Done";
                }
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Trends
        /// </summary>
        /// <param name="VendorNumber">Vendor Number</param>
        /// <param name="fromDate">Start Date</param>
        /// <param name="toDate">End Date</param>
        /// <returns>List of DisplayTrendsEntity</returns>
        public IEnumerable<DisplayTrendsEntity> GetVendorTrendsData(string VendorNumber, DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorTrendsData";
                _dBContext.CreateParameters();
                // A null vendor number becomes an empty string, the same as in the quotes method.
                _dBContext.AddParameters("VendorNumber", string.IsNullOrEmpty(VendorNumber) ? string.Empty : VendorNumber);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<DisplayTrendsEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Purchase Data for Summary Totals
        /// </summary>
        /// <param name="VendorNumber">Vendor Number</param>
        /// <param name="fromDate">Start Date</param>
        /// <param name="toDate">End Date</param>
        /// <returns>List of PurchasesEntity</returns>
        public IEnumerable<PurchasesEntity> GetPurchaseData(string VendorNumber, DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseData";
                _dBContext.CreateParameters();
                // The same null-to-empty-string rule applies for the purchase summary totals.
                _dBContext.AddParameters("VendorNumber", string.IsNullOrEmpty(VendorNumber) ? string.Empty : VendorNumber);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<PurchasesEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Currency Information
        /// </summary>
        /// <param name="VendorNumber">Vendor Number</param>
        /// <returns>List of CurrencyEntity</returns>
        public IEnumerable<CurrencyEntity> GetCurrencyDetailsForVendor(string VendorNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetCurrencyDetailsForVendor";
                _dBContext.CreateParameters();
                // Unlike the neighbouring methods, a null vendor number is passed through
                // unchanged here.
                _dBContext.AddParameters("VendorNumber", VendorNumber);
                return _dBContext.ExecWithStoreProcedure<CurrencyEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendors Age Analysis Document
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <param name="transType">Transaction Type</param>   
        /// <param name="currentYearEnds">Current Year Ends</param> 
        /// <param name="includePaidInDate">Include Paid In Date</param> 
        /// <returns>List of VendTransEntity</returns>
        public IEnumerable<VendTransEntity> GetVendorAgeAnalysisData(string vendorNumber, int transType,
            DateTime currentYearEnds, DateTime includePaidInDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorAgeAnalysisData";
                _dBContext.CreateParameters();
                // The vendor number is passed as given, without null conversion. The two dates are
                // a year-end and a paid-in cutoff, not a from/to range.
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                _dBContext.AddParameters("TransType", transType);
                _dBContext.AddParameters("CurrentYearEnds", currentYearEnds);
                _dBContext.AddParameters("IncludePaidInDate", includePaidInDate);
                return _dBContext.ExecWithStoreProcedure<VendTransEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }

        }

        /// <summary>
        /// To Get the Vendor Payment and Transaction
        /// </summary>
        /// <param name="VendorNumber">Vendor Number</param>
        /// <param name="TransType">Transaction Type</param>
        /// <param name="fromDate">Start Date</param>
        /// <param name="toDate">End Date</param>
        /// <returns>List of VendTransEntity</returns>
        public IEnumerable<VendTransEntity> GetVendPayAndTransData(string VendorNumber, int TransType, DateTime fromDate, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendPayAndTransData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", string.IsNullOrEmpty(VendorNumber) ? string.Empty : VendorNumber);
                // The transaction type is bound under the name intTransType, while
                // GetVendorTransactions and the age analysis use TransType. The name must match
                // the parameter the procedure expects.
                _dBContext.AddParameters("intTransType", TransType);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<VendTransEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Get the Vendor Payment and Transaction Open Balance Data
        /// </summary>
        /// <param name="vendorNumber">Vendor Number</param>
        /// <param name="TransType">Transaction Type</param>
        /// <param name="toDate">End Date</param>
        /// <returns>List of VendTransEntity</returns>
        public IEnumerable<VendTransEntity> GetVendTransDataOpenBal(string vendorNumber, int TransType, DateTime toDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendTransDataOpenBal";
                _dBContext.CreateParameters();
                // Only an end date is sent, because the opening balance is taken up to toDate with
                // no start date.
                _dBContext.AddParameters("VendorNumber", string.IsNullOrEmpty(vendorNumber) ? string.Empty : vendorNumber);
                _dBContext.AddParameters("intTransType", TransType);
                _dBContext.AddParameters("ToDate", toDate);
                return _dBContext.ExecWithStoreProcedure<VendTransEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }
    }
}
