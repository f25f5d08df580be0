/*
 * Converts a batch of goods-receiving documents received through the SOAP API into receiving
 * entities, each built on top of an existing purchase document. For each request document, MapGRV
 * loads the purchase document it converts and overlays the request's header values. It creates the
 * vendor when none is found, then matches each request line to a loaded purchase line to set
 * quantities, discounts, tax, bin allocations and serial or lot numbers. Document totals and
 * vendor-currency display strings are computed last, and the entity joins the valid list. The
 * first failure in any document ends the loop: the failing entity, with its exception attached,
 * goes to the invalid list, and vendors created along the way are reported through newVendors,
 * keyed by document number.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Resources;
using Palladium.Common.Helpers;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities;
using System.Xml.Serialization;
using Palladium.Common.Shared;
using System.Collections.ObjectModel;
using System.Transactions;
using NorreLio.Obberen.Common.Tax;
using System.Data.SqlClient;
using System.Data;
using System.Web.Hosting;
using MimeKit;
#endregion

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        #region "Private Methods"

        /// <summary>
        /// This method is used to Map
        /// </summary>
        /// <param name="documents">documents</param>
        /// <param name="invalidDocumentList">invalidDocumentList</param>
        /// <param name="newVendors">newVendors</param>
        /// <returns></returns>
        private List<WHReceivingHelperEntity> MapGRV(List<Entities.SoapAPI.AP.Document> documents, out List<WHReceivingHelperEntity> invalidDocumentList, Dictionary<string, string> newVendors)
        {
            var defaultNotes = _objCommonService.GetDefaultNotes();
            var currencies = _objCurrencyService.GetCurrenciesADO().ToList();
            // The home currency code is read once per batch. It is used when a vendor has to be
            // created, as the GL helper's currency and in the foreign-currency test of every
            // document.
            string homeCurrencyCode = _objCommonService.GetHomeCurrency();
            List<WHReceivingHelperEntity> validDocumentList = new List<WHReceivingHelperEntity>();
            // The out list is assigned before any mapping starts, so it already exists, empty,
            // when no document fails.
            invalidDocumentList = new List<WHReceivingHelperEntity>();
            try
            {
                // Declared outside the loop so the catch at the end can still reach the entity
                // that was being mapped when an exception was thrown.
                WHReceivingHelperEntity documentItem = null;
                // A single try covers the entire foreach. The first exception of any kind ends the
                // batch and records the current document as invalid. Documents after it appear in
                // neither list, while those before it stay in the valid list.
                try
                {
                    foreach (Entities.SoapAPI.AP.Document document in documents)
                    {
                        decimal TaxTot = 0;
                        decimal TotTax = 0;
                        // A fresh, empty entity is created before any check. A failure in the
                        // checks below, or in LoadDocumentForConversion itself, then records this
                        // blank object in the invalid list rather than the previous document's
                        // entity.
                        documentItem = new WHReceivingHelperEntity();

                        //Check the purchase document number
                        if (string.IsNullOrWhiteSpace(document.PurchaseDocNumber))
                        {
                            // Like every validation below, this throw ends the whole batch through
                            // the catch after the loop rather than skipping just this document.
                            throw new InvalidUserOperationException("Purchase Document Number is required.");
                        }
                        if (!string.IsNullOrWhiteSpace(document.PurchaseDocNumber))
                        {
                            //check length of purchase document number
                            if (document.PurchaseDocNumber.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for purchase document number is 50.");
                            }
                        }
                       
                        // The purchase document named by PurchaseDocNumber supplies the defaults.
                        // Its lines, journal and required dates, vendor name, discount percentage
                        // and any header text the request leaves blank are what the rest of the
                        // method overlays.
                        documentItem = LoadDocumentForConversion(document.PurchaseDocNumber);

                        // Any of these collections may come back null from the load. Replacing
                        // them with empty ones lets the line, bin and serial code below call
                        // FirstOrDefault, FindIndex and Add without null checks.
                        documentItem.PurchasesEntities = documentItem.PurchasesEntities ?? new ObservableCollection<WHReceivingEntity>();
                        documentItem.ListInvBinExtRowid = documentItem.ListInvBinExtRowid ?? new List<InvExtBinEntity>();
                        documentItem.SerialNumberAdjusts = documentItem.SerialNumberAdjusts ?? new List<SerialNumberAdjustEntity>();
                        documentItem.AuthorizeTrackingList = documentItem.AuthorizeTrackingList ?? new List<AuthorizeTrackingEntity>();
                        documentItem.OptionalFieldsValue = documentItem.OptionalFieldsValue ?? new List<AutoCompleteEntity>();
                        // The request's user name is stored first because the GL helper takes it
                        // as CurrentUser and the bin lookup for every line passes it on.
                        documentItem.UserName = document.UserName;
                        //Header
                        //document number
                        if (string.IsNullOrEmpty(document.DocNo))
                        {
                            // The next goods-receiving sequence value is kept as NextGRNumber. It
                            // is passed, with the GoodsReceiving type and zeros for the other
                            // arguments, to GetNextDocNumber to build the document number. An
                            // empty result is treated as a failure.
                            long nextDocId = _wHReceivingService.GetNextDocNumbersWHReceiving();
                            documentItem.NextGRNumber = nextDocId;
                            string docNumber = GetNextDocNumber(APPurchaseType.GoodsReceiving, 0, 0, 0, 0, 0, nextDocId);
                            if (string.IsNullOrEmpty(docNumber))
                            {
                                throw new InvalidUserOperationException("Can't able to get next document number.");
                            }
                            documentItem.DocumentNumber = docNumber;
                        }
                        else
                        { 
                            //document number length
                            if (document.DocNo.Length > 50)
                            {
                                // A supplied number is limited to 50 characters, the same limit as
                                // the purchase document number.
                                throw new InvalidUserOperationException("The max length for document number is 50.");
                            }
                            documentItem.DocumentNumber = document.DocNo;
                            // ExtractLastIDFromDocNumber turns the supplied number back into the
                            // numeric id stored in NextGRNumber, matching what the generated path
                            // stores.
                            documentItem.NextGRNumber = ExtractLastIDFromDocNumber(documentItem.DocumentNumber);
                        }
                         
                        //Document Date
                        DateTime jrndate;
                        // DocDate is converted to a string and parsed back. A value that doesn't
                        // parse, or the default 0001-01-01, counts as not supplied and falls back
                        // to the journal date loaded from the purchase document. For example, a
                        // request that sends no DocDate keeps the purchase document's date.
                        if (!DateTime.TryParse(Convert.ToString(document.DocDate), out jrndate) || document.DocDate == DateTime.Parse("0001-01-01"))
                        {
                            jrndate = documentItem.JournalDate;
                        }
                        // The journal date chosen here also dates the linked-account services
                        // built for the GL helper further down.
                        documentItem.JournalDate = jrndate;
                        DateTime reqDate;
                        // The same rule applies to the required date: an unparseable or 0001-01-01
                        // value keeps the Required date of the loaded purchase document.
                        if (!DateTime.TryParse(Convert.ToString(document.ReqDate), out reqDate) || document.ReqDate == DateTime.Parse("0001-01-01"))
                        {
                            reqDate = documentItem.Required;
                        }
                        documentItem.Required = reqDate;
                        //Vend
                        VendorEntity vendorEntity = _objVendorService.GetSingleVendor(documentItem.VendName)?.FirstOrDefault();
                        if (vendorEntity == null)
                        {
                            // When no vendor matches, one is built from the request's VendNumber,
                            // used as both number and name. Its currency is the request's currency
                            // code or, when that is empty, the home currency.
                            List<Entities.SoapAPI.AP.Vendor> vendors = new List<Entities.SoapAPI.AP.Vendor>();
                            Entities.SoapAPI.AP.Vendor vendor = new Entities.SoapAPI.AP.Vendor
                            {
                                Number = document.VendNumber,
                                Name = document.VendNumber,
                                CurrencyCode = !string.IsNullOrEmpty(document.CurrencyCode) ? document.CurrencyCode : homeCurrencyCode
                            };
                            vendors.Add(vendor);
                            // Vendors is called with this one-element list, and the Success count
                            // it returns must be at least 1 before the vendor is read back.
                            var returnVendor = Vendors(vendors);

                            if (returnVendor.Success >= 1)
                            {
                                // The vendor is read back by VendNumber, the key it was created
                                // under. A vendor still missing after a reported success is
                                // treated as an error.
                                vendorEntity = _objVendorService.GetSingleVendor(document.VendNumber)?.FirstOrDefault();
                                if (vendorEntity == null)
                                {
                                    throw new InvalidUserOperationException("Vendor details not found.");
                                }
                                // The new vendor's name is reported to the caller under this
                                // document's number. Dictionary.Add throws on a key already
                                // present, so a repeated document number here fails like any other
                                // check.
                                newVendors.Add(documentItem.DocumentNumber, vendorEntity.VendorName);
                            }
                        }

                        //Reference
                        if (!string.IsNullOrEmpty(document.Reference))
                        {
                            //length of Reference
                            if (document.Reference.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for reference is 50.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Reference))
                        {
                            documentItem.Reference = document.Reference;
                        }
                        //Del Note No
                        if (!string.IsNullOrWhiteSpace(document.DeliveryNoteNumber))
                        {
                            //length of delivery number
                            if (document.DeliveryNoteNumber.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for delivery note number is 50.");
                            }
                        }
                        // Unlike the other header text, DelNoteNo is always overwritten: a missing
                        // value clears it to an empty string instead of keeping the loaded one.
                        documentItem.DelNoteNo = document.DeliveryNoteNumber ?? string.Empty;
                        //Notes
                        if (!string.IsNullOrEmpty(document.Notes))
                        {
                            //length of Notes
                            if (document.Notes.Length > 4000)
                            {
                                throw new InvalidUserOperationException("The max length for notes is 4000.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Notes))
                        {
                            documentItem.Notes = document.Notes;
                        }
                        //Additional info
                        if (!string.IsNullOrEmpty(document.AdditionalInfo))
                        {
                            //length of additional info
                            if (document.AdditionalInfo.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for additional info is 50.");
                            }

                        }
                        if (!string.IsNullOrWhiteSpace(document.AdditionalInfo))
                        {
                            documentItem.AdditionalInfo = document.AdditionalInfo;
                        }

                        // The request currency is only length-checked here. The document's
                        // currency comes from the vendor record below, and the request value
                        // matters only when a vendor has to be created.
                        if (!string.IsNullOrEmpty(document.CurrencyCode))
                        {
                            //length of Currency Code
                            if (document.CurrencyCode.Length > 3)
                            {
                                throw new InvalidUserOperationException("The max length for currency code is 3.");
                            }
                        }
                        documentItem.PL_HomeCurrencyCode = homeCurrencyCode;
                        // Takes the currency from whichever lookup above produced the vendor, so
                        // by this point a vendor must have been found or created.
                        documentItem.VendorCurrencyCode = vendorEntity.Currency;

                        // The document is foreign when the vendor currency differs from the home
                        // currency. For example, home USD with a EUR vendor gives true. The string
                        // comparison is exact and case-sensitive.
                        documentItem.IsForeign = (documentItem.VendorCurrencyCode != homeCurrencyCode);
                        
                        //Field01
                        if (!string.IsNullOrEmpty(document.Field01))
                        {
                            //length of FIELD 1
                            if (document.Field01.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 1.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field01))
                        {
                            documentItem.Field1 = document.Field01;
                        }
                        //Field02
                        if (!string.IsNullOrEmpty(document.Field02))
                        {
                            //length of FIELD 2
                            if (document.Field02.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 2.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field02))
                        {
                            documentItem.Field2 = document.Field02;
                        }
                        //Field03
                        if (!string.IsNullOrEmpty(document.Field03))
                        {
                            //length of FIELD 3
                            if (document.Field03.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 3.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field03))
                        {
                            documentItem.Field3 = document.Field03;
                        }
                        //Field04
                        if (!string.IsNullOrEmpty(document.Field04))
                        {
                            //length of FIELD 4
                            if (document.Field04.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 4.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field04))
                        {
                            documentItem.Field4 = document.Field04;
                        }
                        //Field05
                        if (!string.IsNullOrEmpty(document.Field05))
                        {
                            //length of FIELD 5
                            if (document.Field05.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 5.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field05))
                        {
                            documentItem.Field5 = document.Field05;
                        }
                        //Field06
                        if (!string.IsNullOrEmpty(document.Field06))
                        {
                            //length of FIELD 6
                            if (document.Field06.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 6.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field06))
                        {
                            documentItem.Field6 = document.Field06;
                        }
                        //Field07
                        if (!string.IsNullOrEmpty(document.Field07))
                        {
                            //length of FIELD 7
                            if (document.Field07.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 7.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field07))
                        {
                            documentItem.Field7 = document.Field07;
                        }
                        //Field08
                        if (!string.IsNullOrEmpty(document.Field08))
                        {
                            //length of FIELD 8
                            if (document.Field08.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 8.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field08))
                        {
                            documentItem.Field8 = document.Field08;
                        }
                        //Field09
                        if (!string.IsNullOrEmpty(document.Field09))
                        {
                            //length of FIELD 9
                            if (document.Field09.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 9.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field09))
                        {
                            documentItem.Field9 = document.Field09;
                        }
                        //Field10
                        if (!string.IsNullOrEmpty(document.Field10))
                        {
                            //length of FIELD 10
                            if (document.Field10.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 10.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field10))
                        {
                            documentItem.Field10 = document.Field10;
                        }
                        //Field11
                        if (!string.IsNullOrEmpty(document.Field11))
                        {
                            //length of FIELD 11
                            if (document.Field11.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 11.");
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(document.Field11))
                        {
                            documentItem.Field11 = document.Field11;
                        }
                        //Field12
                        if (!string.IsNullOrEmpty(document.Field12))
                        {
                            //length of FIELD 12
                            if (document.Field12.Length > 100)
                            {
                                throw new InvalidUserOperationException("The max length for field 12.");
                            }
                        }
                        // The last header field uses the same rule; after it the GL helper is
                        // prepared before any line is read.
                        if (!string.IsNullOrWhiteSpace(document.Field12))
                        {
                            documentItem.Field12 = document.Field12;
                        }
                        LinkedAccountForSetUpGLService linkedAccountForSetUpGLService = null;

                        LinkedAccountForSetUpGLService LinkedAcctCY = new LinkedAccountForSetUpGLService(documentItem.JournalDate);
                        // Linked accounts resolved at the date the current year began, taken from
                        // the system variables. The GL helper's current and retained earnings
                        // accounts come from this service, not from one dated at the journal date.
                        LinkedAccountForSetUpGLService LinkedAcctPY = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan);
                        LinkedAccountForSetUpGLService LinkedAcctTR = new LinkedAccountForSetUpGLService(documentItem.JournalDate);

                        // The helper posts in the home currency whatever the vendor currency is,
                        // and records the request's user.
                        GLEntryHelperEntity _glEntry = new GLEntryHelperEntity()
                        {
                            CurrencyCode = homeCurrencyCode,
                            InventoryFix = "Inventory Item",
                            CurrentUser = documentItem.UserName,
                            LinkedAcctCY_CurrentEarnings = LinkedAcctPY.CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = LinkedAcctPY.RetainedEarnings
                        };

                        // A service resolved at the journal date supplies the transaction-side
                        // currency exchange, current earnings and delivery advice accounts copied
                        // onto the helper below.
                        linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(documentItem.JournalDate);

                        if (_glEntry != null && linkedAccountForSetUpGLService != null)
                        {
                            _glEntry.LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLService.CurrencyExchange;
                            _glEntry.LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings;
                            _glEntry.LinkedAcctTrans_DeliveryAdvice = linkedAccountForSetUpGLService.DeliveryAdvice;
                        }

                        // The helper travels with the entity so that whatever later posts the
                        // receipt has its accounts ready.
                        documentItem.GLHelper = _glEntry;

                        //Line 
                        ManageConnectionString manageConnectionString = new ManageConnectionString();
                        // Type-1 tax codes are loaded through a direct SQL connection from
                        // ManageConnectionString. The connection is passed by reference to the
                        // tax-code loader and then closed if the loader left it in any other
                        // state.
                        SqlConnection sqlConnection = new SqlConnection(manageConnectionString.GetConnection(""));
                        clTaxCodes taxType1Codes = new clTaxCodes(modTxFunctions.PL_TaxType.Type1, ref sqlConnection);

                        if (sqlConnection.State != ConnectionState.Closed)
                            sqlConnection.Close();
                        // Vendor exemptions hold every tax name registered for the vendor, found
                        // by the loaded document's vendor name. The same object is shared by the
                        // tax calculation of every line.
                        clTaxExemptions taxExemptions = new clTaxExemptions();

                        // The returned names are copied into a new list before they are iterated.
                        foreach (String key in new List<string>(_objCommonService.GetVendorTaxName(documentItem.VendName)))
                        {
                            taxExemptions.Add(key.ToString());
                        }

                        decimal lineTax = 0;
                        // Lines are processed only when the request has some. Otherwise the loaded
                        // purchase lines and the loaded bin list are kept unchanged and still feed
                        // the totals.
                        if (document.Lines != null && document.Lines.Any())
                        {
                            // Collects the mapped lines and later replaces PurchasesEntities, so
                            // loaded purchase lines that no request line names are dropped from
                            // the receipt.
                            List<WHReceivingEntity> purchasesEntities = new List<WHReceivingEntity>();

                            // Bin allocations are rebuilt from the request, discarding any that
                            // the load returned.
                            documentItem.ListInvBinExtRowid = new List<InvExtBinEntity>();

                            for (int i = 0; i < document.Lines.Count; i++)
                            {
                                Entities.SoapAPI.AP.DocumentLine line = document.Lines.ElementAt(i);

                                //Part Number
                                if (string.IsNullOrWhiteSpace(line.PartNumber))
                                {
                                    throw new InvalidUserOperationException("Part Number is required.");
                                }
                                //length of part number
                                if (line.PartNumber.Length > 50)
                                {
                                    throw new InvalidUserOperationException("The max length for part number is 50.");
                                }
                                var invItemDetails = _objInvItemService.GetInvItemEditData(line.PartNumber);
                                // A null or empty result from the item lookup means the part is
                                // unknown.
                                if (invItemDetails == null || invItemDetails.Count() <= 0)
                                {
                                    throw new InvalidUserOperationException($"Inventory item '{line.PartNumber}' not exists!");
                                }

                                // The request line is matched to the first loaded purchase line
                                // with the same part number. A second request line with that part
                                // number updates the same entity again, and the entity is added to
                                // the list a second time.
                                var purchasesEntity = documentItem.PurchasesEntities.FirstOrDefault(x => x.PartNumber == line.PartNumber);

                                if (purchasesEntity == null)
                                {
                                    // The message names the converted purchase document, as
                                    // recorded on the loaded entity.
                                    throw new InvalidUserOperationException($"'{line.PartNumber}' not found in Purchase document({documentItem.ConvertingDocNumber}).");
                                }
                                //Location                       
                                if (!string.IsNullOrWhiteSpace(line.Location))
                                {
                                    string location = line.Location;

                                    //Location length
                                    if (location.Length > 10)
                                    {
                                        throw new InvalidUserOperationException("The max length for location is 10.");
                                    }

                                    InventoryLocationEntity locationEntity = GetInvItemLocation(purchasesEntity.PartNumber, location);
                                    location = locationEntity.LocationName;
                                    purchasesEntity.Location = location;
                                }

                                //Quantity                      

                                decimal quantity = line.Qty;
                                // Zero is rejected, but negative quantities pass, and the sign
                                // handling below keeps stock quantities consistent with them.
                                if (quantity == 0)
                                    throw new InvalidUserOperationException(string.Concat("Quantity cannot be zero. Please review posting for Document:", documentItem.DocumentNumber, " , line number:", purchasesEntity.LineNumber.ToString(), "."));

                                // ReceivedQty still holds the loaded value here. With
                                // APPartDeliveries set to 2, the request may not receive less than
                                // the purchase line expects: a loaded 10 with a request of 6
                                // throws.
                                if (quantity < purchasesEntity.ReceivedQty && companyOptions.APPartDeliveries == 2)
                                {
                                    throw new InvalidUserOperationException("Partial Inventory Receipts Are Not Allowed.");
                                }

                                // Both halves of the blind-receive test compare against
                                // OrgRecdQty. So with APOverReceiving set to 2, a quantity above
                                // OrgRecdQty is rejected whatever GRVBlindReceive is set to.
                                if (((!companyOptions.GRVBlindReceive) && quantity > purchasesEntity.OrgRecdQty || (companyOptions.GRVBlindReceive) && quantity > purchasesEntity.OrgRecdQty) && companyOptions.APOverReceiving == 2)
                                {
                                    throw new InvalidUserOperationException("Over Receiving Is Not Allowed. Contact Your System Administrator.");
                                }
                                // The requested quantity becomes both the received and the
                                // remaining quantity of the line.
                                purchasesEntity.ReceivedQty = quantity;
                                purchasesEntity.RemainQty = purchasesEntity.ReceivedQty;
                                // Type 4 items use the received quantity as the stock quantity.
                                // All other types convert with BuyToStock, rounded to 4 decimals:
                                // 3 received at a BuyToStock of 12 gives 36.
                                if (purchasesEntity.ItemType == 4)
                                    purchasesEntity.RecdStockQty = purchasesEntity.ReceivedQty;
                                else
                                    purchasesEntity.RecdStockQty = Math.Round(purchasesEntity.ReceivedQty * purchasesEntity.BuyToStock, 4);
                                // Makes the stock quantity carry the same sign as the received
                                // quantity. For example, 5 received with a BuyToStock of -0.5
                                // gives -2.5, which is flipped to 2.5.
                                if (purchasesEntity.ReceivedQty > 0 & purchasesEntity.RecdStockQty < 0)
                                    purchasesEntity.RecdStockQty = purchasesEntity.RecdStockQty * (-1);
                                else if (purchasesEntity.ReceivedQty < 0 & purchasesEntity.RecdStockQty > 0)
                                    purchasesEntity.RecdStockQty = purchasesEntity.RecdStockQty * (-1);

                                //Discount Percentage
                                decimal DiscountPer = purchasesEntity.DiscPer;
                                decimal ReceivedQty;
                                // Type 1 items are priced per received quantity; all other types
                                // are priced per stock quantity.
                                if (purchasesEntity.ItemType == 1)
                                    ReceivedQty = purchasesEntity.ReceivedQty;
                                else
                                    ReceivedQty = purchasesEntity.RecdStockQty;
                                // The gross line price is rounded to cents: a price of 12.50 for 4
                                // units gives 50.00.
                                decimal TotPrice = Math.Round(purchasesEntity.Price * ReceivedQty, 2);
                                decimal DiscountAmt = 0;
                                // The discount percentage is clamped to the range 0 to 100 and
                                // written back to the line. At 100 the discount is the whole line
                                // price, negated. Otherwise it is the rounded percentage share,
                                // negated: 10% of 50.00 gives -5.00.
                                if (DiscountPer >= 100)
                                {
                                    DiscountPer = 100;
                                    purchasesEntity.DiscPer = 100;
                                    purchasesEntity.OrigDiscountPercent = 100;
                                    DiscountAmt = TotPrice * -1;
                                }
                                else if (DiscountPer < 0)
                                {
                                    DiscountPer = 0;
                                    purchasesEntity.DiscPer = 0;
                                    purchasesEntity.OrigDiscountPercent = 0;
                                    DiscountAmt = 0;
                                }
                                else
                                {
                                    DiscountAmt = Math.Round(TotPrice * (DiscountPer / 100), 2) * -1;
                                }
                                purchasesEntity.DiscAmt = DiscountAmt;

                                //Line Tax
                                lineTax = line.LineTax;
                                TaxTot += lineTax;

                                //Line Total
                                decimal lineTotal = line.LineTotal;
                                // Amount is price times quantity, unrounded, plus the negative
                                // discount, then rounded to 2 places. With the figures above,
                                // 50.00 - 5.00 gives 45.00. This amount is what the tax line is
                                // computed on.
                                purchasesEntity.Amount = Math.Round(((purchasesEntity.Price * ReceivedQty) + purchasesEntity.DiscAmt), 2);

                                //Field01
                                if (!string.IsNullOrEmpty(line.LineField01))
                                {
                                    //length of LineField1
                                    if (line.LineField01.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 1.");
                                    }
                                }
                                // Unlike the header fields, each line field is assigned even when
                                // the request leaves it null or empty, which overwrites the loaded
                                // value. A non-empty value is limited to 100 characters.
                                purchasesEntity.LineField1 = line.LineField01;

                                //Field02
                                if (!string.IsNullOrEmpty(line.LineField02))
                                {
                                    //length of LineField2
                                    if (line.LineField02.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 2.");
                                    }
                                }
                                purchasesEntity.LineField2 = line.LineField02;

                                //Field03
                                if (!string.IsNullOrEmpty(line.LineField03))
                                {
                                    //length of LineField3
                                    if (line.LineField03.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 3.");
                                    }
                                }
                                purchasesEntity.LineField3 = line.LineField03;

                                //Field04
                                if (!string.IsNullOrEmpty(line.LineField04))
                                {
                                    //length of LineField4
                                    if (line.LineField04.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 4.");
                                    }
                                }
                                purchasesEntity.LineField4 = line.LineField04;

                                //Field05
                                if (!string.IsNullOrEmpty(line.LineField05))
                                {
                                    //length of LineField5
                                    if (line.LineField05.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 5.");
                                    }
                                }
                                purchasesEntity.LineField5 = line.LineField05;

                                //Field06
                                if (!string.IsNullOrEmpty(line.LineField06))
                                {
                                    //length of LineField6
                                    if (line.LineField06.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 6.");
                                    }
                                }
                                purchasesEntity.LineField6 = line.LineField06;

                                //Field07
                                if (!string.IsNullOrEmpty(line.LineField07))
                                {
                                    //length of LineField7
                                    if (line.LineField07.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 7.");
                                    }
                                }
                                purchasesEntity.LineField7 = line.LineField07;

                                //Field08
                                if (!string.IsNullOrEmpty(line.LineField08))
                                {
                                    //length of LineField8
                                    if (line.LineField08.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 8.");
                                    }
                                }
                                purchasesEntity.LineField8 = line.LineField08;

                                //Field09
                                if (!string.IsNullOrEmpty(line.LineField09))
                                {
                                    //length of LineField9
                                    if (line.LineField09.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 9.");
                                    }
                                }
                                purchasesEntity.LineField9 = line.LineField09;

                                //Field10
                                if (!string.IsNullOrEmpty(line.LineField10))
                                {
                                    //length of LineField10
                                    if (line.LineField10.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 10.");
                                    }
                                }
                                purchasesEntity.LineField10 = line.LineField10;

                                //Field11
                                if (!string.IsNullOrEmpty(line.LineField11))
                                {
                                    //length of LineField11
                                    if (line.LineField11.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 11.");
                                    }
                                }
                                purchasesEntity.LineField11 = line.LineField11;

                                //Field12
                                if (!string.IsNullOrEmpty(line.LineField12))
                                {
                                    //length of LineField12
                                    if (line.LineField12.Length > 100)
                                    {
                                        throw new InvalidUserOperationException("The max length for line field 12.");
                                    }
                                }
                                purchasesEntity.LineField12 = line.LineField12;

                                #region Tax Part
                                // Tax is computed only when type-1 tax codes are set up. Otherwise
                                // the line keeps its loaded Tax, and the totals use its Amount.
                                if (!taxType1Codes.TaxNotSetup)
                                {
                                    {
                                        try
                                        {
                                            clTaxExemptions TX1_Exemptions = new clTaxExemptions();
                                            List<string> itemTaxNames = new List<string>(_objCommonService.GetTaxInvName(purchasesEntity.PartNumber));
                                            TX1_Exemptions.Add(itemTaxNames.ToString());

                                            // The tax line combines the type-1 codes, the vendor
                                            // exemptions and the item exemptions.
                                            clTaxLine TX1_Line = new clTaxLine(ref taxType1Codes, ref taxExemptions, ref TX1_Exemptions);
                                            TX1_Line.InputTaxCode = purchasesEntity.TaxCode;

                                            // The tax object is stored on the line before its
                                            // inputs are set, so the totals can later ask it for
                                            // its subtotal and tax.
                                            purchasesEntity.TaxObj = TX1_Line;

                                            if (TX1_Line != null)
                                            {
                                                // The line amount and tax code are fed in, and Tax
                                                // is updated only when the tax object accepts the
                                                // line. A line it rejects keeps its earlier Tax
                                                // value.
                                                TX1_Line.InputLineAmount = purchasesEntity.Amount;
                                                TX1_Line.InputTaxCode = purchasesEntity.TaxCode;
                                                if (!TX1_Line.LineNotValid)
                                                {
                                                    purchasesEntity.Tax = TX1_Line.ReturnTotalTax();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Any failure while setting up or calculating tax is
                                            // replaced by one generic message, so the original
                                            // exception does not reach ExceptionData.
                                            throw new InvalidUserOperationException("An error occurred while calculating tax.");
                                        }

                                    }
                                }
                                #endregion

                                // The working list of bin records for this part, location, line,
                                // user and document. Matches are searched by index in this list,
                                // and availability on its records is adjusted as bins are
                                // allocated.
                                var invBinExtEnex = GetAllBinItemsReceiving(purchasesEntity.PartNumber, purchasesEntity.Location, purchasesEntity.LineNumber, documentItem.UserName, documentItem.DocumentNumber);

                                // Each bin entry of the request line yields at most one
                                // allocation, and a null entry is passed over without any effect.
                                for (int j = 0; j < line.BinIds.Count; j++)
                                {
                                    Entities.SoapAPI.AP.DocumentLineBin bin = line.BinIds[j];

                                    {
                                        // The allocation is keyed by the purchase line's RowId,
                                        // part, location and document number, which are the keys
                                        // the index searches below match on.
                                        InvExtBinEntity invBinExt = new InvExtBinEntity();
                                        invBinExt.RowId = purchasesEntity.RowId;
                                        invBinExt.PartNumber = purchasesEntity.PartNumber;
                                        invBinExt.LocName = purchasesEntity.Location;
                                        invBinExt.DocId = documentItem.DocumentNumber;
                                        if (bin != null)
                                        {
                                            //Bin Code
                                            if (string.IsNullOrWhiteSpace(bin.BinCode) && string.IsNullOrWhiteSpace(purchasesEntity.BinCode))
                                            {
                                                string binId = GetBinIdStringForPartNumber(purchasesEntity.PartNumber, purchasesEntity.Location);
                                                if (string.IsNullOrEmpty(binId))
                                                {
                                                    throw new InvalidUserOperationException("This location dosen't have default bin ");
                                                }
                                                // The default bin id comes back as a string and must
                                                // be numeric for Convert.ToInt64.
                                                long selectedBinId = Convert.ToInt64(binId);
                                                purchasesEntity.BinId = binId;
                                                invBinExt.BinId = Convert.ToInt64(binId);
                                                InvExtBinEntity invExtBinEntity = invBinExtEnex.FirstOrDefault(x => x.PartNumber == purchasesEntity.PartNumber && x.BinId == selectedBinId && x.LocName == purchasesEntity.Location);
                                                purchasesEntity.BinCode = invExtBinEntity.BinCode;
                                                purchasesEntity.BinLocation = invExtBinEntity.BinCode;
                                                invBinExt.BinCode = invExtBinEntity.BinCode;
                                                invBinExt.LocName = invExtBinEntity.LocName;
                                            }
                                            else
                                            {
                                                // Otherwise the request's bin code takes precedence
                                                // over the loaded one, and it is resolved to an id
                                                // within the line's location. An id of 0 means the
                                                // location has no such bin.
                                                string binCode = (!string.IsNullOrWhiteSpace(bin.BinCode)) ? bin.BinCode : purchasesEntity.BinCode;
                                                long binId = _invLocationsService.GetBinIdbyBinAndLocation(purchasesEntity.Location, binCode);
                                                if (binId == 0)
                                                {
                                                    throw new InvalidUserOperationException(line.Location + " location doesn't have " + binCode + " bin ");
                                                }
                                                purchasesEntity.BinId = binId.ToString();
                                                purchasesEntity.BinCode = binCode;
                                                purchasesEntity.BinLocation = purchasesEntity.Location;
                                                invBinExt.BinId = binId;
                                                invBinExt.BinCode = binCode;
                                                invBinExt.LocName = purchasesEntity.Location;
                                            }
                                            //Bin Quantity
                                            decimal quantitys = bin.Quantity;
                                            // The allocation must match a working record by
                                            // location, part (case-insensitive), bin code, row and
                                            // document. When the line has no PO document number, a
                                            // second search drops the document match. With no
                                            // match at all the line is rejected.
                                            int indx = invBinExtEnex.FindIndex(x => x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) &&
                                                                                 x.BinCode.Equals(invBinExt.BinCode) && x.RowId.Equals(invBinExt.RowId) && x.DocId.Equals(invBinExt.DocId));
                                            if (indx < 0 && string.IsNullOrWhiteSpace(purchasesEntity.PODocNum))
                                            {
                                                indx = invBinExtEnex.FindIndex(x => x.LocName.Equals(invBinExt.LocName) && x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) &&
                                                                                 x.BinCode.Equals(invBinExt.BinCode) && x.RowId.Equals(invBinExt.RowId));
                                            }
                                            if (indx < 0)
                                            {
                                                throw new InvalidUserOperationException(string.Format("Location '{0}' or Bin '{1}' is not available for '{2}' (Line # {3})", invBinExt.LocName, invBinExt.BinCode, invBinExt.PartNumber, invBinExt.RowId));
                                            }
                                            // When a line has several bins, each needs a quantity.
                                            // A single bin with quantity zero takes the whole
                                            // received quantity: 8 received into one bin without a
                                            // quantity allocates 8.
                                            if (quantitys == 0 && document.Lines[i].BinIds.Count > 1)
                                            {
                                                throw new InvalidUserOperationException(string.Format("Quantity is required for Bin '{0}'.", bin.BinCode));
                                            }
                                            if (quantitys == 0)
                                            {
                                                quantitys = purchasesEntity.ReceivedQty;

                                            }
                                            if (indx > -1)
                                            {
                                                //Avail
                                                invBinExtEnex[indx].Avail += quantitys;

                                                // Looks for an allocation already recorded for this
                                                // row, location, part, bin and document.
                                                int idx = documentItem.ListInvBinExtRowid.FindIndex(x => x.RowId.Equals(invBinExt.RowId) && x.LocName.Equals(invBinExt.LocName) &&
                                                                                                   x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode) && x.DocId.Equals(invBinExt.DocId));
                                                if (indx < 0 && string.IsNullOrWhiteSpace(purchasesEntity.PODocNum))
                                                {
                                                    indx = documentItem.ListInvBinExtRowid.FindIndex(x => x.RowId.Equals(invBinExt.RowId) && x.LocName.Equals(invBinExt.LocName) &&
                                                                                                   x.PartNumber.ToLower().Equals(invBinExt.PartNumber.ToLower()) && x.BinCode.Equals(invBinExt.BinCode));
                                                }
                                                // A repeated allocation replaces the old one instead
                                                // of adding to it, and its previous issue quantity
                                                // is first backed out of availability. For example,
                                                // availability 10 plus a first allocation of 4 gives
                                                // 14; a second entry of 6 for the same bin gives 14
                                                // + 6 - 4 = 16, with an issue quantity of 6.
                                                if (idx > -1)
                                                {
                                                    invBinExtEnex[indx].Avail -= documentItem.ListInvBinExtRowid[idx].IssueQty;
                                                    documentItem.ListInvBinExtRowid[idx].IssueQty = quantitys;
                                                    documentItem.ListInvBinExtRowid[idx].Avail = invBinExtEnex[indx].Avail;
                                                }
                                                else
                                                {
                                                    //Avail
                                                    invBinExt.Avail = invBinExtEnex[indx].Avail;
                                                    //Issue Qty
                                                    invBinExt.IssueQty = quantitys;
                                                    documentItem.ListInvBinExtRowid.Add(invBinExt);
                                                }
                                            }
                                            // Serial or lot tracked items take their numbers from
                                            // the bin entry of the request.
                                            if (purchasesEntity.InventorySerial)
                                            {
                                                decimal quantity1 = 0;

                                                //Serial/Lot Type
                                                InvSerialTypeEntity invSerialTypeEntity = _objPurchasesService.GetPurchasesInvSerialTypeData(purchasesEntity.PartNumber, purchasesEntity.ReceivedQty, purchasesEntity.IsSerialDimension);

                                                // All allocations recorded so far for this purchase
                                                // line. They are used when the line's BinId holds
                                                // more than one id.
                                                var invbinextid = documentItem.ListInvBinExtRowid.Where(x => x.RowId == purchasesEntity.RowId).ToList();

                                                List<SerialNumberEntity> serialNumbers = new List<SerialNumberEntity>();
                                                // Lot branch. Lot entries are built only when the
                                                // line has a BinId.
                                                if (invSerialTypeEntity.Type == ValidationValues.InventorySerialQuantity && bin.SerialNumbers!=null) //Lot Number
                                                {
                                                    foreach (var item in bin.SerialNumbers)
                                                    {
                                                        if (purchasesEntity.BinId != null)
                                                        {
                                                            SerialNumberEntity serialNumberEntity = new SerialNumberEntity();
                                                            // A single bin id puts every lot on that bin. A
                                                            // comma-separated BinId instead takes the bin of the
                                                            // last allocation in the list, because each pass of
                                                            // the loop overwrites the one before.
                                                            if (!purchasesEntity.BinId.ToString().Contains(","))
                                                            {
                                                                serialNumberEntity.Bin = purchasesEntity.BinLocation;
                                                                serialNumberEntity.BinId = purchasesEntity.BinId;
                                                            }
                                                            else
                                                            {
                                                                for (int i1 = 0; i1 <= invbinextid.Count - 1; i1++)
                                                                {
                                                                    if (i1 == 0)
                                                                    {
                                                                        serialNumberEntity.Bin = invbinextid[i1].BinCode;
                                                                        serialNumberEntity.BinId = invbinextid[i1].BinId;
                                                                    }
                                                                    else
                                                                    {
                                                                        serialNumberEntity.Bin = invbinextid[i1].BinCode;
                                                                        serialNumberEntity.BinId = invbinextid[i1].BinId;
                                                                    }
                                                                }
                                                            }
                                                            serialNumberEntity.Location = purchasesEntity.Location;
                                                            serialNumberEntity.SerialNumber = item.Serial;
                                                            serialNumberEntity.Quantity = item.Quantity;
                                                            serialNumberEntity.Unit = purchasesEntity.Unit;
                                                            // Expiry comes from the request only for types that
                                                            // track it; otherwise the current time is stored.
                                                            // The lot quantities are summed for the check after
                                                            // the branch.
                                                            serialNumberEntity.ExpiryDate = invSerialTypeEntity.IsExpiryDate ? item.LotExpiry : DateTime.Now;
                                                            serialNumberEntity.OldSerialLotType = ValidationValues.InventorySerialNone;
                                                            serialNumberEntity.OldQuantity = 0;
                                                            serialNumberEntity.OldExpiryDate = DateTime.Now;
                                                            serialNumberEntity.SerialLotType = invSerialTypeEntity.Type;
                                                            serialNumberEntity.InvSerialType = invSerialTypeEntity.InvSerialType;
                                                            serialNumberEntity.LineNumber = purchasesEntity.LineNumber;
                                                            serialNumbers.Add(serialNumberEntity);
                                                            quantity1 += item.Quantity;
                                                        }
                                                    }
                                                }
                                                else //Serial number
                                                {
                                                    foreach (var item in bin.SerialNumbers)
                                                    {
                                                        // Serial branch. Each serial entry must carry
                                                        // quantity 1 and counts as one unit.
                                                        if (item.Quantity != 1)
                                                        {
                                                            throw new InvalidUserOperationException("Quantity must be one for Serial Item - " + Convert.ToString(item.Serial));
                                                        }
                                                        SerialNumberEntity serialNumberEntity = new SerialNumberEntity();
                                                        serialNumberEntity.Location = purchasesEntity.Location;
                                                        serialNumberEntity.Bin = string.Empty;
                                                        serialNumberEntity.BinId = 0;
                                                        // The bin is set only when the line has a single bin
                                                        // id; otherwise it is left empty with id 0.
                                                        if (purchasesEntity.BinId != null && !purchasesEntity.BinId.ToString().Contains(","))
                                                        {
                                                            serialNumberEntity.Bin = purchasesEntity.BinLocation;
                                                            serialNumberEntity.BinId = purchasesEntity.BinId;
                                                        }
                                                        serialNumberEntity.SerialNumber = item.Serial;
                                                        // Serial-dimension items store quantity 0 on the
                                                        // entry, but the entry still counts as one unit
                                                        // toward the bin total.
                                                        serialNumberEntity.Quantity = purchasesEntity.IsSerialDimension ? 0 : 1;
                                                        serialNumberEntity.Unit = purchasesEntity.Unit;
                                                        serialNumberEntity.ExpiryDate = DateTime.Now;
                                                        serialNumberEntity.OldSerialLotType = ValidationValues.InventorySerialNone;
                                                        serialNumberEntity.OldQuantity = 0;
                                                        serialNumberEntity.OldExpiryDate = DateTime.Now;
                                                        serialNumberEntity.SerialLotType = invSerialTypeEntity.Type;
                                                        serialNumberEntity.LineNumber = purchasesEntity.LineNumber;
                                                        serialNumbers.Add(serialNumberEntity);
                                                        quantity1 += 1;
                                                    }
                                                }
                                                // The listed serial or lot units must equal the
                                                // quantity recorded as issued to this bin. For
                                                // example, a bin of 5 needs lots totalling 5, or
                                                // five serial numbers.
                                                if (quantity1 != invBinExt.IssueQty)
                                                {
                                                    throw new InvalidUserOperationException("Serial/Lot quantity must be same as Bin quantity in Line #" + purchasesEntity.LineNumber.ToString());
                                                }
                                                //Serial Number List
                                                purchasesEntity.UserData = serialNumbers;
                                                purchasesEntity.SerialOrLot = "Assigned";
                                            }

                                            if (purchasesEntity.InventorySerial)
                                            {
                                                if (purchasesEntity.UserData == null || purchasesEntity.SerialOrLot == "Unassigned")
                                                {
                                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.AssignedSerialLotNumbersBlank, purchasesEntity.LineNumber));
                                                }
                                            }
                                        }
                                    }
                                }

                                // The entity is added only after every bin has been processed, so
                                // a line reaches the list only when all its checks passed.
                                purchasesEntities.Add(purchasesEntity);
                            }
                            // The mapped lines, in request order, become the document's lines.
                            documentItem.PurchasesEntities = new ObservableCollection<WHReceivingEntity>(purchasesEntities);
                        }



                        #region Totals Part
                        // Totals are recomputed from the final lines.
                        decimal TotLin = 0;
                        decimal TotDis = 0;
                        decimal TotVAT = 0;
                        decimal TotWei = 0;
                        decimal TotVolWeight = 0;
                        try
                        {
                            // A line with a tax object contributes that object's subtotal and tax.
                            // A line without one contributes its Amount and no tax.
                            if (documentItem.PurchasesEntities != null)
                                for (int i = 0; i < documentItem.PurchasesEntities.Count; i++)
                                {
                                    if (!taxType1Codes.TaxNotSetup && documentItem.PurchasesEntities.ElementAt(i).TaxObj != null)
                                    {

                                        clTaxLine TX1_Line = (clTaxLine)documentItem.PurchasesEntities.ElementAt(i).TaxObj;
                                        TotLin += TX1_Line.ReturnSubTotal();
                                        TotVAT += TX1_Line.ReturnTotalTax();
                                    }
                                    else
                                        TotLin += documentItem.PurchasesEntities.ElementAt(i).Amount;
                                }

                            // SubTotal is stored before the document-level discount is applied.
                            documentItem.SubTotal = TotLin;

                            // The document discount percentage comes from the loaded purchase
                            // document. At 100 the whole subtotal is discounted; otherwise the
                            // rounded share is. For example, lines of 200.00 and VAT of 30.00 at
                            // 10% give a discount of -20.00, lines of 180.00, VAT of 27.00 and a
                            // total of 207.00.
                            if (documentItem.DiscountPercentage > 0)
                            {
                                if (documentItem.DiscountPercentage == 100)
                                    TotDis = TotLin * -1;
                                else
                                    TotDis = Math.Round(TotLin * (documentItem.DiscountPercentage / 100), 2) * -1;

                                // The line total and the VAT are each reduced by their own rounded
                                // share, so the VAT shrinks in proportion to the discount.
                                TotLin = TotLin + Math.Round(TotLin * (documentItem.DiscountPercentage / 100), 2) * -1;
                                TotVAT = TotVAT + (Math.Round(TotVAT * (documentItem.DiscountPercentage / 100), 2) * -1);
                                documentItem.DiscountAmount = TotDis;
                            }
                            else
                            {
                                // Without a positive percentage, the discount amount stays 0.
                                documentItem.DiscountAmount = TotDis;
                            }

                            // The VAT stored is the figure after the document discount.
                            documentItem.VAT = TotVAT;

                            // Set totals
                            documentItem.Total = TotLin + TotVAT;
                            documentItem.TotalWeight = Math.Round(TotWei, 3);
                            documentItem.TotalVolWeight = Math.Round(TotVolWeight, 3);
                        }
                        catch (Exception ex)
                        {
                            // Calculation errors are rethrown with their message appended, so they
                            // reach the invalid list like validation errors.
                            throw new InvalidUserOperationException("Problem occurred during document calculation! Error : " + ex.Message);
                        }
                        #endregion

                        #region Currency Symbol
                        // Display strings are formatted in the vendor's currency, while the GL
                        // helper posts in the home currency.
                        documentItem.SubFormatted = FormatNumberToCurrency(documentItem.SubTotal, documentItem.VendorCurrencyCode);
                        documentItem.DiscountFormatted = FormatNumberToCurrency(documentItem.DiscountAmount, documentItem.VendorCurrencyCode);
                        documentItem.VATFormatted = FormatNumberToCurrency(documentItem.VAT, documentItem.VendorCurrencyCode);
                        documentItem.TotalFormatted = FormatNumberToCurrency(documentItem.Total, documentItem.VendorCurrencyCode);
                        
                        #endregion
                        // Each mapped document gets a new GUID string, an identifier independent
                        // of its document number.
                        documentItem.TempGuid = Guid.NewGuid().ToString();
                        // Only a document that passed every step reaches the valid list.
                        validDocumentList.Add(documentItem);
                    }
                }
                catch (Exception ex)
                {
                    // The entity being mapped when the failure occurred records the exception and
                    // goes to the invalid list. That entity may be the blank one made at the top
                    // of the loop, and the loop does not resume.
                    documentItem.ExceptionData = ex;
                    invalidDocumentList.Add(documentItem);
                }
            }
            catch (Exception ex)
            {
                // This handler only sees exceptions thrown by the inner catch itself, such as when
                // no entity was being mapped yet, and passes them on to the caller.
                throw ex;
            }
            // Documents mapped before a failure are returned even though the rest of the batch was
            // not processed.
            return validDocumentList;
        }



        #endregion
    }
}
