/*
 * Saves a purchase order or requisition to the database. InsertUpdatePurchaseDoc writes the header
 * through one stored procedure. InsertPurchaseDocDT turns the document's item list into line,
 * project and serial rows, and the insert helpers send those row sets, plus dimension and budget
 * rows, to stored procedures as table-valued parameters. Every method drives the shared _dBContext
 * by setting a procedure name or command text, adding parameters and executing; most then call
 * Save. Line rows are keyed to whatever DocumentNumber the entity holds when InsertPurchaseDocDT
 * runs, including a number advanced by the header's duplicate-key handling.
 */
using Palladium.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable
{

    public partial class PurchasesService : BaseService
    {
        // Confirm Purchase Doc
        private void InsertUpdatePurchaseDoc(Palladium.Entities.AccountsPayable.PurchasesHelperEntity purchasesHelperEntity)
        {
            try
            {
                //Insert data to oderDocPDocEntity
                _dBContext.ProcedureName = "AddUpdatePurchaseOrderDocument";
                // Each parameter added from here on is sent by name with Parameters.ToArray() when
                // AddUpdatePurchaseOrderDocument runs at the end of the try block.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdPDocID", purchasesHelperEntity.DocumentNumber);
                // SystemDate is the local date of the machine running this code with the time at
                // midnight, while JournalDate comes from the entity unchanged.
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", purchasesHelperEntity.JournalDate);
                _dBContext.AddParameters("Required", purchasesHelperEntity.Required);
                _dBContext.AddParameters("UserName", purchasesHelperEntity.UserName);
                _dBContext.AddParameters("VendName", purchasesHelperEntity.VendName);
                _dBContext.AddParameters("ShipTo", purchasesHelperEntity.ShipTo);
                _dBContext.AddParameters("DiscountPercentage", purchasesHelperEntity.DiscountPercentage);
                // Home-currency documents store the header amounts exactly as entered, and the
                // foreign (F) columns further down are zeroed.
                if (!purchasesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("SubTotal", purchasesHelperEntity.SubTotal);
                    _dBContext.AddParameters("DiscountAmount", purchasesHelperEntity.DiscountAmount);
                    _dBContext.AddParameters("VAT", purchasesHelperEntity.VAT);
                    _dBContext.AddParameters("Total", purchasesHelperEntity.Total);
                }
                else
                {
                    // Foreign amounts are converted to home currency and rounded to two decimals
                    // with decimal Math.Round's default round-half-to-even. For example, a
                    // SubTotal of 100.005 at ExchangeValue 1 becomes 100.00, not 100.01, and 100
                    // at 1.5 becomes 150.00.
                    Decimal s = Math.Round((purchasesHelperEntity.SubTotal * purchasesHelperEntity.ExchangeValue), 2);
                    Decimal d = Math.Round((purchasesHelperEntity.DiscountAmount * purchasesHelperEntity.ExchangeValue), 2);
                    Decimal v = Math.Round((purchasesHelperEntity.VAT * purchasesHelperEntity.ExchangeValue), 2);
                    Decimal t = s + d + v;
                    _dBContext.AddParameters("SubTotal", s);
                    _dBContext.AddParameters("DiscountAmount", d);
                    _dBContext.AddParameters("VAT", v);
                    _dBContext.AddParameters("Total", t);
                }
                _dBContext.AddParameters("Notes", purchasesHelperEntity.Notes);
                // The printed, emailed and cleared flags are passed as false on every call to the
                // procedure, whatever their current state.
                _dBContext.AddParameters("IsPrinted", false);
                _dBContext.AddParameters("IsEmailed", false);
                _dBContext.AddParameters("IsCleared", false);
                // Only purchase orders and requisitions are accepted as the DocType for this
                // header procedure.
                if (purchasesHelperEntity.TransactionType == (Byte)Common.Enums.APPurchaseType.PurchaseOrder)
                {
                    _dBContext.AddParameters("DocType", (Byte)Common.Enums.APPurchaseType.PurchaseOrder);
                }
                else if (purchasesHelperEntity.TransactionType == (Byte)Common.Enums.APPurchaseType.Requisition)
                {
                    _dBContext.AddParameters("DocType", (Byte)Common.Enums.APPurchaseType.Requisition);
                }
                else
                {
                    // Any other transaction type throws here, before the procedure is executed, so
                    // no header row is written for it.
                    throw new Common.Helpers.ArgumentException("Current Doc Type not PO / RQ");
                }
                _dBContext.AddParameters("BoughtFrom", purchasesHelperEntity.BoughtFrom);
                // The currency code follows the IsForeign flag: the vendor's currency for foreign
                // documents, otherwise the ledger's home currency.
                _dBContext.AddParameters("Currency", (purchasesHelperEntity.IsForeign) ? purchasesHelperEntity.VendorCurrencyCode : purchasesHelperEntity.PL_HomeCurrencyCode);
                _dBContext.AddParameters("IsForeign", purchasesHelperEntity.IsForeign);
                // The F columns keep the amounts in the vendor's currency as entered, and the home
                // columns above hold the converted copies. For home documents the F columns are
                // zero and the exchange rate is sent as 1.
                _dBContext.AddParameters("SubTotalF", (purchasesHelperEntity.IsForeign) ? purchasesHelperEntity.SubTotal : Decimal.Zero);
                _dBContext.AddParameters("DiscAmtF", (purchasesHelperEntity.IsForeign) ? purchasesHelperEntity.DiscountAmount : Decimal.Zero);
                _dBContext.AddParameters("VATF", (purchasesHelperEntity.IsForeign) ? purchasesHelperEntity.VAT : Decimal.Zero);
                _dBContext.AddParameters("TotalF", (purchasesHelperEntity.IsForeign) ? purchasesHelperEntity.Total : Decimal.Zero);
                _dBContext.AddParameters("ExchangeRate", (purchasesHelperEntity.IsForeign) ? purchasesHelperEntity.ExchangeValue : 1);
                _dBContext.AddParameters("Term", purchasesHelperEntity.Term);
                // A department is sent only when one is selected and departments are enabled. Its
                // first four characters are parsed as the department number, so a selection of
                // "0012 Sales" is stored as 12.
                if (purchasesHelperEntity.SelectedDepartment != null && purchasesHelperEntity.PL_DepartmentsEnabled)
                {
                    if (purchasesHelperEntity.SelectedDepartment.Length >= 4)
                    {
                        // If the first four characters are not a valid Int16 number,
                        // Convert.ToInt16 throws and the header is not saved.
                        _dBContext.AddParameters("Dept", Convert.ToInt16(purchasesHelperEntity.SelectedDepartment.Substring(0, 4)));
                    }
                    else
                    {
                        // A selection shorter than four characters cannot carry a department
                        // number and is stored as null.
                        _dBContext.AddParameters("Dept", DBNull.Value);
                    }
                }
                else
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                _dBContext.AddParameters("Field1", purchasesHelperEntity.Field1);
                _dBContext.AddParameters("Field2", purchasesHelperEntity.Field2);
                _dBContext.AddParameters("Field3", purchasesHelperEntity.Field3);
                _dBContext.AddParameters("Field4", purchasesHelperEntity.Field4);
                _dBContext.AddParameters("Field5", purchasesHelperEntity.Field5);
                _dBContext.AddParameters("Field6", purchasesHelperEntity.Field6);
                _dBContext.AddParameters("Field7", purchasesHelperEntity.Field7);
                _dBContext.AddParameters("Field8", purchasesHelperEntity.Field8);
                _dBContext.AddParameters("Field9", purchasesHelperEntity.Field9);
                _dBContext.AddParameters("Field10", purchasesHelperEntity.Field10);
                _dBContext.AddParameters("Field11", purchasesHelperEntity.Field11);
                _dBContext.AddParameters("Field12", purchasesHelperEntity.Field12);
                // 25.1.1.90 - New parameters to store formatted sub, total, discount and vat
                _dBContext.AddParameters("SubFormatted", purchasesHelperEntity.SubFormatted);
                _dBContext.AddParameters("DiscountFormatted", purchasesHelperEntity.DiscountFormatted);
                _dBContext.AddParameters("VATFormatted", purchasesHelperEntity.VATFormatted);
                _dBContext.AddParameters("TotalFormatted", purchasesHelperEntity.TotalFormatted);

                //24.1.1.57 - Sales Freehand Quote Data
                _dBContext.AddParameters("OrdFQDocID", ((purchasesHelperEntity.IsSalesFreehandQuotes || !string.IsNullOrEmpty(purchasesHelperEntity.OrdFQDocID)) ? purchasesHelperEntity.OrdFQDocID : (object)DBNull.Value));
                _dBContext.AddParameters("IsFQConvert", purchasesHelperEntity.IsFQConvert);
                // The procedure's IsSalesOrderCopy and IsSalesOrderCopyMulti parameters receive
                // the purchase-order copy flags.
                _dBContext.AddParameters("IsSalesOrderCopy", purchasesHelperEntity.IsPurchaseOrderCopy);
                _dBContext.AddParameters("IsSalesOrderCopyMulti", purchasesHelperEntity.IsPurchaseOrderCopyMulti);

                //25.2.1.38 - Status Type Final Data
                _dBContext.AddParameters("StatusTypeCode", ((string.IsNullOrEmpty(Convert.ToString(purchasesHelperEntity.SelectedStatusType))) ? DBNull.Value : (object)purchasesHelperEntity.SelectedStatusType.StatusTypeCode));  
                _dBContext.AddParameters("IsBookmark", purchasesHelperEntity.IsBookmark);
                _dBContext.AddParameters("AdditionalInfo", purchasesHelperEntity.AdditionalInfo);

                //24.1.1.82
                _dBContext.AddParameters("Reference", (purchasesHelperEntity.Reference ?? string.Empty));

                //24.1.1.95
                _dBContext.AddParameters("OrdRFQDocID", (!string.IsNullOrEmpty(purchasesHelperEntity.OrdRFQDocID) ? (object)purchasesHelperEntity.OrdRFQDocID : DBNull.Value)); //24.1.1.95 RFQDocID
                _dBContext.AddParameters("IsRFQConvert", (purchasesHelperEntity.IsRFQConvert)); //24.1.1.95 RFQDocID

                //25.2.2.47 - ItemWeight & VolumeWeight
                _dBContext.AddParameters("TotalWeight", (purchasesHelperEntity.TotalWeight));
                _dBContext.AddParameters("TotalVolWeight", (purchasesHelperEntity.TotalVolWeight));

                // 25.2.2.32 - Revision, BuyerName & SalesDocNo
                if (purchasesHelperEntity.TransactionType == (Byte)Common.Enums.APPurchaseType.PurchaseOrder || purchasesHelperEntity.TransactionType == (Byte)Common.Enums.APPurchaseType.Requisition)
                {
                    // With no revision selected the document is saved as revision 1; otherwise the
                    // selection is converted with Convert.ToInt16, so a selection of "3" is stored
                    // as 3.
                    _dBContext.AddParameters("RevisionNumber", (purchasesHelperEntity.SelectedRevisionNumber == null) ? (Int32)1 : Convert.ToInt16(purchasesHelperEntity.SelectedRevisionNumber));
                }
                else
                {
                    _dBContext.AddParameters("RevisionNumber", 1); //always between from Invoice module
                }
                // The buyer name is stored only when a buyer is selected and its BuyerName is
                // non-empty; the short-circuit keeps BuyerName from being read on a null buyer.
                _dBContext.AddParameters("BuyerName", (string.IsNullOrEmpty(Convert.ToString(purchasesHelperEntity.SelectedBuyer))) || string.IsNullOrEmpty(Convert.ToString(purchasesHelperEntity.SelectedBuyer.BuyerName)) ? (object)DBNull.Value : purchasesHelperEntity.SelectedBuyer.BuyerName);
                // SalesDocNo is always stored as null by this method.
                _dBContext.AddParameters("SalesDocNo", DBNull.Value);

                _dBContext.AddParameters("IsAdjusting", (bool)purchasesHelperEntity.IsAdjusting);

                // The procedure runs with every parameter collected above, and Save is called only
                // if execution did not throw.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                // SQL Server error 2627 is a primary key or unique constraint violation. For a
                // non-adjusting save it means the document number is already taken, so the entity
                // is moved on to a new number before the exception propagates. Adjusting saves
                // keep their existing number and just rethrow.
                if (!purchasesHelperEntity.IsAdjusting && sqlex.Number == 2627)
                {
                    //Duplicate Primary Key
                    //To Ensure the Duplicates do not occure
                    //Iterate Doc Number by 1 till New value is found

                    purchasesHelperEntity.NextPINumber = purchasesHelperEntity.NextPINumber + 1;
                    // All four counters are advanced together, although only the one matching the
                    // current document's prefix is used below.
                    purchasesHelperEntity.NextPONumber = purchasesHelperEntity.NextPONumber + 1;
                    purchasesHelperEntity.NextDNNumber = purchasesHelperEntity.NextDNNumber + 1;
                    purchasesHelperEntity.NextRQNumber = purchasesHelperEntity.NextRQNumber + 1;

                    Entities.CommonEntity.DocNumberHelperEntity docNumbers = new Entities.CommonEntity.DocNumberHelperEntity();
                    docNumbers.purchasesHelper = purchasesHelperEntity;
                    docNumbers.TransactionType = purchasesHelperEntity.TransactionType;
                    string nextDocNumber = "";
                    // The two-letter prefix of the current document number selects which counter
                    // is passed to GetNextDocNumber. For example, "PO..." uses NextPONumber after
                    // its increment.
                    if (purchasesHelperEntity.DocumentNumber.StartsWith("PI"))
                    {
                        nextDocNumber = GetNextDocNumber(purchasesHelperEntity.NextPINumber, 0, purchasesHelperEntity.DocumentNumber);
                    }
                    else if (purchasesHelperEntity.DocumentNumber.StartsWith("PO"))
                    {
                        nextDocNumber = GetNextDocNumber(purchasesHelperEntity.NextPONumber, 0, purchasesHelperEntity.DocumentNumber);
                    }
                    else if (purchasesHelperEntity.DocumentNumber.StartsWith("DN"))
                    {
                        //Debit Note (23.7.1.194)
                        nextDocNumber = GetNextDocNumber(purchasesHelperEntity.NextDNNumber, 0, purchasesHelperEntity.DocumentNumber);
                    }
                    else if (purchasesHelperEntity.DocumentNumber.StartsWith("RQ"))
                    {
                        nextDocNumber = GetNextDocNumber(purchasesHelperEntity.NextRQNumber, 0, purchasesHelperEntity.DocumentNumber);
                    }
                    // The document number is replaced only when GetNextDocNumber returns a
                    // non-null value.
                    if (nextDocNumber != null)
                    {
                        purchasesHelperEntity.DocumentNumber = nextDocNumber;
                    }

                    // IsRollBack marks the entity so the caller can tell this failure came from a
                    // duplicate key and that DocumentNumber now holds a new candidate. The
                    // original SqlException is still thrown.
                    purchasesHelperEntity.IsRollBack = true;
                    throw sqlex;
                }
                // Other SQL errors, and duplicate-key errors on adjusting saves, leave the entity
                // unchanged and are rethrown.
                throw sqlex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void InsertPOApprovalTrackingData(Palladium.Entities.AccountsPayable.PurchasesHelperEntity purchasesHelperEntity)
        {
            try
            {
                // Approval tracking is written only for purchase orders, when PO approvals are in
                // use and currentDocNumber is non-empty. A null currentDocNumber would throw on
                // Length once the first two conditions hold.
                if (purchasesHelperEntity.TransactionType == (Byte)Common.Enums.APPurchaseType.PurchaseOrder && purchasesHelperEntity.IsUsingPOApprovals && purchasesHelperEntity.currentDocNumber.Length > 0)
                {
                    //25.2.2.35 - Insert POApprovalTracking Data during Re-Issuing of DN
                    _dBContext.ProcedureName = "InsertPOApprovalTrackingData";
                    _dBContext.CreateParameters();
                    // The source document ID is stored as ReqQuoteDocID, and the purchase order's
                    // own number is stored as NewPODocID.
                    _dBContext.AddParameters("ReqQuoteDocID", purchasesHelperEntity.currentDocNumber);
                    _dBContext.AddParameters("NewPODocID", purchasesHelperEntity.DocumentNumber);
                    _dBContext.AddParameters("DocTotalIncl", purchasesHelperEntity.Total);
                    _dBContext.AddParameters("DocCreatorUsername", purchasesHelperEntity.CreatorUser);
                    // The user saving the document is recorded as the approver, with the approval
                    // time taken from DateTime.Now and the fixed reason text "Approved".
                    _dBContext.AddParameters("ApproverUsername", purchasesHelperEntity.UserName);
                    _dBContext.AddParameters("DocCreationDate", purchasesHelperEntity.DocumentDate);
                    _dBContext.AddParameters("DateofApproval", DateTime.Now);
                    _dBContext.AddParameters("DeclineReasonCodeText", "Approved");
                    //for approved document.
                    _dBContext.AddParameters("IsShowStatus", true);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// Builds one line row per item with a part number and sends the line rows, project rows
        /// and, for non-adjusting saves, serial rows in three batches. When adjusting, it also adds
        /// each part number not already in invItemList to that list, keeping the location of the
        /// first line seen with that part.
        /// </summary>
        public void InsertPurchaseDocDT(Palladium.Entities.AccountsPayable.PurchasesHelperEntity purchasesHelperEntity, System.Collections.Generic.List<Palladium.Entities.AccountsPayable.PurchasesHelperEntity> invItemList)
        {
            try
            {
                Decimal qty = Decimal.Zero;

                System.Collections.Generic.List<Palladium.Entities.OrderDocPDTEntity> orderDocPDTEntityList = new System.Collections.Generic.List<Palladium.Entities.OrderDocPDTEntity>();
                System.Collections.Generic.List<Palladium.Entities.InvOrderDocDTPrjEntity> invOrderDocDTPrjList = new System.Collections.Generic.List<Entities.InvOrderDocDTPrjEntity>();
                System.Collections.Generic.List<Entities.OrderDocDTSerialEntity> orderDocDTSerialEntityList = new System.Collections.Generic.List<Entities.OrderDocDTSerialEntity>();

                for (int i = 0; i < purchasesHelperEntity.PurchasesEntities.Count; i++)
                {
                    Entities.AccountsPayable.PurchasesEntity item = purchasesHelperEntity.PurchasesEntities.ElementAt(i);
                    // Items without a part number produce no rows but still consume a line number.
                    if (!string.IsNullOrEmpty(item.PartNumber))
                    {
                        if (purchasesHelperEntity.IsAdjusting)
                        {
                            string partnumber = item.PartNumber;
                            string location = item.Location;
                            if (invItemList != null)
                            {
                                // Each part number is added once; later lines with the same part
                                // do not add another entry or change the stored location.
                                if (!invItemList.Any(a => a.PartNumber == partnumber))
                                {
                                    invItemList.Add(new Entities.AccountsPayable.PurchasesHelperEntity() { PartNumber = partnumber, Location = location });
                                }
                            }
                        }
                        item.LineNumber = i + 1;
                        Palladium.Entities.OrderDocPDTEntity tempOrderDocPDTEntity = new Palladium.Entities.OrderDocPDTEntity();
                        tempOrderDocPDTEntity.OrdPDocID = purchasesHelperEntity.DocumentNumber;  // Modified for Adjusting
                        tempOrderDocPDTEntity.LineNo = 1 + i;
                        tempOrderDocPDTEntity.PartNumber = item.PartNumber;
                        tempOrderDocPDTEntity.Location = item.Location;
                        tempOrderDocPDTEntity.PartDesc = item.Description;
                        tempOrderDocPDTEntity.BuyQty = item.Qty;
                        tempOrderDocPDTEntity.BuyUnit = item.Unit;
                        tempOrderDocPDTEntity.StockQty = item.StockQty;
                        tempOrderDocPDTEntity.StockUnit = item.StockUnit;
                        // BuyQtyRemain starts from the item's RemainingQty. For non-adjusting
                        // saves it is overwritten below with the full buy quantity.
                        tempOrderDocPDTEntity.BuyQtyRemain = item.RemainingQty;
                        // 23.8.1.4 : to match the SO Record.
                        if (purchasesHelperEntity.IsAdjusting)
                        {
                            // When adjusting, the remaining stock quantity comes from
                            // RemainOnPOStockQty if it has a value; otherwise it falls back to the
                            // full stock quantity.
                            if (!item.RemainOnPOStockQty.HasValue)
                            {
                                tempOrderDocPDTEntity.StockQtyRemain = item.StockQty;
                            }
                            else
                            {
                                tempOrderDocPDTEntity.StockQtyRemain = Convert.ToDecimal(item.RemainOnPOStockQty);
                            }
                        }
                        else
                        {
                            // A new or re-saved document starts with nothing received, so both
                            // remaining quantities equal the ordered quantities.
                            tempOrderDocPDTEntity.BuyQtyRemain = item.Qty;
                            tempOrderDocPDTEntity.StockQtyRemain = item.StockQty;
                        }
                        tempOrderDocPDTEntity.Type = item.Type;
                        //< 23.5.1.15 >
                        if (item.TaxObject == null)
                        {
                            // A missing tax object is rebuilt from the item's part, tax code,
                            // amount and tax before the tax-based pricing branch is chosen.
                            item.TaxObject = _commonService.PopulateTaxObjectIfNull(item.TaxObject, item.PartNumber, item.TaxCode, item.Amount, item.Tax, purchasesHelperEntity.VendName);
                        }
                        // Prices and totals are taken from the tax object only when one exists,
                        // tax is set up and the line is not a discount-tax line; otherwise the
                        // item's own Price, Amount and Tax are used.
                        if (item.TaxObject != null && !purchasesHelperEntity.TaxNotSetup && !item.IsDiscountTAX)
                        {
                            // Types 1 and 11 divide by the buy quantity, and every other type
                            // divides by the stock quantity.
                            if (item.Type == 1 || item.Type == 11)
                            {
                                qty = item.Qty;
                            }
                            else
                            {
                                qty = item.StockQty;
                            }
                            // The unit price is the tax line's subtotal divided by the chosen
                            // quantity, rounded to two decimals. For example, 100 over 3 gives
                            // 33.33. A zero quantity makes the decimal division throw. Despite its
                            // name, this value is in the document's own currency, which is the
                            // vendor's currency for foreign documents.
                            Decimal priceExcHomeLoc = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject).ReturnSubTotal() / qty, 2);

                            if (!purchasesHelperEntity.IsForeign)
                            {
                                //Home Loc
                                tempOrderDocPDTEntity.PriceEaExc = priceExcHomeLoc;
                                tempOrderDocPDTEntity.LineTotExc = ((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject).ReturnSubTotal();
                                tempOrderDocPDTEntity.LineTaxAmt = ((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject).ReturnTotalTax();

                                //Foreign Loc
                                tempOrderDocPDTEntity.PriceEaExcF = Decimal.Zero;
                                tempOrderDocPDTEntity.LineTotExcF = Decimal.Zero;
                                tempOrderDocPDTEntity.LineTaxAmtF = Decimal.Zero;
                            }
                            else
                            {
                                //Foreign to Home
                                Decimal priceEaExcConverted = Math.Round((priceExcHomeLoc * purchasesHelperEntity.ExchangeValue), 2);
                                // The home unit price is converted from the already-rounded
                                // foreign unit price, while the home line total is converted from
                                // the unrounded subtotal. At rate 2, a subtotal of 100 over 3
                                // units gives PriceEaExc 66.66 but LineTotExc 200.00.
                                Decimal lineTotExcConverted = Math.Round((((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject).ReturnSubTotal() * purchasesHelperEntity.ExchangeValue), 2);
                                Decimal lineTaxConverted = Math.Round((((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject).ReturnTotalTax() * purchasesHelperEntity.ExchangeValue), 2);

                                //Home Loc
                                tempOrderDocPDTEntity.PriceEaExc = priceEaExcConverted;
                                tempOrderDocPDTEntity.LineTotExc = lineTotExcConverted;
                                tempOrderDocPDTEntity.LineTaxAmt = lineTaxConverted;

                                //Foreign Loc
                                tempOrderDocPDTEntity.PriceEaExcF = priceExcHomeLoc;
                                // The foreign columns keep the tax line's values in the vendor's
                                // currency as entered.
                                tempOrderDocPDTEntity.LineTotExcF = ((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject).ReturnSubTotal();
                                tempOrderDocPDTEntity.LineTaxAmtF = ((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject).ReturnTotalTax();
                            }
                            tempOrderDocPDTEntity.TaxCode = item.TaxCode;
                        }
                        else
                        {
                            if (!purchasesHelperEntity.IsForeign)
                            {
                                //Home Loc
                                tempOrderDocPDTEntity.PriceEaExc = item.Price;
                                tempOrderDocPDTEntity.LineTotExc = item.Amount;
                                tempOrderDocPDTEntity.LineTaxAmt = item.Tax;

                                //Foreign Loc
                                tempOrderDocPDTEntity.PriceEaExcF = Decimal.Zero;
                                tempOrderDocPDTEntity.LineTotExcF = Decimal.Zero;
                                tempOrderDocPDTEntity.LineTaxAmtF = Decimal.Zero;
                            }
                            else
                            {
                                //Foreign to Home
                                Decimal priceEaExcConverted = Math.Round((item.Price * purchasesHelperEntity.ExchangeValue), 2);
                                // Without a tax object, the item's Price, Amount and Tax are
                                // converted and rounded to two decimals, in the same way as the
                                // header amounts.
                                Decimal lineTotExcConverted = Math.Round((item.Amount * purchasesHelperEntity.ExchangeValue), 2);
                                Decimal lineTaxConverted = Math.Round((item.Tax * purchasesHelperEntity.ExchangeValue), 2);

                                //Home Loc
                                tempOrderDocPDTEntity.PriceEaExc = priceEaExcConverted;
                                tempOrderDocPDTEntity.LineTotExc = lineTotExcConverted;
                                tempOrderDocPDTEntity.LineTaxAmt = lineTaxConverted;

                                //Foreign Loc
                                tempOrderDocPDTEntity.PriceEaExcF = item.Price;
                                tempOrderDocPDTEntity.LineTotExcF = item.Amount;
                                tempOrderDocPDTEntity.LineTaxAmtF = item.Tax;
                            }
                            // Lines priced without a tax object are stored with an empty tax code.
                            tempOrderDocPDTEntity.TaxCode = string.Empty;
                        }
                        tempOrderDocPDTEntity.LineDiscPerc = item.DiscountPercentage;
                        // The inclusive-tax fields are filled from item.Price and item.Amount, and
                        // the discount from item.Discount. Foreign documents store converted,
                        // rounded copies in the home columns and the originals in the F columns.
                        if (!purchasesHelperEntity.IsForeign)
                        {
                            tempOrderDocPDTEntity.LineDiscAmt = item.Discount;
                            tempOrderDocPDTEntity.EaIncTax = item.Price;
                            tempOrderDocPDTEntity.TotIncTax = item.Amount;
                        }
                        else
                        {
                            Decimal lineDiscAmtConverted = Math.Round((item.Discount * purchasesHelperEntity.ExchangeValue), 2);
                            Decimal eaIncTaxConverted = Math.Round((item.Price * purchasesHelperEntity.ExchangeValue), 2);
                            Decimal totIncTaxConverted = Math.Round((item.Amount * purchasesHelperEntity.ExchangeValue), 2);

                            tempOrderDocPDTEntity.LineDiscAmt = lineDiscAmtConverted;
                            tempOrderDocPDTEntity.EaIncTax = eaIncTaxConverted;
                            tempOrderDocPDTEntity.TotIncTax = totIncTaxConverted;
                        }
                        // The tax object is serialized whenever one exists and tax is set up,
                        // including discount-tax lines that were priced without it above.
                        tempOrderDocPDTEntity.TaxObj = (item.TaxObject != null && !purchasesHelperEntity.TaxNotSetup) ? NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize((NorreLio.Obberen.Common.Tax.clTaxLine)item.TaxObject) : null;
                        tempOrderDocPDTEntity.Currency = (!purchasesHelperEntity.IsForeign) ? purchasesHelperEntity.PL_HomeCurrencyCode : purchasesHelperEntity.VendorCurrencyCode;
                        tempOrderDocPDTEntity.IsForeign = purchasesHelperEntity.IsForeign;
                        // The F discount and inclusive-tax columns are zero for home documents and
                        // hold the entered values for foreign ones.
                        tempOrderDocPDTEntity.LineDiscAmtF = (!purchasesHelperEntity.IsForeign) ? Decimal.Zero : item.Discount;
                        tempOrderDocPDTEntity.EaIncTaxF = (!purchasesHelperEntity.IsForeign) ? Decimal.Zero : item.Price;
                        tempOrderDocPDTEntity.TotIncTaxF = (!purchasesHelperEntity.IsForeign) ? Decimal.Zero : item.Amount;
                        tempOrderDocPDTEntity.InvField1 = item.Inv1;
                        tempOrderDocPDTEntity.InvField2 = item.Inv2;
                        tempOrderDocPDTEntity.InvField3 = item.Inv3;
                        tempOrderDocPDTEntity.InvField4 = item.Inv4;
                        tempOrderDocPDTEntity.InvField5 = item.Inv5;
                        tempOrderDocPDTEntity.InvField6 = item.Inv6;
                        tempOrderDocPDTEntity.LineField1 = item.Line1;
                        tempOrderDocPDTEntity.LineField2 = item.Line2;
                        tempOrderDocPDTEntity.LineField3 = item.Line3;
                        tempOrderDocPDTEntity.LineField4 = item.Line4;
                        tempOrderDocPDTEntity.LineField5 = item.Line5;
                        tempOrderDocPDTEntity.LineField6 = item.Line6;
                        tempOrderDocPDTEntity.LineField7 = item.Line7;
                        tempOrderDocPDTEntity.LineField8 = item.Line8;
                        tempOrderDocPDTEntity.LineField9 = item.Line9;
                        tempOrderDocPDTEntity.LineField10 = item.Line10;
                        tempOrderDocPDTEntity.LineField11 = item.Line11;
                        tempOrderDocPDTEntity.LineField12 = item.Line12;
                        tempOrderDocPDTEntity.DiscountTax = item.IsDiscountTAX;

                        // 24.5.1.40
                        tempOrderDocPDTEntity.OrdSODocID = string.IsNullOrEmpty(item.SODocNum) ? null : item.SODocNum;
                        // The sales-order line number is kept only when the line is linked to a
                        // sales order; otherwise both link fields are null.
                        tempOrderDocPDTEntity.SODocItemLineNo = string.IsNullOrEmpty(item.SODocNum) ? (int?)null : item.SODocItemLineNo;

                        // 24.3.1.10
                        if (purchasesHelperEntity.IsFromProcessJob)
                        {
                            // Process-job links are copied only when the document was created from
                            // a process job; otherwise these fields keep the entity's default
                            // values.
                            tempOrderDocPDTEntity.ProcessJobDocID = string.IsNullOrEmpty(item.ProcessJobDocID) ? null : item.ProcessJobDocID;
                            tempOrderDocPDTEntity.PJDocItemLineNo = item.PJDocItemLineNo == null ? (int?)null : item.PJDocItemLineNo;
                        }

                        //24.1.1.76
                        tempOrderDocPDTEntity.PartExtendedDesc = string.IsNullOrEmpty(item.Extended) ? string.Empty : item.Extended;


                        //25.2.2.47
                        tempOrderDocPDTEntity.ItemWeight = item.ItemWeight;
                        // Item and volumetric weights are copied per line as given, with no
                        // conversion.
                        tempOrderDocPDTEntity.VolumetricWeight = item.VolumetricWeight;


                        //25.2.2.52
                        if (purchasesHelperEntity.TransactionType == (Byte)Common.Enums.APPurchaseType.PurchaseOrder || purchasesHelperEntity.TransactionType == (Byte)Common.Enums.APPurchaseType.Requisition)
                        {
                            // On PO and RQ documents, a line whose GUID converts to this all-zero
                            // text is given a newly generated identifier, and any other GUID is
                            // kept. Lines of other transaction types store Guid.Empty.
                            if (Convert.ToString(item.TransactionFieldGUID) == "00000000-0000-0000-0000-000000000000")
                            {
                                tempOrderDocPDTEntity.TransactionFieldID = Guid.NewGuid();
                            }
                            else
                            {
                                tempOrderDocPDTEntity.TransactionFieldID = item.TransactionFieldGUID;
                            }
                        }
                        else
                        {
                            tempOrderDocPDTEntity.TransactionFieldID = (System.Guid.Empty);
                        }

                        // The line row is queued here and sent with the rest of the batch after
                        // the loop; nothing is written per item.
                        orderDocPDTEntityList.Add(tempOrderDocPDTEntity);

                        // A project row is created only for lines naming a project, keyed by
                        // document number and the same line number as the line row.
                        if (!string.IsNullOrEmpty(item.ProjectName))
                        {
                            Palladium.Entities.InvOrderDocDTPrjEntity tempInvOrderDocDTPrjEntity = new Entities.InvOrderDocDTPrjEntity();
                            tempInvOrderDocDTPrjEntity.InvOrdDocID = purchasesHelperEntity.DocumentNumber;  // Modified for Adjusting
                            tempInvOrderDocDTPrjEntity.LineNo = 1 + i;
                            tempInvOrderDocDTPrjEntity.ProjNumber = item.ProjectName;
                            invOrderDocDTPrjList.Add(tempInvOrderDocDTPrjEntity);
                        }
                        else
                        {
                            // A single line without a project marks the whole document as not
                            // fully allocated to projects. The flag is only ever set to true here,
                            // never cleared.
                            if (!purchasesHelperEntity.IsProjNotAllocAll)
                                purchasesHelperEntity.IsProjNotAllocAll = true;
                        }
                        //25.1.1.75 PO Serial Info Saving
                        if (item.IsInventorySerial && !purchasesHelperEntity.IsAdjusting && item.UserData != null)
                        {
                            // Each serial entry becomes its own row with the line's number. Expiry
                            // is always stored as absent.
                            foreach (Entities.SerialNumberEntity serialItem in item.UserData)
                            {
                                Palladium.Entities.OrderDocDTSerialEntity serialEntity = new Entities.OrderDocDTSerialEntity();
                                serialEntity.OrdDocID = purchasesHelperEntity.DocumentNumber;
                                serialEntity.LineNo = i + 1;
                                serialEntity.SerialNumber = serialItem.SerialNumber;
                                serialEntity.Qty = serialItem.Quantity;
                                serialEntity.Unit = serialItem.Unit;
                                serialEntity.IsExpiryDate = false;
                                serialEntity.ExpiryDate = null;

                                orderDocDTSerialEntityList.Add(serialEntity);
                            }
                        }
                    }
                }
                // The three batches are sent in this order, each through its own procedure call
                // followed by Save. A failure in a later batch throws after the earlier batches
                // have already been executed.
                OrderDocDTDataInsert(orderDocPDTEntityList);
                OrderDocDTPrjDataInsert(invOrderDocDTPrjList);
                // Adjusting saves send no serial rows, which matches the loop never collecting any
                // while adjusting.
                if (!purchasesHelperEntity.IsAdjusting)
                {
                    OrderDocDTSerialDataInsert(orderDocDTSerialEntityList);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends all line rows in one InsertOrderDocPDTData call, using a table-valued parameter of
        /// type OrderDocPDTTableType.
        /// </summary>
        public void OrderDocDTDataInsert(System.Collections.Generic.List<Entities.OrderDocPDTEntity> orderDocPDTEntityList)
        {
            try
            {
                // Unlike the project and serial inserts, the record builder is called even when
                // the list is empty.
                var OrderDocPDTData = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "@OrderDocPDTData",
                    SqlDbType = System.Data.SqlDbType.Structured,
                    Value = CreateSqlDataRecordsForOrderDocPDT(orderDocPDTEntityList),
                    TypeName = "OrderDocPDTTableType"
                };
                // The command text names the structured parameter, so its ParameterName must match
                // "@OrderDocPDTData" exactly.
                _dBContext.ExecuteWithStoreProcedure("InsertOrderDocPDTData @OrderDocPDTData", OrderDocPDTData);
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the project rows as one InvOrderDocDTPrjTableType parameter to
        /// InsertOrderDocPDTPrj. This procedure is called even when no line had a project.
        /// </summary>
        public void OrderDocDTPrjDataInsert(System.Collections.Generic.List<Entities.InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            try
            {
                // An empty list is sent as a null value, so the record builder is only called when
                // there is at least one row.
                var OrderDocDTPrjData = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "@OrderDocDTPrjData",
                    SqlDbType = System.Data.SqlDbType.Structured,
                    Value = orderDocDTPrjList.Any() ? CreateSqlDataRecordsForOrderDocPDTPrj(orderDocDTPrjList) : null,
                    TypeName = "InvOrderDocDTPrjTableType"
                };
                _dBContext.ExecuteWithStoreProcedure("InsertOrderDocPDTPrj @OrderDocDTPrjData", OrderDocDTPrjData);
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the collected serial rows to InsertOrderDocPDTSerial as one
        /// OrderDocDTSerialTableType parameter.
        /// </summary>
        private void OrderDocDTSerialDataInsert(System.Collections.Generic.List<Entities.OrderDocDTSerialEntity> orderDocDTSerialEntityList)
        {
            try
            {
                // With no serial rows the parameter value is null, and the procedure still runs.
                var OrderDocDTSerialData = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "@OrderDocDTSerialData",
                    SqlDbType = System.Data.SqlDbType.Structured,
                    Value = orderDocDTSerialEntityList.Count > 0 ? CreateSqlDataRecordsForSerial(orderDocDTSerialEntityList) : null,
                    TypeName = "OrderDocDTSerialTableType"
                };
                _dBContext.ExecuteWithStoreProcedure("InsertOrderDocPDTSerial @OrderDocDTSerialData", OrderDocDTSerialData); //23.7.1.113 - Follow Up
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends dimension rows for a document to InsertInvoiceDocPDimensions, together with a flag
        /// and the document number that the procedure receives alongside the rows.
        /// </summary>
        private void InvoiceDocDimensionsDataInsert(System.Collections.Generic.List<Entities.InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList, bool isDeleteRecordFirst, string documentNumber)
        {
            try
            {
                // An empty dimension list is sent as null rather than calling the record builder.
                var InvoiceDocDimensionsData = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "@InvoiceDocDimensionsData",
                    SqlDbType = System.Data.SqlDbType.Structured,
                    Value = invoiceDocDimensionsEntityList.Any() ? CreateSqlDataRecordsForDimensions(invoiceDocDimensionsEntityList) : null,
                    TypeName = "InvoiceDocDimensionsTableType"
                };
                // These two scalar parameters are matched by position to @IsDeleteRecordFirst and
                // @DocumentNumber in the command text below.
                var IsDeleteRecordFirst = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "IsDeleteRecordFirst",
                    SqlDbType = System.Data.SqlDbType.Bit,
                    Value = isDeleteRecordFirst
                };
                var DocumentNumber = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "DocumentNumber",
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = documentNumber
                };
                // The three parameters must be passed in the order the command text lists them:
                // the rows, then the flag, then the document number.
                _dBContext.ExecuteWithStoreProcedure("InsertInvoiceDocPDimensions @InvoiceDocDimensionsData, @IsDeleteRecordFirst ,@DocumentNumber", InvoiceDocDimensionsData, IsDeleteRecordFirst, DocumentNumber);
                _dBContext.Save();
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Writes the entity's target budget rows for the current document number through
        /// InsertPurchaseTargetBudgetInfo.
        /// </summary>
        private void InsertPurchaseTargetBudgetInfoData(Palladium.Entities.AccountsPayable.PurchasesHelperEntity purchasesHelperEntity)
        {

            try
            {
                // The budget list must not be null, because Any() throws on null. An empty list is
                // sent as a null table value.
                var PurchaseTargetBudgetInfoData = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "@PurchaseTargetBudgetInfoData",
                    SqlDbType = System.Data.SqlDbType.Structured,
                    Value = purchasesHelperEntity.ListPurchaseTargetBudgetInfo.Any() ? CreateSqlDataRecordsForCapexBudgetInfo(purchasesHelperEntity.ListPurchaseTargetBudgetInfo) : null,
                    TypeName = "InvPurchaseTargetBudgetInfoTableType"
                };
                // A TransactionType of 2 is sent as "PURQ", and every other value as "PUOR".
                var transactionType = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "TransactionType",
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = ((purchasesHelperEntity.TransactionType == 2) ? "PURQ" : "PUOR")  //PURQ: Purchase Request , PUOR: Purchase Order
                };
                var DocumentNumber = new System.Data.SqlClient.SqlParameter
                {
                    ParameterName = "DocumentNumber",
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = purchasesHelperEntity.DocumentNumber
                };
                // The procedure receives the budget rows, the PURQ/PUOR code and the document
                // number in that order, and Save is called only after it succeeds.
                _dBContext.ExecuteWithStoreProcedure("InsertPurchaseTargetBudgetInfo @PurchaseTargetBudgetInfoData, @TransactionType ,@DocumentNumber", PurchaseTargetBudgetInfoData, transactionType, DocumentNumber);
                _dBContext.Save();
            }
            catch (Exception)
            {
                throw;
            }
        }

    }


}
