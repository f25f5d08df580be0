/*
 * Builds the Web API addresses that callers use for sales document, purchasing, buyer, payment
 * approval, vendor reconciliation, rebate, landed cost and asset repair requests. Each read-only
 * static property joins SharedConstants.WebAPIHostURL to a fixed "/Controller/Action" literal, and
 * that host value is the only state the properties share. A getter uses whatever host value is
 * present at the moment it runs, so the host must be set before any address is read. The class is
 * partial, so property names must stay unique across all of its parts or the build fails.
 */
using System.Linq;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        /// <summary>
        /// Every address is built fresh on each read rather than cached, so a change to
        /// SharedConstants.WebAPIHostURL at run time applies to the next call. The host is joined
        /// to the route with no separator. A host without a trailing slash gives host +
        /// "/Sales/GetQtyFromOrderDocPGDTBin". A host that ends in "/" gives a double slash before
        /// "Sales".
        /// </summary>
        public static string GetQtyFromOrderDocPGDTBin
        {
            get
            {
                // string.Concat treats a null first argument as empty. An unset WebAPIHostURL
                // therefore gives only the relative route "/Sales/GetQtyFromOrderDocPGDTBin"
                // instead of throwing, and the failure shows up later, when the caller uses that
                // address.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetQtyFromOrderDocPGDTBin");
            }
        }

        /// <summary>
        /// The first segment after the host names the controller and the second names the action.
        /// For this address that gives "/Sales/GetPickTicketDTData", which is 7 characters of
        /// controller plus 19 of action.
        /// </summary>
        public static string GetPickTicketDTData
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetPickTicketDTData");
            }
        }

        public static string GetRevisionSalesData
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetPickTicketDTData");
            }
        }

        /// <summary>
        /// The upsell lookup stays on the Sales controller. The text after the host is
        /// "/Sales/GetPartItemUpsell", 24 characters long, and it is appended unchanged on every
        /// read.
        /// </summary>
        public static string GetPartItemUpsell
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetPartItemUpsell");
            }
        }

        /// <summary>
        /// Despite the generic name, this saves through the Sales controller.
        /// </summary>
        public static string SaveDocumentData
        {
            get
            {
                // The string returned here is not tied to the host value. A caller that stores it
                // keeps the host it was built with, even if WebAPIHostURL changes afterwards.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/SaveDocumentData");
            }
        }

        /// <summary>
        /// This search is on the Sales controller. The payment approvals search is at
        /// PaymentApprovalsDocumentSearch.
        /// </summary>
        public static string DocumentsSearchFromCommon
        {
            get
            {
                // The address comes only from this literal. Renaming the property leaves the route
                // unchanged, and only editing this string changes where the call goes.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/DocumentsSearchFromCommon");
            }
        }

        /// <summary>
        /// The route keeps the lower-case "by" exactly as the property name spells it. Correcting
        /// the casing in one place only would make the two disagree.
        /// </summary>
        public static string GetBuyOutPricebyDocDate
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetBuyOutPricebyDocDate");
            }
        }

        /// <summary>
        /// This is the second "by" name on Sales, with a lower-case "list" as well. The route
        /// copies the property name character for character.
        /// </summary>
        public static string GetPricelistbyDocId
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetPricelistbyDocId");
            }
        }

        /// <summary>
        /// The customer transaction total is read from the Sales controller, like the nine other
        /// Sales addresses at the top. These ten are the only properties in this part that target
        /// Sales.
        /// </summary>
        public static string GetCustTransTotalRecAmount
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetCustTransTotalRecAmount");
            }
        }

        public static string GetQtyOfInvoiceDocDTBin
        {
            get
            {
                // This is the last Sales address here. By name it pairs with
                // GetQtyFromOrderDocPGDTBin at the top, but the two are distinct actions with
                // distinct routes.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Sales/GetQtyOfInvoiceDocDTBin");
            }
        }

        /// <summary>
        /// Targets the PurchaseReorder controller rather than Purchases. The reorder
        /// addresses further down, such as GetReOrderDocP, go to Purchases instead.
        /// </summary>
        public static string GetPurchaseReorderDocData
        {
            get
            {
                // The controller segment is the singular "PurchaseReorder", while most addresses
                // below use the plural "Purchases". With host H the result is
                // H/PurchaseReorder/GetPurchaseReorderDocData.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseReorder/GetPurchaseReorderDocData");
            }
        }

        /// <summary>
        /// The VendorReconWorksheet addresses keep the server's action names as they stand,
        /// including underscores. The route text must match the server action exactly, or the call
        /// will not reach it.
        /// </summary>
        public static string VenRecon_SelectAll
        {
            get
            {
                // With host H this gives H/VendorReconWorksheet/VenRecon_SelectAll. The underscore
                // is passed through as an ordinary character because no encoding is applied.
                return string.Concat(SharedConstants.WebAPIHostURL, "/VendorReconWorksheet/VenRecon_SelectAll");
            }
        }

        /// <summary>
        /// This differs from VenRecon_SelectAll only by the trailing "DT". A caller that picks the
        /// wrong property reaches a different action on the same controller.
        /// </summary>
        public static string VenRecon_SelectAllDT
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/VendorReconWorksheet/VenRecon_SelectAllDT");
            }
        }

        /// <summary>
        /// The "_1" is part of the server action name and must be kept in the route.
        /// </summary>
        public static string ucRptVendorReconLoadQuery_1
        {
            get
            {
                // This action name starts with a lower-case "uc", unlike the other actions in this
                // class, and the route copies that casing along with the "_1".
                return string.Concat(SharedConstants.WebAPIHostURL, "/VendorReconWorksheet/ucRptVendorReconLoadQuery_1");
            }
        }

        /// <summary>
        /// The PrintBatchesPAY controller serves both the batch read and the invoice and order
        /// print-flag updates below.
        /// </summary>
        public static string GetPrintBatchData
        {
            get
            {
                // The controller segment ends in upper-case "PAY", and the route keeps it that
                // way. Host H gives H/PrintBatchesPAY/GetPrintBatchData.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PrintBatchesPAY/GetPrintBatchData");
            }
        }

        /// <summary>
        /// Update addresses are built exactly like the reads. The property supplies only the URL,
        /// and the HTTP method and request body are left to the caller.
        /// </summary>
        public static string UpdateInvoiceDocPData
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PrintBatchesPAY/UpdateInvoiceDocPData");
            }
        }

        /// <summary>
        /// This is the order counterpart of UpdateInvoiceDocPData, on the same PrintBatchesPAY
        /// controller. Only the action segment differs between the two.
        /// </summary>
        public static string UpdateOrderDocPData
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PrintBatchesPAY/UpdateOrderDocPData");
            }
        }

        /// <summary>
        /// The route action is GetBuyersList on the Buyers controller. The property name adds
        /// "Buyers" to keep it apart from GetBuyersList below, which targets the Purchases
        /// controller.
        /// </summary>
        public static string GetBuyersListBuyers
        {
            get
            {
                // Host H yields H/Buyers/GetBuyersList, while GetBuyersList further down yields
                // H/Purchases/GetBuyersList. Only the controller segment tells the two apart.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/GetBuyersList");
            }
        }

        /// <summary>
        /// The buyer detail read keeps "Buyers" in both the property name and the route action,
        /// unlike the list, country and file-delete addresses around it.
        /// </summary>
        public static string GetBuyersDetails
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/GetBuyersDetails");
            }
        }

        /// <summary>
        /// File details are read here, and DeleteBuyersFileFromTable removes file rows. Both go
        /// through the Buyers controller.
        /// </summary>
        public static string GetBuyersFileDetails
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/GetBuyersFileDetails");
            }
        }

        /// <summary>
        /// The route action is GetCountryList. The "Buyers" in the property name only ties it to
        /// the Buyers controller within this shared class.
        /// </summary>
        public static string GetBuyersCountryList
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/GetCountryList");
            }
        }

        /// <summary>
        /// The country code lookup follows GetBuyersCountryList. Its route action, GetCountryCode,
        /// again leaves out the "Buyers" that the property name carries.
        /// </summary>
        public static string GetBuyersCountryCode
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/GetCountryCode");
            }
        }

        /// <summary>
        /// The route action is DeleteFileFromTable on the Buyers controller. The property name adds
        /// "Buyers" to say which controller it targets.
        /// </summary>
        public static string DeleteBuyersFileFromTable
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/DeleteFileFromTable");
            }
        }

        public static string InsertToBuyers
        {
            // Insert, update and delete for buyers each have their own action name, so none of
            // these three addresses share a route.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/InsertToBuyers");
            }
        }

        public static string UpdateToBuyers
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/UpdateToBuyers");
            }
        }

        public static string DeleteBuyers
        {
            get
            {
                // The delete route is "/Buyers/DeleteBuyers". It is not the same address as
                // DeleteBuyersFileFromTable, which removes file rows instead.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/DeleteBuyers");
            }
        }

        public static string GetBuyersDataCount
        {
            // This is the tenth and last address on the Buyers controller in this part. The next
            // group targets PaymentApprovals.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Buyers/GetBuyersDataCount");
            }
        }

        /// <summary>
        /// The PaymentApprovals controller serves every address down to
        /// GetUserEnteredDetailsForVendorPayApproval.
        /// </summary>
        public static string GetPaymentApprovalHeaderData
        {
            get
            {
                // The header read and the detail read are separate actions, so a screen that needs
                // both makes two requests to two different addresses.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetPaymentApprovalHeaderData");
            }
        }

        public static string GetPaymentApprovalDetailsData
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetPaymentApprovalDetailsData");
            }
        }

        public static string LoadPaymentsWindowData
        {
            // The action says "Payments", plural, while its neighbours say "Payment". The route
            // keeps the plural, so it must not be brought into line with them.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/LoadPaymentsWindowData");
            }
        }

        public static string GetVendorDetailData
        {
            // This is one of three vendor-detail addresses in the class. This one keeps "Data" in
            // its action name.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetVendorDetailData");
            }
        }

        /// <summary>
        /// The route action is GetExchangeRate on the PaymentApprovals controller. The prefix keeps
        /// it apart from any other exchange-rate address in the class.
        /// </summary>
        public static string GetPaymentApprovalsExchangeRate
        {
            get
            {
                // With host H the result is H/PaymentApprovals/GetExchangeRate. The prefixed
                // property name does not appear in the URL.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetExchangeRate");
            }
        }

        public static string GetRateValue
        {
            // The rate value is a separate action from GetExchangeRate on the same controller, so
            // the two addresses differ only in the last segment.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetRateValue");
            }
        }

        public static string PaymentApprovalsDocumentSearch
        {
            get
            {
                // The route action is plain DocumentSearch, and the property name adds the
                // controller as a prefix. DocumentsSearchFromCommon on Sales is a different
                // action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/DocumentSearch");
            }
        }

        /// <summary>
        /// DocumentDelete is on the PaymentApprovals controller, not on Sales or Purchases.
        /// </summary>
        public static string DocumentDelete
        {
            get
            {
                // The route is "/PaymentApprovals/DocumentDelete". No document type is part of the
                // address, so whatever selects the document has to travel in the request itself.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/DocumentDelete");
            }
        }

        public static string DeletePaymentApprovalData
        {
            // This is a second delete action on PaymentApprovals and is not interchangeable with
            // DocumentDelete. Only the action segment separates the two.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/DeletePaymentApprovalData");
            }
        }

        public static string SaveApprovedPaymentData
        {
            // Two save actions sit side by side: this one for approved payments, and
            // SaveVendPayApprovalDTData for the DT form. Each has its own route.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/SaveApprovedPaymentData");
            }
        }

        public static string SaveVendPayApprovalDTData
        {
            get
            {
                // The DT save keeps "DT" inside the action name before "Data". The route copies
                // the property name exactly.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/SaveVendPayApprovalDTData");
            }
        }

        public static string GetVendPayApprovalID
        {
            get
            {
                // The approval ID and the line ID, in GetVendPayApprovalLineID, are fetched
                // through separate actions on the same controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetVendPayApprovalID");
            }
        }

        public static string GetPaymentApprovalsPickerData
        {
            get
            {
                // The picker data address repeats "PaymentApprovals" in its action name, so the
                // controller name appears twice in the finished URL.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetPaymentApprovalsPickerData");
            }
        }

        public static string UpdateVendPayApprovalData
        {
            get
            {
                // This is the update action for vendor pay approvals. Inserts go through the Save
                // addresses above, and each operation has its own address.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/UpdateVendPayApprovalData");
            }
        }

        public static string GetVendPayApprovalLineID
        {
            get
            {
                // The line ID read differs from GetVendPayApprovalID only by "Line" in the action
                // name.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetVendPayApprovalLineID");
            }
        }

        /// <summary>
        /// The company logo is served by the PaymentApprovals controller.
        /// </summary>
        public static string GetCompanyImageLogo
        {
            get
            {
                // Like every property here, this returns only the address string. The getter does
                // not fetch any image data.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetCompanyImageLogo");
            }
        }

        /// <summary>
        /// The route action is GetVendorsData on the PaymentApprovals controller. The property name
        /// carries the controller prefix.
        /// </summary>
        public static string GetPaymentApprovalsVendorsData
        {
            get
            {
                // With host H the result is H/PaymentApprovals/GetVendorsData. The
                // "PaymentApprovals" in the property name is the controller segment, not part of
                // the action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetVendorsData");
            }
        }

        public static string PaymentApprovalsDocumentSearchWithID
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/DocumentSearch");
            }
        }

        public static string GetTaxNameData
        {
            // The tax name read keeps its plain name. The related code list is reached through
            // GetPaymentApprovalsTaxCodeList, which adds a prefix to its property name.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetTaxNameData");
            }
        }

        /// <summary>
        /// The route action is GetTaxCodeList on the PaymentApprovals controller.
        /// </summary>
        public static string GetPaymentApprovalsTaxCodeList
        {
            get
            {
                // The route action is GetTaxCodeList with no controller prefix, so host H gives
                // H/PaymentApprovals/GetTaxCodeList.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetTaxCodeList");
            }
        }

        public static string GetUserEnteredDetailsForVendorPayApproval
        {
            get
            {
                // This is the last PaymentApprovals address in this part. The addresses that
                // follow move to the RebateProcess controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PaymentApprovals/GetUserEnteredDetailsForVendorPayApproval");
            }
        }

        /// <summary>
        /// The route action is GetCategoryData on the RebateProcess controller.
        /// </summary>
        public static string GetRebateProcessCategoryData
        {
            get
            {
                // With host H the result is H/RebateProcess/GetCategoryData. The controller name
                // appears only once in the URL.
                return string.Concat(SharedConstants.WebAPIHostURL, "/RebateProcess/GetCategoryData");
            }
        }

        public static string GetInvTypeData
        {
            // This property carries no RebateProcess prefix, even though it targets that
            // controller. The name alone does not show where it goes.
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/RebateProcess/GetInvTypeData");
            }
        }

        public static string GetRebateProcessList
        {
            get
            {
                // The list and the data list are separate actions. GetRebateProcessDataList below
                // adds "Data" to the action name.
                return string.Concat(SharedConstants.WebAPIHostURL, "/RebateProcess/GetRebateProcessList");
            }
        }

        public static string GetRebateProcessDataList
        {
            get
            {
                // This is the last of the four RebateProcess addresses. They run consecutively
                // from GetRebateProcessCategoryData.
                return string.Concat(SharedConstants.WebAPIHostURL, "/RebateProcess/GetRebateProcessDataList");
            }
        }

        /// <summary>
        /// Targets the PurchaseReorderFilterVendors controller, which is separate from both
        /// Purchases and PurchasesReOrderPicker.
        /// </summary>
        public static string GetPOVendorsList
        {
            get
            {
                // The controller segment is "PurchaseReorderFilterVendors", written as one
                // unbroken word, so host H gives H/PurchaseReorderFilterVendors/GetPOVendorsList.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseReorderFilterVendors/GetPOVendorsList");
            }
        }

        /// <summary>
        /// The route action is GetNextDocNumbers on the Purchases controller. The "Purchases"
        /// suffix exists only in the property name.
        /// </summary>
        public static string GetNextDocNumbersPurchases
        {
            get
            {
                // Host H gives H/Purchases/GetNextDocNumbers. This starts the largest run of
                // addresses, all on the Purchases controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetNextDocNumbers");
            }
        }

        public static string GetTermsPurchases
        {
            get
            {
                // Here the "Purchases" suffix stays in the route action as well.
                // GetNextDocNumbersPurchases just above drops it.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetTermsPurchases");
            }
        }

        /// <summary>
        /// This property targets the Purchases controller. The Buyers controller's action of the
        /// same name is reached through GetBuyersListBuyers.
        /// </summary>
        public static string GetBuyersList
        {
            get
            {
                // With host H the result is H/Purchases/GetBuyersList. The action name matches the
                // Buyers one, and only the controller differs.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetBuyersList");
            }
        }

        public static string GetSerialLotTypesAP
        {
            get
            {
                // The "AP" suffix is part of the route action here.
                // InsertToInvoiceREVAndInvoiceREVDTAP and CheckRevisionNumberAP drop it from their
                // routes.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetSerialLotTypesAP");
            }
        }

        public static string GetTenderTypesAP
        {
            get
            {
                // "AP" is kept in the route for the tender types too, matching
                // GetSerialLotTypesAP.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetTenderTypesAP");
            }
        }

        public static string NavigateDocumentNumberByVendor
        {
            get
            {
                // Document navigation by vendor is its own action. The address stays the same
                // whichever direction the caller navigates.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/NavigateDocumentNumberByVendor");
            }
        }

        public static string NavigateDocumentNumberByNumberAP
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/NavigateDocumentNumberByVendor");
            }
        }

        public static string GetVendEComData
        {
            get
            {
                // The action is spelled "EComData" with a capital C. GetVendEcomSubmit further
                // down uses "Ecom", and each route copies its own casing.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetVendEComData");
            }
        }

        public static string GetPurchaseOrderDataForESubmit
        {
            get
            {
                // The order header for e-submit pairs with the DT form just below. The invoice
                // pair follows at GetPurchaseInvoiceDataForESubmit.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseOrderDataForESubmit");
            }
        }

        public static string GetPurchaseOrderDocDTForESubmit
        {
            get
            {
                // This is the detail form of the order e-submit read. It differs from the header
                // address only by "DocDT" in place of "Data".
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseOrderDocDTForESubmit");
            }
        }

        public static string GetImportCount
        {
            get
            {
                // The plain import count is a separate action from GetImportCountForInvoiceDocPDT
                // further down.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetImportCount");
            }
        }

        /// <summary>
        /// The customer password lookup is served by the Purchases controller.
        /// </summary>
        public static string GetCustomerPassword
        {
            get
            {
                // The action name contains no "Purchases", so the URL alone does not show that the
                // Purchases controller serves it.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetCustomerPassword");
            }
        }

        /// <summary>
        /// Sales document numbers are updated through the Purchases controller.
        /// </summary>
        public static string UpdateSalesDocNo
        {
            get
            {
                // With host H the result is H/Purchases/UpdateSalesDocNo, even though the action
                // name refers to sales.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdateSalesDocNo");
            }
        }

        public static string GetPurchaseInvoiceDataForESubmit
        {
            get
            {
                // The invoice e-submit header mirrors the order pair above. Only "Order" changes
                // to "Invoice" in the action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvoiceDataForESubmit");
            }
        }

        public static string GetPurchaseInvoiceDocDTForESubmit
        {
            get
            {
                // This is the invoice e-submit detail form, the fourth of the four e-submit reads
                // on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvoiceDocDTForESubmit");
            }
        }

        public static string GetImportCountForInvoiceDocPDT
        {
            get
            {
                // The import count for invoice details extends the plain GetImportCount action
                // name with "ForInvoiceDocPDT".
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetImportCountForInvoiceDocPDT");
            }
        }

        public static string GetSerialInvoiceDocPDTData
        {
            get
            {
                // The word order differs from GetInvoiceDocPDTSerialData further down. Both are
                // separate actions and are not interchangeable.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetSerialInvoiceDocPDTData");
            }
        }

        public static string GetJournalIdAP
        {
            get
            {
                // "AP" is kept in the route for the journal ID, unlike CheckRevisionNumberAP.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetJournalIdAP");
            }
        }

        public static string GetPurchaseInvoiceDocDTSerialDataForAdjust
        {
            get
            {
                // The serial data read for adjusting invoices has its own long action name, and
                // the route copies it unchanged.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvoiceDocDTSerialDataForAdjust");
            }
        }

        public static string GetPurchaseInvoiceDocCount
        {
            get
            {
                // The invoice document count is a separate action from the import counts above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvoiceDocCount");
            }
        }

        public static string GetRemainingQtyForPurchaseOrderDoc
        {
            get
            {
                // The remaining quantity for an order document is read through its own action on
                // Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetRemainingQtyForPurchaseOrderDoc");
            }
        }

        public static string GetPurchaseInvDocJournalData
        {
            get
            {
                // This is not the same route as GetInvDocPJournalData further down. The two action
                // names differ in word order and wording.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvDocJournalData");
            }
        }

        public static string GetPurchaseInvoiceDocDTData
        {
            get
            {
                // This differs from GetPurchaseInvoiceDocDT further down only by the trailing
                // "Data". Each reaches its own action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvoiceDocDTData");
            }
        }

        /// <summary>
        /// The additional costs are saved through the Purchases controller, not PurchasesLanded.
        /// </summary>
        public static string SaveAdditionalCosts
        {
            get
            {
                // With host H the result is H/Purchases/SaveAdditionalCosts. The PurchasesLanded
                // addresses further down are reads only.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/SaveAdditionalCosts");
            }
        }

        public static string UpdatePurchaseDocData
        {
            get
            {
                // A general update for purchase documents is sent to this single action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdatePurchaseDocData");
            }
        }

        public static string GetRepairAccNo
        {
            get
            {
                // The repair account number is read from Purchases, not from the APAssetRepairs
                // controller further down.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetRepairAccNo");
            }
        }

        public static string UpdatePurchasesPrint
        {
            get
            {
                // Print and email updates are two separate actions, listed next to each other.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdatePurchasesPrint");
            }
        }

        public static string UpdatePurchasesEmail
        {
            get
            {
                // This is the email counterpart of UpdatePurchasesPrint. Only the last word of the
                // action differs.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdatePurchasesEmail");
            }
        }

        /// <summary>
        /// The route action drops the "AP" suffix and is InsertToInvoiceREVAndInvoiceREVDT.
        /// </summary>
        public static string InsertToInvoiceREVAndInvoiceREVDTAP
        {
            get
            {
                // Host H gives H/Purchases/InsertToInvoiceREVAndInvoiceREVDT, with no "AP" at the
                // end.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/InsertToInvoiceREVAndInvoiceREVDT");
            }
        }

        public static string GetPurchaseOrderDetails
        {
            get
            {
                // The controller segment joins "Purchases" and "Order" with no separator, so host
                // H gives H/PurchasesOrder/GetPurchaseOrderDetails.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesOrder/GetPurchaseOrderDetails");
            }
        }

        public static string GetAllLocations
        {
            get
            {
                // This property carries no prefix, but it targets PurchasesOrder rather than
                // Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesOrder/GetAllLocations");
            }
        }

        /// <summary>
        /// The route action is GetAllPriceLists on the PurchasesOrder controller. The property name
        /// carries the controller as a prefix.
        /// </summary>
        public static string GetPurchasesOrderAllPriceLists
        {
            get
            {
                // Host H gives H/PurchasesOrder/GetAllPriceLists. The controller name is not part
                // of the action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesOrder/GetAllPriceLists");
            }
        }

        /// <summary>
        /// The route action is GetAllVendors on the PurchasesOrder controller.
        /// </summary>
        public static string GetPurchasesOrderAllVendors
        {
            get
            {
                // The vendors read is one of four "GetAll" actions on PurchasesOrder, alongside
                // locations, price lists and categories.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesOrder/GetAllVendors");
            }
        }

        /// <summary>
        /// The route action is GetAllCategories on the PurchasesOrder controller.
        /// </summary>
        public static string GetPurchasesOrderAllCategories
        {
            get
            {
                // This is the last of the five PurchasesOrder addresses. They run consecutively
                // from GetPurchaseOrderDetails.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesOrder/GetAllCategories");
            }
        }

        /// <summary>
        /// The PurchasesREPicker controller serves both the RE read and the delete below.
        /// </summary>
        public static string GetPurchasesREData
        {
            get
            {
                // The controller segment is "PurchasesREPicker", with upper-case "RE" kept as
                // written.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesREPicker/GetPurchasesREData");
            }
        }

        /// <summary>
        /// The action name is spelled DeletePurchseRE. The route must keep that exact spelling to
        /// match the server action.
        /// </summary>
        public static string DeletePurchseRE
        {
            get
            {
                // Host H gives H/PurchasesREPicker/DeletePurchseRE. It shares the controller with
                // GetPurchasesREData just above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesREPicker/DeletePurchseRE");
            }
        }

        /// <summary>
        /// The PurchaseView controller serves the view lookups down to
        /// GetPurchaseInvoiceLoadDocVen.
        /// </summary>
        public static string GetPurchaseViewVendorData
        {
            get
            {
                // The controller segment is the singular "PurchaseView", not "PurchasesView". Host
                // H gives H/PurchaseView/GetPurchaseViewVendorData.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseViewVendorData");
            }
        }

        public static string GetPurchaseViewUserData
        {
            get
            {
                // The user data for the view is a separate action from the vendor data above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseViewUserData");
            }
        }

        public static string GetPurchaseViewRecDocData
        {
            get
            {
                // The received-document data keeps "RecDoc" exactly as written in the route.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseViewRecDocData");
            }
        }

        public static string GetDocViewData
        {
            get
            {
                // Unlike its neighbours, this action has no "PurchaseView" in its name, but it is
                // still on that controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetDocViewData");
            }
        }

        public static string GetPurchaseViewGrid
        {
            get
            {
                // The grid read is its own action on PurchaseView.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseViewGrid");
            }
        }

        public static string GetPurchaseViewDepartment
        {
            get
            {
                // The department read is the last of the "GetPurchaseView" actions. The REV and
                // load-doc reads follow.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseViewDepartment");
            }
        }

        public static string GetPurchaseInvoiceDocRevData
        {
            get
            {
                // The invoice REV data pairs with GetPurchaseOrderDocRevData just below. Both are
                // on PurchaseView, not on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseInvoiceDocRevData");
            }
        }

        public static string GetPurchaseOrderDocRevData
        {
            get
            {
                // This is the order form of the REV data read and differs from the invoice form
                // only by "Order" in the action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseOrderDocRevData");
            }
        }

        public static string GetPurchaseInvoiceLoadDocInv
        {
            get
            {
                // The load-doc reads come as an "Inv" form and a "Ven" form. This is the first of
                // the two.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseInvoiceLoadDocInv");
            }
        }

        public static string GetPurchaseInvoiceLoadDocVen
        {
            get
            {
                // This is the "Ven" form, the last PurchaseView address in this part.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchaseView/GetPurchaseInvoiceLoadDocVen");
            }
        }

        /// <summary>
        /// Purchase history has its own controller, PurchasesHistory.
        /// </summary>
        public static string GetPurchaseHistoryData
        {
            get
            {
                // The controller segment is the plural "PurchasesHistory". Host H gives
                // H/PurchasesHistory/GetPurchaseHistoryData, with a singular "Purchase" in the
                // action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesHistory/GetPurchaseHistoryData");
            }
        }

        /// <summary>
        /// The landed cost data, account balance and cost lookups below are on the PurchasesLanded
        /// controller.
        /// </summary>
        public static string GetPurchasesLandedData
        {
            get
            {
                // Host H gives H/PurchasesLanded/GetPurchasesLandedData, which repeats
                // "PurchasesLanded" in the action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesLanded/GetPurchasesLandedData");
            }
        }

        /// <summary>
        /// The route action is GetAccountBalance on the PurchasesLanded controller.
        /// </summary>
        public static string GetPurchasesLandedAccountBalance
        {
            get
            {
                // The action is the plain GetAccountBalance. The property name adds the
                // controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesLanded/GetAccountBalance");
            }
        }

        public static string GetPurchasesLandedAddCost
        {
            get
            {
                // The additional-cost read keeps "PurchasesLanded" in its action name.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesLanded/GetPurchasesLandedAddCost");
            }
        }

        public static string GetPurchasesPreAddCostData
        {
            get
            {
                // The pre-additional-cost data is a separate action, and it is the last
                // PurchasesLanded address.
                return string.Concat(SharedConstants.WebAPIHostURL, "/PurchasesLanded/GetPurchasesPreAddCostData");
            }
        }

        /// <summary>
        /// Although it sits among the PurchasesLanded addresses, this one targets the Purchases
        /// controller.
        /// </summary>
        public static string GetPurchasesInvBinExt
        {
            get
            {
                // Host H gives H/Purchases/GetPurchasesInvBinExt, so changing this to
                // PurchasesLanded would point it at another controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesInvBinExt");
            }
        }

        public static string GetPurchasesREDataFromPickedRE
        {
            get
            {
                // RE data picked from an RE is read through Purchases, not through the
                // PurchasesREPicker controller above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesREDataFromPickedRE");
            }
        }

        public static string GetPurchasesREDTEntity
        {
            get
            {
                // The RE DT entity is read through its own action on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesREDTEntity");
            }
        }

        public static string SavePurchasesClickOperation
        {
            get
            {
                // The click operation save is a single action on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/SavePurchasesClickOperation");
            }
        }

        /// <summary>
        /// The APAssetRepairs controller serves the asset repair searches and the vendor detail
        /// lookup below it.
        /// </summary>
        public static string GetAssetsWithAssetRepairCostSearch
        {
            get
            {
                // The controller segment starts with upper-case "AP", written as one word with
                // "AssetRepairs".
                return string.Concat(SharedConstants.WebAPIHostURL, "/APAssetRepairs/GetAssetsWithAssetRepairCostSearch");
            }
        }

        public static string GetAssetRepairsSearch
        {
            get
            {
                // The repairs search is a separate action from the cost search above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/APAssetRepairs/GetAssetRepairsSearch");
            }
        }

        /// <summary>
        /// This vendor lookup goes to APAssetRepairs. It is not the same address as
        /// GetVendorDetailData on PaymentApprovals or GetInvVendorDetails on Purchases.
        /// </summary>
        public static string GetVendorDetails
        {
            get
            {
                // Host H gives H/APAssetRepairs/GetVendorDetails. This is the last of the three
                // APAssetRepairs addresses.
                return string.Concat(SharedConstants.WebAPIHostURL, "/APAssetRepairs/GetVendorDetails");
            }
        }

        /// <summary>
        /// From here on, addresses return to the Purchases controller.
        /// </summary>
        public static string GetMinVendorDate
        {
            get
            {
                // The minimum vendor date is read through its own action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetMinVendorDate");
            }
        }

        public static string GetVendorName
        {
            get
            {
                // The vendor name lookup sits on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetVendorName");
            }
        }

        public static string GetVendEcomSubmit
        {
            get
            {
                // The action is spelled "Ecom", while GetVendEComData above uses "ECom". Each
                // route copies its own casing.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetVendEcomSubmit");
            }
        }

        /// <summary>
        /// The action name is spelled GetRequsitionUser. The route must keep that spelling to match
        /// the server.
        /// </summary>
        public static string GetRequsitionUser
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetRequsitionUser");
            }
        }

        public static string GetApproverDataSalesData
        {
            get
            {
                // This action name ends in "SalesData". It is distinct from GetApproverDataSales
                // further down, even though the names are close.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetApproverDataSalesData");
            }
        }

        /// <summary>
        /// The JE variant is a separate server action, GetRequsitionUserJE, with the same spelling.
        /// </summary>
        public static string GetRequsitionUserJE
        {
            get
            {
                // Host H gives H/Purchases/GetRequsitionUserJE. The JE form keeps the same base
                // spelling as GetRequsitionUser.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetRequsitionUserJE");
            }
        }

        public static string GetOrderDocQData
        {
            get
            {
                // The "Q" order header pairs with GetOrderDocQDTData just below.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocQData");
            }
        }

        public static string GetOrderDocQDTData
        {
            get
            {
                // This is the detail form of the Q order read. Only "DT" separates it from the
                // header address.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocQDTData");
            }
        }

        public static string GetOrderDocPurchaseData
        {
            get
            {
                // The order purchase data pairs with the DT form that follows.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPurchaseData");
            }
        }

        public static string GetOrderDocPurchaseDTData
        {
            get
            {
                // This is the detail form of GetOrderDocPurchaseData.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPurchaseDTData");
            }
        }

        public static string GetDimensionListForPurchase
        {
            get
            {
                // This dimension list is not the same route as GetPurchaseDimensionList or
                // GetDimProPurchases further down. Each of the three reaches its own action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetDimensionListForPurchase");
            }
        }

        public static string GetOrderDocPDTSerialData
        {
            get
            {
                // The serial data for order DT lines is its own action. The invoice counterpart is
                // GetInvoiceDocPDTSerialData.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPDTSerialData");
            }
        }

        public static string GetPurchasesInvSerialTypeData
        {
            get
            {
                // The serial type data read sits on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesInvSerialTypeData");
            }
        }

        public static string GetPurchasesPopulateResult
        {
            get
            {
                // The populate result is read through its own action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesPopulateResult");
            }
        }

        /// <summary>
        /// The underscore and "_Select" suffix are part of the server action name.
        /// </summary>
        public static string CalculatePurchaseTargetBudgetInfo_Select
        {
            get
            {
                // Host H gives H/Purchases/CalculatePurchaseTargetBudgetInfo_Select, with the
                // underscore passed through unencoded.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/CalculatePurchaseTargetBudgetInfo_Select");
            }
        }

        public static string GetPurchaseBudgetInfoData
        {
            get
            {
                // The budget info data is a separate action from the calculate-and-select address
                // above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseBudgetInfoData");
            }
        }

        public static string GetPurchasesCenters
        {
            get
            {
                // The centers read sits on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesCenters");
            }
        }

        public static string GetPurchasesPriceData
        {
            get
            {
                // The single price read pairs with the list form just below.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesPriceData");
            }
        }

        public static string GetPurchasesPriceDataList
        {
            get
            {
                // This is the list form. It differs from GetPurchasesPriceData only by the
                // trailing "List".
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchasesPriceDataList");
            }
        }

        public static string GetPurchaseOrderDocData
        {
            get
            {
                // The order and invoice document data reads are consecutive, and their DT forms
                // follow.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseOrderDocData");
            }
        }

        public static string GetPurchaseInvoiceDocData
        {
            get
            {
                // This is the invoice header read, the counterpart of GetPurchaseOrderDocData.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvoiceDocData");
            }
        }

        public static string GetPurchaseOrderDocDT
        {
            get
            {
                // This is the order DT read, without the "Data" suffix that some other DT
                // addresses carry.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseOrderDocDT");
            }
        }

        public static string GetPurchaseInvoiceDocDT
        {
            get
            {
                // This is distinct from GetPurchaseInvoiceDocDTData above, which ends in "Data".
                // The two are separate actions.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseInvoiceDocDT");
            }
        }

        public static string GetPurchaseDimensionList
        {
            get
            {
                // This is the second dimension-list address on Purchases, with the words in a
                // different order from GetDimensionListForPurchase.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseDimensionList");
            }
        }

        public static string GetPurchaseOrderDocDesc
        {
            get
            {
                // The order document description is read through its own action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPurchaseOrderDocDesc");
            }
        }

        public static string GetInvoiceDocPDTSerialData
        {
            get
            {
                // This is not interchangeable with GetSerialInvoiceDocPDTData above, whose action
                // name has the words in a different order.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetInvoiceDocPDTSerialData");
            }
        }

        public static string AddUpdateOrderPDoc
        {
            get
            {
                // One action name covers "AddUpdate" for order documents. There is no separate add
                // address for it in this part.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/AddUpdateOrderPDoc");
            }
        }

        public static string GetApprovalsDocLimitData
        {
            get
            {
                // The document limit data for approvals sits on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetApprovalsDocLimitData");
            }
        }

        public static string GetReferenceNumber
        {
            get
            {
                // This is the plain reference number read. The JE and Sales forms are at the end
                // of the class.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetReferenceNumber");
            }
        }

        /// <summary>
        /// The approver list has three separate actions on the Purchases controller: plain, JE and
        /// Sales. Each variant must use its own route.
        /// </summary>
        public static string GetApproversList
        {
            get
            {
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetApproversList");
            }
        }

        public static string GetApproversListJE
        {
            get
            {
                // This is the JE form of the approver list, and it differs from GetApproversList
                // only by the suffix.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetApproversListJE");
            }
        }

        public static string GetApproversListSales
        {
            get
            {
                // This is the Sales form. Like the other two approver list forms, it stays on the
                // Purchases controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetApproversListSales");
            }
        }

        public static string GetDimProPurchases
        {
            get
            {
                // This is the third dimension-related address on Purchases, and it is not
                // interchangeable with the two list addresses above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetDimProPurchases");
            }
        }

        /// <summary>
        /// The route action is CheckRevisionNumber. The "AP" suffix appears only in the property
        /// name.
        /// </summary>
        public static string CheckRevisionNumberAP
        {
            get
            {
                // Host H gives H/Purchases/CheckRevisionNumber, with no "AP" at the end.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/CheckRevisionNumber");
            }
        }

        public static string GetInvDocPJournalData
        {
            get
            {
                // This is distinct from GetPurchaseInvDocJournalData above, even though both names
                // refer to invoice journal data.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetInvDocPJournalData");
            }
        }

        public static string GetVendorTenderType
        {
            get
            {
                // The vendor tender type is a separate action from GetTenderTypesAP above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetVendorTenderType");
            }
        }

        public static string GetExpAccNumber
        {
            get
            {
                // The expense account number is read through its own action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetExpAccNumber");
            }
        }

        public static string GetInvoiceDocPDT
        {
            get
            {
                // This is not the same as GetPurchaseInvoiceDocDT. The action names differ, so the
                // addresses differ.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetInvoiceDocPDT");
            }
        }

        public static string GetInvoiceDocPDTVendor
        {
            get
            {
                // The vendor form of the invoice DT read adds "Vendor" to the action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetInvoiceDocPDTVendor");
            }
        }

        /// <summary>
        /// The route action is UpdateIsCleared with no "Get" prefix. Only the property name starts
        /// with Get.
        /// </summary>
        public static string GetUpdateIsCleared
        {
            get
            {
                // Host H gives H/Purchases/UpdateIsCleared, so the "Get" in the property name
                // never reaches the server.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdateIsCleared");
            }
        }

        public static string GetInvVendorDetails
        {
            get
            {
                // The vendor details address on Purchases keeps "Inv" in the action name as
                // written.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetInvVendorDetails");
            }
        }

        public static string FillDataPurchases
        {
            get
            {
                // The fill-data reads come as a plain form and an invoice form, each with its own
                // action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/FillDataPurchases");
            }
        }

        public static string FillDataPurchasesInvoice
        {
            get
            {
                // This is the invoice form of FillDataPurchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/FillDataPurchasesInvoice");
            }
        }

        public static string GetOrderDocP
        {
            get
            {
                // The order header read pairs with GetOrderDocPDT just below.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocP");
            }
        }

        public static string GetOrderDocPDT
        {
            get
            {
                // This is the order DT read on Purchases, distinct from GetPurchaseOrderDocDT
                // above.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPDT");
            }
        }

        /// <summary>
        /// Order details for conversion are a separate action from GetOrderDocPDT. They are not a
        /// filter applied to it.
        /// </summary>
        public static string GetOrderDocPDTForConversion
        {
            get
            {
                // Host H gives H/Purchases/GetOrderDocPDTForConversion.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPDTForConversion");
            }
        }

        public static string GetOrderDocPGRV
        {
            get
            {
                // The GRV read for orders is its own action, separate from the multi-GRV forms
                // below.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPGRV");
            }
        }

        public static string GetOrderDocPGDTBinQty
        {
            get
            {
                // This is not GetQtyFromOrderDocPGDTBin on Sales. This action sits on Purchases
                // and has a different name.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPGDTBinQty");
            }
        }

        public static string GetReOrderDocP
        {
            get
            {
                // The action is spelled "ReOrder" with a capital O, while the controller name in
                // GetPurchaseReorderDocData uses "Reorder".
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetReOrderDocP");
            }
        }

        public static string GetReOrderDocPDT
        {
            get
            {
                // This is the detail form of GetReOrderDocP, with the same capital O.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetReOrderDocPDT");
            }
        }

        /// <summary>
        /// The multi-GRV loads come as a detail form (DT) and a header form, listed next to each
        /// other.
        /// </summary>
        public static string GetOrderDocPDTMultiGRV
        {
            get
            {
                // The DT form comes first here, and the header form follows.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPDTMultiGRV");
            }
        }

        public static string GetOrderDocPMultiGRV
        {
            get
            {
                // This is the header form of the multi-GRV pair.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrderDocPMultiGRV");
            }
        }

        /// <summary>
        /// PORQs conversion has a header action (GetMultipleDocPORQsForConversion) and a detail
        /// action (this DT one). Both are needed to convert several documents at once.
        /// </summary>
        public static string GetMultipleDocDTPORQsForConversion
        {
            get
            {
                // Host H gives H/Purchases/GetMultipleDocDTPORQsForConversion.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetMultipleDocDTPORQsForConversion");
            }
        }

        public static string GetMultipleDocPORQsForConversion
        {
            get
            {
                // This is the header form of the PORQs conversion pair.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetMultipleDocPORQsForConversion");
            }
        }

        public static string GetDocumentsUsingVendInv
        {
            get
            {
                // Documents that use a vendor invoice are looked up through their own action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetDocumentsUsingVendInv");
            }
        }

        /// <summary>
        /// The approval user-tracking addresses come in plain and JE forms here. Insert and delete
        /// also have a Sales form. All of them are on the Purchases controller, even the Sales
        /// variants.
        /// </summary>
        public static string GetPQApprovalsUserTracking
        {
            get
            {
                // This is the plain user-tracking read. The JE form follows.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPQApprovalsUserTracking");
            }
        }

        public static string GetPQApprovalsUserTrackingJE
        {
            get
            {
                // This is the JE form of the user-tracking read.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetPQApprovalsUserTrackingJE");
            }
        }

        public static string GetApproverDataSales
        {
            get
            {
                // This is distinct from GetApproverDataSalesData above, which adds "Data" to the
                // end of the action.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetApproverDataSales");
            }
        }

        public static string GetBuyerName
        {
            get
            {
                // The buyer name lookup sits on Purchases, not on the Buyers controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetBuyerName");
            }
        }

        /// <summary>
        /// The PO approval addresses have plain, Sales and JE variants for get, insert and update.
        /// Each variant is a distinct action, so a new variant needs its own property.
        /// </summary>
        public static string GetOrdersDocPPOApprovals
        {
            get
            {
                // This is the plain PO approvals read.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrdersDocPPOApprovals");
            }
        }

        public static string GetOrdersDocPPOApprovalsSales
        {
            get
            {
                // This is the Sales form of the PO approvals read. It stays on Purchases.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrdersDocPPOApprovalsSales");
            }
        }

        public static string GetOrdersDocPPOApprovalsJE
        {
            get
            {
                // This is the JE form of the PO approvals read.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetOrdersDocPPOApprovalsJE");
            }
        }

        public static string InsertPQApprovalsUserTrackingData
        {
            get
            {
                // This is the plain user-tracking insert. Its JE and Sales forms follow, in that
                // order.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/InsertPQApprovalsUserTrackingData");
            }
        }

        public static string InsertPQApprovalsUserTrackingDataJE
        {
            get
            {
                // This is the JE form of the user-tracking insert.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/InsertPQApprovalsUserTrackingDataJE");
            }
        }

        public static string InsertPQApprovalsUserTrackingDataSales
        {
            get
            {
                // This is the Sales form of the user-tracking insert.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/InsertPQApprovalsUserTrackingDataSales");
            }
        }

        public static string InsertOrdersDocPPOApprovals
        {
            get
            {
                // This is the plain PO approvals insert. The JE form comes before the Sales form
                // here.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/InsertOrdersDocPPOApprovals");
            }
        }

        public static string InsertOrdersDocPPOApprovalsJE
        {
            get
            {
                // This is the JE form of the PO approvals insert.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/InsertOrdersDocPPOApprovalsJE");
            }
        }

        public static string InsertOrdersDocPPOApprovalsSales
        {
            get
            {
                // This is the Sales form of the PO approvals insert.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/InsertOrdersDocPPOApprovalsSales");
            }
        }

        public static string UpdateOrdersDocPPOApprovals
        {
            get
            {
                // This is the plain PO approvals update. Here the Sales form comes before the JE
                // form.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdateOrdersDocPPOApprovals");
            }
        }

        public static string UpdateOrdersDocPPOApprovalsSales
        {
            get
            {
                // This is the Sales form of the PO approvals update.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdateOrdersDocPPOApprovalsSales");
            }
        }

        public static string UpdateOrdersDocPPOApprovalsJE
        {
            get
            {
                // This is the JE form of the PO approvals update.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/UpdateOrdersDocPPOApprovalsJE");
            }
        }

        /// <summary>
        /// The delete forms of user tracking come in plain, Sales and JE variants, matching the
        /// insert forms above.
        /// </summary>
        public static string DeletePQApprovalsUserTracking
        {
            get
            {
                // This is the plain user-tracking delete.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/DeletePQApprovalsUserTracking");
            }
        }

        public static string DeletePQApprovalsUserTrackingSales
        {
            get
            {
                // This is the Sales form of the user-tracking delete.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/DeletePQApprovalsUserTrackingSales");
            }
        }

        public static string DeletePQApprovalsUserTrackingJE
        {
            get
            {
                // This is the JE form of the user-tracking delete.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/DeletePQApprovalsUserTrackingJE");
            }
        }

        /// <summary>
        /// Reference numbers for JE and Sales use their own actions, next to GetReferenceNumber
        /// above.
        /// </summary>
        public static string GetReferenceNumberJE
        {
            get
            {
                // Host H gives H/Purchases/GetReferenceNumberJE.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetReferenceNumberJE");
            }
        }

        public static string GetReferenceNumberSales
        {
            get
            {
                // This is the Sales form and the last address in this part. It is still built on
                // the Purchases controller.
                return string.Concat(SharedConstants.WebAPIHostURL, "/Purchases/GetReferenceNumberSales");
            }
        }
    }
}
