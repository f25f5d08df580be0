/*
 * Takes batches of incoming SOAP purchase documents and posts them as purchase orders,
 * requisitions (quotes), purchase invoices or purchase returns (debit notes). Each public method
 * first calls MapPurchaseDocuments with a purchase type. That call returns the entities it could
 * map, an out list of documents that failed mapping, and a document-number-to-vendor map filled in
 * the dictionary passed to it. Each mapped entity is then saved through PurchasesService. Any
 * failure, whether from mapping or saving, deletes the vendor recorded for that document number.
 * The response holds one result per document, the success count and the total.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.SoapAPI;
using Palladium.Entities.SoapAPI.AP;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities.Inventory;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        #region private variables
        /// <summary>
        /// These services are created once in the constructor and kept for the life of the
        /// instance; the methods in this file call only the purchases and vendor services directly.
        /// </summary>
        private readonly Palladium.BusinessService.ControlPanel.CompanyOptionsService _objCompanyOptionsService;
        private readonly Palladium.BusinessService.ControlPanel.CompanySetupService _objCompanySetupService;
        private readonly Palladium.BusinessService.GeneralLedger.AccountsService _accountsService;
        private readonly Palladium.BusinessService.ControlPanel.UserService _userService;
        private readonly Palladium.BusinessService.ControlPanel.TermService _termService;
        private readonly Palladium.BusinessService.Inventory.InvCategoryService _invCategoryService;
        private readonly Palladium.BusinessService.Inventory.InvLocationsService _invLocationsService;
        private readonly VendorService _objVendorService;
        private readonly Palladium.BusinessService.AccountPayable.VendorCatService _objVendorCatService;
        private readonly Palladium.BusinessService.ControlPanel.CurrencyService _objCurrencyService;
        private readonly Palladium.BusinessService.Inventory.InvItemService _objInvItemService;
        private readonly CustomerService _objCustomerService;
        private readonly Palladium.BusinessService.ControlPanel.PriceListCombinedImportExportService _priceListCombinedImportExportService;
        private readonly Palladium.BusinessService.AccountPayable.PurchasesService _objPurchasesService;
        private readonly Palladium.BusinessService.AccountsReceivable.SalesService _objSalesService;
        private readonly Palladium.BusinessService.AccountPayable.Reports.WHReceivingService _wHReceivingService;
        private readonly Palladium.BusinessService.AccountsReceivable.ReceiptsService _objReceiptsService;
        private readonly Palladium.BusinessService.AccountPayable.PaymentsService _objPaymentsService;
        private readonly CommonService _objCommonService;
        /// <summary>
        /// Holds the first row returned by GetCompanyOptions, or the type's default when that call
        /// returns no rows.
        /// </summary>
        private readonly CoOptEntity companyOptions;
        private readonly MSysVariablesEntity _mSysVariablesEntity;
        #endregion
        #region Constructor
        /// <summary>
        /// Builds every collaborating service eagerly, so an instance pays for all of them even
        /// when only one method is used; the last two statements depend on the options and common
        /// services constructed above them.
        /// </summary>
        public APSoapAPIService() : base(false)
        {
            _objCompanyOptionsService = new Palladium.BusinessService.ControlPanel.CompanyOptionsService();
            _objCommonService = new CommonService("", false);
            _objCompanySetupService = new Palladium.BusinessService.ControlPanel.CompanySetupService();
            _accountsService = new Palladium.BusinessService.GeneralLedger.AccountsService();
            _userService = new Palladium.BusinessService.ControlPanel.UserService("", false);
            _termService = new Palladium.BusinessService.ControlPanel.TermService();
            _invCategoryService = new Palladium.BusinessService.Inventory.InvCategoryService();
            _invLocationsService = new Palladium.BusinessService.Inventory.InvLocationsService();
            _objVendorService = new VendorService();
            _objVendorCatService = new Palladium.BusinessService.AccountPayable.VendorCatService();
            _objInvItemService = new Palladium.BusinessService.Inventory.InvItemService();
            _objCurrencyService = new Palladium.BusinessService.ControlPanel.CurrencyService();
            _objCustomerService = new CustomerService();
            _priceListCombinedImportExportService = new Palladium.BusinessService.ControlPanel.PriceListCombinedImportExportService();
            _objPurchasesService = new Palladium.BusinessService.AccountPayable.PurchasesService();
            _objSalesService = new Palladium.BusinessService.AccountsReceivable.SalesService();
            _wHReceivingService = new Palladium.BusinessService.AccountPayable.Reports.WHReceivingService();
            _objReceiptsService = new Palladium.BusinessService.AccountsReceivable.ReceiptsService();
            _objPaymentsService = new Palladium.BusinessService.AccountPayable.PaymentsService();
            companyOptions = _objCompanyOptionsService.GetCompanyOptions().FirstOrDefault();
            // The field has not been assigned yet at this point, so GetCompanySetttings receives
            // its default value, and its return value becomes the stored settings.
            _mSysVariablesEntity = _objCommonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        #endregion

        #region PurchaseOrders
        /// <summary>
        /// Posts each document as a purchase order and reports per-document outcomes. For example,
        /// with 3 documents where mapping rejects 1 and only 1 of the other 2 saves, Success is 1,
        /// Total is 3, and Documents holds 3 results: the mapped ones first, in mapping order,
        /// followed by the mapping failures.
        /// </summary>
        public SoapDocumentResponse PurchaseOrders(List<Document> documents)
        {
            SoapDocumentResponse response = new SoapDocumentResponse();
            response.Documents = new List<SoapDocumentResult>();

            try
            {
                // Filled by MapPurchaseDocuments, keyed by document number; it is the only source
                // used to decide which vendor to delete when a document fails.
                Dictionary<string, string> documentVendors = new Dictionary<string, string>();
                // Assigned through the out parameter below. The foreach and Count further down
                // rely on it being non-null after mapping.
                List<PurchasesHelperEntity> failedEntities = null;
                var purchaseDocuments = MapPurchaseDocuments(documents, APPurchaseType.PurchaseOrder, out failedEntities, documentVendors);
                int successCount = 0;
                foreach (PurchasesHelperEntity order in purchaseDocuments)
                {
                    SoapDocumentResult soapResult = null;
                    try
                    {
                        // Save errors can come back inside ExceptionData instead of being thrown;
                        // rethrowing them sends both kinds of error into the same catch below.
                        var addOrderPDocResponse = _objPurchasesService.AddUpdateOrderPDoc(order);
                        // When the save returns null, soapResult stays null and a null entry is
                        // added to Documents. That document is not counted as a success but is
                        // still counted in Total.
                        if (addOrderPDocResponse != null)
                        {
                            if (addOrderPDocResponse.ExceptionData != null)
                                throw addOrderPDocResponse.ExceptionData;

                            successCount++;
                            // The success result takes its DocumentNumber from the save response
                            // rather than from the input entity.
                            soapResult = new SoapDocumentResult { DocumentNumber = addOrderPDocResponse.DocumentNumber, Status = "SUCCESS" };
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only documents with an entry in documentVendors trigger a delete; for
                        // others nothing is removed. An exception thrown by DeleteVendor here is
                        // not caught in the loop and ends the whole call.
                        var vendorNumber = string.Empty;
                        //delete Vendor
                        if (documentVendors.TryGetValue(order.DocumentNumber, out vendorNumber))
                        {
                            _objVendorService.DeleteVendor(vendorNumber);
                        }
                        // The failure result uses the input entity's DocumentNumber and the
                        // message of whichever exception was caught, including one rethrown from
                        // ExceptionData.
                        soapResult = new SoapDocumentResult { DocumentNumber = order.DocumentNumber, Status = "FAILED", ErrorMessage = ex.Message };
                    }
                    response.Documents.Add(soapResult);
                }

                // Documents that MapPurchaseDocuments could not map are reported only after every
                // mapped document has been attempted. Their error text comes from ExceptionMessage
                // set during mapping.
                foreach (PurchasesHelperEntity failedEntity in failedEntities)
                {
                    var vendorNumber = string.Empty;
                    //delete Vendor
                    if (documentVendors.TryGetValue(failedEntity.DocumentNumber, out vendorNumber))
                    {
                        _objVendorService.DeleteVendor(vendorNumber);
                    }
                    SoapDocumentResult soapResult = new SoapDocumentResult { DocumentNumber = failedEntity.DocumentNumber, Status = "FAILED", ErrorMessage = failedEntity.ExceptionMessage };
                    response.Documents.Add(soapResult);
                }
                response.Success = successCount;
                // Total counts the mapped documents and the mapping failures, so it matches the
                // number of entries in Documents.
                response.Total = purchaseDocuments.Count + failedEntities.Count;
            }
            catch(Exception ex)
            {
                // Per-document save errors are already caught inside the loop, so what arrives
                // here comes from mapping, from a vendor deletion, or from the mapping-failure
                // loop.
                throw ex;
            }

            return response;
        }
        #endregion

        #region PurchaseQuotes
        /// <summary>
        /// Follows the same flow as PurchaseOrders, but documents are mapped as requisitions and
        /// saved through the same AddUpdateOrderPDoc call used for orders.
        /// </summary>
        public SoapDocumentResponse PurchaseQuotes(List<Document> documents)
        {
            SoapDocumentResponse response = new SoapDocumentResponse();
            response.Documents = new List<SoapDocumentResult>();
            try
            {
                Dictionary<string, string> documentVendors = new Dictionary<string, string>();
                List<PurchasesHelperEntity> failedEntities = null;
                // The Requisition purchase type is what separates a quote from an order here; the
                // saving call and the result handling are identical to PurchaseOrders.
                var purchaseDocuments = MapPurchaseDocuments(documents, APPurchaseType.Requisition, out failedEntities, documentVendors);
                int successCount = 0;
                foreach (PurchasesHelperEntity quote in purchaseDocuments)
                {
                   
                    SoapDocumentResult soapResult = null;
                    try
                    {
                        // As with orders, errors reported in ExceptionData are rethrown so that
                        // they reach the vendor-deletion catch.
                        var addOrderPDocResponse = _objPurchasesService.AddUpdateOrderPDoc(quote);
                        if (addOrderPDocResponse != null)
                        {
                            if (addOrderPDocResponse.ExceptionData != null)
                                throw addOrderPDocResponse.ExceptionData;

                            successCount++;
                            soapResult = new SoapDocumentResult { DocumentNumber = addOrderPDocResponse.DocumentNumber, Status = "SUCCESS" };
                        }
                    }
                    catch(Exception ex)
                    {
                        // The vendor recorded for this quote's document number is deleted when the
                        // save throws or reports ExceptionData.
                        var vendorNumber = string.Empty;
                        //delete Vendor
                        if (documentVendors.TryGetValue(quote.DocumentNumber, out vendorNumber))
                        {
                            _objVendorService.DeleteVendor(vendorNumber);
                        }
                        soapResult = new SoapDocumentResult { DocumentNumber = quote.DocumentNumber, Status = "FAILED", ErrorMessage = ex.Message };
                    }
                    response.Documents.Add(soapResult);
                }

                // Quotes that failed mapping are appended after the attempted ones, each with its
                // mapping error message and with its recorded vendor removed.
                foreach(PurchasesHelperEntity failedEntity in failedEntities)
                {
                    var vendorNumber = string.Empty;
                    //delete Vendor
                    if (documentVendors.TryGetValue(failedEntity.DocumentNumber, out vendorNumber))
                    {
                        _objVendorService.DeleteVendor(vendorNumber);
                    }
                    SoapDocumentResult soapResult = new SoapDocumentResult { DocumentNumber = failedEntity.DocumentNumber, Status = "FAILED", ErrorMessage = failedEntity.ExceptionMessage };
                    response.Documents.Add(soapResult);
                }

                response.Success = successCount;
                // For example, with 2 mapped quotes and 2 mapping failures, Total is 4 whatever
                // the save outcomes are.
                response.Total = purchaseDocuments.Count + failedEntities.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return response;
        }
        #endregion

        #region PurchasesInvoice
        /// <summary>
        /// Posts invoices. Unlike orders and quotes, each entity can go through one of two
        /// processing calls, depending on the conversion flags set during mapping.
        /// </summary>
        public SoapDocumentResponse PurchaseInvoice(List<Document> documents)
        {
            SoapDocumentResponse response = new SoapDocumentResponse();
            response.Documents = new List<SoapDocumentResult>();
            try
            {
                Dictionary<string, string> documentVendors = new Dictionary<string, string>();
                List<PurchasesHelperEntity> failedEntities = null;
                var purchaseDocuments = MapPurchaseDocuments(documents, APPurchaseType.PurchaseInvoice, out failedEntities, documentVendors);
                int successCount = 0;
                foreach (PurchasesHelperEntity invoice in purchaseDocuments)
                {

                    SoapDocumentResult soapResult = null;
                    try
                    {
                        PurchasesHelperEntity processInvoiceResponse = null;
                        // When any of the three IsConverting flags is set, the invoice goes
                        // through PurchasesProcessInvoiceConvert; when none is set, it goes
                        // through PurchasesProcessInvoice. Both paths share the result handling
                        // below.
                        if (invoice.IsConvertingGV || invoice.IsConvertingRQ || invoice.IsConvertingPO)
                        {
                            processInvoiceResponse = _objPurchasesService.PurchasesProcessInvoiceConvert(invoice);
                        }
                        else
                        {
                            processInvoiceResponse = _objPurchasesService.PurchasesProcessInvoice(invoice);
                        }
                        
                        // A null response from either processing call leaves soapResult null. The
                        // document is then neither counted as a success nor given a failure
                        // result.
                        if (processInvoiceResponse != null)
                        {
                            if (processInvoiceResponse.ExceptionData != null)
                                throw processInvoiceResponse.ExceptionData;

                            successCount++;
                            soapResult = new SoapDocumentResult { DocumentNumber = processInvoiceResponse.DocumentNumber, Status = "SUCCESS" };
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on either the convert path or the plain processing path
                        // deletes the vendor recorded for this invoice's document number.
                        var vendorNumber = string.Empty;
                        //delete Vendor
                        if (documentVendors.TryGetValue(invoice.DocumentNumber, out vendorNumber))
                        {
                            _objVendorService.DeleteVendor(vendorNumber);
                        }
                        soapResult = new SoapDocumentResult { DocumentNumber = invoice.DocumentNumber, Status = "FAILED", ErrorMessage = ex.Message };
                    }
                    response.Documents.Add(soapResult);
                }

                // Invoices that failed mapping never reach either processing call. They are
                // reported here with the mapping error message.
                foreach (PurchasesHelperEntity failedEntity in failedEntities)
                {
                    var vendorNumber = string.Empty;
                    //delete Vendor
                    if (documentVendors.TryGetValue(failedEntity.DocumentNumber, out vendorNumber))
                    {
                        _objVendorService.DeleteVendor(vendorNumber);
                    }
                    SoapDocumentResult soapResult = new SoapDocumentResult { DocumentNumber = failedEntity.DocumentNumber, Status = "FAILED", ErrorMessage = failedEntity.ExceptionMessage };
                    response.Documents.Add(soapResult);
                }

                response.Success = successCount;
                // Success counts only the processed invoices whose response carried no
                // ExceptionData; Total also includes the mapping failures.
                response.Total = purchaseDocuments.Count + failedEntities.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return response;
        }
        #endregion
        #region PurchasesDebitNotes
        /// <summary>
        /// Posts debit notes by mapping them as purchase returns. Each one is processed with
        /// PurchasesProcessInvoice directly, with no check of the conversion flags.
        /// </summary>
        public SoapDocumentResponse DebitNotes(List<Document> documents)
        {
            SoapDocumentResponse response = new SoapDocumentResponse();
            response.Documents = new List<SoapDocumentResult>();
            try
            {
                Dictionary<string, string> documentVendors = new Dictionary<string, string>();
                List<PurchasesHelperEntity> failedEntities = null;
                // The PurchaseReturns purchase type set during mapping is what makes
                // PurchasesProcessInvoice treat these entities as returns rather than as invoices.
                var purchaseDocuments = MapPurchaseDocuments(documents, APPurchaseType.PurchaseReturns, out failedEntities, documentVendors);
                int successCount = 0;
                foreach (PurchasesHelperEntity debitNote in purchaseDocuments)
                {

                    SoapDocumentResult soapResult = null;
                    try
                    {
                        // Same call as the non-converting invoice path; errors reported in
                        // ExceptionData are rethrown into the catch below.
                        var processInvoiceResponse = _objPurchasesService.PurchasesProcessInvoice(debitNote);
                        if (processInvoiceResponse != null)
                        {
                            if (processInvoiceResponse.ExceptionData != null)
                                throw processInvoiceResponse.ExceptionData;

                            successCount++;
                            soapResult = new SoapDocumentResult { DocumentNumber = processInvoiceResponse.DocumentNumber, Status = "SUCCESS" };
                        }
                    }
                    catch (Exception ex)
                    {
                        // When a debit note fails, the vendor recorded for its document number is
                        // removed before the failure result is built.
                        var vendorNumber = string.Empty;
                        //delete Vendor
                        if (documentVendors.TryGetValue(debitNote.DocumentNumber, out vendorNumber))
                        {
                            _objVendorService.DeleteVendor(vendorNumber);
                        }
                        soapResult = new SoapDocumentResult { DocumentNumber = debitNote.DocumentNumber, Status = "FAILED", ErrorMessage = ex.Message };
                    }
                    response.Documents.Add(soapResult);
                }

                // Debit notes rejected during mapping are reported last, with their mapping
                // messages and with any recorded vendor removed.
                foreach (PurchasesHelperEntity failedEntity in failedEntities)
                {
                    var vendorNumber = string.Empty;
                    //delete Vendor
                    if (documentVendors.TryGetValue(failedEntity.DocumentNumber, out vendorNumber))
                    {
                        _objVendorService.DeleteVendor(vendorNumber);
                    }
                    SoapDocumentResult soapResult = new SoapDocumentResult { DocumentNumber = failedEntity.DocumentNumber, Status = "FAILED", ErrorMessage = failedEntity.ExceptionMessage };
                    response.Documents.Add(soapResult);
                }

                response.Success = successCount;
                response.Total = purchaseDocuments.Count + failedEntities.Count;
            }
            catch (Exception ex)
            {
                // Errors caught here come only from mapping or from vendor deletions, because
                // per-document processing errors are handled inside the loop.
                throw ex;
            }

            return response;
        }
        #endregion

    }
}
