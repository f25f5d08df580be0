/*
 * Exposes bank manager operations, such as allocation lookups, currency data, document numbering,
 * journal reversals, imports and document search, as controller actions that all delegate to one
 * BankManagerService created in the constructor. Each action wraps a single service call in a
 * lambda passed to HandleException, inherited from Common.ApiController, and returns the
 * HttpResponseMessage it produces, so request values reach the service in their declared order and
 * type with no checks here. The posted actions at the end instead take an ArrayList, read only its
 * first element, turn it into text with Convert.ToString and pass that string on.
 */
using Palladium.BusinessService.Business.BankManager;
using System.Net.Http;
using System.Collections;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.AccountsPayable;
using System;
using Palladium.Entities.Business;
using static System.DateTimeOffset;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class BankManagerController : Common.ApiController
    {
        /// <summary>
        /// Shared by every action; it is assigned once in the constructor and never replaced, so
        /// all calls on one controller instance go to the same service object.
        /// </summary>
        BankManagerService _bankManagerService;

        public BankManagerController()
        {
            // Built eagerly, so an exception from the BankManagerService constructor is raised
            // when the controller is created, before any action's HandleException is entered.
            _bankManagerService = new BankManagerService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBankManagerAddEditData(int index, DateTime startDate, DateTime endDate)
        {
            // index, startDate and endDate go to the service unchanged; nothing here checks that
            // startDate precedes endDate or that index is in range.
            return HandleException(() => { return _bankManagerService.GetBankManagerAddEditData(index, startDate, endDate); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvDocJournalData(string documentId, int lineNo)
        {
            // documentId and lineNo are forwarded in that order; lineNo is an int here, while
            // RemoveBankManagerByLine takes its line number as a long.
            return HandleException(() => { return _bankManagerService.GetInvDocJournalData(documentId, lineNo); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMAllocationAmount(string custName)
        {
            return HandleException(() => { return _bankManagerService.GetBMAllocationAmount(custName); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMCustTransTotal(string custName, long custTrID, DateTime periodEndDate)
        {
            // custName, custTrID and periodEndDate are passed in their declared order;
            // GetBMCustTransPenalties below takes the same name and date without the id.
            return HandleException(() => { return _bankManagerService.GetBMCustTransTotal(custName, custTrID, periodEndDate); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMProjectAllocationPrjCount(string bmDocID)
        {
            // GetBMProjectAllocationJECount below takes the same bmDocID, so one document id
            // serves both count requests.
            return HandleException(() => { return _bankManagerService.GetBMProjectAllocationPrjCount(bmDocID); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMCurrencyData(string currency, DateTime exchangeDateTime)
        {
            // exchangeDateTime is handed on as a full DateTime, time part included; no truncation
            // to a date happens here.
            return HandleException(() => { return _bankManagerService.GetBMCurrencyData(currency, exchangeDateTime); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMCustTransPenalties(string custName, DateTime periodEndDate)
        {
            return HandleException(() => { return _bankManagerService.GetBMCustTransPenalties(custName, periodEndDate); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMPaymentPlanData(string invDocId)
        {
            return HandleException(() => { return _bankManagerService.GetBMPaymentPlanData(invDocId); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage UpdateLastBMINumber(long bmiNumber)
        {
            // Any long, including zero or a negative value, is passed to the service; this
            // controller applies no ordering or range rule to bmiNumber.
            return HandleException(() => { return _bankManagerService.UpdateLastBMINumber(bmiNumber); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage UpdateLastBMId(long bmNumber)
        {
            // Same pattern as UpdateLastBMINumber, applied to bmNumber; GetLastBMId below calls
            // the same service object with no argument.
            return HandleException(() => { return _bankManagerService.UpdateLastBMId(bmNumber); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetLastBMINumber()
        {
            return HandleException(() => { return _bankManagerService.GetLastBMINumber(); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetLastBMId()
        {
            return HandleException(() => { return _bankManagerService.GetLastBMId(); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage CenterAllocationGetCount(string SQAccountNo)
        {
            return HandleException(() => { return _bankManagerService.CenterAllocationGetCount(SQAccountNo); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMProjectAllocationJECount(string bmDocID)
        {
            return HandleException(() => { return _bankManagerService.GetBMProjectAllocationJECount(bmDocID); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMCustTrID(string accountNumber, string invoiceNR)
        {
            // accountNumber then invoiceNR are forwarded; both are strings, so a caller that swaps
            // them is not caught by binding.
            return HandleException(() => { return _bankManagerService.GetBMCustTrID(accountNumber, invoiceNR); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMVendPayID(DateTime journalDate, long jourID, string vendName)
        {
            // GetBMCustPayID below takes the same journalDate and jourID inputs, with a customer
            // name in place of vendName.
            return HandleException(() => { return _bankManagerService.GetBMVendPayID(journalDate, jourID, vendName); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMCustPayID(DateTime journalDate, long jourID, string custName)
        {
            return HandleException(() => { return _bankManagerService.GetBMCustPayID(journalDate, jourID, custName); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteBankManagerData(string bmDocID, int lineno)
        {
            // Overload of DeleteBankManagerData(string) further down; this one also passes lineno,
            // an int, to the service's two-argument version.
            return HandleException(() => { return _bankManagerService.DeleteBankManagerData(bmDocID, lineno); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetTenderTypes()
        {
            return HandleException(() => { return _bankManagerService.GetTenderTypes(); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage processGLReverseDelete(DateTime Date, long JourID, string JEDocID)
        {
            // Takes the same date and journal id pair as GetJEDocIDForProcessGLReverse below, plus
            // a JEDocID string, and forwards all three in that order.
            return HandleException(() => { return _bankManagerService.processGLReverseDelete(Date, JourID, JEDocID); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetJEDocIDForProcessGLReverse(DateTime journalDate, long jourID)
        {
            return HandleException(() => { return _bankManagerService.GetJEDocIDForProcessGLReverse(journalDate, jourID); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBankManagerPrintData(string credits, string debits, string docID, string customerName, string vendorName)
        {
            // credits and debits arrive as strings and are passed unparsed, so any number parsing
            // or formatting is left to the service.
            return HandleException(() => { return _bankManagerService.GetBankManagerPrintData(credits, debits, docID, customerName, vendorName); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetVendorDepartment(string vendorNumber)
        {
            // GetCustomerDepartment further down mirrors this lookup, taking a customer number
            // instead.
            return HandleException(() => { return _bankManagerService.GetVendorDepartment(vendorNumber); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPurchaseInvoiceDepartment(string docNumber)
        {
            // GetSalesInvoiceDepartment further down has the same single docNumber input.
            return HandleException(() => { return _bankManagerService.GetPurchaseInvoiceDepartment(docNumber); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage RemoveBankManagerByLine(string bmDocID, long lineNo)
        {
            // Unlike DeleteBankManagerData(string, int), the line number here is a long.
            return HandleException(() => { return _bankManagerService.RemoveBankManagerByLine(bmDocID, lineNo); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteBankManagerImports(long importID)
        {
            // importID is passed straight through; this controller does not check that the import
            // exists.
            return HandleException(() => { return _bankManagerService.DeleteBankManagerImports(importID); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteBankManagerData(string bmDocID)
        {
            // Single-argument overload; it receives only bmDocID and calls the service's
            // one-argument DeleteBankManagerData.
            return HandleException(() => { return _bankManagerService.DeleteBankManagerData(bmDocID); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage InsertUpdateManageBankManagerBatch(BankManagerSetupEntity bmSetup, byte[] taxObject, string sourceDoc, string acct1, DateTime docDate, string userName, string comment, string currency, decimal bankExchange)
        {
            // All nine inputs, including the byte array taxObject and the decimal bankExchange, go
            // to the service in declared order; nothing is rounded or validated here.
            return HandleException(() => { return _bankManagerService.InsertUpdateManageBankManagerBatch(bmSetup, taxObject, sourceDoc, acct1, docDate, userName, comment, currency, bankExchange); });


        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage InsertUpdateBankManagerAllocationsData(string sourceDoc, BMAllocationsEntity bmAllocation)
        {
            // sourceDoc comes first and the allocation entity second, matching the order of the
            // service method's parameters.
            return HandleException(() => { return _bankManagerService.InsertUpdateBankManagerAllocationsData(sourceDoc, bmAllocation); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustCurrencyData(string custName)
        {
            // GetVendCurrencyData further down is the vendor counterpart, taking vendName instead
            // of custName.
            return HandleException(() => { return _bankManagerService.GetCustCurrencyData(custName); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetOpenBMAllocationData(string docID)
        {
            return HandleException(() => { return _bankManagerService.GetOpenBMAllocationData(docID); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage RecordBankTransfer(BankManagerSetupEntity bmRow, BankmanagerHelperEntity bankmanagerHelperEntity)
        {
            // RecordGL below takes the same setup row and helper entity, with a gLNumber between
            // them.
            return HandleException(() => { return _bankManagerService.RecordBankTransfer(bmRow, bankmanagerHelperEntity); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage RecordGL(BankManagerSetupEntity bmRow, string gLNumber, BankmanagerHelperEntity bankmanagerHelperEntity)
        {
            return HandleException(() => { return _bankManagerService.RecordGL(bmRow, gLNumber, bankmanagerHelperEntity); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetNextDocNumbersBankManager()
        {
            // Takes no input, so the response depends only on the service's result at call time.
            return HandleException(() => { return _bankManagerService.GetNextDocNumbersBankManager(); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage UpdateStatementImported(string reference)
        {
            return HandleException(() => { return _bankManagerService.UpdateStatementImported(reference); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCurrencyByGLNumber(string glNumber)
        {
            return HandleException(() => { return _bankManagerService.GetCurrencyByGLNumber(glNumber); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetVendCurrencyData(string vendName)
        {
            return HandleException(() => { return _bankManagerService.GetVendCurrencyData(vendName); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustomerDepartment(string customerNumber)
        {
            return HandleException(() => { return _bankManagerService.GetCustomerDepartment(customerNumber); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetSalesInvoiceDepartment(string docNumber)
        {
            return HandleException(() => { return _bankManagerService.GetSalesInvoiceDepartment(docNumber); });
        }



        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetVenderReverseData(GLEntryHelperEntity GLHelper, long payID, DateTime transactionDate, string vendorNumber, string vendCurrencyCode, decimal vendExchange, string username, string sourceDoc, bool isBankIsForiegn)
        {
            // GetCustReverseData below has the same nine-part shape; vendExchange and
            // isBankIsForiegn are passed as given, so this controller does no currency conversion
            // itself.
            return HandleException(() => { return _bankManagerService.GetVenderReverseData(GLHelper, payID, transactionDate, vendorNumber, vendCurrencyCode, vendExchange, username, sourceDoc, isBankIsForiegn); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBankManagerCustomerAllocationData(bool isHP, bool isAllowReceiptOnSalesOrder, string docNumber, string custID, DateTime journalDate)
        {
            // isHP and isAllowReceiptOnSalesOrder are both bool, so their order matters: swapping
            // them here would still compile but send each flag in the other's place.
            return HandleException(() => { return _bankManagerService.GetBankManagerCustomerAllocationData(isHP, isAllowReceiptOnSalesOrder, docNumber, custID, journalDate); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMCustCount(string custName)
        {
            return HandleException(() => { return _bankManagerService.GetBMCustCount(custName); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMCustRevPayID(long payID)
        {
            // payID is a long and goes through unchanged; GetCustPayIDInvFlag further down takes
            // the same kind of id.
            return HandleException(() => { return _bankManagerService.GetBMCustRevPayID(payID); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetIsHPFlagofBMCust(string custName)
        {
            return HandleException(() => { return _bankManagerService.GetIsHPFlagofBMCust(custName); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustPayIDInvFlag(long payID)
        {
            // The customer and vendor variants of this lookup differ only in the service method
            // called; both take a long payID.
            return HandleException(() => { return _bankManagerService.GetCustPayIDInvFlag(payID); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetVendPayIDInvFlag(long payID)
        {
            return HandleException(() => { return _bankManagerService.GetVendPayIDInvFlag(payID); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMAllCustList(string custName)
        {
            return HandleException(() => { return _bankManagerService.GetBMAllCustList(custName); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetImportLayoutMappings(string layoutName)
        {
            // layoutName is passed as received; GetImportFileType further down also takes a layout
            // name, as BankLayoutName.
            return HandleException(() => { return _bankManagerService.GetImportLayoutMappings(layoutName); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMOpenHelperData(string docIDH)
        {
            return HandleException(() => { return _bankManagerService.GetBMOpenHelperData(docIDH); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DocumentDelete(long DocumentID)
        {
            // DocumentID is a single long id, while DocumentSearch below takes a whole
            // DocumentEntity.
            return HandleException(() => { return _bankManagerService.DocumentDelete(DocumentID); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DocumentSearch(DocumentEntity documentEntity)
        {
            return HandleException(() => { return _bankManagerService.DocumentSearch(documentEntity); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustReverseData(GLEntryHelperEntity GLHelper, long payID, DateTime transactionDate, string custNumber, string custCurrencyCode, decimal custExchange, string username, string sourceDoc, bool isBankIsForiegn)
        {
            // Customer counterpart of GetVenderReverseData, with custNumber, custCurrencyCode and
            // custExchange in the vendor fields' places.
            return HandleException(() => { return _bankManagerService.GetCustReverseData(GLHelper, payID, transactionDate, custNumber, custCurrencyCode, custExchange, username, sourceDoc, isBankIsForiegn); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetOpenBMSetupData(string docID, string custName, string vendName)
        {
            // docID is passed together with both custName and vendName, in that order.
            return HandleException(() => { return _bankManagerService.GetOpenBMSetupData(docID, custName, vendName); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetImportFileType(string BankLayoutName)
        {
            return HandleException(() => { return _bankManagerService.GetImportFileType( BankLayoutName); });
        }
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCurrency(ArrayList paramList)
        {
            return HandleException(() => { 
                // Convert.ToString turns a null first element into an empty string, while a null
                // or empty list fails on the index when the lambda runs.
                string FileName = Convert.ToString(paramList[0]);
                return _bankManagerService.GetCurrency(FileName);
            });
        }
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetDistinctTaxCodes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // ColumnName is whatever text the first element renders to; it is not checked
                // against any list of columns here, and later elements are ignored.
                string ColumnName = Convert.ToString(paramList[0]);
                return _bankManagerService.GetDistinctTaxCodes(ColumnName);
            });
        }
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetDistinctGLAccounts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same body handling as GetDistinctTaxCodes, with the string sent to
                // GetDistinctGLAccounts.
                string ColumnName = Convert.ToString(paramList[0]);
                return _bankManagerService.GetDistinctGLAccounts(ColumnName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetDistinctVendors(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same one-string body, passed to GetDistinctVendors.
                string ColumnName = Convert.ToString(paramList[0]);
                return _bankManagerService.GetDistinctVendors(ColumnName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetDistinctCustomerName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string ColumnName = Convert.ToString(paramList[0]);
                return _bankManagerService.GetDistinctCustomerName(ColumnName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetYodleeBankConfigData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // BankId stays a string here, while BankConfigurationController.GetBankAccountList
                // takes an int bankID; no conversion happens in this controller.
                string BankId = Convert.ToString(paramList[0]);
                return _bankManagerService.GetYodleeBankConfigData(BankId);
            });
        }




    }
}
