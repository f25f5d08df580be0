/*
 * Serves freehand quotes: it reads counters, tax codes, currencies, vendor and pricelist prices to
 * build new quote lines, then reads saved quotes back, steps between them, sets their flags and
 * saves them. All data access goes through the inherited _dBContext. Stored-procedure calls set
 * ProcedureName, then CreateParameters, then AddParameters on that shared context before
 * executing, so those steps must stay in that order. New document numbers come from the first
 * tblLastID row, which only ProcessDocument advances. Writes made by RemoveDocument and
 * ProcessDocument run inside a TransactionScope, so they are committed together or not at all.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.PointOfSale;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.PointOfSale;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Freehand quotes ("QS-" documents): quotes priced from cost and markup, kept in tblOrderDocQ
    /// and tblOrderDocQDT and numbered from tblLastID.lngQuSysNumber. The company options
    /// (tblCoOpt) give the markup (bitQSUseMarkup, decQSPct) and the pricelist (strFHQPricelist).
    /// </summary>
    public partial class FreehandQuotesService : BaseService
    {
        /// <summary>
        /// Builds new quote numbers in ProcessDocument and is the default prefix in
        /// NavigateDocumentByNumber, so changing it moves both together.
        /// </summary>
        private const string QuotePrefix = "QS";

        public FreehandQuotesService() : base(false)
        {
        }

        #region Numbers
        /// <summary>
        /// Takes the first tblLastID row; when the table is empty it returns a blank entity, so
        /// each GetNext method below returns 0 + 1 = 1.
        /// </summary>
        private tblLastID LastIDs()
        {
            return _dBContext.Repository<tblLastID>().Table().FirstOrDefault() ?? new tblLastID();
        }

        /// <summary>The next quote system number: the last one used plus one.</summary>
        public long GetNextQuoteSystemNumber()
        {
            // Reads the counter without writing it, so two callers asking before a save get the
            // same number; e.g. a stored 41 gives 42 to both.
            return LastIDs().lngQuSysNumber + 1;
        }

        public long GetQuoteSysNumber()
        {
            return GetNextQuoteSystemNumber();
        }

        /// <summary>
        /// Like the quote number, these only look ahead one step and reserve nothing.
        /// </summary>
        public long GetNextInvNumber()
        {
            return LastIDs().lngInvNumber + 1;
        }

        public long GetNextSONumber()
        {
            return LastIDs().lngSONumber + 1;
        }

        public long GetNextQuoteNumber()
        {
            return LastIDs().lngQuoteNumber + 1;
        }
        #endregion

        #region Settings and lookups
        /// <summary>
        /// Each call creates a new POS service and returns its answer unchanged.
        /// </summary>
        public DefaultNoteOptionPosEntity GetDefaultNotesOptions()
        {
            return new POSDashboardService().GetDefaultNotesOptions();
        }

        public CoOptEntity GetSalesPersonDepartment()
        {
            return new POSDrawersService().GetSalesPersonDepartment();
        }

        /// <summary>The customers' default tax code, or null when none is marked.</summary>
        public string GetDefaultTaxCode()
        {
            // If several tax codes are marked for customers, the query has no ordering, so which
            // one comes back is not fixed.
            return _dBContext.Repository<tblTaxCode>().Table().Where(t => t.bitDefCustomers).Select(t => t.strTaxCode).FirstOrDefault();
        }

        public IEnumerable<CurrencyEntity> GetAllCurrencies()
        {
            return new CurrencyService().GetAllCurrencies();
        }

        public IEnumerable<TermEntity> GetAllTerms()
        {
            return new TermService().GetAllTerms();
        }

        public string GetCurrencyCust(string customerName)
        {
            // Null when the customer is not found or has no currency.
            return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).Select(c => c.strCurrency).FirstOrDefault();
        }

        public string GetCurrencyVend(string vendorName)
        {
            return _dBContext.Repository<tblVendor>().Table().Where(v => v.strVendName == vendorName).Select(v => v.strCurrency).FirstOrDefault();
        }

        public IEnumerable<UpsellItemEntity> GetInvUpsellList(string partNumber)
        {
            // The inner join drops upsell rows whose item is missing from tblInv; only upsells
            // flagged for freehand quotes are returned.
            return (from upsell in _dBContext.Repository<tblInvUpsell>().Table()
                    join inv in _dBContext.Repository<tblInv>().Table() on upsell.strPartItemNumber equals inv.strPartNumber
                    where upsell.strPartNumber == partNumber && upsell.bitFreehandQuote
                    select new UpsellItemEntity
                    {
                        PartNumber = upsell.strPartItemNumber,
                        PartDescription = inv.strDesc,
                        QtyToUse = upsell.intQtyToUse,
                        IsUseProportionateQty = upsell.bitUseProportionateQty
                    }).ToList();
        }

        public int GetPartNumberCount(string partNumber)
        {
            // A count of 0 means the part number is not in tblInv.
            return _dBContext.Repository<tblInv>().Table().Count(i => i.strPartNumber == partNumber);
        }

        /// <summary>
        /// The location a part is quoted from: the given one when the part is stocked there, else
        /// the part's default location (null when the part is stocked nowhere).
        /// </summary>
        public string GetLocation(string partNumber, string location)
        {
            // All stock locations of the part are loaded, with their default flag, so the choice
            // below runs in memory.
            var locations = _dBContext.Repository<tblInvExt>().Table().Where(e => e.strPartNumber == partNumber)
                .Select(e => new { e.strLocName, e.bitDefault }).ToList();
            // True sorts before false, so the default location wins the fallback; e.g. a part
            // stocked at A (default) and B returns B when asked for B and A when asked for C. With
            // no default flagged, the first row listed is taken.
            return locations.Any(l => l.strLocName == location) ? location
                : locations.OrderByDescending(l => l.bitDefault).Select(l => l.strLocName).FirstOrDefault();
        }

        public IEnumerable<string> GetPartNumbersInvContainers()
        {
            // Each part number that has container rows appears once.
            return _dBContext.Repository<tblInvContainer>().Table().Select(c => c.strPartNumber).Distinct().ToList();
        }

        public IEnumerable<DocumentEntity> DocumentsSearch(DocumentEntity documentEntity)
        {
            return new CommonService("", false).DocumentsSearch(documentEntity);
        }

        public IEnumerable<InvAlternateEntity> GetInventoryAlternateData(string partNumber, string customerName, string location)
        {
            // The procedure name and parameters are set on the shared context just before
            // GetExecuteSqlCommand reads them.
            _dBContext.ProcedureName = "GetInventoryAlternateData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", partNumber);
            _dBContext.AddParameters("CustomerName", customerName);
            _dBContext.AddParameters("Location", location);
            return _dBContext.ExecWithStoreProcedure<InvAlternateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public InvEntity GetInvTypeForBOM(string partNumber, string location)
        {
            return new SalesBOMService().GetInvTypeForBOM(partNumber, location);
        }
        #endregion

        #region Prices
        /// <summary>The part's price from a vendor (tblInvVend.decPrice), 0 when it has none.</summary>
        public decimal GetVendorPrice(string partNumber, string vendorName)
        {
            // The cast to decimal? lets an empty result come back as null, which becomes 0.
            return _dBContext.Repository<tblInvVend>().Table().Where(v => v.strPartNumber == partNumber && v.strVendName == vendorName)
                .Select(v => (decimal?)v.decPrice).FirstOrDefault() ?? 0;
        }

        /// <summary>The local price of the part's preferred vendor (else of any vendor), 0 when it has none.</summary>
        public decimal GetVendorLocalPrice(string partNumber)
        {
            // Preferred vendors sort first; among non-preferred ones there is no further ordering,
            // so the price picked is not fixed.
            return _dBContext.Repository<tblInvVend>().Table().Where(v => v.strPartNumber == partNumber)
                .OrderByDescending(v => v.bitPreferred).Select(v => (decimal?)v.decLocalPrice).FirstOrDefault() ?? 0;
        }

        /// <summary>Stores a vendor's new price for the part.</summary>
        public string UpdateVendorInfo(decimal price, string partNumber, string vendorName)
        {
            // Only an existing part and vendor link is updated; a missing one raises
            // InvalidUserOperationException, and no new row is ever created.
            var vendorItem = _dBContext.Repository<tblInvVend>().Get(v => v.strPartNumber == partNumber && v.strVendName == vendorName)
                ?? throw new InvalidUserOperationException("Vendor " + vendorName + " does not supply " + partNumber + ".");
            vendorItem.decPrice = price;
            _dBContext.Repository<tblInvVend>().Update(vendorItem);
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// The part's selling price on the freehand quote pricelist (tblCoOpt.strFHQPricelist) in
        /// force on the document date; 0 when the part has no price there.
        /// </summary>
        public decimal GetPriceData(string partNumber, DateTime docDate)
        {
            // The pricelist comes from the first tblCoOpt row.
            var pricelist = _dBContext.Repository<tblCoOpt>().Table().Select(o => o.strFHQPricelist).FirstOrDefault();
            // The left join keeps prices with no tblPriceListsByDate row, marked Dated false. An
            // active dated price covering docDate wins, then an undated one, then 0. For example,
            // an undated 10 and an active dated 12 covering the date give 12; outside that period
            // the result is 10. Inactive dated rows are never chosen.
            var prices = (from price in _dBContext.Repository<tblInvPrice>().Table()
                          join period in _dBContext.Repository<tblPriceListsByDate>().Table() on price.uidPriceBasedID equals period.uidPriceBasedID into periods
                          from period in periods.DefaultIfEmpty()
                          where price.strPartNumber == partNumber && price.strPricelist == pricelist
                          select new { price.decSelling, Dated = period != null, Inactive = (bool?)period.bitInactive, Start = (DateTime?)period.dteStartDate, Finish = (DateTime?)period.dteFinishDate })
                .ToList();
            // A price dated for the document date wins over an undated one.
            return prices.Where(p => p.Dated && p.Inactive == false && p.Start <= docDate && p.Finish >= docDate).Select(p => (decimal?)p.decSelling).FirstOrDefault()
                ?? prices.Where(p => !p.Dated).Select(p => (decimal?)p.decSelling).FirstOrDefault() ?? 0;
        }

        public decimal GetPriceDataMobile(string partNumber)
        {
            // Prices the part as of today.
            return GetPriceData(partNumber, DateTime.Today);
        }

        /// <summary>
        /// A new quote line for the part at the location: description, selling unit, tax code,
        /// the preferred vendor and its local price as cost, the company's quote markup, and the
        /// pricelist price (else cost plus markup).
        /// </summary>
        public FreehandQuotesEntity GetFreehandInventoryData(string partNumber, string location, DateTime docDate)
        {
            // Returns null when the part is not in tblInv, before any other lookup runs.
            var item = _dBContext.Repository<tblInv>().Table().Where(i => i.strPartNumber == partNumber)
                .Select(i => new { i.strDesc, i.strSellUnit, i.strExtendedDesc }).FirstOrDefault();
            if (item == null)
            {
                return null;
            }
            // Markup comes from the first tblCoOpt row and is 0 when there is no row or
            // bitQSUseMarkup is off.
            var options = _dBContext.Repository<tblCoOpt>().Table().Select(o => new { o.bitQSUseMarkup, o.decQSPct }).FirstOrDefault();
            // Preferred vendor first; its local price becomes the line cost, or 0 with no vendor.
            var vendor = _dBContext.Repository<tblInvVend>().Table().Where(v => v.strPartNumber == partNumber)
                .OrderByDescending(v => v.bitPreferred).Select(v => new { v.strVendName, v.decLocalPrice }).FirstOrDefault();
            var line = new FreehandQuotesEntity
            {
                PartNumber = partNumber,
                Location = location,
                PartDesc = item.strDesc,
                PartExtendedDesc = item.strExtendedDesc,
                Unit = item.strSellUnit,
                Qty = 1,
                TaxCode = GetDefaultTaxCode(),
                VendName = vendor?.strVendName,
                Cost = vendor?.decLocalPrice ?? 0,
                MarkUp = options != null && options.bitQSUseMarkup ? options.decQSPct : 0
            };
            // A pricelist price of exactly 0 cannot be told apart from no price, so it also falls
            // back to cost plus markup.
            var listPrice = GetPriceData(partNumber, docDate);
            // E.g. cost 80 and markup 25 give Round(80 × 1.25, 2) = 100.00; Math.Round here uses
            // banker's rounding for midpoints.
            line.Price = listPrice != 0 ? listPrice : Math.Round(line.Cost * (1 + line.MarkUp / 100), 2);
            return line;
        }

        /// <summary>The delivery method's rate services and billing bands.</summary>
        public IEnumerable<DisplayDeliveryMethodRateServicesAndBillingEntity> GetDeliveryMethodRateBillingFreehand(string deliveryMethodCode)
        {
            // Same shared-context order as the other procedure calls.
            _dBContext.ProcedureName = "GetDeliveryMethodRateBilling";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DeliveryMethodCode", deliveryMethodCode);
            return _dBContext.ExecWithStoreProcedure<DisplayDeliveryMethodRateServicesAndBillingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public FreehandQuotesEntity GetFreehandInventoryDataMobile(string partNumber, string location, DateTime docDate)
        {
            return GetFreehandInventoryData(partNumber, location, docDate);
        }
        #endregion

        #region Documents
        /// <summary>
        /// Returns an unexecuted query, so filters added by callers such as GetGridData run in SQL;
        /// lines come in line-number order. Price and PriceEaExc both take decPriceEaExc, and
        /// DiscountPercentage repeats LineDiscPerc.
        /// </summary>
        private IQueryable<FreehandQuotesEntity> QuoteLines(string docNumber)
        {
            return _dBContext.Repository<tblOrderDocQDT>().Table().Where(d => d.strOrdDocID == docNumber).OrderBy(d => d.intLineNo)
                .Select(d => new FreehandQuotesEntity
                {
                    OrdDocID = d.strOrdDocID, LineNo = d.intLineNo, PartNumber = d.strPartNumber, Location = d.strLocation,
                    PartDesc = d.strPartDesc, PartExtendedDesc = d.strPartExtendedDesc, Qty = d.decQty, Unit = d.strUnit,
                    Cost = d.decCost, MarkUp = d.decMarkUp, Price = d.decPriceEaExc, PriceEaExc = d.decPriceEaExc,
                    LineTotExc = d.decLineTotExc, LineTaxAmt = d.decLineTaxAmt, PriceEaInc = d.decPriceEaInc,
                    LineTotInc = d.decLineTotInc, TaxCode = d.strTaxCode, Currency = d.strCurrency, IsForeign = d.bitIsForeign,
                    PriceEaExcF = d.decPriceEaExcF, LineTotExcF = d.decLineTotExcF, LineTaxAmtF = d.decLineTaxAmtF,
                    EaIncTaxF = d.decEaIncTaxF, TotIncTaxF = d.decTotIncTaxF, TotalCost = d.decTotalCost,
                    LineDiscPerc = d.decLineDiscPerc, DiscountPercentage = d.decLineDiscPerc, LineDiscAmt = d.decLineDiscAmt,
                    LineDiscAmtF = d.decLineDiscAmtF, VendName = d.strVendName, IsDiscountTax = d.bitDiscountTax,
                    SalesName = d.strSalesName, ItemWeight = d.decItemWeight, VolumetricWeight = d.decVolumetricWeight,
                    IsContainerItem = d.bitContainerItem, IsDelCost = d.bitDelCost, BillingMethod = d.intBillingMethod,
                    TransactionFieldID = d.uidTransactionFieldID
                });
        }

        public IEnumerable<FreehandQuotesEntity> GetOrderDocQDT(string docNumber)
        {
            return QuoteLines(docNumber).ToList();
        }

        /// <summary>The quote's lines bought from one vendor.</summary>
        public IEnumerable<FreehandQuotesEntity> GetGridData(string docNumber, string vendorName)
        {
            // The vendor filter is added to the same query before it executes.
            return QuoteLines(docNumber).Where(l => l.VendName == vendorName).ToList();
        }

        public IEnumerable<OrderDocDTEntity> FetchDeliveryCosts(string docNumber)
        {
            // Only lines flagged as delivery cost lines are returned.
            return _dBContext.Repository<tblOrderDocQDT>().Table().Where(d => d.bitDelCost && d.strOrdDocID == docNumber)
                .Select(d => new OrderDocDTEntity
                {
                    PartNumber = d.strPartNumber,
                    PartDesc = d.strPartDesc,
                    LineTotInc = d.decLineTotInc,
                    TaxCode = d.strTaxCode,
                    BillingMethod = d.intBillingMethod
                }).ToList();
        }

        public OrderDocEntity GetUserData(string docNumber)
        {
            // Null when no quote has that number.
            return _dBContext.Repository<tblOrderDocQ>().Table().Where(q => q.strOrdDocID == docNumber)
                .Select(q => new OrderDocEntity { SystemDate = q.dteSystemDate, UserName = q.strUserName }).FirstOrDefault();
        }

        /// <summary>The quote's header and lines, as ProcessDocument takes them.</summary>
        public SalesHelperEntity GetFHQuotesDataForReport(string docNumber)
        {
            // A missing quote raises NoDataFoundException instead of returning null.
            var quote = _dBContext.Repository<tblOrderDocQ>().Table().FirstOrDefault(q => q.strOrdDocID == docNumber)
                ?? throw new NoDataFoundException(Palladium.Common.Shared.ExceptionMessage.DataNotFoundForReport);
            // The properties match the ones ProcessDocument reads, so a quote loaded here can be
            // saved back unchanged.
            return new SalesHelperEntity
            {
                DocumentNumber = quote.strOrdDocID, SystemDate = quote.dteSystemDate, JournalDate = quote.dteJournalDate,
                Required = quote.dteRequired, UserName = quote.strUserName, CustName = quote.strCustName, SoldTo = quote.strSoldTo,
                ShipTo = quote.strShipTo, Reference = quote.strReference, Notes = quote.strNotes, SubTotal = quote.decSubTotal,
                VAT = quote.decVAT, Total = quote.decTotal, DiscountPercentage = quote.decDiscPerc, DiscountAmount = quote.decDiscAmt,
                DeliveryCost = quote.decDeliveryCost, SelectedSalesPerson = quote.strSalesName, AdditionalInfo = quote.strAddInfo,
                CurrencyCode = quote.strCurrency, IsForeign = quote.bitIsForeign, SubTotalForeign = quote.decSubTotalF,
                VATForeign = quote.decVATF, TotalForeign = quote.decTotalF, ExchangeValue = quote.decExchange, Term = quote.strTerm,
                Dept = quote.intDept, StatusTypeCode = quote.strStatusTypeCode, TotalCost = quote.decTotalCost,
                TotalMarkup = quote.decTotalMarkup, SelectedDeliveryMethod = quote.strDelMethodCode, IsQuoteApproved = quote.bitApproved,
                FreehandEntites = new ObservableCollection<FreehandQuotesEntity>(QuoteLines(docNumber).ToList())
            };
        }

        /// <summary>
        /// The freehand quote before (isPrevious) or after the given one, among the documents of
        /// the form's prefix ("QS" by default). Throws when there is none in that direction, as
        /// the other navigators do.
        /// </summary>
        public string NavigateDocumentByNumber(string documentNumber, bool isPrevious, string formType)
        {
            // E.g. a null or blank formType gives "QS-", and " QS " gives "QS-".
            var prefix = (string.IsNullOrWhiteSpace(formType) ? QuotePrefix : formType.Trim()) + "-";
            var quotes = _dBContext.Repository<tblOrderDocQ>().Table().Where(q => q.strOrdDocID.StartsWith(prefix)).Select(q => q.strOrdDocID);
            var current = documentNumber ?? string.Empty;
            // Previous takes the greatest number below the current one, and Next takes the
            // smallest above it. An empty current number lets every quote qualify for Previous, so
            // the last is returned; for Next it returns the first. Because new numbers are
            // zero-padded to nine digits, text order matches numeric order within one prefix.
            var found = isPrevious
                ? quotes.Where(q => string.Compare(q, current) < 0 || current == string.Empty).OrderByDescending(q => q).FirstOrDefault()
                : quotes.Where(q => string.Compare(q, current) > 0).OrderBy(q => q).FirstOrDefault();
            // With no quote in that direction a plain Exception is thrown.
            return found ?? throw new Exception();
        }

        private tblOrderDocQ Quote(string docNumber)
        {
            // Shared by the flag setters below, so each of them throws NoDataFoundException for an
            // unknown number before changing anything.
            return _dBContext.Repository<tblOrderDocQ>().Get(q => q.strOrdDocID == docNumber)
                ?? throw new NoDataFoundException("Quote " + docNumber + " does not exist.");
        }

        /// <summary>
        /// Updates and saves immediately, then returns "Done"; each flag setter is its own save.
        /// </summary>
        private string SaveQuote(tblOrderDocQ quote)
        {
            _dBContext.Repository<tblOrderDocQ>().Update(quote);
            _dBContext.Save();
            return "Done";
        }

        public string UpdatePrintedFlag(string docNumber)
        {
            var quote = Quote(docNumber);
            quote.bitPrinted = true;
            return SaveQuote(quote);
        }

        public string UpdateOrderDocQEmailedFlag(string docNumber)
        {
            var quote = Quote(docNumber);
            quote.bitEmailed = true;
            return SaveQuote(quote);
        }

        /// <summary>
        /// Closes a quote taken over into an AR document, with the status and reason it closes on
        /// (an empty one leaves the stored value).
        /// </summary>
        public string UpdateTranferAR(string docNumber, string statusTypeCode, string reasonCode)
        {
            // bitCleared is set every time; an empty status or reason code keeps the stored value.
            var quote = Quote(docNumber);
            quote.bitCleared = true;
            quote.strStatusTypeCode = string.IsNullOrEmpty(statusTypeCode) ? quote.strStatusTypeCode : statusTypeCode;
            quote.strSOReasonCode = string.IsNullOrEmpty(reasonCode) ? quote.strSOReasonCode : reasonCode;
            return SaveQuote(quote);
        }

        /// <summary>Approves or declines a quote (tblCoOpt.bitFHQRequireApproval), naming who did.</summary>
        public string UpdateOrderDocQ(string docNumber, string userName, bool isApproved)
        {
            // The two flags are always opposite, and the approver and time are recorded on a
            // decline too.
            var quote = Quote(docNumber);
            quote.bitApproved = isApproved;
            quote.bitDeclined = !isApproved;
            quote.strApprovedBy = userName;
            quote.dteApprovedDate = DateTime.Now;
            return SaveQuote(quote);
        }

        /// <summary>Marks the quote removed through the procedure that clears converted quotes.</summary>
        public string RemoveDocument(string docNumber, string userName, string reasonCode)
        {
            // The reason update and the procedure commit together; if the procedure throws,
            // Complete is skipped and the saved reason rolls back.
            using (var transaction = new TransactionScope())
            {
                var quote = Quote(docNumber);
                if (!string.IsNullOrEmpty(reasonCode))
                {
                    quote.strSOReasonCode = reasonCode;
                    SaveQuote(quote);
                }
                // Parameters follow the same shared-context order as the other procedure calls.
                _dBContext.ProcedureName = "UpdateQuoteAsRemoved";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Date", DateTime.Now);
                _dBContext.AddParameters("User", userName);
                _dBContext.AddParameters("QuoteDocNumber", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                transaction.Complete();
            }
            return "Done";
        }

        /// <summary>
        /// Saves a freehand quote: its header in tblOrderDocQ and its lines in tblOrderDocQDT (an
        /// existing quote's lines are replaced). A new quote takes the next quote system number,
        /// "QS-" and the user's prefix before it, nine digits padded. Failures come back in
        /// ExceptionData, the lines are checked before anything is written.
        /// </summary>
        public SalesHelperEntity ProcessDocument(SalesHelperEntity salesHelperEntity)
        {
            // Every failure, validation included, is caught and returned in ExceptionData instead
            // of thrown, so callers must check it.
            try
            {
                // CustName is used first; CustomerNumber is the fallback when CustName is blank.
                var customer = string.IsNullOrWhiteSpace(salesHelperEntity.CustName) ? salesHelperEntity.CustomerNumber : salesHelperEntity.CustName;
                if (string.IsNullOrWhiteSpace(customer))
                {
                    throw new InvalidUserOperationException(Palladium.Common.Shared.ExceptionMessage.CustomerSelectionValidation);
                }
                // Lines without a part number are dropped here and never stored, so they take no
                // line number.
                var lines = (salesHelperEntity.FreehandEntites ?? new ObservableCollection<FreehandQuotesEntity>())
                    .Where(l => !string.IsNullOrWhiteSpace(l.PartNumber)).ToList();
                if (lines.Count == 0)
                {
                    throw new InvalidUserOperationException(Palladium.Common.Shared.ExceptionMessage.InvalidLineMessage);
                }
                // Only a quantity of exactly 0 is refused, and the message names the first such
                // part.
                var noQuantity = lines.FirstOrDefault(l => l.Qty == 0);
                if (noQuantity != null)
                {
                    throw new InvalidUserOperationException(string.Format(Palladium.Common.Shared.ExceptionMessage.QtyMissingMessage, noQuantity.PartNumber));
                }
                salesHelperEntity.TotalCost = lines.Sum(l => l.Cost * l.Qty);
                salesHelperEntity.TotalMarkup = lines.Sum(l => l.LineTotExc) - salesHelperEntity.TotalCost;

                using (var transaction = new TransactionScope())
                {
                    string OrNull(string value) => string.IsNullOrEmpty(value) ? null : value;
                    // The counter row is read inside the transaction, so its update commits or
                    // rolls back with the quote.
                    var lastIDs = _dBContext.Repository<tblLastID>().Table().FirstOrDefault();
                    if (string.IsNullOrWhiteSpace(salesHelperEntity.DocumentNumber))
                    {
                        // E.g. a stored 41 with user prefix X1 gives "QS-X1-000000042"; PadLeft
                        // never cuts numbers longer than nine digits.
                        var next = (lastIDs?.lngQuSysNumber ?? 0) + 1;
                        var userPrefix = string.IsNullOrWhiteSpace(salesHelperEntity.QuSysNumber) ? string.Empty : salesHelperEntity.QuSysNumber + "-";
                        salesHelperEntity.NextQuoteSystemNumber = next;
                        salesHelperEntity.DocumentNumber = QuotePrefix + "-" + userPrefix + next.ToString().PadLeft(9, '0');
                    }
                    // The counter only moves forward, so saving an older quote with a lower
                    // NextQuoteSystemNumber leaves it as it is. It is written only when a
                    // tblLastID row exists.
                    if (lastIDs != null && salesHelperEntity.NextQuoteSystemNumber > lastIDs.lngQuSysNumber)
                    {
                        lastIDs.lngQuSysNumber = salesHelperEntity.NextQuoteSystemNumber;
                        _dBContext.Repository<tblLastID>().Update(lastIDs);
                    }

                    var docNumber = salesHelperEntity.DocumentNumber;
                    // An existing quote keeps its dteSystemDate and is updated in place; a new one
                    // is stamped with the current time.
                    var quote = _dBContext.Repository<tblOrderDocQ>().Get(q => q.strOrdDocID == docNumber);
                    var isNew = quote == null;
                    if (isNew)
                    {
                        quote = new tblOrderDocQ { strOrdDocID = docNumber, dteSystemDate = DateTime.Now };
                    }
                    else
                    {
                        // The old lines are deleted before the new ones are inserted, so numbering
                        // restarts at 1 and no stale line survives a shorter save.
                        _dBContext.Repository<tblOrderDocQDT>().Delete(d => d.strOrdDocID == docNumber);
                    }
                    quote.dteJournalDate = salesHelperEntity.JournalDate;
                    quote.dteRequired = salesHelperEntity.Required;
                    quote.strUserName = salesHelperEntity.UserName;
                    // Stores the customer resolved above, which may come from CustomerNumber.
                    quote.strCustName = customer;
                    quote.strSoldTo = salesHelperEntity.SoldTo;
                    quote.strShipTo = salesHelperEntity.ShipTo;
                    quote.strReference = salesHelperEntity.Reference;
                    quote.strNotes = salesHelperEntity.Notes;
                    quote.strAddInfo = salesHelperEntity.AdditionalInfo;
                    quote.strSalesName = OrNull(salesHelperEntity.SelectedSalesPerson);
                    // The department is stored as given, while the blank text fields here become
                    // null through OrNull.
                    quote.intDept = salesHelperEntity.Dept;
                    quote.strTerm = OrNull(salesHelperEntity.Term);
                    quote.strCurrency = OrNull(salesHelperEntity.CurrencyCode);
                    quote.bitIsForeign = salesHelperEntity.IsForeign;
                    quote.decExchange = salesHelperEntity.ExchangeValue;
                    quote.decSubTotal = salesHelperEntity.SubTotal;
                    quote.decVAT = salesHelperEntity.VAT;
                    quote.decTotal = salesHelperEntity.Total;
                    quote.decSubTotalF = salesHelperEntity.SubTotalForeign;
                    quote.decVATF = salesHelperEntity.VATForeign;
                    quote.decTotalF = salesHelperEntity.TotalForeign;
                    quote.decDiscPerc = salesHelperEntity.DiscountPercentage;
                    quote.decDiscAmt = salesHelperEntity.DiscountAmount;
                    quote.decDiscAmtF = salesHelperEntity.DiscountAmountForeign;
                    quote.decDeliveryCost = salesHelperEntity.DeliveryCost;
                    quote.decDeliveryCostF = salesHelperEntity.DeliveryCostForeign;
                    quote.strDelMethodCode = OrNull(salesHelperEntity.SelectedDeliveryMethod);
                    quote.strStatusTypeCode = OrNull(salesHelperEntity.StatusTypeCode);
                    quote.strSubFormated = salesHelperEntity.SubFormatted;
                    quote.strVATFormatted = salesHelperEntity.VATFormatted;
                    quote.strTotFormatted = salesHelperEntity.TotalFormatted;
                    quote.strDiscFormatted = salesHelperEntity.DiscountFormatted;
                    quote.strDeliveryCostFormatted = salesHelperEntity.DeliveryCostFormatted;
                    quote.decTotalCost = salesHelperEntity.TotalCost;
                    quote.decTotalMarkup = salesHelperEntity.TotalMarkup;
                    quote.decTotalWeight = salesHelperEntity.TotalWeight;
                    quote.decTotalVolWeight = salesHelperEntity.TotalVolWeight;
                    if (isNew)
                    {
                        _dBContext.Repository<tblOrderDocQ>().Insert(quote);
                    }
                    else
                    {
                        _dBContext.Repository<tblOrderDocQ>().Update(quote);
                    }

                    // Line numbers run 1, 2, 3 in list order over the kept lines only.
                    int lineNo = 0;
                    foreach (var line in lines)
                    {
                        _dBContext.Repository<tblOrderDocQDT>().Insert(new tblOrderDocQDT
                        {
                            strOrdDocID = docNumber, intLineNo = ++lineNo, strPartNumber = line.PartNumber, strLocation = line.Location,
                            strPartDesc = line.PartDesc, strPartExtendedDesc = line.PartExtendedDesc, decQty = line.Qty, strUnit = line.Unit,
                            decCost = line.Cost, decMarkUp = line.MarkUp, decPriceEaExc = line.PriceEaExc, decLineTotExc = line.LineTotExc,
                            decLineTaxAmt = line.LineTaxAmt, decPriceEaInc = line.PriceEaInc, decLineTotInc = line.LineTotInc,
                            strTaxCode = line.TaxCode, strCurrency = OrNull(salesHelperEntity.CurrencyCode), bitIsForeign = salesHelperEntity.IsForeign,
                            decPriceEaExcF = line.PriceEaExcF, decLineTotExcF = line.LineTotExcF, decLineTaxAmtF = line.LineTaxAmtF,
                            decEaIncTaxF = line.EaIncTaxF, decTotIncTaxF = line.TotIncTaxF, decTotalCost = line.Cost * line.Qty,
                            decLineDiscPerc = line.LineDiscPerc, decLineDiscAmt = line.LineDiscAmt, decLineDiscAmtF = line.LineDiscAmtF,
                            strVendName = line.VendName, bitDiscountTax = line.IsDiscountTax, strSalesName = OrNull(line.SalesName),
                            decItemWeight = line.ItemWeight, decVolumetricWeight = line.VolumetricWeight, bitContainerItem = line.IsContainerItem,
                            bitDelCost = line.IsDelCost, intBillingMethod = line.BillingMethod, uidTransactionFieldID = line.TransactionFieldID
                        });
                    }
                    // There is a single Save for the counter, header and lines. If it throws,
                    // Complete is never reached and the scope rolls everything back.
                    _dBContext.Save();
                    transaction.Complete();
                }
            }
            catch (Exception ex)
            {
                // DocumentNumber and NextQuoteSystemNumber may already be filled in here even
                // though nothing was stored.
                salesHelperEntity.ExceptionData = ex;
            }
            return salesHelperEntity;
        }
        #endregion
    }
}
