/*
 * Builds purchase documents ready for posting (PurchasesHelperEntity) from incoming Document
 * records. A document that maps cleanly goes into the returned list. A document where any step
 * throws goes into invalidDocumentList, with ExceptionMessage set. For each document the method
 * can load a GRV to convert, which fills header fields and lines the sender left empty. It then
 * sets or allocates the document number, applies field limits and company option rules, finds or
 * creates the vendor, and settles currency, exchange rate, terms and linked GL accounts. Each line
 * is priced, taxed through clTaxLine and matched to bins and serial or lot data. The header totals
 * are then rebuilt from those lines, and the Document objects themselves are changed in place
 * wherever GRV values fill their blanks.
 */
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.SoapAPI.AP;
using Palladium.Model;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// Maps a list of Document entities to a list of PurchasesHelperEntity objects.
        /// </summary>
        /// <param name="documents">List of Document entities to map</param>
        /// <returns>List of mapped PurchasesHelperEntity objects</returns>
        private List<PurchasesHelperEntity> MapPurchaseDocuments(List<Document> documents, APPurchaseType documentType, out List<PurchasesHelperEntity> invalidDocumentList, Dictionary<string, string> newVendors)
        {
            // These lookups are read once, before the loop, and every document uses them.
            // coOpt.ReqPay gives the default number of days added to the document date for the
            // required date. The home currency is the default for new vendors and the reference
            // point for the IsForeign test.
            CoOptEntity coOpt = _objCommonService.GetDefaultNotes();
            List<CurrencyEntity> listKnownCurrency = _objCurrencyService.GetCurrenciesADO().ToList();
            string sHomeCurrency = _objCommonService.GetHomeCurrency();
            var mappedPurchases = new List<PurchasesHelperEntity>();
            // Failed documents collect here and are handed to the out parameter only after the
            // loop ends, next to the normal return.
            List<PurchasesHelperEntity> invalidDocList = new List<PurchasesHelperEntity>();
            // Holds the helper that is being built for the current document, so the per-document
            // catch block attaches the exception message to that same instance before listing it
            // as invalid.
            PurchasesHelperEntity purchaseHelper = null;
            try
            {
                // Documents are handled independently: an exception in one document moves it to
                // the invalid list, and the loop goes on with the next one.
                foreach (var doc in documents)
                {
                    // Per-document running values. The exchange rate keeps its value of 1 unless
                    // the document turns out to be foreign below.
                    decimal dExchangeRate = 1m;
                    decimal dSubTotal = 0;
                    decimal dTotalVAT = 0;
                    decimal dDocTotal = 0;
                    // A fresh helper is made for each document, and its collections are created
                    // empty here. Later steps can then add bins, lines and serial data without
                    // null checks, and a helper that ends up in the invalid list still has these
                    // collections.
                    purchaseHelper = new PurchasesHelperEntity();
                    purchaseHelper.PurchasesEntities = new ObservableCollection<PurchasesEntity>();
                    purchaseHelper.ListInvBinExtRowid = new List<InvExtBinEntity>();
                    purchaseHelper.SerialNumberAdjusts = new List<SerialNumberAdjustEntity>();
                    purchaseHelper.AuthorizeTrackingList = new List<AuthorizeTrackingEntity>();
                    purchaseHelper.OptionalFieldsValue = new List<AutoCompleteEntity>();
                    purchaseHelper.PurchasePriceList = new List<PurchasePriceEntity>();
                    purchaseHelper.OldPurchasePriceList = new List<PurchasePriceEntity>();
                    // TransactionType stores the APPurchaseType number as a byte. Later checks
                    // compare it with (byte)APPurchaseType values, while other checks use
                    // documentType directly, and both hold the same number.
                    purchaseHelper.TransactionType = (byte)documentType;
                    purchaseHelper.UserName = doc.UserName;
                    purchaseHelper.PL_MulticurrencyEnabled = true;

                    // purchasesTypeEnum is set only when PurchasesType has a member with the same
                    // name as documentType. Even then, the value assigned is the byte number cast
                    // to PurchasesType, not the name, so the result depends on both enums using
                    // the same number. When it stays null, the duplicate-reference check further
                    // down is skipped.
                    PurchasesType? purchasesTypeEnum = null;
                    if (Enum.IsDefined(typeof(PurchasesType), documentType.ToString()))
                    {
                        purchasesTypeEnum = (PurchasesType)purchaseHelper.TransactionType;
                    }

                    try
                    {
                        // A GRV is loaded only when ConvertGRVNumber contains non-blank text. If
                        // LoadGRVForConversion returns null, isGRVConversion stays false and the
                        // document maps as an ordinary one, with no GRV defaults and no GRV lines.
                        PurchasesHelperEntity purchaseOrderGRV = null;
                        bool isGRVConversion = false;
                        if (!string.IsNullOrWhiteSpace(doc.ConvertGRVNumber))
                        {
                            purchaseOrderGRV = LoadGRVForConversion(doc.ConvertGRVNumber);
                            if (purchaseOrderGRV != null)
                            {
                                isGRVConversion = true;
                            }
                        }

                        // DocNo
                        if (string.IsNullOrEmpty(doc.DocNo))
                        {
                            // With no DocNo sent, the next numbers for purchase invoices, orders,
                            // returns and requisitions are all fetched and kept on the helper.
                            // GetNextDocNumber then picks the number for this document from them
                            // according to documentType.
                            LastIDEntity erpNextDocID = _objPurchasesService.GetNextDocNumbersPurchases();
                            purchaseHelper.NextPINumber = erpNextDocID.PINumber;
                            purchaseHelper.NextPONumber = erpNextDocID.PONumber;
                            purchaseHelper.NextDNNumber = erpNextDocID.DNNumber;
                            purchaseHelper.NextRQNumber = erpNextDocID.RQNumber;

                            string newDocumentNumber = GetNextDocNumber(documentType, 0L, purchaseHelper.NextPONumber, purchaseHelper.NextRQNumber, purchaseHelper.NextDNNumber, purchaseHelper.NextPINumber, 0L);
                            // An empty result from GetNextDocNumber stops this document with an
                            // error, and the document goes to the invalid list without a number.
                            if (string.IsNullOrEmpty(newDocumentNumber))
                            {
                                throw new InvalidUserOperationException("Can't able to get next document number.");
                            }

                            purchaseHelper.DocumentNumber = newDocumentNumber;
                        }
                        else
                        {
                            // A sent number is limited to 50 characters and is used as the
                            // document number exactly as given.
                            if (doc.DocNo.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for document number is 50.");
                            }

                            purchaseHelper.DocumentNumber = doc.DocNo;

                            // The value that ExtractLastIDFromDocNumber derives from the sent
                            // number is stored only in the Next...Number field that matches the
                            // document type. For a type not listed here, none of the four fields
                            // is set.
                            switch (documentType)
                            {
                                case APPurchaseType.PurchaseOrder:
                                    purchaseHelper.NextPONumber = ExtractLastIDFromDocNumber(purchaseHelper.DocumentNumber);
                                    break;

                                case APPurchaseType.PurchaseInvoice:
                                    purchaseHelper.NextPINumber = ExtractLastIDFromDocNumber(purchaseHelper.DocumentNumber);
                                    break;

                                case APPurchaseType.PurchaseReturns:
                                    purchaseHelper.NextDNNumber = ExtractLastIDFromDocNumber(purchaseHelper.DocumentNumber);
                                    break;

                                case APPurchaseType.Requisition:
                                    purchaseHelper.NextRQNumber = ExtractLastIDFromDocNumber(purchaseHelper.DocumentNumber);
                                    break;

                                default:
                                    break;
                            }
                        }

                        // GRVAccrualType is set to 1 only when a GRV is being converted. An
                        // ordinary document leaves both properties at their defaults.
                        if (isGRVConversion)
                        {
                            purchaseHelper.IsConvertingGV = isGRVConversion;
                            purchaseHelper.GRVAccrualType = 1;
                        }

                        // JournalDate
                        DateTime dtTemp;
                        // The date counts as missing when its text does not parse or when it
                        // equals 0001-01-01. A GRV conversion then takes the GRV's journal date;
                        // any other document fails, because the journal date also drives the
                        // exchange rate, inventory data and linked GL accounts below.
                        if (!DateTime.TryParse(Convert.ToString(doc.DocDate), out dtTemp) || doc.DocDate == DateTime.Parse("0001-01-01"))
                        {
                            if (isGRVConversion)
                            {
                                dtTemp = purchaseOrderGRV.JournalDate;
                            }
                            else
                            {
                                throw new InvalidUserOperationException("Document Date is required.");
                            }
                        }
                        // JournalDate is fixed at this point. Later steps pass it to the exchange
                        // rate lookup, the inventory purchase data and the
                        // LinkedAccountForSetUpGLService instances.
                        purchaseHelper.JournalDate = dtTemp;

                        // Required date
                        DateTime dtReq;
                        // The required date uses the same missing-date test. It falls back to the
                        // GRV's required date, or else to the journal date plus coOpt.ReqPay days.
                        // For example, with ReqPay set to 30, the required date becomes 30 days
                        // after the journal date.
                        if (!DateTime.TryParse(Convert.ToString(doc.ReqDate), out dtReq) || doc.ReqDate == DateTime.Parse("0001-01-01"))
                        {
                            if (isGRVConversion)
                            {
                                dtReq = purchaseOrderGRV.Required;
                            }
                            else
                            {
                                dtReq = dtTemp.AddDays(coOpt.ReqPay);
                            }
                        }
                        purchaseHelper.Required = dtReq;

                        // For a GRV conversion the vendor always comes from the GRV and overwrites
                        // any VendNumber on the document. The GRV's VendName is the value used as
                        // the vendor number for the lookup below.
                        if (isGRVConversion)
                        {
                            doc.VendNumber = purchaseOrderGRV.VendName;
                        }

                        if (string.IsNullOrEmpty(doc.VendNumber))
                        {
                            throw new InvalidUserOperationException("Vendor Number is required.");
                        }

                        if (doc.VendNumber.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for vendor number is 50.");
                        }

                        //Get vendor details
                        VendorEntity vendor = _objVendorService.GetSingleVendor(doc.VendNumber)?.FirstOrDefault();

                        //if vendor not found then create new vendor
                        if (vendor == null)
                        {
                            // An unknown vendor is created through Vendors. Its number doubles as
                            // its name, and its currency is the document currency, or the home
                            // currency when none was sent. The vendor is then read back so the
                            // rest of the method works with the stored record.
                            var newVendorList = new List<Vendor>();
                            var newVendorDetail = new Vendor
                            {
                                Number = doc.VendNumber,
                                Name = doc.VendNumber,
                                CurrencyCode = !string.IsNullOrEmpty(doc.CurrencyCode) ? doc.CurrencyCode : sHomeCurrency
                            };
                            newVendorList.Add(newVendorDetail);

                            // Creation counts as done when Success is at least 1. If the re-read
                            // still finds nothing, the document fails.
                            if (Vendors(newVendorList).Success >= 1)
                            {
                                vendor = _objVendorService.GetSingleVendor(doc.VendNumber)?.FirstOrDefault();
                                if (vendor == null)
                                {
                                    throw new InvalidUserOperationException("Vendor details not found.");
                                }
                                // The new vendor is recorded against this document number.
                                // Dictionary.Add throws when that document number is already a
                                // key, which sends this document to the invalid list. An entry
                                // added here stays even if a later check fails the document.
                                newVendors.Add(purchaseHelper.DocumentNumber, vendor.VendorName);
                            }
                        }

                        // VendName is set only when the vendor record has a name. The duplicate
                        // reference and vendor invoice checks, the vendor tax names and the
                        // inventory purchase data below all look it up.
                        if (vendor != null && !string.IsNullOrEmpty(vendor.VendorName))
                        {
                            purchaseHelper.VendName = vendor.VendorName;
                        }

                        purchaseHelper.OldVendorNumber = string.Empty;
                        purchaseHelper.OldVendorName = string.Empty;

                        // Bought From
                        if (string.IsNullOrEmpty(doc.BoughtFrom))
                        {
                            // When BoughtFrom is empty, the text is built from the vendor record
                            // by CreateBoughtFrom. The 500-character limit is then applied to the
                            // built text, just as it is to sent text.
                            string boughtFrom = CreateBoughtFrom(vendor);
                            if (boughtFrom.Length > 500)
                            {
                                throw new InvalidUserOperationException("The max length for sold to is 500.");
                            }
                            purchaseHelper.BoughtFrom = boughtFrom;
                        }
                        else
                        {
                            if (doc.BoughtFrom.Length > 500)
                            {
                                throw new InvalidUserOperationException("The max length for sold to is 500.");
                            }

                            // The length is checked on the text as sent, before "&amp;" is turned
                            // into "&". No other entity is decoded.
                            purchaseHelper.BoughtFrom = doc.BoughtFrom.Replace("&amp;", "&");
                        }

                        // Ship To
                        if (string.IsNullOrEmpty(doc.ShipTo) && isGRVConversion)
                        {
                            // An empty ship-to is filled from the GRV before the branch below, so
                            // the GRV's text reaches the helper as stored, without passing through
                            // CreateShipTo.
                            doc.ShipTo = purchaseOrderGRV.ShipTo;
                        }
                        // During conversion, the ship-to text is used as it stands. Any other
                        // document passes its ship-to, which may be empty, through CreateShipTo.
                        // The 500-character limit is checked on whatever text results.
                        string shipTo = isGRVConversion ? doc.ShipTo : CreateShipTo(doc.ShipTo);

                        if (shipTo.Length > 500)
                        {
                            throw new InvalidUserOperationException("The max length for ship to is 500.");
                        }
                        purchaseHelper.ShipTo = shipTo;

                        // Reference
                        if (string.IsNullOrEmpty(doc.Reference) && isGRVConversion)
                        {
                            // Most header fields follow the same steps as this one. When the
                            // document leaves a value empty and a GRV is being converted, the GRV
                            // value is written back onto doc. Length limits and company rules are
                            // then checked on the combined value.
                            doc.Reference = purchaseOrderGRV.Reference;
                        }

                        if (!string.IsNullOrEmpty(doc.Reference) && doc.Reference.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for reference is 50.");
                        }

                        // A companyOptions.APRefReq value of 2 makes a blank or whitespace-only
                        // reference an error. The check runs after the GRV fill, so a reference
                        // taken from the GRV satisfies it.
                        if (string.IsNullOrWhiteSpace(doc.Reference) && companyOptions.APRefReq == 2)
                        {
                            throw new InvalidUserOperationException("Your System Administrator has determined that Reference Numbers cannot be left Blank. Please Add the appropriate Reference Number and try again.");
                        }

                        // When companyOptions.APRefChk is 2, a reference already used by other
                        // documents of the same purchase type and vendor is rejected. Returns skip
                        // this check, as do types that have no matching PurchasesType.
                        if (!string.IsNullOrEmpty(doc.Reference) && doc.Reference.Length > 0 && companyOptions.APRefChk == 2)
                        {
                            if (purchasesTypeEnum != null && purchasesTypeEnum != PurchasesType.PurchaseReturns)
                            {
                                try
                                {
                                    // Entries equal to this document's own number are skipped, so
                                    // sending the same document number again does not count as a
                                    // duplicate. The other numbers are joined, each followed by a
                                    // space, into the error text.
                                    IEnumerable<string> referenceDocuments = _objPurchasesService.GetDocumentsUsingReference(purchasesTypeEnum.Value, doc.Reference, purchaseHelper.VendName);
                                    if (referenceDocuments != null)
                                    {
                                        var documentNumbers = new StringBuilder();
                                        foreach (string documentNumber in referenceDocuments)
                                        {
                                            if (purchaseHelper.DocumentNumber != documentNumber)
                                            {
                                                documentNumbers.Append(documentNumber);
                                                documentNumbers.Append(" ");
                                            }
                                        }

                                        if (!string.IsNullOrEmpty(Convert.ToString(documentNumbers)))
                                        {
                                            throw new InvalidUserOperationException($"Your system administrator has determined that reference numbers cannot be used twice. This reference number also appears in: {documentNumbers}.");
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // This catch also receives the duplicate error thrown just
                                    // above. It rewraps it with the same message, so the text
                                    // recorded on the invalid document is unchanged, and lookup
                                    // failures surface the same way.
                                    throw new InvalidUserOperationException(ex.Message);
                                }
                            }
                        }

                        // The reference is stored even when it is empty, as long as the company
                        // rules above allow that.
                        purchaseHelper.Reference = doc.Reference;

                        // VendInvoiceNbr
                        if (purchaseHelper.TransactionType == (byte)APPurchaseType.PurchaseInvoice || purchaseHelper.TransactionType == (byte)APPurchaseType.PurchaseReturns)
                        {
                            if (string.IsNullOrWhiteSpace(doc.VendInvoiceNbr))
                            {
                                // The error wording depends on whether PL_NameVendInv equals the
                                // text "Vend Inv #". Each branch fills a different message
                                // template with a different system name.
                                if (string.Compare(SystemVariables.PL_NameVendInv, "Vend Inv #") == 0)
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.SelectVendInvExceptionMessage, SystemVariables.PL_NameVendors));
                                }
                                else
                                {
                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.SelectCustExceptionMessage, SystemVariables.PL_NameVendInv));
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(doc.VendInvoiceNbr) && doc.VendInvoiceNbr.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for vendor invoice number is 50.");
                            }

                            // Only invoices check that the vendor invoice number is not already
                            // used for this vendor. Matches other than this document's own number
                            // are listed in the error through VendInvCannotBeUsedTwiceWarning.
                            if (purchaseHelper.TransactionType == (byte)APPurchaseType.PurchaseInvoice)
                            {
                                IEnumerable<string> vendInvDocuments = _objPurchasesService.GetDocumentsUsingVendInv(doc.VendInvoiceNbr, purchaseHelper.VendName);

                                if (vendInvDocuments != null && vendInvDocuments.Count() > 0)
                                {
                                    StringBuilder documentNumbers = new StringBuilder();
                                    foreach (string documentNumber in vendInvDocuments)
                                    {
                                        if (purchaseHelper.DocumentNumber != documentNumber)
                                        {
                                            documentNumbers.Append(documentNumber);
                                            documentNumbers.Append(" ");
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(Convert.ToString(documentNumbers)))
                                    {
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.VendInvCannotBeUsedTwiceWarning, SystemVariables.PL_NameVendInv, SystemVariables.PL_NameVendors, documentNumbers));
                                    }
                                }
                            }

                            // For returns the number is stored after the length check only, with
                            // no duplicate search.
                            purchaseHelper.VendInvNo = doc.VendInvoiceNbr;
                        }

                        // SubTotal
                        dSubTotal = Math.Round(doc.SubTotal, 2);
                        // The sent header amounts are rounded to 2 places and stored for now.
                        // SubTotal, VAT and Total are all replaced once the lines have been built,
                        // so the values stored here last only until then.
                        purchaseHelper.SubTotal = dSubTotal;

                        // DiscountPerc
                        purchaseHelper.DiscountPercentage = doc.DiscountPerc;

                        // tax
                        dTotalVAT = Math.Round(doc.Tax, 2);
                        purchaseHelper.VAT = dTotalVAT;

                        // total
                        dDocTotal = Math.Round(doc.Total, 2);
                        purchaseHelper.Total = dDocTotal;

                        // notes
                        if (string.IsNullOrEmpty(doc.Notes) && isGRVConversion)
                        {
                            // The GRV notes are used only when the document sent none. The
                            // 4000-character limit applies to whichever text is kept.
                            doc.Notes = purchaseOrderGRV.Notes;
                        }

                        if (!string.IsNullOrEmpty(doc.Notes) && doc.Notes.Length > 4000)
                        {
                            throw new InvalidUserOperationException("The max length for notes is 4000.");
                        }

                        // Notes may be null or empty on the helper when neither the document nor
                        // the GRV supplies any.
                        purchaseHelper.Notes = doc.Notes;

                        // AdditionalInfo
                        if (string.IsNullOrEmpty(doc.AdditionalInfo) && isGRVConversion)
                        {
                            doc.AdditionalInfo = purchaseOrderGRV.AdditionalInfo;
                        }

                        if (!string.IsNullOrEmpty(doc.AdditionalInfo) && doc.AdditionalInfo.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for additional info is 50.");
                        }

                        purchaseHelper.AdditionalInfo = doc.AdditionalInfo;

                        // Currency
                        if (!string.IsNullOrEmpty(doc.CurrencyCode) && doc.CurrencyCode.Length > 3)
                        {
                            throw new InvalidUserOperationException("The max length for currency code is 3.");
                        }

                        // An empty currency code falls back to the vendor's currency. IsForeign
                        // then compares the chosen code with the home currency, so a document in a
                        // foreign vendor currency counts as foreign even when no code was sent.
                        purchaseHelper.CurrencyCode = !string.IsNullOrEmpty(doc.CurrencyCode) ? doc.CurrencyCode : vendor.Currency;
                        purchaseHelper.PL_HomeCurrencyCode = sHomeCurrency;
                        purchaseHelper.VendorCurrencyCode = vendor.Currency;
                        purchaseHelper.IsForeign = (purchaseHelper.CurrencyCode != sHomeCurrency);
                        purchaseHelper.SelectedCurrencyCode = purchaseHelper.CurrencyCode;

                        // A foreign document takes the exchange rate it sent. When the rate is
                        // null or 0, the rate is looked up for that currency on the journal date.
                        // A home-currency document keeps a rate of 1 even if it sent another rate.
                        if (purchaseHelper.IsForeign && (doc.ExchangeRate == null || doc.ExchangeRate == 0))
                        {
                            dExchangeRate = Convert.ToDecimal(_objCommonService.GetExchangeRate(purchaseHelper.CurrencyCode, purchaseHelper.JournalDate));
                        }
                        else if (purchaseHelper.IsForeign)
                        {
                            dExchangeRate = doc.ExchangeRate.Value;
                        }

                        // The cost conversion for each line below divides by this exchange value.
                        purchaseHelper.ExchangeValue = dExchangeRate;

                        // Term
                        if (string.IsNullOrEmpty(doc.Term) && isGRVConversion)
                        {
                            doc.Term = purchaseOrderGRV.Term;
                        }

                        if (!string.IsNullOrEmpty(doc.Term) && doc.Term.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for term is 50.");
                        }

                        // A blank term, after the GRV fill, is replaced by GetDefaultTermAP. The
                        // same text becomes the selected terms value.
                        purchaseHelper.Term = !string.IsNullOrWhiteSpace(doc.Term) ? doc.Term : GetDefaultTermAP();
                        purchaseHelper.SelectedTermsCombo = purchaseHelper.Term;

                        // Department
                        if (string.IsNullOrEmpty(doc.Department) && isGRVConversion)
                        {
                            doc.Department = purchaseOrderGRV.SelectedDepartment;
                        }

                        if (!string.IsNullOrEmpty(doc.Department) && doc.Department.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for department is 50.");
                        }
                        // A companyOptions.PDepartmentReq value of 2 makes the department
                        // mandatory. The test runs after the GRV fill, so a department taken from
                        // the GRV satisfies it.
                        if (string.IsNullOrWhiteSpace(doc.Department) && companyOptions.PDepartmentReq == 2)
                        {
                            throw new InvalidUserOperationException("Your System Administrator Has Determined That Department Cannot Be Left Blank for any Account. Please Select The Appropriate Department And Try Again.");
                        }

                        purchaseHelper.SelectedDepartment = doc.Department;

                        // IsBookmark
                        if (!doc.Bookmark && isGRVConversion)
                        {
                            // A false bookmark cannot be told apart from one that was not sent.
                            // During conversion, false therefore takes the GRV's setting, while
                            // true from the document is kept.
                            doc.Bookmark = purchaseOrderGRV.IsBookmark;
                        }

                        // The same flag sets both the stored bookmark and its checked state.
                        purchaseHelper.IsBookmark = doc.Bookmark;
                        purchaseHelper.IsBookmarkChecked = doc.Bookmark;

                        // converting doc number
                        if (!string.IsNullOrEmpty(doc.QuoteDocNumber) && doc.QuoteDocNumber.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for quote document number is 50.");
                        }

                        // The converting number comes from the GRV during conversion. Otherwise it
                        // comes from OrderOrQuoteDocNumber, whose prefix decides the conversion
                        // kind.
                        if (isGRVConversion)
                        {
                            purchaseHelper.ConvertingDocNumber = purchaseOrderGRV.ConvertingDocNumber;
                        }
                        else if (!string.IsNullOrEmpty(doc.OrderOrQuoteDocNumber))
                        {
                            purchaseHelper.ConvertingDocNumber = doc.OrderOrQuoteDocNumber;

                            // A "PO-" prefix sets IsConvertingPO and an "RQ-" prefix sets
                            // IsConvertingRQ. Either flag later copies the number onto every
                            // line's PODocNo. Any other prefix sets neither flag, and only the
                            // number is kept.
                            if (doc.OrderOrQuoteDocNumber.StartsWith("PO-"))
                            {
                                purchaseHelper.IsConvertingPO = true;
                            }
                            else if (doc.OrderOrQuoteDocNumber.StartsWith("RQ-"))
                            {
                                purchaseHelper.IsConvertingRQ = true;
                            }
                        }

                        // The RFQ link and the conversion flag are passed through from the
                        // document without checks.
                        purchaseHelper.OrdRFQDocID = doc.OrdRFQDocID;
                        purchaseHelper.IsRFQConvert = doc.RFQConvert;

                        //Field 1
                        if (string.IsNullOrEmpty(doc.Field01) && isGRVConversion)
                        {
                            // Field01 through Field12 each follow the same steps: GRV fill when
                            // empty, a 100-character limit, then a copy to the matching helper
                            // field.
                            doc.Field01 = purchaseOrderGRV.Field1;
                        }

                        if (!string.IsNullOrEmpty(doc.Field01) && doc.Field01.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 1.");
                        }

                        purchaseHelper.Field1 = doc.Field01;

                        // Field2
                        if (string.IsNullOrEmpty(doc.Field02) && isGRVConversion)
                        {
                            doc.Field02 = purchaseOrderGRV.Field2;
                        }

                        if (!string.IsNullOrEmpty(doc.Field02) && doc.Field02.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 2.");
                        }

                        purchaseHelper.Field2 = doc.Field02;

                        // Field3
                        if (string.IsNullOrEmpty(doc.Field03) && isGRVConversion)
                        {
                            doc.Field03 = purchaseOrderGRV.Field3;
                        }

                        if (!string.IsNullOrEmpty(doc.Field03) && doc.Field03.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 3.");
                        }

                        purchaseHelper.Field3 = doc.Field03;

                        // Field4
                        if (string.IsNullOrEmpty(doc.Field04) && isGRVConversion)
                        {
                            doc.Field04 = purchaseOrderGRV.Field4;
                        }

                        if (!string.IsNullOrEmpty(doc.Field04) && doc.Field04.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 4.");
                        }

                        purchaseHelper.Field4 = doc.Field04;

                        // Field5
                        if (string.IsNullOrEmpty(doc.Field05) && isGRVConversion)
                        {
                            doc.Field05 = purchaseOrderGRV.Field5;
                        }

                        if (!string.IsNullOrEmpty(doc.Field05) && doc.Field05.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 5.");
                        }

                        purchaseHelper.Field5 = doc.Field05;

                        // Field6
                        if (string.IsNullOrEmpty(doc.Field06) && isGRVConversion)
                        {
                            doc.Field06 = purchaseOrderGRV.Field6;
                        }

                        if (!string.IsNullOrEmpty(doc.Field06) && doc.Field06.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 6.");
                        }

                        purchaseHelper.Field6 = doc.Field06;

                        // Field7
                        if (string.IsNullOrEmpty(doc.Field07) && isGRVConversion)
                        {
                            doc.Field07 = purchaseOrderGRV.Field7;
                        }

                        if (!string.IsNullOrEmpty(doc.Field07) && doc.Field07.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 7.");
                        }

                        purchaseHelper.Field7 = doc.Field07;

                        // Field8
                        if (string.IsNullOrEmpty(doc.Field08) && isGRVConversion)
                        {
                            doc.Field08 = purchaseOrderGRV.Field8;
                        }

                        if (!string.IsNullOrEmpty(doc.Field08) && doc.Field08.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 8.");
                        }

                        purchaseHelper.Field8 = doc.Field08;

                        // Field9
                        if (string.IsNullOrEmpty(doc.Field09) && isGRVConversion)
                        {
                            doc.Field09 = purchaseOrderGRV.Field9;
                        }

                        if (!string.IsNullOrEmpty(doc.Field09) && doc.Field09.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 9.");
                        }

                        purchaseHelper.Field9 = doc.Field09;

                        // Field10
                        if (string.IsNullOrEmpty(doc.Field10) && isGRVConversion)
                        {
                            doc.Field10 = purchaseOrderGRV.Field10;
                        }

                        if (!string.IsNullOrEmpty(doc.Field10) && doc.Field10.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 10.");
                        }

                        purchaseHelper.Field10 = doc.Field10;

                        // Field11
                        if (string.IsNullOrEmpty(doc.Field11) && isGRVConversion)
                        {
                            doc.Field11 = purchaseOrderGRV.Field11;
                        }

                        if (!string.IsNullOrEmpty(doc.Field11) && doc.Field11.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 11.");
                        }

                        purchaseHelper.Field11 = doc.Field11;

                        // Field12
                        if (string.IsNullOrEmpty(doc.Field12) && isGRVConversion)
                        {
                            doc.Field12 = purchaseOrderGRV.Field12;
                        }

                        if (!string.IsNullOrEmpty(doc.Field12) && doc.Field12.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for field 12.");
                        }

                        purchaseHelper.Field12 = doc.Field12;

                        // Item Weight
                        if ((doc.NetItemWeight == null || doc.NetItemWeight == 0) && isGRVConversion)
                        {
                            // During conversion, a weight that is null or 0 is replaced by the
                            // GRV's weight. A weight that is still null becomes 0 on the helper.
                            doc.NetItemWeight = purchaseOrderGRV.ItemWeight;
                        }

                        purchaseHelper.ItemWeight = doc.NetItemWeight ?? 0;

                        // Volumetric Weight
                        if ((doc.NetVolumetricWeight == null || doc.NetVolumetricWeight == 0) && isGRVConversion)
                        {
                            doc.NetVolumetricWeight = purchaseOrderGRV.VolumetricWeight;
                        }
                        purchaseHelper.VolumetricWeight = doc.NetVolumetricWeight ?? 0;

                        // The on-account tender type supplies the payment name and the GL account.
                        // A null name falls back to "On Account", a null GL number falls back to
                        // an empty string, and bitAccount sets IsOnAccount.
                        tblTenderType onAccountPayType = GetOnAccount();
                        purchaseHelper.SelectedPayment = onAccountPayType.strName != null ? onAccountPayType.strName : "On Account";
                        purchaseHelper.AccountNumber = onAccountPayType.intGLNumber != null ? onAccountPayType.intGLNumber : string.Empty;
                        purchaseHelper.IsOnAccount = onAccountPayType.bitAccount;

                        LinkedAccountForSetUpGLService objLinkedGLService = null;
                        // Linked GL accounts are resolved for a date. The journal-date services
                        // supply the document's AP, currency exchange, earnings, delivery advice,
                        // deposit and default bank accounts. The service for the start of the
                        // current year supplies the current and retained earnings accounts placed
                        // on GLHelper.
                        LinkedAccountForSetUpGLService objLinkedGLService1 = new LinkedAccountForSetUpGLService(purchaseHelper.JournalDate);
                        LinkedAccountForSetUpGLService objLinkedGLService3 = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan);
                        LinkedAccountForSetUpGLService objLinkedGLService4 = new LinkedAccountForSetUpGLService(purchaseHelper.JournalDate);
                        var GLHelper = new GLEntryHelperEntity
                        {
                            CurrencyCode = sHomeCurrency,
                            InventoryFix = "Inventory Item",
                            CurrentUser = purchaseHelper.UserName,
                            LinkedAcctCY_CurrentEarnings = objLinkedGLService3.CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = objLinkedGLService3.RetainedEarnings,
                        };
                        // The transaction-level currency exchange, current earnings and delivery
                        // advice accounts on GLHelper are also taken for the journal date.
                        objLinkedGLService = new LinkedAccountForSetUpGLService(purchaseHelper.JournalDate);
                        if (GLHelper != null && objLinkedGLService != null)
                        {
                            GLHelper.LinkedAcctTrans_CurrencyExchange = objLinkedGLService.CurrencyExchange;
                            GLHelper.LinkedAcctTrans_CurrentEarnings = objLinkedGLService.CurrentEarnings;
                            GLHelper.LinkedAcctTrans_DeliveryAdvice = objLinkedGLService.DeliveryAdvice;
                        }

                        purchaseHelper.GLHelper = GLHelper;
                        purchaseHelper.GlLinkedAccountAP = objLinkedGLService1.AP;
                        purchaseHelper.LinkedAcctDoc_CurrencyExchange = objLinkedGLService1.CurrencyExchange;
                        purchaseHelper.LinkedAcctDoc_CurrentEarnings = objLinkedGLService1.CurrentEarnings;
                        purchaseHelper.LinkedAcctDoc_DeliveryAdvice = objLinkedGLService1.DeliveryAdvice;
                        purchaseHelper.LinkedAcctDoc_Deposits = objLinkedGLService1.Deposits;
                        // The default bank comes from a separate journal-date service instance.
                        purchaseHelper.LinkedAccountSession_AcctNo = objLinkedGLService4.DefaultBank;

                        // clTaxCodes receives the connection by ref and loads the purchase tax
                        // codes from it. Afterwards the connection is closed unless it is already
                        // closed; docsConnection refers to the same object as dt.
                        SqlConnection dt = new SqlConnection(new ManageConnectionString().GetConnection(""));
                        var taxCodes = new clTaxCodes(modTxFunctions.PL_TaxType.PL_Purchases, ref dt);
                        var docsConnection = dt;
                        if (docsConnection.State != ConnectionState.Closed)
                        {
                            docsConnection.Close();
                        }
                        var taxExemptions = new clTaxExemptions();
                        // Tax exemptions for the vendor are gathered once per document by vendor
                        // name. Each line's clTaxLine below receives this same object.
                        List<string> taxNames = new List<string>(_objCommonService.GetVendorTaxName(purchaseHelper.VendName));
                        foreach (string doc1 in taxNames)
                        {
                            taxExemptions.Add(doc1.ToString());
                        }

                        decimal DocTotal = 0m;
                        // With no lines sent, a GRV conversion copies each GRV purchase line into
                        // a new DocumentLine and appends it to doc.Lines. The line loop below then
                        // treats GRV lines and sent lines the same way. A document that is not a
                        // conversion and has no lines maps with no lines and with totals of zero.
                        if (doc.Lines == null || doc.Lines.Count == 0) // entry is emprty so get data from the GRV
                        {
                            if (isGRVConversion)
                            {
                                // Each copied line keeps the GRV line number, part, location,
                                // quantity, price, tax code, discount, extended text, line fields
                                // and PO number.
                                foreach (var purchasesEntityGRV in purchaseOrderGRV.PurchasesEntities)
                                {
                                    DocumentLine docLine = new DocumentLine()
                                    {
                                        LineNo = purchasesEntityGRV.LineNumber,
                                        PartNumber = purchasesEntityGRV.PartNumber,
                                        Location = purchasesEntityGRV.Location,
                                        Qty = purchasesEntityGRV.Qty,
                                        UnitPrice = purchasesEntityGRV.Price,
                                        TaxCode = purchasesEntityGRV.TaxCode,
                                        LineDiscountPerc = purchasesEntityGRV.DiscountPercentage,
                                        PartExtendedDesc = purchasesEntityGRV.Extended,
                                        LineField01 = purchasesEntityGRV.Line1,
                                        LineField02 = purchasesEntityGRV.Line2,
                                        LineField03 = purchasesEntityGRV.Line3,
                                        LineField04 = purchasesEntityGRV.Line4,
                                        LineField05 = purchasesEntityGRV.Line5,
                                        LineField06 = purchasesEntityGRV.Line6,
                                        LineField07 = purchasesEntityGRV.Line7,
                                        LineField08 = purchasesEntityGRV.Line8,
                                        LineField09 = purchasesEntityGRV.Line9,
                                        LineField10 = purchasesEntityGRV.Line10,
                                        LineField11 = purchasesEntityGRV.Line11,
                                        LineField12 = purchasesEntityGRV.Line12,
                                        PODocNo = purchasesEntityGRV.PODocNo,

                                        // bins
                                        BinIds = new List<DocumentLineBin>(),
                                    };

                                    // Bin rows for a GRV line are matched by part number and by
                                    // RowId equal to the GRV line number. Each matching row
                                    // becomes a DocumentLineBin that carries its issued quantity.
                                    var listInvBinExtRowidGRV = purchaseOrderGRV.ListInvBinExtRowid.Where(x => x.PartNumber == purchasesEntityGRV.PartNumber && x.RowId == purchasesEntityGRV.LineNumber)?.ToList();
                                    if (listInvBinExtRowidGRV != null)
                                    {
                                        foreach (var item in listInvBinExtRowidGRV)
                                        {
                                            // For serial-tracked GRV lines, the UserData entries
                                            // whose BinId matches the bin are copied under that
                                            // bin, with their serial, quantity and expiry.
                                            var userDataListGRV = purchasesEntityGRV.UserData?.Where(x => Convert.ToInt64(x.BinId) == item.BinId)?.ToList();
                                            List<DocumentLineSerialNumber> serialNumbers = new List<DocumentLineSerialNumber>();
                                            if (purchasesEntityGRV.IsInventorySerial)
                                            {
                                                foreach (var serialLotEntity in userDataListGRV)
                                                {
                                                    DocumentLineSerialNumber serialLotEntitynew = new DocumentLineSerialNumber
                                                    {
                                                        Serial = serialLotEntity.SerialNumber,
                                                        Quantity = serialLotEntity.Quantity,
                                                        LotExpiry = serialLotEntity.ExpiryDate,
                                                    };
                                                    serialNumbers.Add(serialLotEntitynew);
                                                }
                                            }
                                            DocumentLineBin documentLineBin = new DocumentLineBin()
                                            {
                                                BinCode = item.BinCode,
                                                Quantity = item.IssueQty,
                                                SerialNumbers = serialNumbers,
                                            };
                                            docLine.BinIds.Add(documentLineBin);
                                        }
                                    }

                                    doc.Lines.Add(docLine);
                                }
                            }
                        }

                        // Each line is built into a PurchasesEntity. Any validation failure throws
                        // and sends the whole document to the invalid list, not just the one line.
                        if (doc.Lines != null && doc.Lines.Count > 0)
                        {
                            for (int lineIndex = 0; lineIndex < doc.Lines.Count; lineIndex++)
                            {
                                InvEntity invItem = null;
                                DocumentLine docLine = doc.Lines.ElementAt(lineIndex);
                                PurchasesEntity purchaseLine = new PurchasesEntity();
                                decimal var_tmpext = 0m;

                                // line number
                                if (docLine.LineNo == 0)
                                {
                                    throw new InvalidUserOperationException("Line Number is required.");
                                }
                                // LineNumber keeps the number that was sent, while RowId is the
                                // line's 1-based position in doc.Lines. Bin rows and serial data
                                // below are keyed on RowId, so two lines that share a LineNo stay
                                // separate.
                                purchaseLine.LineNumber = docLine.LineNo;
                                purchaseLine.RowId = lineIndex + 1;

                                // part number
                                if (string.IsNullOrEmpty(docLine.PartNumber))
                                {
                                    throw new InvalidUserOperationException("Part Number is required.");
                                }
                                else if (docLine.PartNumber.Length > 50)
                                {
                                    throw new InvalidUserOperationException("The max length for part number is 50.");
                                }

                                // check for part number exist
                                var invItemLists = _objInvItemService.GetInvItemEditData(docLine.PartNumber);
                                // A part with no inventory record is created as a new item, using
                                // the line description. Its purchase data is read afterwards.
                                if (invItemLists == null || invItemLists.Count() <= 0)
                                {
                                    AddNewInventoryItem(docLine.PartNumber, docLine.PartDesc, "Item", "");
                                }

                                // GetPurchasesInventoryData supplies the part data for this vendor
                                // and journal date that the rest of the line uses: units,
                                // BuyToStock, last purchase price, PO cost, price, type, weights
                                // and serial settings.
                                invItem = _objPurchasesService.GetPurchasesInventoryData(purchaseHelper.UserName, docLine.PartNumber, purchaseHelper.VendName, "Purchases", "", purchaseHelper.JournalDate, false, false);
                                if (invItem != null)
                                {
                                    purchaseLine.Inv1 = invItem.Field1;
                                    purchaseLine.Inv2 = invItem.Field2;
                                    purchaseLine.Inv3 = invItem.Field3;
                                    purchaseLine.Inv4 = invItem.Field4;
                                    purchaseLine.Inv5 = invItem.Field5;
                                    purchaseLine.Inv6 = invItem.Field6;
                                }
                                
                                purchaseLine.PartNumber = invItem.PartNumber;

                                // part description
                                if (!string.IsNullOrEmpty(docLine.PartDesc) && docLine.PartDesc.Length > 500)
                                {
                                    throw new InvalidUserOperationException("The max length for line description is 500.");
                                }

                                // A blank line description falls back to the inventory
                                // description. Only the sent description is checked against the
                                // 500-character limit.
                                purchaseLine.Description = !String.IsNullOrEmpty(docLine.PartDesc) ? docLine.PartDesc : invItem.Desc;

                                // location
                                string var_tmploc = docLine.Location;
                                if (!string.IsNullOrEmpty(var_tmploc) && var_tmploc.Length > 10)
                                {
                                    throw new InvalidUserOperationException("The max length for location is 10.");
                                }

                                // The stored location is the name that GetInvItemLocation returns
                                // for the part and the sent location, which may be blank. The bin
                                // lookups below use this returned name.
                                var_tmploc = GetInvItemLocation(purchaseLine.PartNumber, var_tmploc).LocationName;
                                purchaseLine.Location = var_tmploc;

                                // quantity
                                decimal dQty = docLine.Qty;
                                if (dQty == 0)
                                {
                                    dQty = documentType == APPurchaseType.PurchaseReturns ? -1 : 1;
                                }

                                // Return lines must carry negative quantities, and a positive
                                // quantity on a return is rejected.
                                if (documentType == APPurchaseType.PurchaseReturns && dQty > 0)
                                {
                                    throw new InvalidUserOperationException("Quantity cannot be greater than zero.");
                                }
                                if (docLine.Qty == 0)
                                {
                                    throw new InvalidUserOperationException("Quantity cannot be zero. Please review posting for Document:" + purchaseLine.DocumentNumber + " , line number:" + purchaseLine.LineNumber + ".");
                                }
                                purchaseLine.Qty = dQty;
                                purchaseLine.BuyToStock = invItem.BuyToStock;
                                // StockQty converts buy units to stock units, rounded to 4 places.
                                // For example, 3 at a BuyToStock of 12 gives 36. The sell and
                                // sales-order quantities start at 0, and the remaining quantity
                                // starts at the full buy quantity.
                                purchaseLine.StockQty = Math.Round(dQty * purchaseLine.BuyToStock, 4);
                                purchaseLine.SOQtyRemain = purchaseLine.StockQty;
                                purchaseLine.RemainingQty = dQty;
                                purchaseLine.SellQty = 0;
                                purchaseLine.SOQty = 0;
                                purchaseLine.SellFromStock = 0;

                                // unit
                                if (!string.IsNullOrEmpty(docLine.UnitOfMeasure) && docLine.UnitOfMeasure.Length > 15)
                                {
                                    throw new InvalidUserOperationException("The max length for unit of measure is 15.");
                                }

                                // The buy unit and stock unit always come from the inventory
                                // record. UnitOfMeasure on the line is only checked for length.
                                purchaseLine.Unit = invItem.BuyUnit;
                                purchaseLine.StockUnit = invItem.SellStockUnit;

                                // set cost
                                if (string.Compare(vendor.Currency, sHomeCurrency) != 0)
                                {
                                    // convert forien cost to local
                                    var forienCost = invItem.LastPPUnit * invItem.BuyToStock;
                                    // When the vendor currency differs from the home currency, the
                                    // last purchase price per buy unit and the PO cost are divided
                                    // by the exchange value and rounded to 2 places. For example,
                                    // LastPPUnit 2.00, BuyToStock 6 and a rate of 1.5 give 12.00 /
                                    // 1.5 = 8.00.
                                    forienCost /= purchaseHelper.ExchangeValue;
                                    forienCost = Math.Round(forienCost, 2);
                                    purchaseLine.LPPBuyUnit = forienCost;

                                    forienCost = invItem.CostOnPO;
                                    forienCost /= purchaseHelper.ExchangeValue;
                                    forienCost = Math.Round(forienCost, 2);
                                    purchaseLine.FixedCost = forienCost;
                                }
                                else
                                {
                                    // For a home-currency vendor, both costs are kept without
                                    // conversion or rounding.
                                    purchaseLine.LPPBuyUnit = invItem.LastPPUnit * invItem.BuyToStock;
                                    purchaseLine.FixedCost = invItem.CostOnPO;
                                }
                                purchaseLine.IsUseLPP = invItem.UseLPPOnPO;
                                purchaseLine.Type = invItem.Type;

                                // unit price
                                decimal dUnitPrice = docLine.UnitPrice;
                                // A zero unit price falls back to the inventory price, and to 0
                                // when that price is null.
                                if (dUnitPrice == 0)
                                {
                                    dUnitPrice = invItem.Price ?? 0;
                                }
                                if (documentType == APPurchaseType.PurchaseReturns)
                                {
                                    // Returns always store the price as a positive number, so a
                                    // negative price is negated. A zero price stays 0.
                                    purchaseLine.Price = dUnitPrice > 0 ? Convert.ToDecimal(dUnitPrice) : Convert.ToDecimal(dUnitPrice) * -1;
                                }
                                else
                                {
                                    // For the other types, a price of zero or less is replaced by
                                    // the buy-unit last purchase price when IsUseLPP is set, and
                                    // otherwise by the fixed PO cost.
                                    if (dUnitPrice > 0)
                                    {
                                        purchaseLine.Price = Convert.ToDecimal(dUnitPrice);
                                    }
                                    else
                                    {
                                        purchaseLine.Price = purchaseLine.IsUseLPP ? purchaseLine.LPPBuyUnit : purchaseLine.FixedCost;
                                    }
                                }

                                // line discount percentage
                                purchaseLine.DiscountPercentage = docLine.LineDiscountPerc ?? 0;
                                // The line discount must lie between 0 and 100 inclusive, or the
                                // document fails. A null discount counts as 0.
                                if (purchaseLine.DiscountPercentage < 0 || purchaseLine.DiscountPercentage > 100)
                                {
                                    throw new InvalidUserOperationException($"Invalid line discount percentage for item '{purchaseLine.PartNumber}'. Value must be between 0 and 100.");
                                }

                                decimal dLineDiscount = purchaseLine.DiscountPercentage;
                                decimal dQtyTotal;
                                // When Type is 1 the line is priced on Qty; any other type is
                                // priced on StockQty.
                                if (purchaseLine.Type == 1)
                                {
                                    dQtyTotal = purchaseLine.Qty;
                                }
                                else
                                {
                                    dQtyTotal = purchaseLine.StockQty;
                                }

                                // The gross line amount is the price times the chosen quantity,
                                // rounded to 2 places.
                                decimal dLineTotal = Math.Round(purchaseLine.Price * dQtyTotal, 2);

                                if (dLineDiscount > 100)
                                {
                                    dLineDiscount = 100;
                                    purchaseLine.DiscountPercentage = 100;
                                    purchaseLine.OrigDiscountPercent = 100;
                                    var_tmpext = dLineTotal * -1;
                                }
                                else if (dLineDiscount < 0)
                                {
                                    dLineDiscount = 0;
                                    purchaseLine.DiscountPercentage = 0;
                                    purchaseLine.OrigDiscountPercent = 0;
                                    var_tmpext = 0;
                                }
                                else
                                {
                                    // The discount is stored as a negative amount. For example, 36
                                    // at 2.50 gives a gross of 90.00, and 10% of that gives a
                                    // discount of -9.00.
                                    var_tmpext = Math.Round(dLineTotal * (dLineDiscount / 100), 2) * -1;
                                }
                                // The line amount computed below is the gross plus this negative
                                // discount, so the example gives 81.00, and that amount becomes
                                // the tax base.
                                purchaseLine.Discount = var_tmpext;

                                // tax
                                var_tmpext = docLine.LineTax;
                                dTotalVAT += var_tmpext;

                                //line total
                                decimal var_tmptax = docLine.LineTotal;

                                // line extended amount
                                purchaseLine.Amount = Math.Round(purchaseLine.Price * dQtyTotal + purchaseLine.Discount, 2);

                                // extended
                                purchaseLine.Extended = docLine.PartExtendedDesc;

                                // PODocNo
                                if (purchaseHelper.IsConvertingPO || purchaseHelper.IsConvertingRQ)
                                {
                                    // Lines of a document converted from a PO or RQ refer back to
                                    // that document through PODocNo. This also decides which DocId
                                    // the bin rows use below.
                                    purchaseLine.PODocNo = purchaseHelper.ConvertingDocNumber;
                                }

                                // Line 01
                                if (!string.IsNullOrEmpty(docLine.LineField01) && docLine.LineField01.Length > 100)
                                {
                                    // LineField01 through LineField12 are each limited to 100
                                    // characters and copied to Line1 through Line12.
                                    throw new InvalidUserOperationException("The max length for line field 1.");
                                }

                                purchaseLine.Line1 = docLine.LineField01;

                                // Line 02
                                if (!string.IsNullOrEmpty(docLine.LineField02) && docLine.LineField02.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 2.");
                                }

                                purchaseLine.Line2 = docLine.LineField02;

                                // Line 03
                                if (!string.IsNullOrEmpty(docLine.LineField03) && docLine.LineField03.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 3.");
                                }

                                purchaseLine.Line3 = docLine.LineField03;

                                // Line 04
                                if (!string.IsNullOrEmpty(docLine.LineField04) && docLine.LineField04.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 4.");
                                }

                                purchaseLine.Line4 = docLine.LineField04;

                                // Line 05
                                if (!string.IsNullOrEmpty(docLine.LineField05) && docLine.LineField05.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 5.");
                                }

                                purchaseLine.Line5 = docLine.LineField05;

                                // Line 06
                                if (!string.IsNullOrEmpty(docLine.LineField06) && docLine.LineField06.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 6.");
                                }

                                purchaseLine.Line6 = docLine.LineField06;

                                // Line 07
                                if (!string.IsNullOrEmpty(docLine.LineField07) && docLine.LineField07.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 7.");
                                }

                                purchaseLine.Line7 = docLine.LineField07;

                                // Line 08
                                if (!string.IsNullOrEmpty(docLine.LineField08) && docLine.LineField08.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 8.");
                                }

                                purchaseLine.Line8 = docLine.LineField08;

                                // Line 09
                                if (!string.IsNullOrEmpty(docLine.LineField09) && docLine.LineField09.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 9.");
                                }

                                purchaseLine.Line9 = docLine.LineField09;

                                // Line 10
                                if (!string.IsNullOrEmpty(docLine.LineField10) && docLine.LineField10.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 10.");
                                }

                                purchaseLine.Line10 = docLine.LineField10;

                                // Line 11
                                if (!string.IsNullOrEmpty(docLine.LineField11) && docLine.LineField11.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 11.");
                                }

                                purchaseLine.Line11 = docLine.LineField11;

                                // Line 12
                                if (!string.IsNullOrEmpty(docLine.LineField12) && docLine.LineField12.Length > 100)
                                {
                                    throw new InvalidUserOperationException("The max length for line field 12.");
                                }

                                purchaseLine.Line12 = docLine.LineField12;

                                //TaxCode
                                purchaseLine.TaxCode = string.IsNullOrEmpty(docLine.TaxCode) ? vendor.TaxCode : docLine.TaxCode;

                                // A blank line tax code falls back to the vendor's tax code. When
                                // tax codes are set up, each line gets a clTaxLine built from the
                                // purchase tax codes, the vendor exemptions and the part's own
                                // exemptions. That object is stored as TaxObject, and the header
                                // totals are later read back from it.
                                if (taxCodes.TaxNotSetup == false)
                                {
                                    try
                                    {
                                        // get tax inventory exemptioin tax codes
                                        var taxItemExemption = new clTaxExemptions();
                                        List<string> taxInvNames = new List<string>(_objCommonService.GetTaxInvName(purchaseLine.PartNumber));
                                        foreach (string taxInvName in taxInvNames)
                                        {
                                            taxItemExemption.Add(taxInvName);
                                        }

                                        //calclate line amounts
                                        var taxLine = new clTaxLine(ref taxCodes, ref taxExemptions, ref taxItemExemption);
                                        taxLine.InputTaxCode = purchaseLine.TaxCode;
                                        purchaseLine.TaxObject = taxLine;
                                        if (taxLine != null)
                                        {
                                            // The line amount and tax code are given to the tax
                                            // line before the tax is read. Tax is filled only when
                                            // the tax line does not report LineNotValid, and
                                            // otherwise it keeps its default.
                                            taxLine.InputLineAmount = purchaseLine.Amount;
                                            taxLine.InputTaxCode = purchaseLine.TaxCode;
                                            if (!taxLine.LineNotValid)
                                            {
                                                purchaseLine.Tax = taxLine.ReturnTotalTax();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any failure while setting up tax for a line, including
                                        // the exemption lookup, is reported with a generic
                                        // message, and the original exception text is not kept.
                                        throw new InvalidUserOperationException("An error occurred while calculating tax.");
                                    }
                                }

                                // weight
                                purchaseLine.ItemWeight = invItem.Mass * invItem.BuyToStock;
                                // Both line weights are per buy unit, the inventory value times
                                // BuyToStock, and they are not multiplied by the line quantity
                                // here.
                                purchaseLine.VolumetricWeight = invItem.VolumetricWeight * invItem.BuyToStock;

                                // Only invoices and returns carry bin and serial allocation.
                                // Orders and requisitions go straight to adding the line.
                                if (documentType == APPurchaseType.PurchaseInvoice || documentType == APPurchaseType.PurchaseReturns)
                                {
                                    if (isGRVConversion)
                                    {
                                        // During conversion, each invoice or return line keeps the
                                        // PO number that was copied from its GRV line.
                                        purchaseLine.PODocNo = docLine.PODocNo;
                                    }

                                    // listExt holds the part's bin rows at the line's location,
                                    // fetched again for each line. It is looked up under the
                                    // line's PO number when there is one, and otherwise under this
                                    // document's number.
                                    List<InvExtBinEntity> listExt = GetAllBinItems(purchaseLine.PartNumber, purchaseLine.Location, purchaseLine.LineNumber, purchaseLine.Type, purchaseHelper.UserName, string.IsNullOrEmpty(Convert.ToString(purchaseLine.PODocNo)) ? purchaseHelper.DocumentNumber : purchaseLine.PODocNo);

                                    // bins
                                    for (int j = 0; j < docLine.BinIds.Count; j++)
                                    {
                                        // Each sent bin becomes an InvExtBinEntity keyed by RowId,
                                        // part, location, bin code and DocId. DocId follows the
                                        // same PO-or-document-number rule as the lookup above.
                                        DocumentLineBin binItem = docLine.BinIds[j];
                                        var invBinExt = new InvExtBinEntity();
                                        invBinExt.RowId = purchaseLine.RowId;
                                        invBinExt.PartNumber = purchaseLine.PartNumber;
                                        invBinExt.LocName = purchaseLine.Location;
                                        invBinExt.DocId = string.IsNullOrEmpty(Convert.ToString(purchaseLine.PODocNo)) ? purchaseHelper.DocumentNumber : purchaseLine.PODocNo;

                                        if (binItem != null)
                                        {
                                            if (string.IsNullOrEmpty(binItem.BinCode))
                                            {
                                                // A blank bin code uses the part's default bin at
                                                // the location. A missing default fails the
                                                // document.
                                                string binIdEntity = GetBinIdStringForPartNumber(purchaseLine.PartNumber, purchaseLine.Location);
                                                if (string.IsNullOrEmpty(binIdEntity))
                                                {
                                                    throw new InvalidUserOperationException($"This location dosen't have default bin ");
                                                }
                                                else
                                                {
                                                    long binId = Convert.ToInt64(binIdEntity);
                                                    purchaseLine.BinId = binIdEntity;
                                                    invBinExt.BinId = Convert.ToInt64(binIdEntity);
                                                    var binEntity = listExt.FirstOrDefault(x => x.PartNumber == purchaseLine.PartNumber && x.BinId == binId && x.LocName == purchaseLine.Location);
                                                    // The bin code and location name come from the
                                                    // listExt row with the default bin's id at this
                                                    // location.
                                                    purchaseLine.BinCode = binEntity.BinCode;
                                                    purchaseLine.BinLocation = binEntity.BinCode;
                                                    invBinExt.BinCode = binEntity.BinCode;
                                                    invBinExt.LocName = binEntity.LocName;   
                                                }
                                            }
                                            else
                                            {
                                                // A named bin is looked up by the line location and
                                                // the bin code. A returned id of 0 means the
                                                // location has no such bin, and the document fails.
                                                long binIdEntity = _invLocationsService.GetBinIdbyBinAndLocation(purchaseLine.Location,(binItem.BinCode));

                                                if (binIdEntity == 0)
                                                {
                                                    throw new InvalidUserOperationException(docLine.Location + " location doesn't have " + binItem.BinCode + " bin ");
                                                }
                                                else
                                                {
                                                    purchaseLine.BinId = binIdEntity.ToString();
                                                    purchaseLine.BinCode = binItem.BinCode;
                                                    purchaseLine.BinLocation = purchaseLine.Location;
                                                    invBinExt.BinId = binIdEntity;
                                                    invBinExt.BinCode = binItem.BinCode;
                                                    invBinExt.LocName = purchaseLine.Location;
                                                }
                                            }
                                            // A bin quantity of 0 is settled below, depending on
                                            // how many bins the line names.
                                            decimal quantity = binItem.Quantity;

                                            // The bin must appear in listExt. The first search
                                            // matches location, bin code, RowId and DocId exactly,
                                            // and part number without regard to case.
                                            int findIndex = listExt.FindIndex(x =>
                                            {
                                                if (x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode))
                                                {
                                                    if (x.RowId.Equals(invBinExt.RowId))
                                                    {
                                                        return x.DocId.Equals(invBinExt.DocId);
                                                    }
                                                }
                                                return false;
                                            });

                                            // For a line without a PO number, a second search
                                            // drops the DocId test. With no match from either
                                            // search, the document fails.
                                            if (findIndex < 0 && string.IsNullOrWhiteSpace(purchaseLine.PODocNo))
                                            {
                                                findIndex = listExt.FindIndex(x =>
                                                {
                                                    if (x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode))
                                                    {
                                                        if (x.RowId.Equals(invBinExt.RowId))
                                                        {
                                                            return true;
                                                        }
                                                    }
                                                    return false;
                                                });
                                            }

                                            if (findIndex < 0)
                                            {
                                                throw new InvalidUserOperationException($"Location '{invBinExt.LocName}' or Bin '{invBinExt.BinCode}' is not available for '{invBinExt.PartNumber}' (Line # {invBinExt.RowId})");
                                            }

                                            // A bin quantity of 0 is an error when the line names
                                            // several bins. With a single bin, 0 means the whole
                                            // line quantity.
                                            if (quantity == 0 && docLine.BinIds.Count > 1)
                                            {
                                                throw new InvalidUserOperationException($"Quantity is required for Bin '{binItem.BinCode}'.");
                                            }

                                            if (quantity == 0)
                                            {
                                                quantity = purchaseLine.Qty;
                                            }

                                            if (findIndex > -1)
                                            {
                                                // The matched bin's Avail in listExt is raised by
                                                // the quantity. For example, Avail 10 with quantity
                                                // 4 becomes 14.
                                                listExt[findIndex].Avail += quantity;

                                                // The helper's bin rows are searched for the same
                                                // RowId, location, part, bin code and DocId, with
                                                // the part compared without regard to case.
                                                int findIndexL = purchaseHelper.ListInvBinExtRowid.FindIndex(x =>
                                                {
                                                    if (x.RowId.Equals(invBinExt.RowId))
                                                    {
                                                        if (x.LocName.Equals(invBinExt.LocName))
                                                        {
                                                            if (x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()))
                                                            {
                                                                if (x.BinCode.Equals(invBinExt.BinCode))
                                                                {
                                                                    return x.DocId.Equals(invBinExt.DocId);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    return false;
                                                });

                                                if (findIndex < 0 && string.IsNullOrWhiteSpace(purchaseLine.PODocNo))
                                                {
                                                    findIndexL = purchaseHelper.ListInvBinExtRowid.FindIndex(x =>
                                                    {
                                                        if (x.RowId.Equals(invBinExt.RowId))
                                                        {
                                                            if (x.LocName.Equals(invBinExt.LocName))
                                                            {
                                                                if (x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()))
                                                                {
                                                                    return x.BinCode.Equals(invBinExt.BinCode);
                                                                }
                                                            }
                                                        }
                                                        return false;
                                                    });
                                                }

                                                if (findIndexL > -1)
                                                {
                                                    // When the row already exists, its old IssueQty is
                                                    // taken off Avail and replaced. A repeated bin on a
                                                    // line therefore keeps the last quantity: in the
                                                    // example, an earlier IssueQty of 3 leaves Avail at
                                                    // 11, and IssueQty becomes 4.
                                                    listExt[findIndex].Avail -= purchaseHelper.ListInvBinExtRowid[findIndexL].IssueQty;

                                                    purchaseHelper.ListInvBinExtRowid[findIndexL].IssueQty = quantity;
                                                    purchaseHelper.ListInvBinExtRowid[findIndexL].Avail = listExt[findIndex].Avail;
                                                }
                                                else
                                                {
                                                    // Otherwise the new row is added with the raised
                                                    // Avail and this bin's quantity.
                                                    invBinExt.Avail = listExt[findIndex].Avail;
                                                    invBinExt.IssueQty = quantity;
                                                    purchaseHelper.ListInvBinExtRowid.Add(invBinExt);
                                                }
                                            }

                                            // For serial or lot items, entries are built from this
                                            // bin's SerialNumbers. Their total is then checked
                                            // against the bin's IssueQty.
                                            if (invItem.IsSerialType)
                                            {
                                                decimal serialTotal = 0;
                                                var invType = _objPurchasesService.GetPurchasesInvSerialTypeData(purchaseLine.PartNumber, purchaseLine.Qty, purchaseLine.IsSerialDimension);
                                                var invBinExtRowIdData = purchaseHelper.ListInvBinExtRowid.Where(x => x.RowId == purchaseLine.RowId).ToList();

                                                var seriallots = new List<SerialNumberEntity>();
                                                // Lot entries take their quantity from the sent
                                                // data, and each one adds that quantity to the
                                                // total. Entries are built only while the line has a
                                                // BinId.
                                                if (invType.Type == 1 && binItem.SerialNumbers != null) // is lot
                                                {
                                                    foreach (var serialItem in binItem.SerialNumbers)
                                                    {
                                                        if (purchaseLine.BinId != null)
                                                        {
                                                            var serialLotEntity = new SerialNumberEntity();

                                                            // When BinId contains a comma, the bin comes from
                                                            // the helper's bin rows for this RowId, and the loop
                                                            // leaves the values of the last such row.
                                                            if (!purchaseLine.BinId.ToString().Contains(","))
                                                            {
                                                                serialLotEntity.Bin = purchaseLine.BinLocation;
                                                                serialLotEntity.BinId = purchaseLine.BinId;
                                                            }
                                                            else
                                                            {
                                                                for (int I = 0; I <= invBinExtRowIdData.Count() - 1; I++)
                                                                {
                                                                    if (I == 0)
                                                                    {
                                                                        serialLotEntity.Bin = invBinExtRowIdData[I].BinCode;
                                                                        serialLotEntity.BinId = invBinExtRowIdData[I].BinId;
                                                                    }
                                                                    else
                                                                    {
                                                                        serialLotEntity.Bin = invBinExtRowIdData[I].BinCode;
                                                                        serialLotEntity.BinId = invBinExtRowIdData[I].BinId;
                                                                    }
                                                                }
                                                            }
                                                            serialLotEntity.Location = purchaseLine.Location;
                                                            serialLotEntity.SerialNumber = serialItem.Serial;
                                                            serialLotEntity.Quantity = serialItem.Quantity;
                                                            serialLotEntity.Unit = purchaseLine.Unit;
                                                            // Lot expiry comes from the sent data only when the
                                                            // serial type uses expiry dates. Otherwise it is set
                                                            // to the current time.
                                                            serialLotEntity.ExpiryDate = (invType.IsExpiryDate == true) ? serialItem.LotExpiry : DateTime.Now;

                                                            serialLotEntity.OldSerialLotType = 0;
                                                            serialLotEntity.OldQuantity = 0;
                                                            serialLotEntity.OldExpiryDate = DateTime.Now;
                                                            serialLotEntity.SerialLotType = (int)invType.Type;
                                                            serialLotEntity.InvSerialType = invType.InvSerialType;
                                                            serialLotEntity.LineNumber = purchaseLine.LineNumber;

                                                            seriallots.Add(serialLotEntity);
                                                            serialTotal += serialItem.Quantity;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (var serialItem in binItem.SerialNumbers)
                                                    {
                                                        // Serial entries must each have a quantity of 1,
                                                        // except on returns. Each entry counts as 1 toward
                                                        // the total, and the stored quantity is 0 for
                                                        // serial-dimension lines and 1 for all others.
                                                        if (serialItem.Quantity != 1 && documentType != APPurchaseType.PurchaseReturns) // for Uniqueness - if type is serial then quantity must be 1
                                                        {
                                                            throw new InvalidUserOperationException($"Quantity must be one for Serial Item - {Convert.ToString(serialItem.Serial)}");
                                                        }

                                                        var serialLotEntity = new SerialNumberEntity();
                                                        serialLotEntity.Location = purchaseLine.Location;
                                                        serialLotEntity.Bin = string.Empty;
                                                        serialLotEntity.BinId = 0;
                                                        // The bin is set on a serial entry only for a single
                                                        // BinId with no comma. Otherwise it stays empty with
                                                        // id 0.
                                                        if (purchaseLine.BinId != null && !purchaseLine.BinId.ToString().Contains(","))
                                                        {
                                                            serialLotEntity.Bin = purchaseLine.BinLocation;
                                                            serialLotEntity.BinId = purchaseLine.BinId;
                                                        }
                                                        serialLotEntity.SerialNumber = serialItem.Serial;
                                                        serialLotEntity.Quantity = (decimal)(purchaseLine.IsSerialDimension ? 0 : 1);
                                                        serialLotEntity.Unit = purchaseLine.Unit;
                                                        serialLotEntity.ExpiryDate = DateTime.Now;

                                                        serialLotEntity.OldSerialLotType = 0;
                                                        serialLotEntity.OldQuantity = 0;
                                                        serialLotEntity.OldExpiryDate = DateTime.Now;
                                                        serialLotEntity.SerialLotType = (int)invType.Type;
                                                        serialLotEntity.LineNumber = purchaseLine.LineNumber;
                                                        seriallots.Add(serialLotEntity);
                                                        serialTotal++;
                                                    }
                                                }

                                                // Return bins hold negative quantities, so the
                                                // serial total is negated before the comparison. For
                                                // example, 3 serials against a return bin of -3
                                                // pass.
                                                if (purchaseHelper.TransactionType == (byte)APPurchaseType.PurchaseReturns)
                                                {
                                                    if ((serialTotal * -1) != invBinExt.IssueQty)
                                                    {
                                                        throw new InvalidUserOperationException($"Serial/Lot quantity must be same as Bin quantity in Line #{Convert.ToString(purchaseLine.LineNumber)}");
                                                    }
                                                }
                                                else if (serialTotal != invBinExt.IssueQty)
                                                {
                                                    throw new InvalidUserOperationException($"Serial/Lot quantity must be same as Bin quantity in Line #{Convert.ToString(purchaseLine.LineNumber)}");
                                                }

                                                purchaseLine.UserData = seriallots;
                                                purchaseLine.IsInventorySerial = invItem.IsSerialType;
                                            }

                                            // A serial line that has no serial data, or whose
                                            // SerialOrLot is "Unassigned", fails invoices and
                                            // returns.
                                            if (purchaseLine.IsInventorySerial)
                                            {
                                                if (purchaseLine.UserData == null || purchaseLine.SerialOrLot == "Unassigned")
                                                {
                                                    if (purchaseHelper.TransactionType == (byte)APPurchaseType.PurchaseInvoice || purchaseHelper.TransactionType == (byte)APPurchaseType.PurchaseReturns)
                                                    {
                                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.AssignedSerialLotNumbersBlank, purchaseLine.LineNumber));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The line is added whether or not it had bins. Order and
                                // requisition lines reach this point with no bin or serial data.
                                purchaseHelper.PurchasesEntities.Add(purchaseLine);
                            }
                        }

                        // The running totals are reset and rebuilt from the lines that were built.
                        // The header amounts sent on the document no longer count.
                        dSubTotal = 0;
                        dTotalVAT = 0;
                        decimal dDiscount = 0;
                        decimal dLineAmount = 0;
                        decimal dWeight = 0;
                        decimal dVolWeight = 0;

                        try
                        {
                            if (purchaseHelper.PurchasesEntities != null)
                            {
                                for (int i = 0; i < purchaseHelper.PurchasesEntities.Count; i++)
                                {
                                    // A line with a tax object adds that object's subtotal and
                                    // total tax. A line without one adds its Amount and no tax.
                                    if (taxCodes.TaxNotSetup == false && purchaseHelper.PurchasesEntities.ElementAt(i).TaxObject != null)
                                    {
                                        clTaxLine taxLine = (clTaxLine)purchaseHelper.PurchasesEntities.ElementAt(i).TaxObject;
                                        dSubTotal = dSubTotal + taxLine.ReturnSubTotal();
                                        dTotalVAT = dTotalVAT + taxLine.ReturnTotalTax();
                                    }
                                    else
                                    {
                                        dSubTotal = dSubTotal + purchaseHelper.PurchasesEntities.ElementAt(i).Amount;
                                    }
                                }
                            }

                            // SubTotal keeps the sum before any header discount, while the
                            // discounted subtotal only feeds Total below.
                            purchaseHelper.SubTotal = dSubTotal;

                            // A header discount percentage takes that share off both the subtotal
                            // and the VAT, rounded to 2 places and stored as negative amounts. At
                            // 100 the discount is the whole subtotal. For example, a subtotal of
                            // 200.00 with VAT of 30.00 at 5% gives a discount of -10.00, a
                            // subtotal of 190.00 and VAT of 28.50.
                            if (purchaseHelper.DiscountPercentage > 0)
                            {
                                if (purchaseHelper.DiscountPercentage == 100)
                                {
                                    dDiscount = dSubTotal * -1;
                                }
                                else
                                {
                                    dDiscount = Math.Round(dSubTotal * (purchaseHelper.DiscountPercentage / 100), 2) * -1;
                                }
                                dSubTotal = dSubTotal + (Math.Round(dSubTotal * (purchaseHelper.DiscountPercentage / 100), 2) * -1);
                                dLineAmount = Math.Round(dTotalVAT * (purchaseHelper.DiscountPercentage / 100), 2) * -1;
                                dTotalVAT = dTotalVAT + (Math.Round(dTotalVAT * (purchaseHelper.DiscountPercentage / 100), 2) * -1);


                                purchaseHelper.Discount = dDiscount;
                                purchaseHelper.DiscountAmount = dDiscount;
                                purchaseHelper.DiscountVAT = dLineAmount;

                                // SaveDiscountLine is called after the discount fields are set on
                                // the helper. It receives the vendor tax code, the tax codes and
                                // the vendor exemptions.
                                SaveDiscountLine(purchaseHelper, vendor.TaxCode, taxCodes, taxExemptions);
                            }
                            else
                            {
                                // With no header discount, all three discount fields are 0.
                                purchaseHelper.Discount = dDiscount;
                                purchaseHelper.DiscountAmount = dDiscount;
                                purchaseHelper.DiscountVAT = dLineAmount;
                            }

                            purchaseHelper.VAT = dTotalVAT;

                            // Total is the discounted subtotal plus VAT, so the example gives
                            // 190.00 + 28.50 = 218.50.
                            purchaseHelper.Total = dSubTotal + dTotalVAT;

                            // A negative total hides the bookmark option, while a total of zero or
                            // more shows it.
                            if (purchaseHelper.Total < 0)
                            {
                                purchaseHelper.IsBookMarkChkVisible = false;
                            }
                            else
                            {
                                purchaseHelper.IsBookMarkChkVisible = true;
                            }

                            dWeight = Math.Round(dWeight, 3);
                            dVolWeight = Math.Round(dVolWeight, 3);

                            purchaseHelper.TotalWeight = dWeight;
                            purchaseHelper.TotalVolWeight = dVolWeight;
                        }
                        catch (Exception exception1)
                        {
                            // Any failure in the totals, including one inside SaveDiscountLine, is
                            // wrapped with the original message appended.
                            throw new InvalidUserOperationException("Problem occurred during document calculation! Error : " + exception1.Message);
                        }

                        // Formatted amounts use the document currency. Each mapped helper also
                        // gets a new GUID, an empty sales and RE name, and revision number 1.
                        purchaseHelper.SubFormatted = FormatNumberToCurrency(purchaseHelper.SubTotal, purchaseHelper.CurrencyCode);
                        purchaseHelper.DiscountFormatted = FormatNumberToCurrency(purchaseHelper.Discount, purchaseHelper.CurrencyCode);
                        purchaseHelper.VATFormatted = FormatNumberToCurrency(purchaseHelper.VAT, purchaseHelper.CurrencyCode);
                        purchaseHelper.TotalFormatted = FormatNumberToCurrency(purchaseHelper.Total, purchaseHelper.CurrencyCode);
                        purchaseHelper.TempGuid = Guid.NewGuid().ToString();
                        purchaseHelper.SalesFQDocNumber = string.Empty;
                        purchaseHelper.REName = string.Empty;
                        purchaseHelper.RevisionNumber = 1;
                        mappedPurchases.Add(purchaseHelper);
                    }
                    catch (Exception ex)
                    {
                        // The failed helper keeps every field set before the exception, and
                        // ExceptionMessage holds the exception's message.
                        purchaseHelper.ExceptionMessage = ex.Message;
                        invalidDocList.Add(purchaseHelper);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The out list is assigned just before the normal return.
            invalidDocumentList = invalidDocList;
            return mappedPurchases;
        }
    }
}
