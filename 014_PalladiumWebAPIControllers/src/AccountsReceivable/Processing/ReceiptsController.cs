/*
 * Serves the receipts screens, all backed by one ReceiptsService: lookups, receipt recording and
 * reversal, and offline receipt storage. Each action forwards its bound arguments to the service
 * method of the same name inside a delegate given to the base class's HandleException, and returns
 * that call's HttpResponseMessage. ReceiptRecord is the one action that adds a fixed argument of
 * its own. Simple parameters come from the URI and complex entities from the request body,
 * following default Web API binding. The controller keeps no state beyond the service it creates.
 */
#region NameSpace
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Http;
using System.Net.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// Receipts Controller for Web API
    /// </summary>

    public class ReceiptsController : ApiController
    {

        /// <summary>
        /// Assigned only here in the constructor, even though it is not readonly, so each
        /// controller instance has its own ReceiptsService.
        /// </summary>
        private ReceiptsService _receiptsService;
        public ReceiptsController()
        {
            _receiptsService = new ReceiptsService();
        }

        #region READ

        [HttpGet]
        public HttpResponseMessage GetCurrencyDataFromCustomer(string id)
        {
            // HandleException's type argument must be a type the service result converts to
            // implicitly, or the lambda fails to compile. Changing a service return type therefore
            // means changing it here as well.
            return HandleException<CustomerEntity>(() =>
            {
                return _receiptsService.GetCurrencyDataFromCustomer(id);
            });


        }
        [HttpGet]
        public HttpResponseMessage GetTrJNumber(long id)
        {
            return HandleException<long>(() =>
            {
                return _receiptsService.GetTrJNumber(id);
            });


        }
        [HttpGet]
        public HttpResponseMessage GetFromInvPaymt(long id)
        {
            return HandleException<bool>(() =>
            {
                return _receiptsService.GetFromInvPaymt(id);
            });


        }

        /// <summary>
        /// The receipts helper is a complex type, so Web API binds it from the request body,
        /// which is why this is a POST.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProcessReversal(ReceiptsHelper receiptsHelper)
        {
            return HandleException<string>(() =>
            {
                return _receiptsService.ProcessReversal(receiptsHelper);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetAccountDetails()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _receiptsService.GetAccountDetails();
            });

        }
        [HttpGet]
        public HttpResponseMessage GetCoOptEntity()
        {
            // Takes no input and returns one CoOptEntity rather than a list.
            return HandleException<CoOptEntity>(() =>
            {
                return _receiptsService.GetCoOptEntity();
            });

        }
        [HttpGet]
        public HttpResponseMessage GetRCNumber()
        {
            return HandleException<long>(() =>
            {
                return _receiptsService.GetRCNumber();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetTaxCodes()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _receiptsService.GetTaxCodes();
            });
        }
        /// <summary>
        /// Unlike GetTaxCodes, which yields strings, this returns ReceiptsCustomerEntity rows from
        /// its own service method.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTaxCodes_WPF()
        {
            return HandleException<IEnumerable<ReceiptsCustomerEntity>>(() =>
            {
                return _receiptsService.GetTaxCodes_WPF();
            });
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// Marked POST, yet its only parameter is a string, which Web API still binds from the URI
        /// rather than the body unless [FromBody] is added.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCurrency(string id)
        {
            return HandleException<String>(() =>
            {
                return _receiptsService.GetCurrency(id);
            });
        }
        /// <summary>
        /// ReceiptsDetailsEntity is a complex type, so it is read from the body; the result is a
        /// sequence of ReceiptsCustomerEntity items.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetReceiptsetails(ReceiptsDetailsEntity receiptsDetailsEntity)
        {
            return HandleException<IEnumerable<ReceiptsCustomerEntity>>(() =>
            {
                return _receiptsService.GetReceiptsetails(receiptsDetailsEntity);
            });
        }
        [HttpPost]
        public HttpResponseMessage ReceiptRecord(ReceiptsHelper receiptsHelper)
        {
            return HandleException<ReceiptsHelper>(() =>
            {
                // Always passes false as the second service argument, so this endpoint offers no
                // way to set it. The ReceiptsHelper the service returns becomes the lambda's
                // result.
                return _receiptsService.ReceiptRecord(receiptsHelper, false);
            });

        }
        #endregion

        #region GET METHOD

        [HttpGet]
        public HttpResponseMessage GetAccountListForReceiptsPicker()
        {
            return HandleException<IEnumerable<AccountEntity>>(() =>
            {
                return _receiptsService.GetAccountListForReceiptsPicker();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetCustPayData(string id)
        {
            return HandleException<long>(() =>
            {
                return _receiptsService.GetCustPayData(id);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetCustData(string id)
        {
            return HandleException<CustomerEntity>(() =>
            {
                return _receiptsService.GetCustData(id);
            });

        }
        /// <summary>
        /// id binds as a long and id1 as an int, both from the URI by those names, and they reach
        /// the service in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustTransData(long id, int id1)
        {
            return HandleException<IEnumerable<ReceiptsCustomerEntity>>(() =>
            {
                return _receiptsService.GetCustTransData(id, id1);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetIsHPCustomer(string id)
        {
            return HandleException<bool>(() =>
            {
                return _receiptsService.GetIsHPCustomer(id);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetGLNumber(string id)
        {
            // Returns a whole TenderTypesEntity for the id, not just a number.
            return HandleException<TenderTypesEntity>(() =>
            {
                return _receiptsService.GetGLNumber(id);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetDataForUserForm(long id)
        {
            return HandleException<CustomerPayEntity>(() =>
            {
                return _receiptsService.GetDataForUserForm(id);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetRateWTTaxCode(string id)
        {
            return HandleException<decimal>(() =>
            {
                return _receiptsService.GetRateWTTaxCode(id);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetTaxCode(string id)
        {
            return HandleException<string>(() =>
            {
                return _receiptsService.GetTaxCode(id);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetVatDescription(string name)
        {
            return HandleException<string>(() =>
            {
                return _receiptsService.GetVatDescription(name);
            });

        }
        /// <summary>
        /// All four values, the DateTime among them, come from the URI by parameter name and reach
        /// the service in the same order. The Boolean is forwarded unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetReceiptsData(string custName, DateTime documentDate, 
            string DocumentSearch, bool isAllowReceiptOnSalesOrder)
        {
            return HandleException<IEnumerable<ReceiptsCustomerEntity>>(() =>
            {
                return _receiptsService.GetReceiptsData(custName, documentDate, 
                    DocumentSearch, isAllowReceiptOnSalesOrder);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetOfflineReceiptsData()
        {
            // The type argument is List rather than IEnumerable, so the service result must
            // convert to that concrete list type.
            return HandleException<List<OfflineReceiptsDTEntity>>(() =>
            {
                return _receiptsService.GetOfflineReceiptsData();
            });

        }
        /// <summary>
        /// This action and the next both take docNumber from the URI and return a long; they differ
        /// only in the service method they call.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustTransIDByDocNumber(string docNumber)
        {
            return HandleException<long>(() =>
            {
                return _receiptsService.GetCustTransIDByDocNumber(docNumber);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetCustPayIdBySourceDoc(string docNumber)
        {
            return HandleException<long>(() =>
            {
                return _receiptsService.GetCustPayIdBySourceDoc(docNumber);
            });

        }
        /// <summary>
        /// Marked POST, but because both parameters are simple types they come from the URI.
        /// receiptsDetailEntity arrives as a plain string and receiptActionType as an int, and the
        /// service gets both as received.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveOfflineReceiptsData(string  receiptsDetailEntity, int receiptActionType)
        {
            return HandleException<string >(() =>
            {
                return _receiptsService.SaveOfflineReceiptsData(receiptsDetailEntity, receiptActionType);
            });

        }
        [HttpPost]
        public HttpResponseMessage GetOpenReceipts(ReceiptPickerCustomEntity receiptPickerCustomEntity)
        {
            // The filter object is a complex type, so it is read from the request body even though
            // the action returns data.
            return HandleException<IEnumerable<ReceiptsPickerEntity>>(() =>
            {
                return _receiptsService.GetOpenReceipts(receiptPickerCustomEntity);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetCustTransID(string id, string id1)
        {
            // The result is a string here, whereas GetCustTransIDByDocNumber yields a long for its
            // lookup.
            return HandleException<string>(() =>
            {
                return _receiptsService.GetCustTransID(id, id1);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetCustPayDataByPayID(long id)
        {
            return HandleException<CustomerPayEntity>(() =>
            {
                return _receiptsService.GetCustPayDataByPayID(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage ReceiptsLoadRcGetCount(long SQPayIDLoaded)
        {
            // The URI must carry a value named SQPayIDLoaded for this long parameter to bind.
            return HandleException<int>(() =>
            {
                return _receiptsService.ReceiptsLoadRcGetCount(SQPayIDLoaded);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPenaltySum(string id)
        {
            // The result type is a sequence of CustomerTransactionDTEntity rows rather than a
            // single number.
            return HandleException<IEnumerable<CustomerTransactionDTEntity>>(() =>
            {
                return _receiptsService.GetPenaltySum(id);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetJournalIdFromCode(long id)
        {
            return HandleException<long>(() =>
            {
                return _receiptsService.GetJournalIdFromCode(id);
            });

        }
        #endregion
    }
}
