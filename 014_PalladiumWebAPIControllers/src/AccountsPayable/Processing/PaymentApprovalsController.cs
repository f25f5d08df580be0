/*
 * Backs the vendor payment-approval screens. Each action forwards its bound arguments to a
 * PaymentApprovalsService created in the constructor; the two POST actions first unpack their
 * values from an ArrayList. Each action returns what the inherited HandleException builds from the
 * service result. Reads, deletes, saves and id lookups are all declared as GET actions with
 * individually bound parameters, so the save actions depend on the caller supplying every value.
 * Two DocumentSearch overloads share a name and differ only by an extra approval id.
 */
using Palladium.BusinessService.AccountPayable.Processing;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PaymentApprovalsController : ApiController
    {
        /// <summary>
        /// One service per controller instance, reused by every action.
        /// </summary>
        private PaymentApprovalsService _paymentApprovalsService;
        public PaymentApprovalsController()
        {
            _paymentApprovalsService = new PaymentApprovalsService();
        }

        [HttpGet]
        public HttpResponseMessage GetWithholdingTaxAPData()
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetWithholdingTaxAPData();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTaxCodeList()
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetTaxCodeList();
            });
        }

        /// <summary>
        /// The header and the details of an approval are fetched by separate actions keyed by the
        /// same PayApprovalID.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPaymentApprovalHeaderData(long PayApprovalID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetPaymentApprovalHeaderData(PayApprovalID);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPaymentApprovalDetailsData(long PayApprovalID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetPaymentApprovalDetailsData(PayApprovalID);
            });
        }

        [HttpGet]
        public HttpResponseMessage LoadPaymentsWindowData(string VendorName)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.LoadPaymentsWindowData(VendorName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorDetailData(string VendorName)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetVendorDetailData(VendorName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTaxNameData(string VendorName)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetTaxNameData(VendorName);
            });
        }

        /// <summary>
        /// This overload sends only the entity to the service. The overload further down also
        /// forwards an approval id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DocumentSearch(DocumentEntity documentEntity)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.DocumentSearch(documentEntity);
            });
        }

        /// <summary>
        /// Takes a single id and returns the service's result. The id goes to the service without
        /// any check here.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DocumentDelete(long DocumentID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.DocumentDelete(DocumentID);
            });
        }

        /// <summary>
        /// Like DocumentDelete, this passes its one id straight through. Any existence or state
        /// check happens in the service, if anywhere.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeletePaymentApprovalData(long VendPayApprovalID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.DeletePaymentApprovalData(VendPayApprovalID);
            });
        }

        /// <summary>
        /// Nineteen values are forwarded in order. Many neighbouring parameters are decimals
        /// (Amount, Exchange, AmountF, the prepayment pair and the withholding values), so
        /// reordering either signature still compiles but swaps amounts. Keep both lists aligned.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveApprovedPaymentData(long VendPayApprovalID, DateTime SystemDate, DateTime JournalDate, string UserName
                                                            , string VendName, string Currency, bool IsForeign, decimal Amount, decimal Exchange, decimal AmountF
                                                            , decimal Prepayment, decimal PrepaymentF, bool PrepaymentUsed, string WHTaxCode, decimal WHPerc, decimal WHAmt, decimal WHAmtF
                                                            , string Comment, int ID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.SaveApprovedPaymentData(VendPayApprovalID, SystemDate, JournalDate, UserName
                                                                        , VendName, Currency, IsForeign, Amount, Exchange, AmountF
                                                                        , Prepayment, PrepaymentF, PrepaymentUsed, WHTaxCode, WHPerc, WHAmt, WHAmtF
                                                                        , Comment, ID);
            });
        }

        /// <summary>
        /// Seventeen values are forwarded in order, including seven consecutive decimals from
        /// Amount to DiscountF. The same alignment rule applies: a swapped pair compiles and
        /// silently exchanges amounts.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveVendPayApprovalDTData(long VendPayApprovalLineID, long VendPayApprovalID, string InvDepNumber, DateTime JournalDate, string InvPDocID, string PoNumber
                                                            , bool IsForeign, decimal Amount, decimal OrgAmount, decimal OweAmount, decimal DiscAvailable, decimal Discount, decimal AmountF, decimal DiscountF
                                                            , bool Paid, long ID, long LineID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.SaveVendPayApprovalDTData(VendPayApprovalLineID, VendPayApprovalID, InvDepNumber, JournalDate, InvPDocID, PoNumber
                                                                        , IsForeign, Amount, OrgAmount, OweAmount, DiscAvailable, Discount, AmountF, DiscountF
                                                                        , Paid, ID, LineID);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRateValue(string TaxCode)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetRateValue(TaxCode);
            });
        }

        /// <summary>
        /// Takes no input, so the returned id depends only on what the service reads at call time.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendPayApprovalLineID()
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetVendPayApprovalLineID();
            });
        }

        /// <summary>
        /// Same shape as GetVendPayApprovalLineID, but asks the service for the header-level id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendPayApprovalID()
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetVendPayApprovalID();
            });
        }

        [HttpGet]
        public HttpResponseMessage UpdateVendPayApprovalData(long ApprovalID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.UpdateVendPayApprovalData(ApprovalID);
            });
        }

        /// <summary>
        /// Overload that forwards VendPayApprovalID to the matching two-argument service method.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DocumentSearch(DocumentEntity documentEntity, long VendPayApprovalID)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.DocumentSearch(documentEntity, VendPayApprovalID);
            });
        }

        /// <summary>
        /// All seven filters pass through unchanged. The service decides what the int values
        /// ShowIndex and SortIndex select.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPaymentApprovalsPickerData(DateTime StartDate, DateTime EndDate, bool ShowAll, int ShowIndex, int SortIndex, string VendName, bool IsVendorExist)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetPaymentApprovalsPickerData(StartDate, EndDate, ShowAll, ShowIndex, SortIndex,VendName , IsVendorExist);
            });
        }

        /// <summary>
        /// The rate lookup is keyed by both currency and transaction date, so the same currency can
        /// give different rates on different dates.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetExchangeRate(string Currency, DateTime TransDate)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetExchangeRate(Currency, TransDate);
            });
        }

        /// <summary>
        /// Only paramList[0] is read. An empty list throws ArgumentOutOfRangeException inside
        /// HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorsData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                return _paymentApprovalsService.GetVendorsData(vendorName);
            });
        }

        /// <summary>
        /// forPrinting comes from index 0 through Convert.ToBoolean, so a null entry gives false
        /// and an empty list throws.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCompanyImageLogo(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var forPrinting = Convert.ToBoolean(paramList[0]);
                return _paymentApprovalsService.GetCompanyImageLogo(forPrinting);
            });
        }

        /// <summary>
        /// Takes a long document id and returns the service result directly.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetUserEnteredDetailsForVendorPayApproval(long docId)
        {
            return HandleException(() =>
            {
                return _paymentApprovalsService.GetUserEnteredDetailsForVendorPayApproval(docId);
            });
        }        
    }
}
