/*
 * Accepts batches of accounts receivable documents from a SOAP interface and posts each one as a
 * sales order, sales quote, invoice, freehand quote or credit note. Each public method passes the
 * whole batch and a sales type to MapSalesDocuments. That call returns three things: the mapped
 * documents, the documents that lack a customer account, and a map from document number to
 * customer account. The mapped documents are posted one at a time through the sales or freehand
 * quote service, and an exception while posting one is recorded against it before the loop moves
 * on. When a document fails, any customer account recorded against its number is deleted, and the
 * response lists each document with a success count and a total.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.GeneralLedger;
using Palladium.BusinessService.GeneralLedger.Maintenance;
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Entities.SoapAPI;
using Palladium.Entities.SoapAPI.AR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ARSalesType = Palladium.Common.Enums.ARSalesType;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// Each service is created once in the constructor and shared by every call made on this
        /// instance.
        /// </summary>
        private readonly CompanyOptionsService _objCompanyOptionsService;
        private readonly CommonService _objCommonService;
        private readonly InvPriceListsService _objInvPriceListsService;
        private readonly SalesService _objSalesService;
        private readonly FreehandQuotesService _objFreehandQuotesService;
        private readonly CurrencyService _objCurrencyService;
        private readonly TaxCodeService _objTaxCodeService;
        private readonly InvLocationsService _invLocationsService;
        private readonly UserService _userService;
        private readonly TermService _termService;
        private readonly SalesPersonsService _salesPersonsService;
        /// <summary>
        /// Deletes the customer account recorded for a document when that document fails, both in
        /// the posting loop and for documents rejected during mapping.
        /// </summary>
        private readonly CustomerService _objCustomerService;
        private readonly CustomerCategoriesService _objCustomerCategoriesServicee;
        private readonly TradeDiscountMatrixService _objTradeDiscountMatrixService;
        private readonly ReceiptsService _objReceiptsService;
        private readonly DepartmentService _objDepartmentService;
        private readonly TenderTypesService _tenderTypesService;
        private readonly AccountsService _accountsService;
        private readonly CreditNoteReasonCodesService _objCreditNoteReasonCodesService;
        private readonly APSoapAPIService _apSoapAPIService;
        /// <summary>
        /// First row returned by GetCompanyOptions, or null when there is none; it is read once at
        /// construction, so this instance keeps that snapshot for its whole life.
        /// </summary>
        private readonly CoOptEntity companyOptions;
        /// <summary>
        /// Company settings from GetCompanySetttings, loaded when the instance is built; unlike the
        /// fields above it is not readonly.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;

        /// <summary>
        /// Builds every dependent service first, then reads company options and settings, so both
        /// are in place before any batch method runs.
        /// </summary>
        public ARSoapAPIService()
            : base(false)
        {
            _objCompanyOptionsService = new ControlPanel.CompanyOptionsService();
            _objCommonService = new CommonService("", false);
            _objInvPriceListsService = new InvPriceListsService();
            _objSalesService = new SalesService();
            _objFreehandQuotesService = new FreehandQuotesService();
            _objCurrencyService = new CurrencyService();
            _objTaxCodeService = new TaxCodeService();
            _invLocationsService = new InvLocationsService();
            _userService = new UserService("", false);
            _termService = new TermService();
            _salesPersonsService = new SalesPersonsService();
            _objCustomerService = new CustomerService();
            _objCustomerCategoriesServicee = new CustomerCategoriesService();
            _objTradeDiscountMatrixService = new TradeDiscountMatrixService();
            _objReceiptsService = new ReceiptsService();
            _objDepartmentService = new DepartmentService();
            _tenderTypesService = new TenderTypesService();
            _accountsService = new AccountsService();
            _objCreditNoteReasonCodesService = new CreditNoteReasonCodesService();
            _apSoapAPIService = new APSoapAPIService();
            // FirstOrDefault leaves companyOptions null when no options come back, so any code
            // that reads it must allow for null.
            companyOptions = _objCompanyOptionsService.GetCompanyOptions().FirstOrDefault();
            // Called last, after every service field above has been assigned.
            _mSysVariablesEntity = GetCompanySetttings();
        }

        /// <summary>
        /// Mehtod to process sales orders
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public SoapDocumentResponse SalesOrders(List<Entities.SoapAPI.AR.Document> documents)
        {
            // The response is created before the try, so each document, whether it succeeds or
            // fails, gets its own entry in Documents.
            var soapDocumentResponse = new SoapDocumentResponse();
            soapDocumentResponse.Documents = new List<SoapDocumentResult>();
            try
            {
                // Filled by MapSalesDocuments: keyed by document number, each value is a customer
                // account that is deleted if that document does not post.
                var customerEntityAndDocumentNumbers = new Dictionary<string, string>();
                List<SalesHelperEntity> missingCustomerAccountDocuments;
                // Mapping splits the batch: documents that map come back as the return value, and
                // documents without a customer account come back in
                // missingCustomerAccountDocuments, each carrying its own ExceptionMessage.
                var salesHelperEntity = MapSalesDocuments(documents, ARSalesType.SalesOrder, out missingCustomerAccountDocuments, customerEntityAndDocumentNumbers);
                // Counts only documents whose response came back without ExceptionData; it becomes
                // Success at the end.
                var counter = 0;
                foreach (var item in salesHelperEntity)
                {
                    // Stays null if the service returns null; that null is still added to
                    // Documents, and the document is not counted as a success.
                    SoapDocumentResult soapDocumentResult = null;
                    try
                    {
                        // Sales orders are saved through AddUpdateOrderDoc with null as the second
                        // argument; SalesQuotes makes the same call.
                        var response = _objSalesService.AddUpdateOrderDoc(item, null);
                        if (response != null)
                        {
                            // The service reports failure in ExceptionData rather than throwing,
                            // so it is thrown here to reach the catch below and be reported as
                            // FAILED with that exception's message.
                            if (response.ExceptionData != null)
                            {
                                throw response.ExceptionData;
                            }
                            counter = counter + 1;
                            // The reported number is taken from the service response, not from
                            // item.
                            soapDocumentResult = new SoapDocumentResult
                            {
                                DocumentNumber = response.DocumentNumber,
                                Status = "SUCCESS"
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        var customerAccount = string.Empty;
                        // A customer account recorded for this document is deleted when the
                        // document fails. If DeleteCustomer itself throws, the exception leaves
                        // the loop, the outer catch rethrows it, and the whole call fails without
                        // a response.
                        if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                        {
                            _objCustomerService.DeleteCustomer(customerAccount);
                        }
                        // The failed entry uses item.DocumentNumber because no response number is
                        // available.
                        soapDocumentResult = new SoapDocumentResult
                        {
                            DocumentNumber = item.DocumentNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                // Documents rejected during mapping never reach the sales service; they are listed
                // after the mapped documents, so Documents holds processed results first.
                foreach (var item in missingCustomerAccountDocuments)
                {
                    var customerAccount = string.Empty;
                    // Mapping can still have recorded an account for a rejected document, so the
                    // same deletion runs here.
                    if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                    {
                        _objCustomerService.DeleteCustomer(customerAccount);
                    }

                    var soapDocumentResult = new SoapDocumentResult
                    {
                        DocumentNumber = item.DocumentNumber,
                        Status = "FAILED",
                        ErrorMessage = item.ExceptionMessage
                    };
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                // Worked example: 4 mapped documents, of which 3 post and 1 throws, plus 1
                // missing-account document, give Success 3 and Total 5, with five entries in
                // Documents.
                soapDocumentResponse.Success = counter;
                soapDocumentResponse.Total = (salesHelperEntity.Count + missingCustomerAccountDocuments.Count);
            }
            catch (Exception ex)
            {
                // Reached only by exceptions outside the per-document try, such as from
                // MapSalesDocuments or from DeleteCustomer in a catch block; the caller gets the
                // exception and no partial response.
                throw ex;
            }
            return soapDocumentResponse;
        }

        /// <summary>
        /// Method to process sales quotes
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public SoapDocumentResponse SalesQuotes(List<Entities.SoapAPI.AR.Document> documents)
        {
            // Follows the same flow as SalesOrders, but passes ARSalesType.Quote to the mapper so
            // the documents are built as quotes.
            var soapDocumentResponse = new SoapDocumentResponse();
            soapDocumentResponse.Documents = new List<SoapDocumentResult>();
            try
            {
                // Document number to customer account, filled during mapping and read only when a
                // quote fails.
                var customerEntityAndDocumentNumbers = new Dictionary<string, string>();
                List<SalesHelperEntity> missingCustomerAccountDocuments;
                // The Quote sales type is the only input that differs from SalesOrders before
                // posting.
                var salesHelperEntity = MapSalesDocuments(documents, ARSalesType.Quote, out missingCustomerAccountDocuments, customerEntityAndDocumentNumbers);
                var counter = 0;
                foreach (var item in salesHelperEntity)
                {
                    // A null service response leaves this null, adds it to Documents, and does not
                    // raise the counter.
                    SoapDocumentResult soapDocumentResult = null;
                    try
                    {
                        // Quotes and orders share AddUpdateOrderDoc with a null second argument,
                        // so what the service saves depends on how the mapper built item.
                        var response = _objSalesService.AddUpdateOrderDoc(item, null);
                        if (response != null)
                        {
                            // ExceptionData is thrown into the catch below so the quote is
                            // reported as FAILED with its message and the loop continues.
                            if (response.ExceptionData != null)
                            {
                                throw response.ExceptionData;
                            }
                            counter = counter + 1;
                            soapDocumentResult = new SoapDocumentResult
                            {
                                DocumentNumber = response.DocumentNumber,
                                Status = "SUCCESS"
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        var customerAccount = string.Empty;
                        // On failure, the account recorded for this quote's number is deleted
                        // before the FAILED entry is built.
                        if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                        {
                            _objCustomerService.DeleteCustomer(customerAccount);
                        }
                        soapDocumentResult = new SoapDocumentResult
                        {
                            DocumentNumber = item.DocumentNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                // Quotes that failed mapping are reported after the posted ones, using the
                // mapper's ExceptionMessage.
                foreach (var item in missingCustomerAccountDocuments)
                {
                    var customerAccount = string.Empty;
                    if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                    {
                        _objCustomerService.DeleteCustomer(customerAccount);
                    }

                    var soapDocumentResult = new SoapDocumentResult
                    {
                        DocumentNumber = item.DocumentNumber,
                        Status = "FAILED",
                        ErrorMessage = item.ExceptionMessage
                    };
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                soapDocumentResponse.Success = counter;
                // Total counts mapped and rejected quotes together, so Total minus Success is the
                // number of FAILED or null entries.
                soapDocumentResponse.Total = (salesHelperEntity.Count + missingCustomerAccountDocuments.Count);
            }
            catch (Exception ex)
            {
                // Exceptions from mapping or from DeleteCustomer are rethrown, so the caller sees
                // no response for the batch.
                throw ex;
            }
            return soapDocumentResponse;
        }

        /// <summary>
        /// Method to process sales invoice
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public SoapDocumentResponse SalesInvoice(List<Entities.SoapAPI.AR.Document> documents)
        {
            // Same flow as SalesOrders with ARSalesType.Invoice, except each document is posted
            // through ProcessInvoice.
            var soapDocumentResponse = new SoapDocumentResponse();
            soapDocumentResponse.Documents = new List<SoapDocumentResult>();
            try
            {
                var customerEntityAndDocumentNumbers = new Dictionary<string, string>();
                List<SalesHelperEntity> missingCustomerAccountDocuments;
                // The mapper is told these are invoices, which decides how each SalesHelperEntity
                // is built.
                var salesHelperEntity = MapSalesDocuments(documents, ARSalesType.Invoice, out missingCustomerAccountDocuments, customerEntityAndDocumentNumbers);
                var counter = 0;
                foreach (var item in salesHelperEntity)
                {
                    // A null result from ProcessInvoice leaves this null in Documents and is not
                    // counted.
                    SoapDocumentResult soapDocumentResult = null;
                    try
                    {
                        // Invoices go through ProcessInvoice with false as its second argument
                        // rather than AddUpdateOrderDoc; CreditNotes makes the same call.
                        var response = _objSalesService.ProcessInvoice(item, false);
                        if (response != null)
                        {
                            // An error carried in ExceptionData is thrown here so the invoice is
                            // reported as FAILED rather than SUCCESS.
                            if (response.ExceptionData != null)
                            {
                                throw response.ExceptionData;
                            }
                            counter = counter + 1;
                            soapDocumentResult = new SoapDocumentResult
                            {
                                DocumentNumber = response.DocumentNumber,
                                Status = "SUCCESS"
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        var customerAccount = string.Empty;
                        // A failed invoice causes the customer account recorded for its number to
                        // be deleted.
                        if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                        {
                            _objCustomerService.DeleteCustomer(customerAccount);
                        }
                        soapDocumentResult = new SoapDocumentResult
                        {
                            DocumentNumber = item.DocumentNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                // Invoices without a customer account are reported after the processed ones, with
                // the mapper's ExceptionMessage.
                foreach (var item in missingCustomerAccountDocuments)
                {
                    var customerAccount = string.Empty;
                    if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                    {
                        _objCustomerService.DeleteCustomer(customerAccount);
                    }

                    var soapDocumentResult = new SoapDocumentResult
                    {
                        DocumentNumber = item.DocumentNumber,
                        Status = "FAILED",
                        ErrorMessage = item.ExceptionMessage
                    };
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                soapDocumentResponse.Success = counter;
                // Success counts invoices that ProcessInvoice returned without ExceptionData;
                // Total adds mapped and rejected invoices.
                soapDocumentResponse.Total = (salesHelperEntity.Count + missingCustomerAccountDocuments.Count);
            }
            catch (Exception ex)
            {
                // Any exception outside the per-invoice try, including one from DeleteCustomer,
                // ends the call with that exception.
                throw ex;
            }
            return soapDocumentResponse;
        }

        /// <summary>
        /// Mehtod to process freehand quotes
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public SoapDocumentResponse FreehandQuotes(List<Entities.SoapAPI.AR.Document> documents)
        {
            // Same flow as SalesOrders, but uses ARSalesType.FreehandQoutes and posts through
            // FreehandQuotesService instead of SalesService.
            var soapDocumentResponse = new SoapDocumentResponse();
            soapDocumentResponse.Documents = new List<SoapDocumentResult>();
            try
            {
                var customerEntityAndDocumentNumbers = new Dictionary<string, string>();
                List<SalesHelperEntity> missingCustomerAccountDocuments;
                // The sales type is passed as spelled in the enum, FreehandQoutes.
                var salesHelperEntity = MapSalesDocuments(documents, ARSalesType.FreehandQoutes, out missingCustomerAccountDocuments, customerEntityAndDocumentNumbers);
                var counter = 0;
                foreach (var item in salesHelperEntity)
                {
                    // Remains null, and is added as null, when ProcessDocument returns null.
                    SoapDocumentResult soapDocumentResult = null;
                    try
                    {
                        // Freehand quotes are posted by FreehandQuotesService.ProcessDocument; its
                        // response is checked for ExceptionData in the same way as the sales
                        // service responses.
                        var response = _objFreehandQuotesService.ProcessDocument(item);
                        if (response != null)
                        {
                            if (response.ExceptionData != null)
                            {
                                // Thrown so the catch below reports this freehand quote as FAILED
                                // with the service's message.
                                throw response.ExceptionData;
                            }
                            counter = counter + 1;
                            soapDocumentResult = new SoapDocumentResult
                            {
                                DocumentNumber = response.DocumentNumber,
                                Status = "SUCCESS"
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        var customerAccount = string.Empty;
                        // On failure, the customer account recorded for this freehand quote's
                        // number is deleted.
                        if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                        {
                            _objCustomerService.DeleteCustomer(customerAccount);
                        }
                        soapDocumentResult = new SoapDocumentResult
                        {
                            DocumentNumber = item.DocumentNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                // Freehand quotes rejected during mapping are reported after the posted ones, with
                // their recorded accounts deleted first.
                foreach (var item in missingCustomerAccountDocuments)
                {
                    var customerAccount = string.Empty;
                    if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                    {
                        _objCustomerService.DeleteCustomer(customerAccount);
                    }

                    var soapDocumentResult = new SoapDocumentResult
                    {
                        DocumentNumber = item.DocumentNumber,
                        Status = "FAILED",
                        ErrorMessage = item.ExceptionMessage
                    };
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                soapDocumentResponse.Success = counter;
                // Total is mapped plus rejected freehand quotes; Success counts only responses
                // without ExceptionData.
                soapDocumentResponse.Total = (salesHelperEntity.Count + missingCustomerAccountDocuments.Count);
            }
            catch (Exception ex)
            {
                // Exceptions raised outside the per-document try are passed on to the caller, and
                // no response is returned.
                throw ex;
            }
            return soapDocumentResponse;
        }

        /// <summary>
        /// Method to process credit notes
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public SoapDocumentResponse CreditNotes(List<Entities.SoapAPI.AR.Document> documents)
        {
            // Same flow as SalesInvoice, with ARSalesType.CreditNote given to the mapper.
            var soapDocumentResponse = new SoapDocumentResponse();
            soapDocumentResponse.Documents = new List<SoapDocumentResult>();
            try
            {
                var customerEntityAndDocumentNumbers = new Dictionary<string, string>();
                List<SalesHelperEntity> missingCustomerAccountDocuments;
                // The CreditNote sales type given here is what marks these documents as credit
                // notes, since the posting call matches the invoice path.
                var salesHelperEntity = MapSalesDocuments(documents, ARSalesType.CreditNote, out missingCustomerAccountDocuments, customerEntityAndDocumentNumbers);
                var counter = 0;
                foreach (var item in salesHelperEntity)
                {
                    // Left null, and added as null, when ProcessInvoice returns null for a credit
                    // note.
                    SoapDocumentResult soapDocumentResult = null;
                    try
                    {
                        // Credit notes use the same ProcessInvoice call with false as invoices do.
                        var response = _objSalesService.ProcessInvoice(item, false);
                        if (response != null)
                        {
                            // ExceptionData is thrown so the credit note lands in the catch and is
                            // reported as FAILED.
                            if (response.ExceptionData != null)
                            {
                                throw response.ExceptionData;
                            }
                            counter = counter + 1;
                            soapDocumentResult = new SoapDocumentResult
                            {
                                DocumentNumber = response.DocumentNumber,
                                Status = "SUCCESS"
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        var customerAccount = string.Empty;
                        // A failed credit note causes the customer account recorded for its number
                        // to be deleted before the FAILED entry is built.
                        if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                        {
                            _objCustomerService.DeleteCustomer(customerAccount);
                        }
                        soapDocumentResult = new SoapDocumentResult
                        {
                            DocumentNumber = item.DocumentNumber,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                // Credit notes rejected during mapping are reported last, using the mapper's
                // ExceptionMessage.
                foreach (var item in missingCustomerAccountDocuments)
                {
                    var customerAccount = string.Empty;
                    if (customerEntityAndDocumentNumbers.TryGetValue(item.DocumentNumber, out customerAccount))
                    {
                        _objCustomerService.DeleteCustomer(customerAccount);
                    }

                    var soapDocumentResult = new SoapDocumentResult
                    {
                        DocumentNumber = item.DocumentNumber,
                        Status = "FAILED",
                        ErrorMessage = item.ExceptionMessage
                    };
                    soapDocumentResponse.Documents.Add(soapDocumentResult);
                }

                soapDocumentResponse.Success = counter;
                // Worked example: 2 mapped credit notes that both post and 2 rejected ones give
                // Success 2 and Total 4.
                soapDocumentResponse.Total = (salesHelperEntity.Count + missingCustomerAccountDocuments.Count);
            }
            catch (Exception ex)
            {
                // Exceptions from mapping or from DeleteCustomer are rethrown, so the whole batch
                // call fails.
                throw ex;
            }
            return soapDocumentResponse;
        }
    }
}
