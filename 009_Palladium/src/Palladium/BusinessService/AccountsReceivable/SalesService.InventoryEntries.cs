/*
 * Posts the stock movements of a sales document and then runs the rest of its save sequence. One
 * InvEntry journal gets an entry for each line that has a part number, with its base-currency
 * amount, standard cost, last purchase cost, bill-of-materials rows and per-bin issue quantities.
 * Inventory data is fetched once for all part numbers. After the journal is committed it feeds the
 * GL journal setup, and the resulting entry id flows into the invoice header, tax entries, term
 * lookup and quote or sales order conversion. The method shares dADocNumber, InvTrackingDTList,
 * _dBContext and _objCommonService with the rest of SalesService.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Entities;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        private void InvenoryEntries(SalesHelperEntity salesHelper, bool isLineSalesPerson = false, bool isInvoiceConvert = false, bool isReq = false)
        {
            try
            {
                decimal itemAmount, taxAmount;
                int invEntryNumber = 0;

                // A single sales journal dated at the document's journal date collects every line;
                // it is committed only once, after the loop.
                var objInv = new InvEntry(InvEntryTypeEnum.Sales, salesHelper.JournalDate, false, eTIMSStockType.Type22); //R3.5
                var partNumLIst = string.Empty;

                foreach (var item in salesHelper.SalesEntities)
                {
                    // Builds a comma-separated list of part numbers, for example "P1,P2," before
                    // the trim below, so inventory data is read in one call rather than per line.
                    if (!string.IsNullOrEmpty(item.Number) && item.Number.Length > 0)
                        partNumLIst += item.Number + ",";
                }

                // Drops the trailing comma. With no part numbers, the list stays empty.
                if (partNumLIst.Length > 0)
                    partNumLIst = partNumLIst.Substring(0, partNumLIst.Length - 1);
                var invEntity = GeInvData(partNumLIst).ToList();

                // Stock lines are added only when one of these holds: the document has a DA
                // accrual type, dADocNumber is empty or not a "DA-" number, or the document is a
                // "CN-" document. Otherwise the journal stays empty, but the commit and all later
                // steps still run.
                if (salesHelper.DAAccrualType != 0 || string.IsNullOrEmpty(dADocNumber) || !dADocNumber.StartsWith("DA-") || salesHelper.DocumentNumber.StartsWith("CN-"))
                {
                    foreach (var item in salesHelper.SalesEntities.Where(s => !string.IsNullOrEmpty(s.Number)))
                    {
                        // Counts only lines with a part number and is incremented before use, so
                        // the first stock line is entry 1; the same number ties the line to its
                        // bin entries.
                        invEntryNumber++;
                        if (item.TaxObject == null)
                            item.TaxObject = _objCommonService.PopulateTaxObjectIfNull(item.TaxObject, item.Number, item.TaxCode, item.Amount, item.Tax, salesHelper.CustName);
                        // Serialized tax bytes take precedence over any tax object set just above.
                        if (item.TaxObjectByte != null)
                            item.TaxObject = modTxFunctions.TaxObjectDeserialize(item.TaxObjectByte);
                        // Uses the tax line's subtotal unless there is no tax object, tax is not
                        // set up or the line is a discount-tax line; in those cases it falls back
                        // to the raw line amount.
                        taxAmount = item.TaxObject != null && !salesHelper.TaxNotSetup && !item.IsDiscountTAX ? ((clTaxLine)item.TaxObject).ReturnSubTotal() : item.Amount;
                        // Converts foreign amounts to base currency; for example, a subtotal of
                        // 10.00 at an exchange value of 1.3456 gives 13.456, which is stored as
                        // 13.46.
                        itemAmount = salesHelper.IsForeign ? Math.Round(taxAmount * salesHelper.ExchangeValue, 2) : taxAmount;
                        // Discount or service-charge lines keep their own cost. Other lines take
                        // StandardCost from the first inventory record with the same part number,
                        // or the default when none matches.
                        decimal itemStdCost = item.Type != (int)InvoiceItemTypeEnum.DiscountServiceCharge ? invEntity.Any(x => x.PartNumber == item.Number) ? invEntity.Where(x => x.PartNumber == item.Number).Select(y => y.StandardCost).FirstOrDefault() : invEntity.Where(x => x.PartNumber == item.Number).Select(a => a.StandardCost).FirstOrDefault() : item.Cost; // R3.5 added fetching StdCost from INVTable if stock item in Invtable

                        var itemLastPPUnit = invEntity.Any(x => x.PartNumber == item.Number) ? invEntity.Where(x => x.PartNumber == item.Number).Select(a => a.LastPPUnit).FirstOrDefault() : invEntity.Where(x => x.PartNumber == item.Number).Select(a => a.LastPPUnit).FirstOrDefault(); //R3.2 Last Purchased Price added
                        bool isAdjustCogs = false;

                        // When no last purchase price is stored, this falls back to the latest
                        // received cost. The stored procedure is run again for each such line, and
                        // its result replaces the shared InvTrackingDTList.
                        if (itemLastPPUnit == 0)
                        {
                            InvTrackingDTList = _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>("GetLastReceivedCost").ToList();

                            // Picks the highest tracking ID for this part and location, matched
                            // case-sensitively. With rows of ID 10 and ID 12, row 12's COGS is
                            // used; with no match maxID is 0.
                            var maxID = InvTrackingDTList.Any(x => x.PartNumber == item.Number && x.LocName == item.Location) ? InvTrackingDTList.Where(x => x.PartNumber == item.Number && x.LocName == item.Location).Max(x => x.ID) : 0;
                            itemLastPPUnit = Math.Round(InvTrackingDTList.Where(x => x.ID == maxID).Select(y => y.COGS).FirstOrDefault(), 2);
                            //for getting COGS amount and adding into glEntry
                            if (itemLastPPUnit != decimal.Zero)
                            {
                                // Flags the journal line so that the COGS found here is adjusted
                                // in the GL entry.
                                isAdjustCogs = true;
                            }
                        }
                        // Bill-of-materials rows for this line. When the line came from a quote,
                        // sales order, DA or GRV (checked in that order), only rows from that
                        // source document or the current document are kept.
                        var lineBOM = salesHelper.ListBOM.Where(x => x.MainLineNo == item.RowId).ToList();

                        if (!string.IsNullOrWhiteSpace(item.SQDocNum))
                        {
                            lineBOM = salesHelper.ListBOM.Where(x => x.MainLineNo == item.RowId && (x.DocId == item.SQDocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        else if (!string.IsNullOrWhiteSpace(item.SODocNum))
                        {
                            lineBOM = salesHelper.ListBOM.Where(x => x.MainLineNo == item.RowId && (x.DocId == item.SODocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        else if (!string.IsNullOrWhiteSpace(item.DADocNum))
                        {
                            lineBOM = salesHelper.ListBOM.Where(x => x.MainLineNo == item.RowId && (x.DocId == item.DADocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        else if (!string.IsNullOrWhiteSpace(item.GRVDocNum))
                        {
                            lineBOM = salesHelper.ListBOM.Where(x => x.MainLineNo == item.RowId && (x.DocId == item.GRVDocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        lineBOM.ForEach(x => { x.MainLineNo = item.RowId; });
                        // The argument order is positional and carries many literal flags; the
                        // amount, costs and isAdjustCogs computed above land here.
                        objInv.Add(item.Number, item.Location, item.StockQty, invEntryNumber, false, 0, 0, itemAmount, item.IsDiscountTAX, itemStdCost, itemLastPPUnit, false, 0, isAdjustCogs, true, false, false, false, lineBOM);

                        // Bin extension rows are filtered like the BOM rows, except that adjusting
                        // documents keep only rows of the current document.
                        var lineBinEntity = salesHelper.ListInvBinExtRowIdBOM.Where(x => x.MainRowId == item.RowId).ToList();

                        if (salesHelper.IsAdjusting || salesHelper.IsAdjustingDA)
                        {
                            lineBinEntity = salesHelper.ListInvBinExtRowIdBOM.Where(x => x.MainRowId == item.RowId && x.DocId == salesHelper.DocumentNumber).ToList();
                        }
                        else if (!string.IsNullOrWhiteSpace(item.SQDocNum))
                        {
                            lineBinEntity = salesHelper.ListInvBinExtRowIdBOM.Where(x => x.MainRowId == item.RowId && (x.DocId == item.SQDocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        else if (!string.IsNullOrWhiteSpace(item.SODocNum))
                        {
                            lineBinEntity = salesHelper.ListInvBinExtRowIdBOM.Where(x => x.MainRowId == item.RowId && (x.DocId == item.SODocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        else if (!string.IsNullOrWhiteSpace(item.DADocNum))
                        {
                            lineBinEntity = salesHelper.ListInvBinExtRowIdBOM.Where(x => x.MainRowId == item.RowId && (x.DocId == item.DADocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        else if (!string.IsNullOrWhiteSpace(item.GRVDocNum))
                        {
                            lineBinEntity = salesHelper.ListInvBinExtRowIdBOM.Where(x => x.MainRowId == item.RowId && (x.DocId == item.GRVDocNum || x.DocId == salesHelper.DocumentNumber)).ToList();
                        }
                        lineBinEntity.ForEach(x => { x.MainRowId = item.RowId; });

                        // A comma-separated bin location means the stock is spread over several
                        // bins. BinId holds a parallel comma-separated list, and both are paired
                        // by index.
                        if (item.BinLocation != null && item.BinLocation.Contains(","))
                        {
                            var binSplit = item.BinLocation.Split(',');
                            var binSplitID = item.BinId.ToString().Split(',');



                            for (int b = 0; b <= binSplit.Count() - 1; b++)
                            {
                                var itemIssueQtyDetails = new InvExtBinEntity();
                                // Matches the issue row by part number ignoring case, by location,
                                // by the line's 1-based position in SalesEntities, by bin and by a
                                // positive IssueQty.
                                itemIssueQtyDetails = salesHelper.ListInvBinExtRowid.Where(x => x.PartNumber.ToLower() == item.Number.ToLower() && x.LocName == item.Location && x.RowId == salesHelper.SalesEntities.IndexOf(item) + 1 && x.BinId == Convert.ToInt64(binSplitID[b]) && x.IssueQty > 0).FirstOrDefault();
                                // Bin movements are posted only for Open or Activated transaction
                                // types. For example, an issue quantity of 3 with SellFromStock of
                                // 1 posts -3 to that bin.
                                if (salesHelper.TransactionType == (int)QuoteStatusEnum.Open || salesHelper.TransactionType == (int)QuoteStatusEnum.Activated)
                                    objInv.AddBinEntries(item.Number, item.Location, itemIssueQtyDetails.IssueQty * -1 * item.SellFromStock, invEntryNumber, Convert.ToInt64(binSplitID[b]), false, lineBinEntity);
                            }
                        }
                        else
                        {
                            // With a single bin, the whole line quantity is issued; an empty BinId
                            // is posted as bin 0.
                            if (salesHelper.TransactionType == (int)QuoteStatusEnum.Open || salesHelper.TransactionType == (int)QuoteStatusEnum.Activated)
                                objInv.AddBinEntries(item.Number, item.Location, item.Qty * -1 * item.SellFromStock, invEntryNumber, string.IsNullOrEmpty(item.BinId.ToString()) ? 0 : Convert.ToInt64(item.BinId), false, lineBinEntity);
                        }
                    }
                }

                // The journal must be committed before the GL setup, because the GL entry is built
                // from the same journal object.
                objInv.CommitJournal(false, false, true);
                // Requisition documents take their own GL setup. The returned entry id is needed
                // by the header, tax, term and conversion steps below.
                var glEntryId = isReq ? SetupGLJournalEntryReq(salesHelper, objInv) : SetupGLJournalEntry(salesHelper, objInv);                                                                                     //GLEntry Inward's
                InsertInvoiceHeaderRecord(salesHelper, objInv, glEntryId, isInvoiceConvert);
                InsertSplitPayments(salesHelper);
                InvoiceDetailRecord(salesHelper, objInv, isInvoiceConvert);

                AddOriginalDocumentToRevisionTable(salesHelper, isInvoiceConvert);
                // Runs after the header and detail records are inserted, along with dimensions and
                // tax entries that reuse the same GL entry id.
                ValidationCheckForLotNumbers(salesHelper);
                SaveDimensions(salesHelper);
                MakeTaxEntry(salesHelper, glEntryId);                                                                                                         //TaxEntry's
                RemoveDiscountLine(salesHelper);
                var termsUpdated = UpdateCustomerTrans(salesHelper, isInvoiceConvert);                                                                                          //CustTrans Inwards      -- term update here needed for term update in invoice                                                                                 
                // Depends on the result of the customer transaction update in the line above, so
                // the two calls must stay in this order.
                FindTermsForInvoice(salesHelper, termsUpdated, glEntryId, isInvoiceConvert);
                CheckIfConvertingQuoteOrSO(salesHelper, isInvoiceConvert, glEntryId, isLineSalesPerson);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}//eof namespace
