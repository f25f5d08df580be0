/*
 * Maps a batch of incoming AR sales documents into SalesHelperEntity objects that the sales
 * posting code works with. It checks each header field and each line against length limits,
 * company options and inventory data along the way. Company notes and the home currency are read
 * once per call and shared by every document. Each document then runs inside its own try block, so
 * an exception moves that document, with its message, to the invalid list, and the loop carries on
 * with the next one. Within a document the order is fixed: number and dates, customer, addresses,
 * header fields, currency and amounts, lines with bins, serials and bill-of-materials components,
 * then tax, header discount and delivery cost. Each later step reads the totals left by the
 * earlier ones.
 */
using Newtonsoft.Json;
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.PointOfSale;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.SoapAPI.AP;
using Palladium.Entities.SoapAPI.AR;
using Customer = Palladium.Entities.SoapAPI.AR.Customer;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// Returns the documents that mapped without error, and hands back the failed ones through
        /// invalidDocumentList, each with the exception text in ExceptionMessage. documentType
        /// decides four things: which numbering counter is used or updated, whether the credit-note
        /// sign rules apply, whether lines become FreehandQuotesEntity or SalesEntity rows, and
        /// whether bins and serials are processed. newCustomers belongs to the caller and must not
        /// be null, because this method adds an entry to it for every customer it creates while
        /// mapping.
        /// </summary>
        private List<SalesHelperEntity> MapSalesDocuments(List<Entities.SoapAPI.AR.Document> documents, ARSalesType documentType, out List<SalesHelperEntity> invalidDocumentList, Dictionary<string, string> newCustomers)
        {
            // *********** CommonOptions *********************
            CoOptEntity mCoOptEntity = _objCommonService.GetDefaultNotes();
            List<CurrencyEntity> mListCurrencyEntity = _objCurrencyService.GetCurrenciesADO().ToList();
            // The home currency code. Each document's currency is compared with it to set
            // IsForeign, and a newly created customer that sends no currency code gets this one.
            string currentCurrency = _objCommonService.GetHomeCurrency();

            // Separate result and failure lists. A document lands in exactly one of them,
            // depending on whether its mapping reaches the add at the end of the per-document try.
            List<SalesHelperEntity> mListSalesHelperEntityResult = new List<SalesHelperEntity>();
            List<SalesHelperEntity> mListSalesHelperEntityInvalid = new List<SalesHelperEntity>();

            try
            {
                // Declared outside the loop so the per-document catch can still reach the entity
                // being filled when the exception was raised, and return it with the message.
                SalesHelperEntity mSalesHelperEntity = null;
                foreach (var mSalesDocumentEntity in documents)
                {
                    // Per-document guard: a failure anywhere below sends only this document to the
                    // invalid list and leaves documents already mapped as they are. The catch does
                    // not undo work already done through service calls for this document, such as
                    // a created customer or inventory item.
                    try
                    {
                        // Every collection is created up front, so later steps can add to them
                        // without null checks even when a document has no lines, bins or serials.
                        mSalesHelperEntity = new SalesHelperEntity();
                        //************ Main Line Items ****************
                        mSalesHelperEntity.SalesEntities = new ObservableCollection<SalesEntity>();
                        mSalesHelperEntity.FreehandEntites = new ObservableCollection<FreehandQuotesEntity>();
                        mSalesHelperEntity.ListInvBinExtRowid = new List<InvExtBinEntity>();
                        mSalesHelperEntity.SerialNumberAdjusts = new List<SerialNumberAdjustEntity>();
                        mSalesHelperEntity.AuthorizeTrackingList = new List<AuthorizeTrackingEntity>();
                        mSalesHelperEntity.OptionalFieldsValue = new List<AutoCompleteEntity>();
                        // Stores documentType cast to a byte. The serial, credit-note and delivery
                        // checks further down compare this byte with values of the TransactionType
                        // enum rather than with documentType itself.
                        mSalesHelperEntity.TransactionType = (byte)documentType;
                        //*************** Default values *********************
                        decimal mExchangeRate = 1;
                        decimal Tax = 0;
                        decimal subTotal = 0;
                        decimal Total = 0;
                        mSalesHelperEntity.UserName = mSalesDocumentEntity.UserName;
                        mSalesHelperEntity.REName = "";
                        // A null DocNo becomes an empty string here. If automatic numbering below
                        // returns nothing, the document keeps that empty number.
                        mSalesHelperEntity.DocumentNumber = mSalesDocumentEntity.DocNo ?? string.Empty;
                        mSalesHelperEntity.IsSalesOrder = documentType == ARSalesType.SalesOrder;
                        mSalesHelperEntity.PL_MulticurrencyEnabled = true;
                        mSalesHelperEntity.ListBOM = new List<InvBOMEntity>();
                        mSalesHelperEntity.ListInvBinExtRowIdBOM = new List<InvExtBinEntity>();
                        // Without a supplied number, one is generated. With one, the number is
                        // kept as sent and its numeric part is written into the counter field that
                        // matches the document type.
                        if (string.IsNullOrEmpty(mSalesDocumentEntity.DocNo))
                        {
                            #region Get Next Document Number
                            // Freehand quotes draw from their own system counter and get a "QS-"
                            // prefix. NextQuoteSystemNumber keeps the raw counter alongside the
                            // formatted number.
                            if (documentType == ARSalesType.FreehandQoutes)
                            {
                                long QuoteSysNumber = _objFreehandQuotesService.GetQuoteSysNumber();
                                mSalesHelperEntity.DocumentNumber = GetDocumentNumber(QuoteSysNumber, string.Empty, "QS-");
                                mSalesHelperEntity.NextQuoteSystemNumber = QuoteSysNumber;
                            }
                            else
                            {
                                // Other types load all the next-number counters in one call and
                                // let GetNextDocNumber build the number from the helper, whose
                                // TransactionType is already set. Only the first returned value is
                                // used, and a null or empty result leaves DocumentNumber empty.
                                LastIDEntity lastId = _objSalesService.GetNextDocNumbersSales();
                                mSalesHelperEntity.NextInvoiceNumber = lastId.InvNumber;
                                mSalesHelperEntity.NextSONumber = lastId.SONumber;
                                mSalesHelperEntity.NextQuoteNumber = lastId.QuoteNumber;
                                mSalesHelperEntity.NextCNNumber = lastId.CNNumber;
                                mSalesHelperEntity.NextCRNumber = lastId.CRNumber;
                                var nextDocumentNumber = CommonFunctions.GetNextDocNumber(mSalesHelperEntity, 0, 1);
                                if (nextDocumentNumber != null && nextDocumentNumber.Count >= 1)
                                {
                                    mSalesHelperEntity.DocumentNumber = Convert.ToString(nextDocumentNumber[0]);
                                }
                            }
                        }
                        else
                        {
                            // A supplied number longer than 50 characters fails the document
                            // before any lookup is made.
                            if (mSalesDocumentEntity.DocNo.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for document number is 50.");
                            }
                            mSalesHelperEntity.DocumentNumber = mSalesDocumentEntity.DocNo;
                            // Only the counter field that matches documentType is set from the
                            // supplied number. A type not listed here leaves every counter
                            // untouched.
                            switch (documentType)
                            {
                                case ARSalesType.Invoice:
                                    mSalesHelperEntity.NextInvoiceNumber = ExtractLastIDFromDocNumber(mSalesHelperEntity.DocumentNumber);
                                    break;
                                case ARSalesType.SalesOrder:
                                    mSalesHelperEntity.NextSONumber = ExtractLastIDFromDocNumber(mSalesHelperEntity.DocumentNumber);
                                    break;
                                case ARSalesType.Quote:
                                    mSalesHelperEntity.NextQuoteNumber = ExtractLastIDFromDocNumber(mSalesHelperEntity.DocumentNumber);
                                    break;
                                case ARSalesType.CreditRequest:
                                    mSalesHelperEntity.NextCRNumber = ExtractLastIDFromDocNumber(mSalesHelperEntity.DocumentNumber);
                                    break;
                                case ARSalesType.CreditNote:
                                    mSalesHelperEntity.NextCNNumber = ExtractLastIDFromDocNumber(mSalesHelperEntity.DocumentNumber);
                                    break;
                                case ARSalesType.FreehandQoutes:
                                    mSalesHelperEntity.NextQuoteSystemNumber = ExtractLastIDFromDocNumber(mSalesHelperEntity.DocumentNumber);
                                    break;
                                default:
                                    break;
                            }
                        }
                        #endregion Next Document Number
                        // Links to existing quotes or sales orders, and the temporary GUID, start
                        // empty. Nothing later in this method sets them.
                        mSalesHelperEntity.ExistingQuoteNumber = string.Empty;
                        mSalesHelperEntity.ExistingSoNumber = string.Empty;
                        mSalesHelperEntity.TempGuid = string.Empty;
                        #region DocDate
                        // The date goes through a string so the parse works whatever the source
                        // type is. An absent or unparsable date fails the document, because
                        // JournalDate later drives the exchange-rate lookup, the linked accounts,
                        // the bill-of-materials lookup and component pricing.
                        if (!DateTime.TryParse(Convert.ToString(mSalesDocumentEntity.DocDate), out DateTime DocDate))
                        {
                            throw new InvalidUserOperationException("Document Date is required.");
                        }
                        mSalesHelperEntity.JournalDate = DocDate;
                        #endregion DocDate
                        #region ReqDate
                        // A missing or unparsable required date falls back to the document date
                        // plus ReqRec days. For example, a ReqRec of 30 sets it 30 days after
                        // DocDate.
                        if (!DateTime.TryParse(Convert.ToString(mSalesDocumentEntity.ReqDate), out DateTime ReqDate))
                        {
                            ReqDate = DocDate.AddDays((double)mCoOptEntity.ReqRec);
                        }
                        mSalesHelperEntity.Required = ReqDate;
                        #endregion ReqDate
                        #region CustomerDetails
                        // Freehand quotes may leave out the customer number. Every other document
                        // type must send one.
                        if (documentType != ARSalesType.FreehandQoutes && string.IsNullOrEmpty(mSalesDocumentEntity.CustNumber))
                        {
                            throw new InvalidUserOperationException("Customer Number is required.");
                        }
                        if (mSalesDocumentEntity.CustNumber.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for customer number is 50.");
                        }
                        // An unknown customer is created through this class's Customers method and
                        // then read back. The number doubles as the name, and the currency is the
                        // one on the document or, if none is sent, the home currency. If the
                        // read-back still finds nothing, the document fails.
                        CustomerEntity customer = _objCommonService.GetCustomerDetails(mSalesDocumentEntity.CustNumber);
                        if (customer == null)
                        {
                            List<Customer> Customers = new List<Customer>();
                            Customer c = new Customer() { Number = mSalesDocumentEntity.CustNumber, Name = mSalesDocumentEntity.CustNumber, CurrencyCode = !string.IsNullOrEmpty(mSalesDocumentEntity.CurrencyCode) ? mSalesDocumentEntity.CurrencyCode : currentCurrency };
                            Customers.Add(c);
                            if (this.Customers(Customers).Success >= 1)
                            {
                                customer = _objCommonService.GetCustomerDetails(mSalesDocumentEntity.CustNumber);
                                if (customer == null)
                                {
                                    throw new InvalidUserOperationException("Customer details not found.");
                                }
                                else
                                {
                                    // Keyed by document number. Dictionary.Add throws
                                    // ArgumentException when that number is already a key, and
                                    // that exception sends this document to the invalid list.
                                    newCustomers.Add(mSalesHelperEntity.DocumentNumber, customer.CustomerName);
                                }
                            }
                        }
                        // CustName is set only when the record has a name. The reference check
                        // below passes this same value to its duplicate lookup.
                        if (customer != null && !string.IsNullOrEmpty(customer.CustomerName))
                        {
                            mSalesHelperEntity.CustName = customer.CustomerName;
                        }
                        mSalesHelperEntity.OldCustomerName = string.Empty;
                        #endregion CustomerDetails
                        #region SoldTo
                        string SoldTo;
                        // When the request sends no sold-to text, it is built from the customer
                        // record. Either way the result must fit in 500 characters.
                        if (string.IsNullOrEmpty(mSalesDocumentEntity.SoldTo))
                        {
                            SoldTo = CreateSoldTo(customer);
                            if (SoldTo.Length > 500)
                            {
                                throw new InvalidUserOperationException("The max length for sold to is 500.");
                            }
                            mSalesHelperEntity.SoldTo = SoldTo;
                        }
                        else
                        {
                            if (mSalesDocumentEntity.SoldTo.Length > 500)
                            {
                                throw new InvalidUserOperationException("The max length for sold to is 500.");
                            }
                            // Only "&amp;" is decoded, and only in addresses supplied in the
                            // request. Addresses built from the customer record are used as built.
                            mSalesHelperEntity.SoldTo = mSalesDocumentEntity.SoldTo.Replace("&amp;", "&");
                        }
                        #endregion SoldTo
                        #region ShipTo
                        string ShipTo;
                        // Follows the same rules as sold-to: built from the customer when blank,
                        // limited to 500 characters, and "&amp;" decoded only in text that the
                        // request supplied.
                        if (string.IsNullOrEmpty(mSalesDocumentEntity.ShipTo))
                        {
                            ShipTo = CreateShipTo(customer);
                            if (ShipTo.Length > 500)
                            {
                                throw new InvalidUserOperationException("The max length for ship to is 500.");
                            }
                            mSalesHelperEntity.ShipTo = ShipTo;
                        }
                        else
                        {
                            if (mSalesDocumentEntity.ShipTo.Length > 500)
                            {
                                throw new InvalidUserOperationException("The max length for ship to is 500.");
                            }
                            mSalesHelperEntity.ShipTo = mSalesDocumentEntity.ShipTo.Replace("&amp;", "&");
                        }
                        #endregion ShipTo
                        #region Reference
                        // A reference longer than 50 characters always fails. A blank reference is
                        // allowed unless companyOptions.RefReq is 2.
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Reference) && mSalesDocumentEntity.Reference.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for reference is 50.");
                        }
                        if (string.IsNullOrWhiteSpace(mSalesDocumentEntity.Reference) && companyOptions.RefReq == 2)
                        {
                            throw new InvalidUserOperationException("Your System Administrator has determined that Reference Numbers cannot be left Blank. Please Add the appropriate Reference Number and try again.");
                        }
                        // When RefChk is 2, a non-blank reference must not appear on another
                        // document of the same type for this customer name; quotes skip the check.
                        // The document's own number is left out, so resending an existing document
                        // with its reference is not a clash. Clashing numbers are joined with
                        // trailing spaces: INV-7 and INV-9 give "...also appears in: INV-7 INV-9
                        // ."
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Reference) && mSalesDocumentEntity.Reference.Length > 0 && companyOptions.RefChk == 2 && documentType != ARSalesType.Quote) //Check the reference used earlier
                        {
                            // This try covers both the lookup and the clash error. Any failure
                            // here, lookup errors included, comes out as an
                            // InvalidUserOperationException carrying the original message.
                            try
                            {
                                IEnumerable<string> docList = _objSalesService.GetDocumentsUsingReference(documentType,
                                        mSalesDocumentEntity.Reference, mSalesHelperEntity.CustName);

                                if (docList != null)
                                {
                                    StringBuilder sbDocList = new StringBuilder();
                                    foreach (string doc in docList)
                                    {
                                        if (mSalesHelperEntity.DocumentNumber != doc)
                                        {
                                            sbDocList.Append(doc);
                                            sbDocList.Append(" ");
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(Convert.ToString(sbDocList)))
                                    {
                                        throw new InvalidUserOperationException(string.Format("Your system administrator has determined that reference numbers cannot be used twice. This reference number also appears in: {0}.", sbDocList));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new InvalidUserOperationException(ex.Message);
                            }
                        }
                        mSalesHelperEntity.Reference = mSalesDocumentEntity.Reference;
                        #endregion Reference
                        decimal tempNum;
                        #region SubTotal
                        // Amounts are rounded to two places with Math.Round's default
                        // round-half-to-even rule, so 10.005 becomes 10.00 and 10.015 becomes
                        // 10.02. Credit notes carry negative amounts, so a positive subtotal, tax
                        // or total rejects them.
                        subTotal = Math.Round(mSalesDocumentEntity.SubTotal, 2);
                        if (documentType == ARSalesType.CreditNote && subTotal > 0)
                        {
                            throw new InvalidUserOperationException("Subtotal cannot be greater than zero.");
                        }
                        mSalesHelperEntity.SubTotal = subTotal;
                        #endregion SubTotal
                        #region DiscountPerc
                        // A missing header discount counts as zero. Only a value above zero
                        // triggers the discount step after the tax calculation.
                        mSalesHelperEntity.DiscountPercentage = mSalesDocumentEntity.DiscountPerc ?? 0;
                        #endregion DiscountPerc
                        #region Tax
                        // Rounded and sign-checked in the same way as the subtotal. The
                        // Calculations step may convert this value again, and CalculateTax and the
                        // discount and delivery steps later change VAT.
                        Tax = Math.Round(mSalesDocumentEntity.Tax, 2);
                        if (documentType == ARSalesType.CreditNote && Tax > 0)
                        {
                            throw new InvalidUserOperationException("Tax cannot be greater than zero.");
                        }
                        mSalesHelperEntity.VAT = Tax;
                        #endregion Tax
                        #region Total
                        // Rounded and sign-checked in the same way as the subtotal. The discount
                        // and delivery steps rebuild Total when they apply.
                        Total = Math.Round(mSalesDocumentEntity.Total, 2);
                        if (documentType == ARSalesType.CreditNote && Total > 0)
                        {
                            throw new InvalidUserOperationException("Total cannot be greater than zero.");
                        }
                        mSalesHelperEntity.Total = Total;
                        #endregion Total
                        #region Notes
                        // Notes may be up to 4000 characters. Blank notes are stored as sent.
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Notes) && mSalesDocumentEntity.Notes.Length > 4000)
                        {
                            throw new InvalidUserOperationException("The max length for notes is 4000.");
                        }
                        mSalesHelperEntity.Notes = mSalesDocumentEntity.Notes;
                        #endregion Notes
                        #region Sales Person
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.SalesName) && mSalesDocumentEntity.SalesName.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for sales name is 50.");
                        }
                        string SalesName = mSalesDocumentEntity.SalesName;
                        // SalesPersonReq comes from the default-notes options read before the
                        // loop, not from companyOptions. When it is 2, a blank or whitespace-only
                        // salesperson fails the document.
                        if (string.IsNullOrWhiteSpace(SalesName) && mCoOptEntity.SalesPersonReq == 2)
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.SalesPersonRequired);
                        }
                        mSalesHelperEntity.SelectedSalesPerson = SalesName;
                        #endregion Sales Person
                        #region AdditionalInfo
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.AdditionalInfo) && mSalesDocumentEntity.AdditionalInfo.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for additional info is 50.");
                        }
                        mSalesHelperEntity.AdditionalInfo = mSalesDocumentEntity.AdditionalInfo;
                        #endregion AdditionalInfo
                        #region CurrencyDetails
                        // Currency codes may be at most three characters. A blank code means the
                        // customer's currency is used.
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.CurrencyCode) && mSalesDocumentEntity.CurrencyCode.Length > 3)
                        {
                            throw new InvalidUserOperationException("The max length for currency code is 3.");
                        }
                        // The document currency is the one sent, or the customer's if none is
                        // sent, and IsForeign compares it with the home currency. This value picks
                        // the exchange rate below. The CheckTermCode step later forces the
                        // currency to the customer's and recomputes IsForeign.
                        mSalesHelperEntity.CurrencyCode = !string.IsNullOrEmpty(mSalesDocumentEntity.CurrencyCode) ? mSalesDocumentEntity.CurrencyCode : customer.Currency;
                        mSalesHelperEntity.PL_HomeCurrencyCode = currentCurrency;
                        mSalesHelperEntity.CustomerCurrencyCode = customer.Currency;
                        mSalesHelperEntity.IsForeign = mSalesHelperEntity.CurrencyCode != currentCurrency;
                        mSalesHelperEntity.SelectedCurrencyCode = mSalesHelperEntity.CurrencyCode;
                        // A foreign document uses the sent rate when it is non-zero, and otherwise
                        // the stored rate for the journal date.
                        if (mSalesHelperEntity.IsForeign && ((mSalesDocumentEntity.ExchangeRate == null || mSalesDocumentEntity.ExchangeRate == 0)))
                        {
                            mExchangeRate = Convert.ToDecimal(_objCommonService.GetExchangeRate(mSalesHelperEntity.CurrencyCode, Convert.ToDateTime(mSalesHelperEntity.JournalDate)));
                        }
                        else if (mSalesHelperEntity.IsForeign)
                        {
                            mExchangeRate = mSalesDocumentEntity.ExchangeRate.Value;
                        }
                        // Set here for the currency as requested. The Calculations step keeps
                        // mExchangeRate for foreign documents and resets the value to 1 for
                        // home-currency ones.
                        mSalesHelperEntity.ExchangeValue = mExchangeRate;
                        #endregion CurrencyDetails

                        #region CreditNoteReason
                        // The reason is checked only on credit notes that send one. It must equal
                        // an existing CNReasonCode exactly, using case-sensitive string
                        // comparison. An empty list of reason codes fails the document rather than
                        // letting any reason through.
                        if (documentType == ARSalesType.CreditNote && !string.IsNullOrEmpty(mSalesDocumentEntity.CreditNoteReason))
                        {
                            if (!string.IsNullOrEmpty(mSalesDocumentEntity.CreditNoteReason) && mSalesDocumentEntity.CreditNoteReason.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for credit note reason is 50.");
                            }
                            List<CreditNoteReasonCodesEntity> listCNReason = _objCreditNoteReasonCodesService.GetAllCreditNoteReasonCodes().ToList();
                            if (listCNReason != null && listCNReason.Count > 0)
                            {
                                if (listCNReason.FirstOrDefault(x => x.CNReasonCode == mSalesDocumentEntity.CreditNoteReason) == null)
                                {
                                    throw new InvalidUserOperationException(string.Format("Credit Note reason code '{0}' not found.", mSalesDocumentEntity.CreditNoteReason));
                                }
                                else
                                {
                                    mSalesHelperEntity.CNReason = mSalesDocumentEntity.CreditNoteReason ?? string.Empty;
                                }
                            }
                            else
                            {
                                throw new InvalidUserOperationException("Credit Note reason codes not available, please create.");
                            }
                        }
                        #endregion  CreditNoteReason

                        #region Term
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Term) && mSalesDocumentEntity.Term.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for term is 50.");
                        }
                        // A blank or whitespace-only term falls back to the AR default, and the
                        // terms combo mirrors whichever term was chosen. If that default is itself
                        // empty, the CheckTermCode step fails the document.
                        mSalesHelperEntity.Term = !string.IsNullOrWhiteSpace(mSalesDocumentEntity.Term) ? mSalesDocumentEntity.Term : GetDefaultTermAR();
                        mSalesHelperEntity.SelectedTermsCombo = mSalesHelperEntity.Term;
                        #endregion Term

                        #region Department

                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Department) && mSalesDocumentEntity.Department.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for department is 50.");
                        }
                        // When companyOptions.RDepartmentReq is 2, a blank or whitespace-only
                        // department fails the document. Otherwise the department is stored as
                        // sent.
                        if (string.IsNullOrWhiteSpace(mSalesDocumentEntity.Department) && companyOptions.RDepartmentReq == 2)
                        {
                            throw new InvalidUserOperationException("Your System Administrator Has Determined That Department Cannot Be Left Blank for any Account. Please Select The Appropriate Department And Try Again.");
                        }
                        mSalesHelperEntity.SelectedDepartment = mSalesDocumentEntity.Department;
                        #endregion Department

                        #region Bookmark
                        // A missing bookmark flag counts as not bookmarked.
                        mSalesHelperEntity.IsBookmark = mSalesDocumentEntity.Bookmark ?? false;
                        #endregion Bookmark

                        #region QuoteDocNumber
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.QuoteDocNumber) && mSalesDocumentEntity.QuoteDocNumber.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for quote document number is 50.");
                        }
                        // The quote number is copied as sent; only its length is checked at this
                        // point.
                        mSalesHelperEntity.QuoteNumber = mSalesDocumentEntity.QuoteDocNumber;
                        #endregion QuoteDocNumber

                        #region DeliveryMethod
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.DelMethodCode) && mSalesDocumentEntity.DelMethodCode.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for delivery method is 50.");
                        }
                        // A delivery method makes the delivery section visible and, after tax,
                        // starts the delivery-cost step. That step replaces the DeliveryCost taken
                        // from the request here.
                        mSalesHelperEntity.SelectedDeliveryMethod = mSalesDocumentEntity.DelMethodCode;
                        mSalesHelperEntity.IsDeliveryMethodVisible = !string.IsNullOrEmpty(mSalesHelperEntity.SelectedDeliveryMethod);
                        mSalesHelperEntity.DeliveryCost = mSalesDocumentEntity.DelMethodCost ?? 0;
                        #endregion DeliveryMethod

                        // Missing weights count as zero. They reach the delivery-cost calculation
                        // as Weight and Volumetric.
                        mSalesHelperEntity.TotalWeight = mSalesDocumentEntity.TotalWeight ?? 0;
                        mSalesHelperEntity.TotalVolWeight = mSalesDocumentEntity.TotalVolWeight ?? 0;

                        #region Udfs
                        // Each of the twelve header user fields may be at most 100 characters. A
                        // longer value fails the document with a message that names the field
                        // number.
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field01) && mSalesDocumentEntity.Field01.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 1.");
                        }
                        mSalesHelperEntity.Field1 = mSalesDocumentEntity.Field01;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field02) && mSalesDocumentEntity.Field02.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 2.");
                        }
                        mSalesHelperEntity.Field2 = mSalesDocumentEntity.Field02;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field03) && mSalesDocumentEntity.Field03.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 3.");
                        }
                        mSalesHelperEntity.Field3 = mSalesDocumentEntity.Field03;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field04) && mSalesDocumentEntity.Field04.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 4.");
                        }
                        mSalesHelperEntity.Field4 = mSalesDocumentEntity.Field04;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field05) && mSalesDocumentEntity.Field05.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 5.");
                        }
                        mSalesHelperEntity.Field5 = mSalesDocumentEntity.Field05;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field06) && mSalesDocumentEntity.Field06.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 6.");
                        }
                        mSalesHelperEntity.Field6 = mSalesDocumentEntity.Field06;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field07) && mSalesDocumentEntity.Field07.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 7.");
                        }
                        mSalesHelperEntity.Field7 = mSalesDocumentEntity.Field07;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field08) && mSalesDocumentEntity.Field08.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 8.");
                        }
                        mSalesHelperEntity.Field8 = mSalesDocumentEntity.Field08;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field09) && mSalesDocumentEntity.Field09.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 9.");
                        }
                        mSalesHelperEntity.Field9 = mSalesDocumentEntity.Field09;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field10) && mSalesDocumentEntity.Field10.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 10.");
                        }
                        mSalesHelperEntity.Field10 = mSalesDocumentEntity.Field10;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field11) && mSalesDocumentEntity.Field11.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 11.");
                        }
                        mSalesHelperEntity.Field11 = mSalesDocumentEntity.Field11;
                        if (!string.IsNullOrEmpty(mSalesDocumentEntity.Field12) && mSalesDocumentEntity.Field12.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 12.");
                        }
                        mSalesHelperEntity.Field12 = mSalesDocumentEntity.Field12;

                        if (!DateTime.TryParse(Convert.ToString(mSalesDocumentEntity.ReqDate), out DateTime date13))
                        {
                            date13 = DateTime.Now;
                        }
                        mSalesHelperEntity.Field13 = date13;
                        if (!DateTime.TryParse(Convert.ToString(mSalesDocumentEntity.ReqDate), out DateTime date14))
                        {
                            date14 = DateTime.Now;
                        }
                        mSalesHelperEntity.Field14 = date14;
                        #endregion Udfs
                        #region CheckTermCode
                        // A term still empty after the default fallback fails the document. The
                        // exception is caught and thrown again unchanged, so it still reaches the
                        // per-document catch.
                        if (string.IsNullOrEmpty(mSalesHelperEntity.Term))
                        {
                            try
                            {
                                throw new Exception("The Term is Blank for the document. Please set the term.");
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        // From here on the document currency is the customer's currency, whatever
                        // the request sent. IsForeign is recomputed, while the rate used below is
                        // still the one chosen earlier for the requested currency.
                        if (mSalesHelperEntity.CurrencyCode != customer.Currency)
                        {
                            mSalesHelperEntity.CurrencyCode = customer.Currency;
                        }
                        mSalesHelperEntity.IsForeign = mSalesHelperEntity.CurrencyCode != currentCurrency;
                        #endregion CheckTermCode
                        #region Calculations
                        // A home-currency document keeps the rounded request amounts as its base
                        // values and zeroes the foreign fields. Its display strings use the home
                        // currency.
                        if (!mSalesHelperEntity.IsForeign)
                        {
                            mSalesHelperEntity.ExchangeValue = 1;
                            mSalesHelperEntity.SubTotal = subTotal;
                            mSalesHelperEntity.VAT = Tax;
                            mSalesHelperEntity.Total = Total;
                            mSalesHelperEntity.SubTotalForeign = 0;
                            mSalesHelperEntity.VATForeign = 0;
                            mSalesHelperEntity.TotalForeign = 0;

                            mSalesHelperEntity.SubFormatted = FormatNumberToCurrency(mSalesHelperEntity.SubTotal, currentCurrency);
                            mSalesHelperEntity.DiscountFormatted = FormatNumberToCurrency(mSalesHelperEntity.DiscountAmount, currentCurrency);
                            mSalesHelperEntity.VATFormatted = FormatNumberToCurrency(mSalesHelperEntity.VAT, currentCurrency);
                            mSalesHelperEntity.TotalFormatted = FormatNumberToCurrency(mSalesHelperEntity.Total, currentCurrency);
                            mSalesHelperEntity.DeliveryCostFormatted = FormatNumberToCurrency(mSalesHelperEntity.DeliveryCost, currentCurrency);
                            tempNum = Math.Round(mSalesHelperEntity.DiscountAmount, 2);
                        }
                        else
                        {
                            // A foreign document treats the request amounts as foreign-currency
                            // values and multiplies them by the rate for the base fields, with no
                            // further rounding. For example, a subtotal of 100.00 at a rate of
                            // 1.25 gives SubTotal 125.00 and SubTotalForeign 100.00. Display
                            // strings show the foreign figures in the document currency.
                            mSalesHelperEntity.ExchangeValue = mExchangeRate;
                            mSalesHelperEntity.SubTotal = (subTotal * mExchangeRate);
                            mSalesHelperEntity.VAT = (Tax * mExchangeRate);
                            mSalesHelperEntity.Total = (Total * mExchangeRate);
                            mSalesHelperEntity.SubTotalForeign = subTotal;
                            mSalesHelperEntity.VATForeign = Tax;
                            mSalesHelperEntity.TotalForeign = Total;

                            mSalesHelperEntity.SubFormatted = FormatNumberToCurrency(mSalesHelperEntity.SubTotalForeign, mSalesHelperEntity.CurrencyCode);
                            mSalesHelperEntity.DiscountFormatted = FormatNumberToCurrency(mSalesHelperEntity.DiscountAmountForeign, mSalesHelperEntity.CurrencyCode);
                            mSalesHelperEntity.VATFormatted = FormatNumberToCurrency(mSalesHelperEntity.VATForeign, mSalesHelperEntity.CurrencyCode);
                            mSalesHelperEntity.TotalFormatted = FormatNumberToCurrency(mSalesHelperEntity.TotalForeign, mSalesHelperEntity.CurrencyCode);
                            mSalesHelperEntity.DeliveryCostFormatted = FormatNumberToCurrency(mSalesHelperEntity.DeliveryCost, mSalesHelperEntity.CurrencyCode);
                            tempNum = Math.Round(mSalesHelperEntity.DiscountAmountForeign, 2);
                        }
                        #endregion Calculations
                        #region Payment
                        // Every document is set to the on-account tender. A missing name falls
                        // back to "On Account" and a missing GL number to an empty string.
                        tblTenderType mTenderType = GetOnAccount();
                        mSalesHelperEntity.SelectedPayment = mTenderType.strName ?? "On Account";
                        mSalesHelperEntity.AccountNumber = mTenderType.intGLNumber ?? string.Empty;
                        mSalesHelperEntity.IsOnAccount = mTenderType.bitAccount;
                        #endregion Payment
                        #region HelperEntity
                        // Two linked-account lookups feed the GL helper. The one dated at the
                        // current year's start supplies the year's current and retained earnings
                        // accounts. The one dated at the journal date supplies the transaction's
                        // currency-exchange, current-earnings and delivery-advice accounts.
                        LinkedAccountForSetUpGLService mLinkedAccountForSetupGL = null;
                        LinkedAccountForSetUpGLService mLinkedAccount = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, string.Empty);
                        GLEntryHelperEntity mGLEntryHelperEntity = new GLEntryHelperEntity()
                        {
                            CurrencyCode = currentCurrency,
                            InventoryFix = string.Empty,
                            CurrentUser = mSalesHelperEntity.UserName,
                            LinkedAcctCY_CurrentEarnings = mLinkedAccount.CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = mLinkedAccount.RetainedEarnings
                        };
                        mLinkedAccountForSetupGL = new LinkedAccountForSetUpGLService(mSalesHelperEntity.JournalDate, string.Empty);
                        if (mGLEntryHelperEntity != null && mLinkedAccountForSetupGL != null)
                        {
                            mGLEntryHelperEntity.LinkedAcctTrans_CurrencyExchange = mLinkedAccountForSetupGL.CurrencyExchange;
                            mGLEntryHelperEntity.LinkedAcctTrans_CurrentEarnings = mLinkedAccountForSetupGL.CurrentEarnings;
                            mGLEntryHelperEntity.LinkedAcctTrans_DeliveryAdvice = mLinkedAccountForSetupGL.DeliveryAdvice;
                        }
                        mSalesHelperEntity.GLHelper = mGLEntryHelperEntity;
                        #endregion HelperEntity
                        #region Quote
                        // Freehand quotes map their lines into FreehandEntites. Every other type
                        // maps them into SalesEntities with stock units, bins and serials. Both
                        // branches then expand each line's bill-of-materials components.
                        if (documentType == ARSalesType.FreehandQoutes)
                        {
                            decimal itemTax = 0;
                            // Lines must arrive numbered 1, 2, 3 and so on, in list order. A zero
                            // LineNo fails as missing, and a gap or reordering fails at the first
                            // wrong position: lines numbered 1, 2, 4 fail at the third line with
                            // "Inappropriate line number #4".
                            for (int i = 0; i < mSalesDocumentEntity.Lines.Count; i++)
                            {
                                InvEntity invItem = null;
                                DocumentLine Line = mSalesDocumentEntity.Lines.ElementAt(i);
                                FreehandQuotesEntity mCellLineSetup = new FreehandQuotesEntity();
                                decimal lineTax = 0; decimal lineTotal = 0;
                                if (Line.LineNo == 0)
                                {
                                    throw new InvalidUserOperationException("Line Number is required.");
                                }
                                if (Line.LineNo != (i + 1))
                                {
                                    throw new InvalidUserOperationException(string.Format("Inappropriate line number #{0}.", Line.LineNo));
                                }
                                mCellLineSetup.LineNo = Line.LineNo;
                                #region PartNumber
                                if (string.IsNullOrEmpty(Line.PartNumber))
                                {
                                    throw new InvalidUserOperationException("Part Number is required.");
                                }
                                if (Line.PartNumber.Length > 50)
                                {
                                    throw new InvalidUserOperationException("The max length for part number is 50.");
                                }
                                // The item is looked up at the line's location, or DEFAULT, with
                                // unit EA and the current time. A part that is not found is
                                // created as an Item through the AP service and looked up again.
                                // The InvField copies are made only when an item is finally read.
                                InventoryDataEntity invDataEntity = new InventoryDataEntity()
                                {
                                    Part = Line.PartNumber,
                                    PriceList = customer.Pricelist,
                                    CalcInvLevel = mCoOptEntity.GPCalcInvLevel,
                                    CalcLPP = mCoOptEntity.GPCalcLPP,
                                    IsBPToolsMode = false,
                                    TransactionType = "Both",
                                    InvLocation = string.IsNullOrEmpty(Line.Location) ? "DEFAULT" : Line.Location,
                                    UserName = mSalesHelperEntity.UserName,
                                    Date = DateTime.Now,
                                    Unit = "EA"
                                };
                                invItem = _objCommonService.GetInventoryData(invDataEntity);
                                if (invItem == null && _apSoapAPIService.AddNewInventoryItem(Line.PartNumber, Line.PartDesc, "Item", invDataEntity.InvLocation))
                                {
                                    invItem = _objCommonService.GetInventoryData(invDataEntity);
                                }
                                if (invItem != null)
                                {
                                    mCellLineSetup.InvField1 = invItem.Field1;
                                    mCellLineSetup.InvField2 = invItem.Field2;
                                    mCellLineSetup.InvField3 = invItem.Field3;
                                    mCellLineSetup.InvField4 = invItem.Field4;
                                    mCellLineSetup.InvField5 = invItem.Field5;
                                    mCellLineSetup.InvField6 = invItem.Field6;
                                }
                                mCellLineSetup.PartNumber = Line.PartNumber;
                                #endregion PartNumber
                                #region PartDescription
                                if (!string.IsNullOrEmpty(Line.PartDesc) && Line.PartDesc.Length > 500)
                                {
                                    throw new InvalidUserOperationException("The max length for line description is 500.");
                                }
                                // A blank description falls back to the inventory item's own
                                // description. A supplied one may be at most 500 characters.
                                mCellLineSetup.PartDesc = !string.IsNullOrEmpty(Line.PartDesc) ? Line.PartDesc : invItem.Desc;
                                #endregion PartDescription
                                #region Location
                                // DEFAULT is applied before the ten-character check, so only a
                                // supplied location can fail that check.
                                string location = Line.Location;
                                if (string.IsNullOrEmpty(location))
                                {
                                    location = "DEFAULT";
                                }
                                if (location.Length > 10)
                                {
                                    throw new InvalidUserOperationException("The max length for location is 10.");
                                }
                                mCellLineSetup.Location = location;
                                #endregion Location
                                #region Quantity
                                // A zero quantity fails the document with a message naming the
                                // document and the line. Freehand lines have no sign rule, so any
                                // non-zero quantity is kept as sent.
                                decimal Qty = Line.Qty;
                                if (Qty == 0)
                                {
                                    Qty = 1;
                                }
                                mCellLineSetup.Qty = Qty;
                                if (Line.Qty == 0)
                                {
                                    throw new InvalidUserOperationException("Quantity cannot be zero. Please review posting for Document:" + mSalesHelperEntity.DocumentNumber + " , line number:" + mCellLineSetup.LineNo + ".");
                                }

                                #endregion Quantity
                                #region UOM
                                // Freehand lines must send a unit of measure of at most 15
                                // characters, and it is stored exactly as sent.
                                if (string.IsNullOrEmpty(Line.UnitOfMeasure))
                                {
                                    throw new InvalidUserOperationException(string.Format("Unit Of Measure is required on line {0} for part {1}", mCellLineSetup.LineNo, mCellLineSetup.PartNumber));
                                }
                                if (!string.IsNullOrEmpty(Line.UnitOfMeasure) && Line.UnitOfMeasure.Length > 15)
                                {
                                    throw new InvalidUserOperationException("The max length for unit of measure is 15.");
                                }
                                mCellLineSetup.Unit = Line.UnitOfMeasure;
                                #endregion UOM
                                #region Prices
                                mCellLineSetup.IsPriceTaxInclusive = Line.IsPriceTaxInclusive;
                                // A zero unit price is replaced by the inventory selling price.
                                // For example, a line sent at 0 for an item that sells at 8.40 is
                                // priced at 8.40.
                                decimal unitPrice = Line.UnitPrice;
                                if (unitPrice == 0)
                                {
                                    mCellLineSetup.Price = unitPrice = invItem.Selling;
                                }
                                else
                                {
                                    mCellLineSetup.Price = unitPrice;
                                }
                                // On freehand lines the line discount percentage is stored as
                                // sent, with no clamping. A missing value counts as zero.
                                mCellLineSetup.DiscountPercentage = Line.LineDiscountPerc ?? 0;
                                // Line tax and line total are checked for sign on credit notes
                                // only. Line tax is added to itemTax, and neither value is stored
                                // on the line.
                                lineTax = Line.LineTax;
                                if (documentType == ARSalesType.CreditNote && lineTax > 0)
                                {
                                    throw new InvalidUserOperationException("Line tax cannot be greater than zero.");
                                }
                                itemTax += lineTax;
                                lineTotal = Line.LineTotal;
                                if (documentType == ARSalesType.CreditNote && lineTotal > 0)
                                {
                                    throw new InvalidUserOperationException("Line total cannot be greater than zero.");
                                }
                                #endregion Prices
                                mCellLineSetup.ItemWeight = Line.ItemWeight ?? 0;
                                mCellLineSetup.VolumetricWeight = Line.VolumetricWeight ?? 0;
                                #region Udfs
                                if (!string.IsNullOrEmpty(Line.LineField01) && Line.LineField01.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 1.");
                                }
                                mCellLineSetup.LineField1 = Line.LineField01;
                                if (!string.IsNullOrEmpty(Line.LineField02) && Line.LineField02.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 2.");
                                }
                                mCellLineSetup.LineField2 = Line.LineField02;
                                if (!string.IsNullOrEmpty(Line.LineField03) && Line.LineField03.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 3.");
                                }
                                mCellLineSetup.LineField3 = Line.LineField03;
                                if (!string.IsNullOrEmpty(Line.LineField04) && Line.LineField04.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 4.");
                                }
                                mCellLineSetup.LineField4 = Line.LineField04;
                                if (!string.IsNullOrEmpty(Line.LineField05) && Line.LineField05.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 5.");
                                }
                                mCellLineSetup.LineField5 = Line.LineField05;
                                if (!string.IsNullOrEmpty(Line.LineField06) && Line.LineField06.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 6.");
                                }
                                mCellLineSetup.LineField6 = Line.LineField06;
                                if (!string.IsNullOrEmpty(Line.LineField07) && Line.LineField07.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 7.");
                                }
                                mCellLineSetup.LineField7 = Line.LineField07;
                                if (!string.IsNullOrEmpty(Line.LineField08) && Line.LineField08.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 8.");
                                }
                                mCellLineSetup.LineField8 = Line.LineField08;
                                if (!string.IsNullOrEmpty(Line.LineField09) && Line.LineField09.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 9.");
                                }
                                mCellLineSetup.LineField9 = Line.LineField09;
                                if (!string.IsNullOrEmpty(Line.LineField10) && Line.LineField10.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 10.");
                                }
                                mCellLineSetup.LineField10 = Line.LineField10;
                                if (!string.IsNullOrEmpty(Line.LineField11) && Line.LineField11.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 11.");
                                }
                                mCellLineSetup.LineField11 = Line.LineField11;
                                if (!string.IsNullOrEmpty(Line.LineField12) && Line.LineField12.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 12.");
                                }
                                mCellLineSetup.LineField12 = Line.LineField12;
                                #endregion Udfs
                                // A line without its own tax code takes the customer's tax code.
                                mCellLineSetup.TaxCode = string.IsNullOrEmpty(Line.TaxCode) ? customer.TaxCode : Line.TaxCode;
                                mSalesHelperEntity.FreehandEntites.Add(mCellLineSetup);
                            }

                            // Each mapped line is expanded into its bill-of-materials components.
                            // Component quantities are scaled by the line quantity: 2 per unit on
                            // a line of 3 gives Qty 6. Components are numbered from 1 under their
                            // main line number.
                            List<InvBOMEntity> invBOMList = new List<InvBOMEntity>();
                            for (int i = 0; i < mSalesHelperEntity.FreehandEntites.Count;)
                            {
                                FreehandQuotesEntity mSalesEntity = mSalesHelperEntity.FreehandEntites[i];
                                if ((i + 1) > mSalesHelperEntity.FreehandEntites.Count)
                                {
                                    break;
                                }
                                // Components already recorded for this main line are removed
                                // before its components are added, so each main line number
                                // carries one set.
                                if (invBOMList.FindIndex(x => x.MainLineNo == (i + 1)) >= 0)
                                {
                                    invBOMList.RemoveAll(x => x.MainLineNo == (i + 1));
                                }
                                if (invBOMList == null || invBOMList.Count <= 0)
                                {
                                    invBOMList = new List<InvBOMEntity>();
                                }
                                POSBOMService mPOSBOMService = new POSBOMService();
                                ObservableCollection<InvBOMEntity> listInvBOM = new ObservableCollection<InvBOMEntity>();
                                // Components are looked up at the journal date, part and location,
                                // using the customer's price list. The GPCalcLPP and
                                // GPCalcInvLevel used here come from companyOptions, not from the
                                // default-notes options used in the inventory lookups.
                                listInvBOM = new ObservableCollection<InvBOMEntity>(mPOSBOMService.GetItemBOM(
                                    mSalesHelperEntity.JournalDate, mSalesEntity.PartNumber, mSalesEntity.Location, string.Empty, string.Empty, 0,
                                    companyOptions.GPCalcLPP, companyOptions.GPCalcInvLevel, customer.Pricelist));
                                int bomLineId = 1;
                                foreach (InvBOMEntity i1 in listInvBOM)
                                {
                                    i1.UsedQty = i1.Qty * mSalesEntity.Qty;
                                    i1.Qty = Convert.ToDecimal(i1.UsedQty);
                                    i1.MainLineNo = i + 1;
                                    i1.LineNo = bomLineId;
                                    i1.DocId = mSalesHelperEntity.DocumentNumber;
                                    decimal? price;
                                    try
                                    {
                                        // Each component is priced from the customer's price list
                                        // at the journal date, in the main line's unit, and the
                                        // async call is waited on with Result. Any failure, or a
                                        // null price, sets Selling to 0. Amount is then Qty times
                                        // Selling: 6 × 4.50 = 27.00.
                                        price = GetPricebyDocDate(i1.PartItemNumber, Convert.ToString(mSalesHelperEntity.JournalDate), customer.Pricelist, mSalesEntity.Unit, mSalesHelperEntity.TransactionType).Result;
                                    }
                                    catch (Exception)
                                    {
                                        price = null;
                                    }
                                    if (price != null)
                                    {
                                        i1.Selling = price.Value;
                                    }
                                    else
                                    {
                                        i1.Selling = 0;
                                    }
                                    i1.Amount = i1.Qty * i1.Selling;
                                    invBOMList.Add(i1);
                                    bomLineId++;
                                }
                                i = i + 1;
                            }
                            // The built component list replaces the empty ListBOM set at the start
                            // of the document.
                            mSalesHelperEntity.ListBOM = invBOMList;
                        }
                        else
                        {
                            // Standard lines follow the same numbering, part, description and
                            // location rules as freehand lines. They add stock units, quantity
                            // signs, line discounts, bins and serials.
                            decimal ItemTax = 0;
                            ItemTax = 0;
                            for (int i = 0; i < mSalesDocumentEntity.Lines.Count; i++)
                            {
                                InvEntity invItem = null;
                                DocumentLine Line = mSalesDocumentEntity.Lines.ElementAt(i);
                                SalesEntity salesEntity = new SalesEntity();
                                decimal lineTax = 0; decimal lineTotal = 0;

                                #region LineNumber
                                if (Line.LineNo == 0)
                                {
                                    throw new InvalidUserOperationException("Line Number is required.");
                                }
                                if (Line.LineNo != (i + 1))
                                {
                                    throw new InvalidUserOperationException(string.Format("Inappropriate line number #{0}.", Line.LineNo));
                                }
                                salesEntity.LineNumber = Line.LineNo;
                                // RowId mirrors the line position. Bin entries and the component
                                // bin entries below use it to point back at this line.
                                salesEntity.RowId = i + 1;
                                #endregion LineNumber
                                #region PartNumber
                                if (string.IsNullOrEmpty(Line.PartNumber))
                                {
                                    throw new InvalidUserOperationException("Part Number is required.");
                                }
                                if (Line.PartNumber.Length > 50)
                                {
                                    throw new InvalidUserOperationException("The max length for part number is 50.");
                                }
                                // The same inventory lookup and auto-create step as for freehand
                                // lines. The item read here supplies the stock unit,
                                // selling-from-stock factor, type, selling price and auto-build
                                // flag used below.
                                InventoryDataEntity invDataEntity = new InventoryDataEntity()
                                {
                                    Part = Line.PartNumber,
                                    PriceList = customer.Pricelist,
                                    CalcInvLevel = mCoOptEntity.GPCalcInvLevel,
                                    CalcLPP = mCoOptEntity.GPCalcLPP,
                                    IsBPToolsMode = false,
                                    TransactionType = "Both",
                                    InvLocation = string.IsNullOrEmpty(Line.Location) ? "DEFAULT" : Line.Location,
                                    UserName = mSalesHelperEntity.UserName,
                                    Date = DateTime.Now,
                                    Unit = "EA"
                                };
                                invItem = _objCommonService.GetInventoryData(invDataEntity);
                                if (invItem == null && _apSoapAPIService.AddNewInventoryItem(Line.PartNumber, Line.PartDesc, "Item", invDataEntity.InvLocation))
                                {
                                    invItem = _objCommonService.GetInventoryData(invDataEntity);
                                }
                                if (invItem != null)
                                {
                                    salesEntity.Inv1 = invItem.Field1;
                                    salesEntity.Inv2 = invItem.Field2;
                                    salesEntity.Inv3 = invItem.Field3;
                                    salesEntity.Inv4 = invItem.Field4;
                                    salesEntity.Inv5 = invItem.Field5;
                                    salesEntity.Inv6 = invItem.Field6;
                                }
                                salesEntity.Number = Line.PartNumber;
                                #endregion PartNumber
                                #region PartDescription
                                if (!string.IsNullOrEmpty(Line.PartDesc) && Line.PartDesc.Length > 500)
                                {
                                    throw new InvalidUserOperationException("The max length for line description is 500.");
                                }
                                salesEntity.Description = !string.IsNullOrEmpty(Line.PartDesc) ? Line.PartDesc : invItem.Desc;
                                #endregion PartDescription
                                #region Location
                                string location = Line.Location;
                                if (string.IsNullOrEmpty(location))
                                {
                                    location = "DEFAULT";
                                }
                                if (location.Length > 10)
                                {
                                    throw new InvalidUserOperationException("The max length for location is 10.");
                                }
                                salesEntity.Location = location;
                                #endregion Location
                                #region Quantity
                                // The quantity goes into Qty and SellQty. Only sales orders also
                                // get ordered, remaining and open quantities, each equal to the
                                // line quantity. Credit notes must send a negative quantity, and
                                // zero fails every type.
                                decimal Qty = Line.Qty;
                                if (Qty == 0)
                                {
                                    Qty = 1;
                                }
                                salesEntity.Qty = Qty;
                                salesEntity.SellQty = Qty;
                                salesEntity.SOQty = documentType == ARSalesType.SalesOrder ? Qty : 0;
                                salesEntity.SOQtyRemain = documentType == ARSalesType.SalesOrder ? Qty : 0;
                                salesEntity.OpenQty = documentType == ARSalesType.SalesOrder ? Qty : 0;
                                if (documentType == ARSalesType.CreditNote && Qty > 0)
                                {
                                    throw new InvalidUserOperationException("Quantity cannot be greater than zero.");
                                }
                                if (Line.Qty == 0)
                                {
                                    throw new InvalidUserOperationException("Quantity cannot be zero. Please review posting for Document:" + mSalesHelperEntity.DocumentNumber + " , line number:" + salesEntity.LineNumber + ".");
                                }
                                // StockQty converts the selling quantity into stock units with the
                                // item's SellFromStock factor. For example, a quantity of 2 with a
                                // factor of 12 gives a StockQty of 24.
                                salesEntity.StockQty = Qty * invItem.SellFromStock;
                                salesEntity.SellFromStock = invItem.SellFromStock;
                                #endregion Quantity
                                #region UOM
                                // The unit's length is checked now, but Unit starts as the item's
                                // stock unit. The serial entries built below copy that stock unit.
                                // Only after bins are processed is Unit replaced by the unit sent
                                // on the line.
                                if (!string.IsNullOrEmpty(Line.UnitOfMeasure) && Line.UnitOfMeasure.Length > 15)
                                {
                                    throw new InvalidUserOperationException("The max length for unit of measure is 15.");
                                }
                                salesEntity.Unit = salesEntity.StockUnit = invItem.StockUnit;
                                #endregion UOM
                                #region Type
                                // A blank type takes the inventory item's type. A supplied type
                                // must be numeric text, because Convert.ToByte throws on anything
                                // else and that fails the document.
                                if (string.IsNullOrEmpty(Line.Type))
                                {
                                    salesEntity.Type = invItem.Type;
                                }
                                else
                                {
                                    salesEntity.Type = Convert.ToByte(Line.Type);
                                }
                                #endregion Type
                                #region Prices
                                salesEntity.IsPriceTaxInclusive = Line.IsPriceTaxInclusive;
                                decimal unitPrice = Line.UnitPrice;
                                // A zero unit price is replaced by the inventory selling price, as
                                // on freehand lines.
                                if (unitPrice == 0)
                                {
                                    salesEntity.Price = unitPrice = invItem.Selling;
                                }
                                else
                                {
                                    salesEntity.Price = unitPrice;
                                }
                                salesEntity.DiscountPercentage = Line.LineDiscountPerc ?? 0;

                                decimal LDiscountPerc = 0;
                                decimal discount = 0;
                                decimal LineTotal;
                                LDiscountPerc = salesEntity.DiscountPercentage;
                                // The line discount base is price times Qty for serial items and
                                // price times StockQty for other items, rounded to cents. For
                                // example, 12.50 × 3 = 37.50, and 10 % gives a Discount of -3.75.
                                // Percentages above 100 are clamped to 100, so the discount is
                                // minus the full base, and negative percentages are clamped to 0.
                                decimal limitLdiscountTo100 = 0;
                                if (salesEntity.Type == (byte)InventoryItemTypes.SerialItem)
                                    limitLdiscountTo100 = salesEntity.Qty;
                                else
                                    limitLdiscountTo100 = salesEntity.StockQty;
                                LineTotal = Math.Round(salesEntity.Price * limitLdiscountTo100, 2);

                                if (LDiscountPerc > 100)
                                {
                                    LDiscountPerc = 100;
                                    salesEntity.DiscountPercentage = 100;  // UI Side Logic
                                    salesEntity.OrigDiscountPercent = 100;  // UI Side Logic
                                    discount = LineTotal * (-1);
                                }
                                else if (LDiscountPerc < 0)
                                {
                                    LDiscountPerc = 0;
                                    salesEntity.DiscountPercentage = 0;  // UI Side Logic
                                    salesEntity.OrigDiscountPercent = 0;  // UI Side Logic
                                    discount = 0;
                                }
                                else
                                {
                                    discount = Math.Round(LineTotal * (LDiscountPerc / 100), 2) * (-1);
                                }
                                salesEntity.Discount = discount;
                                // Line tax and line total are checked for sign on credit notes
                                // only. Line tax is added to ItemTax, and neither value is stored
                                // on the line.
                                lineTax = Line.LineTax;
                                if (documentType == ARSalesType.CreditNote && lineTax > 0)
                                {
                                    throw new InvalidUserOperationException("Line tax cannot be greater than zero.");
                                }
                                ItemTax += lineTax;
                                lineTotal = Line.LineTotal;
                                if (documentType == ARSalesType.CreditNote && lineTotal > 0)
                                {
                                    throw new InvalidUserOperationException("Line total cannot be greater than zero.");
                                }
                                #endregion Prices
                                salesEntity.ItemWeight = Line.ItemWeight ?? 0;
                                salesEntity.VolumetricWeight = Line.VolumetricWeight ?? 0;
                                #region Udfs
                                if (!string.IsNullOrEmpty(Line.LineField01) && Line.LineField01.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 1.");
                                }
                                salesEntity.Line1 = Line.LineField01;
                                if (!string.IsNullOrEmpty(Line.LineField02) && Line.LineField02.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 2.");
                                }
                                salesEntity.Line2 = Line.LineField02;
                                if (!string.IsNullOrEmpty(Line.LineField03) && Line.LineField03.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 3.");
                                }
                                salesEntity.Line3 = Line.LineField03;
                                if (!string.IsNullOrEmpty(Line.LineField04) && Line.LineField04.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 4.");
                                }
                                salesEntity.Line4 = Line.LineField04;
                                if (!string.IsNullOrEmpty(Line.LineField05) && Line.LineField05.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 5.");
                                }
                                salesEntity.Line5 = Line.LineField05;
                                if (!string.IsNullOrEmpty(Line.LineField06) && Line.LineField06.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 6.");
                                }
                                salesEntity.Line6 = Line.LineField06;
                                if (!string.IsNullOrEmpty(Line.LineField07) && Line.LineField07.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 7.");
                                }
                                salesEntity.Line7 = Line.LineField07;
                                if (!string.IsNullOrEmpty(Line.LineField08) && Line.LineField08.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 8.");
                                }
                                salesEntity.Line8 = Line.LineField08;
                                if (!string.IsNullOrEmpty(Line.LineField09) && Line.LineField09.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 9.");
                                }
                                salesEntity.Line9 = Line.LineField09;
                                if (!string.IsNullOrEmpty(Line.LineField10) && Line.LineField10.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 10.");
                                }
                                salesEntity.Line10 = Line.LineField10;
                                if (!string.IsNullOrEmpty(Line.LineField11) && Line.LineField11.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 11.");
                                }
                                salesEntity.Line11 = Line.LineField11;
                                if (!string.IsNullOrEmpty(Line.LineField12) && Line.LineField12.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 12.");
                                }
                                salesEntity.Line12 = Line.LineField12;
                                #endregion Udfs
                                // A line without its own tax code takes the customer's.
                                // IsAutoBuild is copied from the inventory item.
                                salesEntity.TaxCode = string.IsNullOrEmpty(Line.TaxCode) ? customer.TaxCode : Line.TaxCode;
                                salesEntity.IsAutoBuild = invItem.AutoBuild;

                                // Bins, and with them serial and lot numbers, are processed only
                                // for invoices and credit notes; other types go straight to the
                                // unit step. GetAllBinItems supplies the availability rows that
                                // each sent bin is matched against.
                                if (documentType == ARSalesType.Invoice || documentType == ARSalesType.CreditNote)
                                {
                                    List<InvExtBinEntity> binDet = GetAllBinItems(salesEntity.Number, salesEntity.Location, salesEntity.LineNumber, salesEntity.Type, mSalesHelperEntity.UserName, string.Empty);
                                    decimal ItemBinQty = 0;
                                    // Each bin entry becomes an InvExtBinEntity tied to the line
                                    // by RowId. Its issue quantity starts as the full line
                                    // quantity.
                                    for (int j = 0; j < Line.BinIds.Count; j++)
                                    {
                                        DocumentLineBin BinEntity = Line.BinIds[j];
                                        InvExtBinEntity invBinExt = new InvExtBinEntity();
                                        invBinExt.RowId = salesEntity.RowId;
                                        invBinExt.PartNumber = salesEntity.Number;
                                        invBinExt.LocName = salesEntity.Location;
                                        invBinExt.IssueQty = salesEntity.Qty;

                                        if (BinEntity != null)
                                        {
                                            // With no bin code, the part's default bin at the line
                                            // location is used. Its id comes back as a string and
                                            // is converted to a number. The bin's code and
                                            // location are then read from the availability rows.
                                            if (string.IsNullOrEmpty(BinEntity.BinCode))
                                            {
                                                string binIdsForPartNumber = GetBinIdStringForPartNumber(salesEntity.Number, salesEntity.Location);
                                                if (string.IsNullOrEmpty(binIdsForPartNumber))
                                                {
                                                    throw new InvalidUserOperationException("This location dosen't have default bin ");
                                                }
                                                long binId = Convert.ToInt64(binIdsForPartNumber);
                                                salesEntity.BinId = binIdsForPartNumber;
                                                invBinExt.BinId = Convert.ToInt64(binIdsForPartNumber);

                                                InvExtBinEntity binExtEntity = binDet.FirstOrDefault(x => x.PartNumber == salesEntity.Number && x.BinId == binId && x.LocName == salesEntity.Location);
                                                salesEntity.BinCode = binExtEntity.BinCode;
                                                salesEntity.BinLocation = binExtEntity.BinCode;
                                                invBinExt.BinCode = binExtEntity.BinCode;
                                                invBinExt.LocName = binExtEntity.LocName;
                                            }
                                            else
                                            {
                                                // A named bin must exist at the line location. An id
                                                // of 0 fails the document with a message naming the
                                                // location and the bin.
                                                long binId = _invLocationsService.GetBinIdbyBinAndLocation(salesEntity.Location, BinEntity.BinCode);
                                                if (binId == 0)
                                                {
                                                    throw new InvalidUserOperationException(Line.Location + " location doesn't have " + BinEntity.BinCode + " bin ");
                                                }
                                                salesEntity.BinId = Convert.ToString(binId);
                                                salesEntity.BinCode = BinEntity.BinCode;
                                                salesEntity.BinLocation = salesEntity.Location;
                                                invBinExt.BinId = binId;
                                                invBinExt.BinCode = BinEntity.BinCode;
                                                invBinExt.LocName = salesEntity.Location;
                                            }
                                            // A positive Quantity on the bin entry overrides the
                                            // line quantity; a zero, negative or missing one keeps
                                            // it, which is how a credit note's negative quantity
                                            // reaches its bin. The bin quantities are summed and
                                            // checked after the loop. A line of 5 split as 2 and 3
                                            // passes, but two bins with no quantity sum to 10 and
                                            // fail.
                                            decimal BinQty = salesEntity.Qty;
                                            if (!string.IsNullOrEmpty(Convert.ToString(BinEntity.Quantity)) && BinEntity.Quantity > 0)
                                            {
                                                BinQty = Convert.ToDecimal(BinEntity.Quantity);
                                            }
                                            invBinExt.IssueQty = BinQty;
                                            ItemBinQty += BinQty;

                                            // The bin entry is recorded in ListInvBinExtRowid only
                                            // when a matching availability row exists: same
                                            // location, bin code and row id, with the part
                                            // compared case-insensitively. If the same bin appears
                                            // again on the same line, its issue quantity is added
                                            // back to that row's Avail. The stored entry's
                                            // quantity and availability are then overwritten
                                            // instead of a second entry being added.
                                            int binEntity = binDet.FindIndex(e => e.LocName.Equals(invBinExt.LocName) && e.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && e.BinCode.Equals(invBinExt.BinCode) && e.RowId.Equals(invBinExt.RowId));
                                            if (binEntity > -1)
                                            {
                                                int ItemIdBinIndex = mSalesHelperEntity.ListInvBinExtRowid.FindIndex(e => e.RowId.Equals(invBinExt.RowId) && e.LocName.Equals(invBinExt.LocName) && e.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && e.BinCode.Equals(invBinExt.BinCode));
                                                if (ItemIdBinIndex > -1)
                                                {
                                                    binDet[binEntity].Avail += invBinExt.IssueQty;
                                                    mSalesHelperEntity.ListInvBinExtRowid[ItemIdBinIndex].IssueQty = BinQty;
                                                    mSalesHelperEntity.ListInvBinExtRowid[ItemIdBinIndex].Avail = binDet[binEntity].Avail;
                                                }
                                                else
                                                {
                                                    invBinExt.Avail = binDet[binEntity].Avail;
                                                    mSalesHelperEntity.ListInvBinExtRowid.Add(invBinExt);
                                                }
                                            }
                                            // For non-serial items, the line's own bin fields are
                                            // then set to the stocking bin at the line location,
                                            // or else the default bin, or cleared when neither
                                            // exists. The bin chosen above stays only on the
                                            // InvExtBinEntity. Serial items keep the bin resolved
                                            // from the request.
                                            int defaultBinIndex = -1;
                                            if (salesEntity.Type != (byte)InventoryItemTypes.SerialItem)
                                            {
                                                defaultBinIndex = binDet.FindIndex(x => x.LocName.Equals(salesEntity.Location) && x.PartNumber.Equals(salesEntity.Number) && x.StockingBin);
                                                if (defaultBinIndex < 0)
                                                {
                                                    defaultBinIndex = binDet.FindIndex(x => x.LocName.Equals(salesEntity.Location) && x.PartNumber.Equals(salesEntity.Number) && x.IsDefault);
                                                }
                                                if (defaultBinIndex > -1)
                                                {
                                                    salesEntity.BinLocation = binDet[defaultBinIndex].BinCode;
                                                    salesEntity.BinCode = binDet[defaultBinIndex].BinCode;
                                                    salesEntity.BinId = binDet[defaultBinIndex].BinId;
                                                }
                                                else
                                                {
                                                    salesEntity.BinLocation = string.Empty;
                                                    salesEntity.BinCode = string.Empty;
                                                    salesEntity.BinId = 0;
                                                }
                                            }


                                            // For serial-tracked items, each bin entry's serial
                                            // numbers become SerialNumberEntity rows. With a
                                            // serial type of 1, the quantities sent on the serial
                                            // entries are summed. Otherwise each serial counts as
                                            // one and is stored with quantity 1, or 0 for
                                            // dimensioned serials.
                                            decimal serLotQty = 0;
                                            if (invItem.IsSerialType)
                                            {
                                                Palladium.Entities.InvSerialTypeEntity invSerType = _objSalesService.GetInvSerialTypeData(salesEntity.Number, salesEntity.Qty, salesEntity.IsSerialDimension);
                                                List<SerialNumberEntity> serialNoList = new List<SerialNumberEntity>();
                                                if (invSerType.Type == 1)
                                                {
                                                    List<InvExtBinEntity> invExtList = mSalesHelperEntity.ListInvBinExtRowid.Where(x => x.RowId == salesEntity.RowId).ToList();
                                                    foreach (DocumentLineSerialNumber SerialEntity in BinEntity.SerialNumbers)
                                                    {
                                                        if (salesEntity.BinId != null)
                                                        {
                                                            SerialNumberEntity serialNo = new SerialNumberEntity();
                                                            if (!salesEntity.BinId.ToString().Contains(","))
                                                            {
                                                                serialNo.Bin = salesEntity.BinLocation;
                                                                serialNo.BinId = salesEntity.BinId;
                                                            }
                                                            else
                                                            {
                                                                for (int v = 0; v <= invExtList.Count - 1; v++)
                                                                {
                                                                    if (v == 0)
                                                                    {
                                                                        serialNo.Bin = invExtList[v].BinCode;
                                                                        serialNo.BinId = invExtList[v].BinId;
                                                                        serialNoList.Add(serialNo);
                                                                    }
                                                                    else
                                                                    {
                                                                        serialNo.Bin = invExtList[v].BinCode;
                                                                        serialNo.BinId = invExtList[v].BinId;
                                                                    }
                                                                }
                                                            }
                                                            serialNo.Location = salesEntity.Location;
                                                            serialNo.SerialNumber = SerialEntity.Serial;
                                                            serialNo.Quantity = SerialEntity.Quantity;
                                                            serialNo.Unit = salesEntity.Unit;
                                                            // The sent lot expiry is used only when the serial
                                                            // type has IsExpiryDate set; otherwise the current
                                                            // time is stored.
                                                            serialNo.ExpiryDate = invSerType.IsExpiryDate ? SerialEntity.LotExpiry : DateTime.Now;
                                                            serialNo.OldSerialLotType = 0;
                                                            serialNo.OldQuantity = 0;
                                                            serialNo.OldExpiryDate = DateTime.Now;
                                                            serialNo.SerialLotType = (int)invSerType.Type;
                                                            serialNo.InvSerialType = invSerType.InvSerialType;
                                                            serialNo.LineNumber = salesEntity.LineNumber;
                                                            serialNoList.Add(serialNo);
                                                            serLotQty += SerialEntity.Quantity;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (DocumentLineSerialNumber SerialEntity in BinEntity.SerialNumbers)
                                                    {
                                                        SerialNumberEntity serialNo = new SerialNumberEntity();
                                                        serialNo.Location = salesEntity.Location;
                                                        serialNo.Bin = string.Empty;
                                                        serialNo.BinId = 0;
                                                        if (salesEntity.BinId != null && !salesEntity.BinId.ToString().Contains(","))
                                                        {
                                                            serialNo.Bin = salesEntity.BinLocation;
                                                            serialNo.BinId = salesEntity.BinId;
                                                        }
                                                        serialNo.SerialNumber = SerialEntity.Serial;
                                                        serialNo.Quantity = (!salesEntity.IsSerialDimension) ? 1 : 0;
                                                        serialNo.Unit = salesEntity.Unit;
                                                        // A missing lot expiry falls back to the current
                                                        // time.
                                                        serialNo.ExpiryDate = SerialEntity.LotExpiry ?? DateTime.Now;
                                                        serialNo.OldSerialLotType = 0;
                                                        serialNo.OldQuantity = 0;
                                                        serialNo.OldExpiryDate = DateTime.Now;
                                                        serialNo.SerialLotType = (int)invSerType.Type;
                                                        serialNo.InvSerialType = invSerType.InvSerialType;
                                                        serialNo.LineNumber = salesEntity.LineNumber;
                                                        serialNoList.Add(serialNo);
                                                        serLotQty++;
                                                    }
                                                }

                                                // The serial total must equal this bin's issue
                                                // quantity. When TransactionType equals
                                                // TransactionType.CN, the serial total is negated
                                                // before the comparison, so three serials against a
                                                // bin quantity of -3 pass.
                                                if (mSalesHelperEntity.TransactionType == (byte)TransactionType.CN)
                                                {
                                                    if ((serLotQty * (-1)) != invBinExt.IssueQty)
                                                    {
                                                        throw new InvalidUserOperationException("Serial/Lot quantity must be same as Bin quantity in Line #" + salesEntity.LineNumber);
                                                    }
                                                }
                                                else
                                                {
                                                    if (serLotQty != invBinExt.IssueQty)
                                                    {
                                                        throw new InvalidUserOperationException("Serial/Lot quantity must be same as Bin quantity in Line #" + salesEntity.LineNumber);
                                                    }
                                                }
                                                salesEntity.UserData = serialNoList;
                                                salesEntity.IsInventorySerial = invItem.IsSerialType;
                                            }

                                        }
                                    }
                                    // Every invoice or credit-note line must send bins whose
                                    // quantities add up to the line quantity. A line with no bin
                                    // entries sums to 0 and fails, because the quantity cannot be
                                    // zero at this point.
                                    if (ItemBinQty != salesEntity.Qty)
                                    {
                                        throw new InvalidUserOperationException("Receiving quantity must be same as Transaction quantity");
                                    }

                                    // A serial item with no serial data, or with SerialOrLot set
                                    // to "Unassigned", fails the document. The exception is an ST
                                    // or Invoice transaction with a negative quantity, because &&
                                    // binds tighter than ||, so the test reads as (not ST and not
                                    // Invoice) or quantity ≥ 0.
                                    if (salesEntity.IsInventorySerial)
                                    {
                                        if (salesEntity.UserData == null || salesEntity.SerialOrLot == "Unassigned")
                                        {
                                            if (mSalesHelperEntity.TransactionType != (byte)TransactionType.ST && mSalesHelperEntity.TransactionType != (byte)TransactionType.Invoice || salesEntity.Qty >= 0)
                                            {
                                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.AssignedSerialLotNumbersBlank, salesEntity.LineNumber));
                                            }
                                        }
                                    }
                                }
                                #region UOM
                                // Standard lines must also send a unit. It now replaces the stock
                                // unit set earlier, after the bins and serials have already copied
                                // the stock unit.
                                if (string.IsNullOrEmpty(Line.UnitOfMeasure))
                                {
                                    throw new InvalidUserOperationException(string.Format("Unit Of Measure is required on line {0} for part {1}", salesEntity.LineNumber, salesEntity.Number));
                                }
                                salesEntity.Unit = Line.UnitOfMeasure;
                                #endregion UOM
                                mSalesHelperEntity.SalesEntities.Add(salesEntity);
                            }

                            // Standard documents expand their bill-of-materials components in the
                            // same way as freehand quotes. They also create one bin issue entry
                            // per component, keyed by MainRowId for the main line and RowId for
                            // the component number, using the component's own bin and location.
                            List<InvBOMEntity> invBOMList = new List<InvBOMEntity>();
                            List<InvExtBinEntity> invBinBOMList = new List<InvExtBinEntity>();
                            for (int i = 0; i < mSalesHelperEntity.SalesEntities.Count;)
                            {
                                SalesEntity mSalesEntity = mSalesHelperEntity.SalesEntities[i];
                                if ((i + 1) > mSalesHelperEntity.SalesEntities.Count)
                                {
                                    break;
                                }
                                if (invBOMList.FindIndex(x => x.MainLineNo == (i + 1)) >= 0)
                                {
                                    invBOMList.RemoveAll(x => x.MainLineNo == (i + 1));
                                }
                                // Any bin entries already recorded for this main line are removed
                                // as well, so the component and bin lists stay in step.
                                if (invBinBOMList.FindIndex(x => x.MainRowId == (i + 1)) >= 0)
                                {
                                    invBinBOMList.RemoveAll(x => x.MainRowId == (i + 1));
                                }
                                if (invBOMList == null || invBOMList.Count <= 0)
                                {
                                    invBOMList = new List<InvBOMEntity>();
                                }
                                POSBOMService mPOSBOMService = new POSBOMService();
                                ObservableCollection<InvBOMEntity> listInvBOM = new ObservableCollection<InvBOMEntity>();
                                listInvBOM = new ObservableCollection<InvBOMEntity>(mPOSBOMService.GetItemBOM(
                                    mSalesHelperEntity.JournalDate, mSalesEntity.Number, mSalesEntity.Location, string.Empty, string.Empty, 0,
                                    companyOptions.GPCalcLPP, companyOptions.GPCalcInvLevel, customer.Pricelist));
                                int bomLineId = 1;
                                foreach (InvBOMEntity i1 in listInvBOM)
                                {
                                    i1.UsedQty = i1.Qty * mSalesEntity.Qty;
                                    i1.Qty = Convert.ToDecimal(i1.UsedQty);
                                    i1.MainLineNo = i + 1;
                                    i1.LineNo = bomLineId;
                                    i1.DocId = mSalesHelperEntity.DocumentNumber;
                                    decimal? price;
                                    try
                                    {
                                        price = GetPricebyDocDate(i1.PartItemNumber, Convert.ToString(mSalesHelperEntity.JournalDate), customer.Pricelist, mSalesEntity.Unit, mSalesHelperEntity.TransactionType).Result;
                                    }
                                    catch (Exception)
                                    {
                                        price = null;
                                    }
                                    if (price != null)
                                    {
                                        i1.Selling = price.Value;
                                    }
                                    else
                                    {
                                        i1.Selling = 0;
                                    }
                                    i1.Amount = i1.Qty * i1.Selling;
                                    invBOMList.Add(i1);

                                    InvExtBinEntity binEntity = new InvExtBinEntity();
                                    binEntity.IssueQty = Convert.ToDecimal(i1.Qty);
                                    binEntity.MainRowId = i + 1;
                                    binEntity.RowId = bomLineId;
                                    binEntity.BinId = i1.BinIdLong;
                                    binEntity.BinCode = i1.BinCode;
                                    binEntity.LocName = i1.LocName;
                                    binEntity.PartNumber = i1.PartItemNumber;
                                    binEntity.DocId = mSalesHelperEntity.DocumentNumber;
                                    invBinBOMList.Add(binEntity);
                                    bomLineId++;
                                }
                                i = i + 1;
                            }
                            mSalesHelperEntity.ListBOM = invBOMList;
                            mSalesHelperEntity.ListInvBinExtRowIdBOM = invBinBOMList;
                        }
                        #endregion Quote
                        #region TaxCalculation
                        // A sales-type tax-code object is built on a new connection from
                        // ManageConnectionString. That connection is closed if it is still open,
                        // and CalculateTax then works on the helper with that object. The discount
                        // and delivery steps below read SubTotal and VAT as CalculateTax leaves
                        // them.
                        ManageConnectionString _accountconnectionstring = new ManageConnectionString();
                        SqlConnection connectionTaxCode = new SqlConnection(_accountconnectionstring.GetConnection(string.Empty));
                        clTaxCodes mClTaxCodesSales = new clTaxCodes(modTxFunctions.PL_TaxType.SalesType, ref connectionTaxCode);
                        if (connectionTaxCode.State != ConnectionState.Closed)
                        {
                            connectionTaxCode.Close();
                        }
                        CalculateTax(mSalesHelperEntity, mClTaxCodesSales);
                        #endregion TaxCalculation
                        #region Discount
                        // The header discount works on the subtotal left after tax calculation.
                        // For example, SubTotal 200 and VAT 30 at 10 % give DiscountAmount -20 and
                        // DiscountVAT -3, so the working subtotal becomes 180 and VAT becomes 27.
                        // SubTotal itself is not reduced; the discount is held in DiscountAmount.
                        subTotal = mSalesHelperEntity.SubTotal;
                        if (mSalesHelperEntity.DiscountPercentage > 0)
                        {
                            decimal discountAmount = 0;
                            decimal discountVAT = 0;
                            // A 100 % discount takes the whole subtotal without rounding. Other
                            // percentages are rounded to cents.
                            if (mSalesHelperEntity.DiscountPercentage == 100)
                            {
                                discountAmount = (mSalesHelperEntity.SubTotal) * -1;
                            }
                            else
                            {
                                discountAmount = Math.Round((mSalesHelperEntity.SubTotal) * (mSalesHelperEntity.DiscountPercentage / 100), 2) * -1;
                            }
                            discountVAT = Math.Round(mSalesHelperEntity.VAT * (mSalesHelperEntity.DiscountPercentage / 100), 2) * -1;
                            subTotal += Math.Round(subTotal * (mSalesHelperEntity.DiscountPercentage / 100), 2) * -1;
                            mSalesHelperEntity.DiscountAmount = discountAmount;
                            mSalesHelperEntity.DiscountVAT = discountVAT;
                            mSalesHelperEntity.VAT += discountVAT;
                            // Total is rebuilt from the discounted working subtotal, the reduced
                            // VAT and the delivery cost. SaveDiscountLine then records the
                            // discount using the customer's tax code and price list.
                            mSalesHelperEntity.Total = subTotal + mSalesHelperEntity.VAT + mSalesHelperEntity.DeliveryCost;

                            SaveDiscountLine(mSalesHelperEntity, customer.TaxCode, customer.Pricelist);

                            // Display strings use the document currency for foreign documents and
                            // the home currency otherwise.
                            string defCurrency = (mSalesHelperEntity.IsForeign ? mSalesHelperEntity.CurrencyCode : currentCurrency);
                            mSalesHelperEntity.SubFormatted = FormatNumberToCurrency(mSalesHelperEntity.SubTotal, defCurrency);
                            mSalesHelperEntity.DiscountFormatted = FormatNumberToCurrency(mSalesHelperEntity.DiscountAmount, defCurrency);
                            mSalesHelperEntity.VATFormatted = FormatNumberToCurrency(mSalesHelperEntity.VAT, defCurrency);
                            mSalesHelperEntity.TotalFormatted = FormatNumberToCurrency(mSalesHelperEntity.Total, defCurrency);
                            mSalesHelperEntity.DeliveryCostFormatted = FormatNumberToCurrency(mSalesHelperEntity.DeliveryCost, defCurrency);

                            tempNum = Math.Round(mSalesHelperEntity.DiscountAmount, 2);
                        }
                        #endregion Discount
                        #region DelMethod
                        // The delivery step runs only when a delivery method was sent. A
                        // TransactionType of Quote uses the freehand entries as its base, and
                        // every other type uses the sales entities. A missing delivery location is
                        // passed as "<< DEFAULT >>".
                        decimal deliveryVat = 0;
                        if (!string.IsNullOrEmpty(mSalesHelperEntity.SelectedDeliveryMethod))
                        {
                            CalcDeliveryCostHelperEntity mCalcDeliveryCostHelperEntity = default(CalcDeliveryCostHelperEntity);
                            decimal deliveryCost = 0;
                            if (mSalesHelperEntity.TransactionType == (byte)TransactionType.Quote)
                            {
                                (mSalesHelperEntity.DeliveryCost, mSalesHelperEntity.DeliveryCostList) = CalculateDeliveryCost(mSalesHelperEntity.SelectedDeliveryMethod, null, mSalesHelperEntity.FreehandEntites.ToList());
                                mCalcDeliveryCostHelperEntity = new CalcDeliveryCostHelperEntity
                                {
                                    FreehandEntities = mSalesHelperEntity.FreehandEntites.ToList(),
                                    CustName = mSalesHelperEntity.CustName,
                                    LocationName = mSalesHelperEntity.DeliveryLocationSelected != null ? mSalesHelperEntity.DeliveryLocationSelected : "<< DEFAULT >>",
                                    SelectedDeliveryMethod = mSalesHelperEntity.SelectedDeliveryMethod,
                                    Volumetric = mSalesHelperEntity.TotalVolWeight,
                                    Weight = mSalesHelperEntity.TotalWeight,
                                    DeliveryCostList = mSalesHelperEntity.DeliveryCostList.ToList()
                                };
                                (deliveryCost, deliveryVat) = CalcDeliveryCost(mCalcDeliveryCostHelperEntity);
                            }
                            else
                            {
                                (mSalesHelperEntity.DeliveryCost, mSalesHelperEntity.DeliveryCostList) = CalculateDeliveryCost(mSalesHelperEntity.SelectedDeliveryMethod, mSalesHelperEntity.SalesEntities.ToList(), null);
                                mCalcDeliveryCostHelperEntity = new CalcDeliveryCostHelperEntity
                                {
                                    SalesEntities = mSalesHelperEntity.SalesEntities.ToList(),
                                    CustName = mSalesHelperEntity.CustName,
                                    LocationName = mSalesHelperEntity.DeliveryLocationSelected != null ? mSalesHelperEntity.DeliveryLocationSelected : "<< DEFAULT >>",
                                    SelectedDeliveryMethod = mSalesHelperEntity.SelectedDeliveryMethod,
                                    Volumetric = mSalesHelperEntity.TotalVolWeight,
                                    Weight = mSalesHelperEntity.TotalWeight,
                                    DeliveryCostList = mSalesHelperEntity.DeliveryCostList.ToList()
                                };
                                (deliveryCost, deliveryVat) = CalcDeliveryCost(mCalcDeliveryCostHelperEntity);
                            }
                            // The delivery VAT is added to VAT, and the CalcDeliveryCost cost
                            // replaces DeliveryCost. Total is rebuilt from the working subtotal,
                            // discounted when a discount applied: a subtotal of 180, VAT of 27
                            // plus 1.50 and a delivery cost of 10 give 218.50.
                            mSalesHelperEntity.VAT += deliveryVat;
                            mSalesHelperEntity.DeliveryCost = deliveryCost;
                            mSalesHelperEntity.Total = subTotal + mSalesHelperEntity.VAT + mSalesHelperEntity.DeliveryCost;

                            // The display strings are rebuilt so they show the delivery-adjusted
                            // VAT, delivery cost and total.
                            string defCurrency = (mSalesHelperEntity.IsForeign ? mSalesHelperEntity.CurrencyCode : currentCurrency);
                            mSalesHelperEntity.SubFormatted = FormatNumberToCurrency(mSalesHelperEntity.SubTotal, defCurrency);
                            mSalesHelperEntity.DiscountFormatted = FormatNumberToCurrency(mSalesHelperEntity.DiscountAmount, defCurrency);
                            mSalesHelperEntity.VATFormatted = FormatNumberToCurrency(mSalesHelperEntity.VAT, defCurrency);
                            mSalesHelperEntity.TotalFormatted = FormatNumberToCurrency(mSalesHelperEntity.Total, defCurrency);
                            mSalesHelperEntity.DeliveryCostFormatted = FormatNumberToCurrency(mSalesHelperEntity.DeliveryCost, defCurrency);
                        }
                        #endregion DelMethod
                        // Reached only when every step above has completed for this document.
                        mListSalesHelperEntityResult.Add(mSalesHelperEntity);
                    }
                    catch (Exception ex)
                    {
                        // The entity is returned in whatever state it reached, with the exception
                        // message. The loop then moves on to the next document.
                        mSalesHelperEntity.ExceptionMessage = ex.Message;
                        mListSalesHelperEntityInvalid.Add(mSalesHelperEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything that escapes the per-document handling propagates to the caller, and no
                // invalid list is returned.
                throw ex;
            }
            // The out parameter is assigned only on normal completion, and it holds every document
            // that failed in this call.
            invalidDocumentList = mListSalesHelperEntityInvalid;
            return mListSalesHelperEntityResult;
        }
    }
}
