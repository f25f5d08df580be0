/*
 * Reads the sales and purchase documents of a single user within a date range for display. Each
 * public method filters one table by user name and journal date, sorts newest first and projects
 * each row into the shared DisplayDocsTransEntity shape. Sales orders and quotes share one private
 * query that differs only in the document type it filters on. Every method turns the inclusive day
 * range into a half-open range of whole days before querying. Each one materialises a list, so the
 * caller gets finished rows rather than a deferred query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService
{
    /// <summary>
    /// The documents behind the home page's sales and purchase counts: those of one user whose
    /// journal date lies from startDate to endDate (both days included), newest first. Sales
    /// orders and quotes are the order documents of that DocType; purchase orders are the
    /// purchase order documents of type 1; purchase quotes are the requests for quotation.
    /// </summary>
    public class SalesPurchaseDocumentsService : BaseService
    {
        public SalesPurchaseDocumentsService() : base(false) { }

        public IEnumerable<DisplayDocsTransEntity> GetSalesInvoiceDocuments(string userName, DateTime startDate, DateTime endDate)
        {
            // Times of day are dropped and the end is moved to the next midnight, so the whole
            // last day counts. For example, a start of 3 March 14:30 and an end of 5 March 09:00
            // give from = 3 March 00:00 and to = 6 March 00:00. A document at 5 March 23:59 is
            // then included.
            DateTime from = startDate.Date, to = endDate.Date.AddDays(1);
            // Filtering, ordering and projection are all built on the queryable table before
            // ToList runs them. A document with no journal id is reported with JournalID 0.
            return _dBContext.Repository<tblInvoiceDoc>().Table()
                .Where(d => d.strUserName == userName && d.dteJournalDate >= from && d.dteJournalDate < to)
                .OrderByDescending(d => d.dteJournalDate)
                .Select(d => new DisplayDocsTransEntity { DocumentNumber = d.strInvDocID, JournalDate = d.dteJournalDate, RequiredDate = d.dteRequired, VendCustName = d.strCustName, SourceReference = d.strReference, Total = d.decTotal, IsForeign = d.bitIsForeign, Currency = d.strCurrency, TotalF = d.decTotalF, JournalID = d.lngJourID ?? 0 })
                .ToList();
        }

        /// <summary>
        /// Sales orders and quotes differ only in the DocType value passed to the shared query.
        /// </summary>
        public IEnumerable<DisplayDocsTransEntity> GetSalesOrderDocuments(string userName, DateTime startDate, DateTime endDate)
        {
            return GetOrderDocuments(userName, startDate, endDate, (byte)OrderDocTypeEnum.SalesOrder);
        }

        public IEnumerable<DisplayDocsTransEntity> GetSalesQuoteDocuments(string userName, DateTime startDate, DateTime endDate)
        {
            return GetOrderDocuments(userName, startDate, endDate, (byte)OrderDocTypeEnum.Quote);
        }

        public IEnumerable<DisplayDocsTransEntity> GetPurchaseInvoiceDocuments(string userName, DateTime startDate, DateTime endDate)
        {
            DateTime from = startDate.Date, to = endDate.Date.AddDays(1);
            // This matches the sales invoice query, but on the purchase invoice table with the
            // vendor's name in place of the customer's.
            return _dBContext.Repository<tblInvoiceDocP>().Table()
                .Where(d => d.strUserName == userName && d.dteJournalDate >= from && d.dteJournalDate < to)
                .OrderByDescending(d => d.dteJournalDate)
                .Select(d => new DisplayDocsTransEntity { DocumentNumber = d.strInvPDocID, JournalDate = d.dteJournalDate, RequiredDate = d.dteRequired, VendCustName = d.strVendName, SourceReference = d.strReference, Total = d.decTotal, IsForeign = d.bitIsForeign, Currency = d.strCurrency, TotalF = d.decTotalF, JournalID = d.lngJourID ?? 0 })
                .ToList();
        }

        public IEnumerable<DisplayDocsTransEntity> GetPurchaseOrderDocuments(string userName, DateTime startDate, DateTime endDate)
        {
            DateTime from = startDate.Date, to = endDate.Date.AddDays(1);
            // Only type 1 order documents count as purchase orders. JournalID is not set here, so
            // it keeps the entity's default value.
            return _dBContext.Repository<tblOrderDocP>().Table()
                .Where(d => d.strUserName == userName && d.intDocType == 1 && d.dteJournalDate >= from && d.dteJournalDate < to)
                .OrderByDescending(d => d.dteJournalDate)
                .Select(d => new DisplayDocsTransEntity { DocumentNumber = d.strOrdPDocID, JournalDate = d.dteJournalDate, RequiredDate = d.dteRequired, VendCustName = d.strVendName, SourceReference = d.strReference, Total = d.decTotal, IsForeign = d.bitIsForeign, Currency = d.strCurrency, TotalF = d.decTotalF })
                .ToList();
        }

        public IEnumerable<DisplayDocsTransEntity> GetPurchaseQuoteDocuments(string userName, DateTime startDate, DateTime endDate)
        {
            DateTime from = startDate.Date, to = endDate.Date.AddDays(1);
            // Requests for quotation fill only the number, the dates and the reference; name,
            // totals and currency are left at their defaults.
            return _dBContext.Repository<tblOrderDocRFQ>().Table()
                .Where(d => d.strUserName == userName && d.dteJournalDate >= from && d.dteJournalDate < to)
                .OrderByDescending(d => d.dteJournalDate)
                .Select(d => new DisplayDocsTransEntity { DocumentNumber = d.strOrdRFQDocID, JournalDate = d.dteJournalDate, RequiredDate = d.dteRequired, SourceReference = d.strReference })
                .ToList();
        }

        /// <summary>
        /// docType is compared with intDocType, so each OrderDocTypeEnum value passed in selects
        /// one kind of order document.
        /// </summary>
        private IEnumerable<DisplayDocsTransEntity> GetOrderDocuments(string userName, DateTime startDate, DateTime endDate, byte docType)
        {
            DateTime from = startDate.Date, to = endDate.Date.AddDays(1);
            return _dBContext.Repository<tblOrderDoc>().Table()
                .Where(d => d.strUserName == userName && d.intDocType == docType && d.dteJournalDate >= from && d.dteJournalDate < to)
                .OrderByDescending(d => d.dteJournalDate)
                .Select(d => new DisplayDocsTransEntity { DocumentNumber = d.strOrdDocID, JournalDate = d.dteJournalDate, RequiredDate = d.dteRequired, VendCustName = d.strCustName, SourceReference = d.strReference, Total = d.decTotal, IsForeign = d.bitIsForeign, Currency = d.strCurrency, TotalF = d.decTotalF })
                .ToList();
        }
    }
}
