/*
 * Exposes cash book batch operations over HTTP as a thin layer, with each action unpacking its
 * arguments and forwarding them to one method of a CashBookBatchService that the controller builds
 * itself. GET actions take simple parameters directly. POST actions receive an untyped ArrayList
 * whose elements are read by fixed position and converted with System.Convert; entity payloads are
 * instead parsed from a JSON string with Newtonsoft.Json. Every action passes its work to the
 * inherited HandleException as a lambda, so argument conversion and the service call run only when
 * that delegate is invoked. The service reference is the only state the controller holds.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class CashBookBatchController : Common.ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced, so every action on one controller
        /// instance talks to the same service object, and separate controller instances never share
        /// one.
        /// </summary>
        private CashBookBatchService _cashBookBatchService;

        /// <summary>
        /// The service is created directly with new rather than supplied from outside, so this
        /// controller cannot be given a different service without editing this line.
        /// </summary>
        public CashBookBatchController()
        {
            _cashBookBatchService = new CashBookBatchService();
        }

        [HttpGet]
        public HttpResponseMessage GetDefCBPayments()
        {
            return HandleException(() => _cashBookBatchService.GetDefCBPayments());
        }

        [HttpGet]
        public HttpResponseMessage GetDefCBReceipts()
        {
            return HandleException(() => _cashBookBatchService.GetDefCBReceipts());
        }

        [HttpGet]
        public HttpResponseMessage GetUserData(string docNumber)
        {
            // docNumber is a simple type, so on a GET it is bound from the query string; if it is
            // absent it arrives as null and is passed on unchanged.
            return HandleException(() => _cashBookBatchService.GetUserData(docNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetInvJournalDocCBData(string documentId)
        {
            return HandleException(() => _cashBookBatchService.GetInvJournalDocCBData(documentId));
        }

        [HttpGet]
        public HttpResponseMessage GetAdjJournalID(string docNumber)
        {
            return HandleException(() => _cashBookBatchService.GetAdjJournalID(docNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetAdjDebits(string docNumber, int type)
        {
            // Both arguments come from the query string; a non-numeric type value fails binding
            // before the lambda is ever built.
            return HandleException(() => _cashBookBatchService.GetAdjDebits(docNumber, type));
        }
        [HttpGet]
        public HttpResponseMessage GetMaxTaxID()
        {
            return HandleException(() => _cashBookBatchService.GetMaxTaxID());
        }

        [HttpGet]
        public HttpResponseMessage GetJournalDocCBData(string documentId)
        {
            return HandleException(() => _cashBookBatchService.GetJournalDocCBData(documentId));
        }

        [HttpGet]
        public HttpResponseMessage GetReceiptPaymentJournalData(string docNumber)
        {
            return HandleException(() => _cashBookBatchService.GetReceiptPaymentJournalData(docNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetJournalDocCBREData(string rEName)
        {
            return HandleException(() => _cashBookBatchService.GetJournalDocCBREData(rEName));
        }

        [HttpPost]
        public HttpResponseMessage NavigateCashBookBatchByDocNumber(ArrayList paramList)
        {
            // Parsing happens inside the lambda, so a short list or an unconvertible element
            // raises its exception wherever HandleException invokes the delegate, not before the
            // call.
            return HandleException(() =>
            {
                // Element 0 is the document number and element 1 the direction flag, so a body of
                // ["D100", true] searches forward from D100. Convert.ToBoolean accepts a bool, a
                // number (non-zero is true) or the strings "True"/"False" in any case; "yes"
                // throws FormatException, and a missing element throws
                // ArgumentOutOfRangeException.
                string docNumber = Convert.ToString(paramList[0]);
                bool bSearchForward = Convert.ToBoolean(paramList[1]);
                return _cashBookBatchService.NavigateCashBookBatchByDocNumber(docNumber, bSearchForward);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetLastYearAccountDetail(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This action and GetCurrentYearAccountDetail use the same four-element layout
                // (flag, year string, code string, account name) and differ only in which service
                // method receives it.
                bool bActiveYearRecords = Convert.ToBoolean(paramList[0]);
                string fPYear = Convert.ToString(paramList[1]);
                string sMCode = Convert.ToString(paramList[2]);
                string accountName = Convert.ToString(paramList[3]);
                return _cashBookBatchService.GetLastYearAccountDetail(bActiveYearRecords, fPYear, sMCode, accountName);
            });
        }


        [HttpPost]
        public HttpResponseMessage GetCurrentYearAccountDetail(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool bActiveYearRecords = Convert.ToBoolean(paramList[0]);
                string fPYear = Convert.ToString(paramList[1]);
                string sMCode = Convert.ToString(paramList[2]);
                string accountName = Convert.ToString(paramList[3]);
                return _cashBookBatchService.GetCurrentYearAccountDetail(bActiveYearRecords, fPYear, sMCode, accountName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAccountDepartmentCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool bActiveYearRecords = Convert.ToBoolean(paramList[0]);
                string sMCode = Convert.ToString(paramList[1]);
                // Convert.ToInt32 rounds a fractional number to the nearest even integer, so 2.5
                // becomes 2 and 3.5 becomes 4; a null element gives 0, and a value beyond the
                // Int32 range throws OverflowException.
                int department = Convert.ToInt32(paramList[2]);

                return _cashBookBatchService.GetAccountDepartmentCount(bActiveYearRecords, sMCode, department);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdatePaymentTaxCodes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only element 0 is read; any further elements in the list are ignored.
                string sMCode = Convert.ToString(paramList[0]);
                return _cashBookBatchService.UpdatePaymentTaxCodes(sMCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateReceiptsTaxCodes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same single-element layout as UpdatePaymentTaxCodes; a null element becomes an
                // empty string through Convert.ToString rather than null.
                string sMCode = Convert.ToString(paramList[0]);
                return _cashBookBatchService.UpdateReceiptsTaxCodes(sMCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAdjJournalDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docNumber = Convert.ToString(paramList[0]);
                return _cashBookBatchService.GetAdjJournalDate(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJournalEntryTransferData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool bActiveHistDBs = Convert.ToBoolean(paramList[0]);
                // Convert.ToInt64 parses a numeric string, so "42" gives 42; a null element gives
                // 0, which is then passed to the service as the journal ID.
                long adjJournalID = Convert.ToInt64(paramList[1]);
                return _cashBookBatchService.GetJournalEntryTransferData(bActiveHistDBs, adjJournalID);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteJournalEntryDoc(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Six elements are required in this exact order: doc type, date, journal ID, item
                // name ID, then the two flags; reordering them on the client silently changes
                // which value lands where when the types are compatible.
                string jED_DocType = Convert.ToString(paramList[0]);
                // When the element is a string, Convert.ToDateTime parses it with the current
                // thread culture, so "03/04/2024" is read as March or April depending on server
                // settings; a null element gives DateTime.MinValue.
                DateTime jED_Date = Convert.ToDateTime(paramList[1]);
                long jED_JournalID = Convert.ToInt64(paramList[2]);
                long jED_ItemNameID = Convert.ToInt64(paramList[3]);
                bool bActiveHistDBs = Convert.ToBoolean(paramList[4]);
                bool bRemoveYear = Convert.ToBoolean(paramList[5]);
                return _cashBookBatchService.DeleteJournalEntryDoc(jED_DocType, jED_Date, jED_JournalID,
                    jED_ItemNameID, bActiveHistDBs, bRemoveYear);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertJournalEntryDocCB(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Twelve elements are read by position, 0 to 11; debit and credit sit at 7 and 8,
                // and the exchange rate at 11 after the account name.
                string docType = Convert.ToString(paramList[0]);
                string docNumber = Convert.ToString(paramList[1]);
                long docNumberInc = Convert.ToInt64(paramList[2]);
                DateTime docDate = Convert.ToDateTime(paramList[3]);
                string refYear = Convert.ToString(paramList[4]);
                string period = Convert.ToString(paramList[5]);
                string acCode = Convert.ToString(paramList[6]);
                // Convert.ToDecimal from a double keeps at most 15 significant digits, so binary
                // fractions such as 0.1 arrive as exactly 0.1m.
                decimal debitLC = Convert.ToDecimal(paramList[7]);
                decimal creditLC = Convert.ToDecimal(paramList[8]);
                int center = Convert.ToInt32(paramList[9]);
                string acName = Convert.ToString(paramList[10]);
                decimal exRate = Convert.ToDecimal(paramList[11]);
                return _cashBookBatchService.InsertJournalEntryDocCB(docType, docNumber, docNumberInc, docDate,
                    refYear, period, acCode, debitLC, creditLC, center, acName, exRate);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertAccountPaymentData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must itself hold JSON text for the entity; the JSON literal null
                // yields a null entity that is handed to the service as is.
                SaveAccountPaymentEntity saveAccountPaymentEntity = (SaveAccountPaymentEntity)JsonConvert.DeserializeObject(Convert.ToString(paramList[0]), typeof(SaveAccountPaymentEntity));
                return _cashBookBatchService.InsertAccountPaymentData(saveAccountPaymentEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertJournalEntryDocCBDTPrj(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docType = Convert.ToString(paramList[0]);
                // The increment is read as Int32 here, so values above 2,147,483,647 throw
                // OverflowException instead of reaching the service.
                int docNrInc = Convert.ToInt32(paramList[1]);
                string coCode = Convert.ToString(paramList[2]);
                int branch = Convert.ToInt32(paramList[3]);
                string project = Convert.ToString(paramList[4]);

                return _cashBookBatchService.InsertJournalEntryDocCBDTPrj(docType, docNrInc, coCode, branch, project);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateJournalCenters(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Seven elements: three flags at 0 to 2, the adjustment type string at 3, then
                // three Int64 IDs at 4 to 6.
                bool customerDefaultExport = Convert.ToBoolean(paramList[0]);
                bool supplierDefaultExport = Convert.ToBoolean(paramList[1]);
                bool bActiveHistDBs = Convert.ToBoolean(paramList[2]);
                string adjType = Convert.ToString(paramList[3]);
                long adjJournalID = Convert.ToInt64(paramList[4]);
                long cashBankID = Convert.ToInt64(paramList[5]);
                long arapID = Convert.ToInt64(paramList[6]);

                return _cashBookBatchService.UpdateJournalCenters(customerDefaultExport, supplierDefaultExport, bActiveHistDBs,
                    adjType, adjJournalID, cashBankID, arapID);

            });
        }

        [HttpPost]
        public HttpResponseMessage InsertTaxDTData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the generic overload, so the result is already a TaxDTEntity and needs no
                // cast.
                TaxDTEntity taxDTEntity = JsonConvert.DeserializeObject<TaxDTEntity>(Convert.ToString(paramList[0]));
                return _cashBookBatchService.InsertTaxDTData(taxDTEntity);
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertTaxData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                TaxEntity taxEntity = JsonConvert.DeserializeObject<TaxEntity>(Convert.ToString(paramList[0]));
                return _cashBookBatchService.InsertTaxData(taxEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveJournalEntryDocCBREDTData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 is a plain string and element 1 is JSON text for the payment entity;
                // the two are not interchangeable.
                string sMCompany = Convert.ToString(paramList[0]);
                SaveAccountPaymentEntity saveAccountPaymentEntity = JsonConvert.DeserializeObject<SaveAccountPaymentEntity>(Convert.ToString(paramList[1]));
                return _cashBookBatchService.SaveJournalEntryDocCBREDTData(sMCompany, saveAccountPaymentEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJournalEntryPickerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool bActiveHistDBs = Convert.ToBoolean(paramList[0]);
                DateTime fromDate = Convert.ToDateTime(paramList[1]);
                DateTime toDate = Convert.ToDateTime(paramList[2]);
                string docType = Convert.ToString(paramList[3]);
                // The journal ID is converted with ToInt32 here, so a value outside the Int32
                // range throws OverflowException.
                int adjJournalID = Convert.ToInt32(paramList[4]);
                return _cashBookBatchService.GetJournalEntryPickerData(bActiveHistDBs, fromDate, toDate, docType, adjJournalID);
            });
        }


        [HttpPost]
        public HttpResponseMessage GetReceiptPaymentJournalDocDTREData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only element 0 is read and passed on as the name.
                string reName = Convert.ToString(paramList[0]);
                return _cashBookBatchService.GetReceiptPaymentJournalDocDTREData(reName);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveReceiptAndPaymentGeneral(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Eight elements are read by position: four strings, two decimals for amount and
                // rate, an Int32 branch, then the reference string at 7.
                string docType = Convert.ToString(paramList[0]);
                string ceName = Convert.ToString(paramList[1]);
                string sMCompany = Convert.ToString(paramList[2]);
                string reName = Convert.ToString(paramList[3]);
                decimal cpAmount = Convert.ToDecimal(paramList[4]);
                decimal exRate = Convert.ToDecimal(paramList[5]);
                int branch = Convert.ToInt32(paramList[6]);
                string reference = Convert.ToString(paramList[7]);

                return _cashBookBatchService.SaveReceiptAndPaymentGeneral(docType, ceName, sMCompany,
                   reName, cpAmount, exRate, branch, reference);
            });

        }
    }
}
