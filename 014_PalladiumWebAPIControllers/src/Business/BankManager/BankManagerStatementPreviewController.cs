/*
 * Serves the bank statement preview. GET actions read imports, setup rows, tax data, and account
 * and transfer lookups. POST actions delete or update payments, receipts and imports, and insert
 * import rows. Each action hands one BankManagerStatementPreviewService call, as a delegate, to
 * the inherited HandleException and returns its HttpResponseMessage. POST actions receive an
 * ArrayList whose elements are positional, and each is converted with Convert or parsed as JSON
 * text inside the delegate. Because of that, conversion and parse errors arise within the call
 * HandleException receives, and clients must send elements in exactly the order each action reads
 * them.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Web.Mvc;
using System.Net.Http;
using System.Data;
using Palladium.Entities;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.BankManager;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class BankManagerStatementPreviewController : Common.ApiController
    {
        /// <summary>
        /// Single service instance built by the constructor and shared by all actions of this
        /// controller.
        /// </summary>
        BankManagerStatementPreviewService _bankManagerStatementPreviewService;

        public BankManagerStatementPreviewController()
        {
            _bankManagerStatementPreviewService = new BankManagerStatementPreviewService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMImportsData(Boolean isUserBy, DateTime startDate, DateTime endDate, string userName)
        {
            return HandleException(() => _bankManagerStatementPreviewService.GetBMImportsData(isUserBy, startDate, endDate, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMSetupData(long ID)
        {
            return HandleException(() => _bankManagerStatementPreviewService.GetBMSetupData(ID));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMTaxData()
        {
            return HandleException(() => _bankManagerStatementPreviewService.GetBMTaxData());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMPreviewStatementAccountData(Boolean isLastYear, Boolean isAllowLinkedJE, string text, string currency)
        {
            return HandleException(() => _bankManagerStatementPreviewService.GetBMPreviewStatementAccountData(isLastYear, isAllowLinkedJE, text, currency));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteBankManagerStatePrevImports(Int64 importID, Int64 id)
        {
            // The query string gives importID before id, and both are passed to the service in
            // that order.
            return HandleException(() => _bankManagerStatementPreviewService.DeleteBankManagerStatePrevImports(importID, id));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMPreviewStatementTransferData(string text)
        {
            return HandleException(() => _bankManagerStatementPreviewService.GetBMPreviewStatementTransferData(text));
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteUpdatePayments(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt64 accepts a number or a numeric string, and a null element yields
                // 0. A non-integral double is rounded to the nearest even integer at .5, so 41.5
                // becomes 42 and 42.5 also becomes 42.
                Int64 PaymentID = Convert.ToInt64(paramList[0]);
                return _bankManagerStatementPreviewService.DeleteUpdatePayments(PaymentID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertBankManagerImportsGridData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first element is the posted DataTable.
                DataTable sData = JsonConvert.DeserializeObject<DataTable>(Convert.ToString(paramList[0]));
                // Convert.ToBoolean accepts a bool or the strings True/False in any letter case,
                // but a string such as "1" throws FormatException. A list shorter than two
                // elements throws ArgumentOutOfRangeException from the ArrayList indexer before
                // the service is called.
                Boolean IsProcNotify = Convert.ToBoolean(paramList[1]);
                return _bankManagerStatementPreviewService.InsertBankManagerImportsGridData(sData, IsProcNotify);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null element becomes an empty string rather than null, so the customer lookup
                // receives text even when no contact was sent.
                string contact = Convert.ToString(paramList[0]);
                return _bankManagerStatementPreviewService.GetCustomerData(contact);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetVendorData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same conversion as GetCustomerData; only the service lookup differs.
                string contact = Convert.ToString(paramList[0]);
                return _bankManagerStatementPreviewService.GetVendorData(contact);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteBMPreviewStatementImport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This list carries ID first and importID second, the reverse of the query-string
                // order of DeleteBankManagerStatePrevImports, so clients must not reuse one
                // argument order for both.
                Int64 ID = Convert.ToInt64(paramList[0]);
                Int64 importID = Convert.ToInt64(paramList[1]);
                return _bankManagerStatementPreviewService.DeleteBMPreviewStatementImport(ID, importID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteUpdateReceipts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Int64 ReceiptID = Convert.ToInt64(paramList[0]);
                return _bankManagerStatementPreviewService.DeleteUpdateReceipts(ReceiptID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateBMPreviewStatementData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Int64 ID = Convert.ToInt64(paramList[0]);
                // The elements are ID, then account code, then the setup entity as JSON, and the
                // service receives them in that order.
                string AccountCode = Convert.ToString(paramList[1]);
                // The third element is the posted BankManagerSetupEntity.
                BankManagerSetupEntity bmSetupEntity = JsonConvert.DeserializeObject<BankManagerSetupEntity>(Convert.ToString(paramList[2]));
                return _bankManagerStatementPreviewService.UpdateBMPreviewStatementData(ID, AccountCode, bmSetupEntity);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertBankManagerImportsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first element is the JSON array of setup rows, read into an
                // ObservableCollection. The six scalars after it fill the remaining service
                // arguments by position, indexes 1 through 6.
                ObservableCollection<BankManagerSetupEntity> sData = JsonConvert.DeserializeObject<ObservableCollection<BankManagerSetupEntity>>(Convert.ToString(paramList[0]));
                Int64 ImportId = Convert.ToInt64(paramList[1]);
                Int64 AccountingYear = Convert.ToInt64(paramList[2]);
                String ReceiptPayment = Convert.ToString(paramList[3]);
                String ImportType = Convert.ToString(paramList[4]);
                // A string element is parsed with the server's current culture, so text such as
                // 03/04 can read as March or April depending on that culture. A null element
                // yields DateTime.MinValue.
                DateTime dtTransaction = Convert.ToDateTime(paramList[5]);
                Int64 MappingID = Convert.ToInt64(paramList[6]);
                return _bankManagerStatementPreviewService.InsertBankManagerImportsData(sData, ImportId, AccountingYear, ReceiptPayment, ImportType, dtTransaction, MappingID);
            });
        }
    }
}
