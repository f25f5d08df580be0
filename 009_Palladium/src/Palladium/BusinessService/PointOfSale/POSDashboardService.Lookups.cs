/*
 * Hands dashboard look-ups and print-flag updates on to other services, building a new service for
 * each call and returning its result unchanged. Where a service has a connection-string
 * constructor, the dashboard chooses it when _connectionString is non-empty, so those calls reach
 * the terminal's database; otherwise the default constructor is used. Drawers() and BOMs() make
 * that choice for the drawer and BOM services. Apart from _connectionString, no state is kept
 * between calls.
 */
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    /// The dashboard's look-ups and print flags that other services hold under the same names: the
    /// dashboard hands each on to that service (the terminal's own database where that service
    /// takes a connection string).
    /// </summary>
    public partial class POSDashboardService
    {
        /// <summary>
        /// Always uses a default SalesService, so it does not follow _connectionString; every
        /// SalesService call below does the same.
        /// </summary>
        public bool CheckReceiptByDocumentNo(string docNumber) { return new SalesService().CheckReceiptByDocumentNo(docNumber); }

        public string FetchInvLocation(string partNumber, string location) { return new SalesService().FetchInvLocation(partNumber, location); }

        /// <summary>
        /// Drawers() picks the constructor by _connectionString, so the account description comes
        /// from the database the dashboard points at.
        /// </summary>
        public string GetAccountDesc(string accountNumber) { return Drawers().GetAccountDesc(accountNumber); }

        public decimal GetAdvancePaymentValue(string docNumber) { return new SplitPaymentsService().GetAdvancePaymentValue(docNumber); }

        public IEnumerable<CurrencyEntity> GetAllCurrencies()
        {
            // A null or empty _connectionString selects the default CurrencyService; any other
            // value is handed on as it stands.
            return (string.IsNullOrEmpty(_connectionString) ? new CurrencyService() : new CurrencyService(_connectionString)).GetAllCurrencies();
        }

        public CustomerLocEntity GetCustomerDeliveryLocation(string customerName, string locName) { return new SalesService().GetCustomerDeliveryLocation(customerName, locName); }

        public string GetCustomerEmailInv(string customerName) { return new SalesService().GetCustomerEmailInv(customerName); }

        public string GetCustomerEmailOso(string customerName) { return new SalesService().GetCustomerEmailOso(customerName); }

        public CustomerEntity GetCustomerForCreditCheck(string customerName) { return new SalesService().GetCustomerForCreditCheck(customerName); }

        /// <summary>
        /// CommonService gets _connectionString as it stands, empty or not, unlike the calls that
        /// choose a constructor by it.
        /// </summary>
        public CustomerEntity GetCustomerSettings(string customerName) { return new CommonService(_connectionString).GetCustomerSettings(customerName); }

        public string GetDefaultTaxCode() { return new FreehandQuotesService().GetDefaultTaxCode(); }

        public IEnumerable<FileEntity> GetFileInfo(string partNumber, int salesDocument, int salesInvoice) { return new ContractBillingService().GetFileInfo(partNumber, salesDocument, salesInvoice); }

        /// <summary>
        /// BOM type and price-list look-ups share BOMs() and so the same connection choice.
        /// </summary>
        public InvEntity GetInvTypeForBOM(string partNumber, string location) { return BOMs().GetInvTypeForBOM(partNumber, location); }

        public IEnumerable<UpsellItemEntity> GetInvUpsellList(string partNumber, string customerName) { return new ContractBillingService().GetInvUpsellList(partNumber, customerName); }

        public string GetItemDescriptionByPartName(string partName) { return new ProfileService().GetItemDescriptionByPartName(partName); }

        public byte[] GetItemImageByPartName(string partName) { return new ProfileService().GetItemImageByPartName(partName); }

        public IEnumerable<ProfileItemEntity> GetProfileItems(int profileId) { return new ProfileService().GetProfileItems(profileId); }

        public IEnumerable<JournalIdEntity> GetJournalId(string docNumber, int salesDocType) { return new SalesService().GetJournalId(docNumber, salesDocType); }

        public NextDocNumbersPosSalesEntity GetNextDocNumbersPosSales()
        {
            // Reads the next POS document numbers through TerminalSetupService, choosing its
            // constructor the same way as SyncDefaultDataMainServerToLocalServer.
            return (string.IsNullOrEmpty(_connectionString) ? new TerminalSetupService() : new TerminalSetupService(_connectionString)).GetNextDocNumbersPosSales();
        }

        public OrderDocEntity GetOrderDoc(string docNumber) { return new SalesService().GetOrderDoc(docNumber); }

        public IEnumerable<OrderDocDTEntity> GetOrderDocDT(string docNumber, int gpCalcInvLevel, int gpCalcLPP, string defaultInvLocation)
        {
            // gpCalcInvLevel, gpCalcLPP and defaultInvLocation pass through to
            // SalesService.GetOrderDocDT unchanged.
            return new SalesService().GetOrderDocDT(docNumber, gpCalcInvLevel, gpCalcLPP, defaultInvLocation);
        }

        public IEnumerable<PickTicketsDTEntity> GetPickTicketsDTData(string existingSONumber) { return new SalesService().GetPickTicketsDTData(existingSONumber); }

        public IEnumerable<PickTicketsEntity> GetPickTicketsData(string documentId) { return new SalesService().GetPickTicketsData(documentId); }

        public IEnumerable<PickTicketsDTEntity> GetPickedItemsForDocConversion(string existingSONumber) { return new SalesService().GetPickedItemsForDocConversion(existingSONumber); }

        public IEnumerable<PriceListByStartEndDateEntity> GetPriceListByDocDate(string partNumber, string priceList, DateTime docDate)
        {
            return BOMs().GetPriceListByDocDate(partNumber, priceList, docDate);
        }

        /// <summary>
        /// ToList turns the service's sequence into a new List, so the caller receives a concrete
        /// list it can change.
        /// </summary>
        public List<string> GetSalesPersons() { return new SalesService().GetSalesPersons().ToList(); }

        public DiscountEntity GetTblAccountsByFormDiscountType(modTxFunctions.PL_TaxType pL_TaxType) { return new DiscountService().GetTblAccountsByFormDiscountType(pL_TaxType); }

        /// <summary>
        /// Print flags go through the default SalesService, and the string it reports is returned
        /// unchanged.
        /// </summary>
        public string UpdateInvoicePrint(string docNumber) { return new SalesService().UpdateInvoicePrint(docNumber); }

        public string UpdateOrderPrint(string docNumber) { return new SalesService().UpdateOrderPrint(docNumber); }

        /// <summary>
        /// Drawer status and terminal updates use Drawers(), so they land in the database that
        /// _connectionString selects.
        /// </summary>
        public string UpdatePOSDrsStatusAndTerminal(POSDrsStatusHelperEnity pOSDrsStatusHelperEnity) { return Drawers().UpdatePOSDrsStatusAndTerminal(pOSDrsStatusHelperEnity); }

        /// <summary>
        /// Builds a new POSDrawersService on each call; nothing is cached between look-ups.
        /// </summary>
        private POSDrawersService Drawers()
        {
            return string.IsNullOrEmpty(_connectionString) ? new POSDrawersService() : new POSDrawersService(_connectionString);
        }

        /// <summary>
        /// Makes the same choice as Drawers(): a null or empty _connectionString uses the default
        /// SalesBOMService constructor.
        /// </summary>
        private SalesBOMService BOMs()
        {
            return string.IsNullOrEmpty(_connectionString) ? new SalesBOMService() : new SalesBOMService(_connectionString);
        }
    }
}
