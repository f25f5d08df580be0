/*
 * Turns each sales line held in a SalesHelperEntity into an invoice detail row, along with bin
 * rows, bill-of-materials rows and serial or lot stock changes, then passes everything gathered to
 * InsertInvoiceDetailsRecord in a single call at the end. InvoiceDetailRecord walks SalesEntities
 * in order. For every line with a part number it fetches inventory properties through GeInvData,
 * works out home and foreign currency amounts, takes COGS from the InvEntry it was given, and adds
 * the line's weight to running totals. Bin rows go to SaveInvoiceDocBin as each line is reached,
 * while BOM and serial or lot results are only collected into lists. The serial and lot tables are
 * read into memory once at the start and serve as the reference for every existing-record check.
 * The isInvoiceConvert flag picks which of two serial-handling paths runs, and the class field
 * _invoiceDocSplitPmtList is handed through unchanged to the final insert.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using NorreLio.Obberen.Common.Tax;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Every row built here gets LineNo = invoiceDocIndex + 1, which is the position in
        /// SalesEntities counting skipped lines too. Entities "A", "", "B" therefore give rows with
        /// LineNo 1 and 3, and the COGS lookups on invEntries use the same numbering. If a serial
        /// check throws part way through, bin rows for earlier lines have already gone to
        /// SaveInvoiceDocBin, but nothing has reached InsertInvoiceDetailsRecord.
        /// </summary>
        private void InvoiceDetailRecord(SalesHelperEntity salesHelperEntity, InvEntry invEntries, bool isInvoiceConvert = false)
        {
            // Snapshot of the whole serial extension table, projected to part, serial, status and
            // location. It is read once per call, so records added by this invoice are never
            // visible in it. Every later existence or status check therefore compares against the
            // state from before this invoice.
            var invSerialExtEntityList = new ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<tblInvSerialExt>().Table().Select(x => new InvSerialExtEntity { PartNumber = x.strPartNumber, SerialNumber = x.strSerialNumber, Status = x.intStatus, LocationName = x.strLocName }).ToList());

            // Matching snapshot of the lot extension table. Lookups further down match a lot only
            // when part, lot number, location and bin id all agree.
            var invLotExtEntityList = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table().Select(x => new InvLotExtEntity { PartNumber = x.strPartNumber, LotNumber = x.strLotNumber, LocationName = x.strLocName, BinId = x.lngBinID }).ToList());

            //Docdt
            List<InvoiceDocDTEntity> invoiceDocDt = new List<InvoiceDocDTEntity>();

            //Serial Number While Sales
            List<InvoiceOrderDocDTSerialEntity> listInvoiceOrderDocDT = new List<InvoiceOrderDocDTSerialEntity>();
            // Serial rows that SaveSalesBOM returns for component lines, gathered across all
            // BOM-bearing lines of the invoice.
            List<InvoiceDocDTBOMSerialEntity> listInvoiceDocDTBOM = new List<InvoiceDocDTBOMSerialEntity>();

            // Accumulator for every serial and lot change. Each of its five lists is created empty
            // here so the Add and AddRange calls below never meet null. The accumulator is passed
            // whole to the final insert even if every list stays empty.
            InvoiceSeialLotExtEntity invoiceSeialLotExtEntity = new InvoiceSeialLotExtEntity();
            invoiceSeialLotExtEntity.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
            invoiceSeialLotExtEntity.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
            invoiceSeialLotExtEntity.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
            invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
            invoiceSeialLotExtEntity.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();


            // Running total of unit weight times Qty over all processed lines. A line with a
            // negative Qty lowers the total.
            decimal weight = 0;
            decimal volumeWeight = 0;
            // An index loop rather than foreach, because the index itself supplies the invoice
            // line number and the COGS position in invEntries.
            for (int invoiceDocIndex = 0; invoiceDocIndex < salesHelperEntity.SalesEntities.Count; invoiceDocIndex++)
            {
                // A line whose Number is null or empty is skipped entirely: no detail row, bin,
                // BOM or serial work. Its index still uses up a line number.
                if (!string.IsNullOrEmpty(salesHelperEntity.SalesEntities[invoiceDocIndex].Number))
                {
                    // Both stay 0 when the part is missing from the inventory properties that
                    // GeInvData returns.
                    decimal standardCost = 0;
                    decimal lastPPUnit = 0;

                    string partNo = string.Empty;
                    // Builds a comma-separated list of every non-empty part number in the cart,
                    // not just the current line's. For example, "A", "", "B" gives "A,B,", which
                    // is trimmed below. The list is rebuilt, and GeInvData called again, on every
                    // iteration.
                    foreach (var data in salesHelperEntity.SalesEntities)
                    {
                        if (!string.IsNullOrEmpty(data.Number) && data.Number.Length > 0)
                        {
                            partNo = partNo + data.Number + ",";
                        }
                    }

                    // Drops the trailing comma. The current line has a non-empty Number, so partNo
                    // holds at least one entry and the length passed to Substring is never
                    // negative.
                    partNo = partNo.Substring(0, partNo.Length - 1);
                    // ToList materialises the result once, so the repeated Where lookups below run
                    // over memory.
                    var invProperties = GeInvData(partNo).ToList();

                    // Runs only when the current part is among the results. If several rows share
                    // the part number, FirstOrDefault takes the first one each time.
                    if (invProperties.Any(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number))
                    {
                        standardCost = invProperties.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number).Select(y => y.StandardCost).FirstOrDefault();
                        lastPPUnit = invProperties.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number).Select(y => y.LastPPUnit).FirstOrDefault();
                        var autoBuild = invProperties.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number).Select(y => y.AutoBuild).FirstOrDefault();
                    }

                    // Values without the F suffix are in home currency. The F values hold the
                    // customer's currency amounts and are set to 0 for a home-currency sale.
                    decimal priceEaExc;
                    decimal lineTotExc;
                    decimal lineTaxAmt;
                    decimal priceEaExcF;
                    decimal lineTotExcF;
                    decimal lineTaxAmtF;
                    string taxCode = string.Empty;

                    var qty = salesHelperEntity.SalesEntities[invoiceDocIndex].Qty;
                    // The tax object's figures are used only when the line has a TaxObject, tax is
                    // set up, and the line is not flagged IsDiscountTAX. Otherwise the line's own
                    // Price, Amount and Tax fields are used.
                    if (salesHelperEntity.SalesEntities[invoiceDocIndex].TaxObject != null && !salesHelperEntity.TaxNotSetup && !salesHelperEntity.SalesEntities[invoiceDocIndex].IsDiscountTAX)
                    {
                        var taxObject = (clTaxLine)salesHelperEntity.SalesEntities[invoiceDocIndex].TaxObject;
                        // Unit price comes from the tax object's subtotal divided by Qty and
                        // rounded to 2 places: subtotal 100 with Qty 3 gives 33.33. A Qty of 0
                        // throws DivideByZeroException, as decimal division does. Math.Round on
                        // decimal rounds midpoints to even, so 2.345 becomes 2.34.
                        var taxBaseSubTotalInUnit = System.Math.Round(taxObject.ReturnSubTotal() / salesHelperEntity.SalesEntities[invoiceDocIndex].Qty, 2);
                        if (!salesHelperEntity.IsForeign)
                        {
                            // For a home-currency sale the subtotal and tax are copied unrounded
                            // from the tax object; only the unit price went through rounding.
                            priceEaExc = taxBaseSubTotalInUnit;
                            lineTotExc = taxObject.ReturnSubTotal();
                            lineTaxAmt = taxObject.ReturnTotalTax();

                            priceEaExcF = 0;
                            lineTotExcF = 0;
                            lineTaxAmtF = 0;
                        }
                        else
                        {
                            // Each foreign figure is multiplied by ExchangeValue and rounded
                            // separately. For example, 33.33 × 1.5 = 49.995 rounds to 50.00. The
                            // home line total is converted from the foreign subtotal, not rebuilt
                            // from the rounded unit price.
                            priceEaExc = System.Math.Round(taxBaseSubTotalInUnit * salesHelperEntity.ExchangeValue, 2);
                            lineTotExc = System.Math.Round(taxObject.ReturnSubTotal() * salesHelperEntity.ExchangeValue, 2);
                            lineTaxAmt = System.Math.Round(taxObject.ReturnTotalTax() * salesHelperEntity.ExchangeValue, 2);

                            // Unconverted foreign figures are kept so the row carries both
                            // currencies.
                            priceEaExcF = taxBaseSubTotalInUnit;
                            lineTotExcF = ((clTaxLine)salesHelperEntity.SalesEntities[invoiceDocIndex].TaxObject).ReturnSubTotal();
                            lineTaxAmtF = ((clTaxLine)salesHelperEntity.SalesEntities[invoiceDocIndex].TaxObject).ReturnTotalTax();
                        }

                        // The tax code always comes from the sales line, whichever source supplied
                        // the amounts.
                        taxCode = salesHelperEntity.SalesEntities[invoiceDocIndex].TaxCode;
                    }
                    else
                    {
                        priceEaExc = salesHelperEntity.SalesEntities[invoiceDocIndex].Price;
                        if (!salesHelperEntity.IsForeign)
                        {
                            // Home sale: the line's own price, amount and tax are rounded to 2
                            // places, with no conversion.
                            priceEaExc = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Price, 2);
                            lineTotExc = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Amount, 2);
                            lineTaxAmt = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Tax, 2);

                            priceEaExcF = 0;
                            lineTotExcF = 0;
                            lineTaxAmtF = 0;
                        }
                        else
                        {
                            // Foreign sale: line values are converted by ExchangeValue and
                            // rounded, e.g. Price 10.00 at 1.25 gives 12.50. The unconverted
                            // values go into the F fields.
                            priceEaExc = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Price * salesHelperEntity.ExchangeValue, 2);
                            lineTotExc = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Amount * salesHelperEntity.ExchangeValue, 2);
                            lineTaxAmt = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Tax * salesHelperEntity.ExchangeValue, 2);

                            priceEaExcF = salesHelperEntity.SalesEntities[invoiceDocIndex].Price;
                            lineTotExcF = salesHelperEntity.SalesEntities[invoiceDocIndex].Amount;
                            lineTaxAmtF = salesHelperEntity.SalesEntities[invoiceDocIndex].Tax;
                        }

                        taxCode = salesHelperEntity.SalesEntities[invoiceDocIndex].TaxCode;
                    }

                    // COGS is looked up only for Inventory and KitSales lines; every other type
                    // keeps 0. The 1-based argument means invEntries must have been built with the
                    // same positions as SalesEntities, skipped lines included.
                    decimal cogs = 0;
                    if (salesHelperEntity.SalesEntities[invoiceDocIndex].Type == ItemType.Inventory || salesHelperEntity.SalesEntities[invoiceDocIndex].Type == ItemType.KitSales)
                    {
                        // Auto-build lines take their cost from the kit calculation instead of the
                        // plain inventory one.
                        if (salesHelperEntity.SalesEntities[invoiceDocIndex].IsAutoBuild)
                        {
                            cogs = invEntries.ReturnCOGSKIT(invoiceDocIndex + 1);
                        }
                        else
                        {
                            cogs = invEntries.ReturnCOGS(invoiceDocIndex + 1);
                        }
                    }

                    // A new GUID for every row on every call, so re-running the method for the
                    // same document produces different identifiers.
                    Guid transactionFieldGUId = Guid.NewGuid();
                    decimal lineDiscAmt = 0;
                    decimal priceEaInc = 0;
                    decimal lineTotInc = 0;
                    string currency = string.Empty;
                    decimal lineDiscAmtF = 0;
                    decimal eaIncTaxF = 0;
                    decimal totIncTaxF = 0;

                    // Discount, inclusive unit price and line total. Home sales use the line
                    // values unrounded with the home currency code. Foreign sales convert and
                    // round them, keep the originals in the F fields, and use the customer's
                    // currency code.
                    if (!salesHelperEntity.IsForeign)
                    {
                        lineDiscAmt = salesHelperEntity.SalesEntities[invoiceDocIndex].Discount;
                        priceEaInc = salesHelperEntity.SalesEntities[invoiceDocIndex].Price;
                        lineTotInc = salesHelperEntity.SalesEntities[invoiceDocIndex].Amount;
                        currency = salesHelperEntity.PL_HomeCurrencyCode;
                        lineDiscAmtF = 0;
                        eaIncTaxF = 0;
                        totIncTaxF = 0;
                    }
                    else
                    {
                        lineDiscAmt = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Discount * salesHelperEntity.ExchangeValue, 2);
                        priceEaInc = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Price * salesHelperEntity.ExchangeValue, 2);
                        lineTotInc = System.Math.Round(salesHelperEntity.SalesEntities[invoiceDocIndex].Amount * salesHelperEntity.ExchangeValue, 2);
                        currency = salesHelperEntity.CustomerCurrencyCode;
                        lineDiscAmtF = salesHelperEntity.SalesEntities[invoiceDocIndex].Discount;
                        eaIncTaxF = salesHelperEntity.SalesEntities[invoiceDocIndex].Price;
                        totIncTaxF = salesHelperEntity.SalesEntities[invoiceDocIndex].Amount;
                    }

                    decimal samplePartWeight = 0;
                    decimal samplePartVolume = 0;
                    // Weights come from the sales line when its ItemWeight is non-zero, and in
                    // that case VolumetricWeight is also taken from the line, even if it is zero.
                    // Otherwise both come from the inventory properties, falling back to 0 when
                    // the part is missing.
                    if (salesHelperEntity.SalesEntities[invoiceDocIndex].ItemWeight != decimal.Zero)
                    {
                        samplePartWeight = salesHelperEntity.SalesEntities[invoiceDocIndex].ItemWeight;
                        samplePartVolume = salesHelperEntity.SalesEntities[invoiceDocIndex].VolumetricWeight;
                    }
                    else
                    {
                        // For example, ItemWeight 0 and an inventory Mass of 2.5 give
                        // samplePartWeight 2.5.
                        samplePartWeight = invProperties.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number).Select(y => y.Mass).FirstOrDefault();
                        samplePartVolume = invProperties.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number).Select(y => y.VolumetricWeight).FirstOrDefault();
                    }

                    // With weight 2.5 and Qty 4, 10 is added; with Qty -4, 10 is subtracted. Both
                    // totals go to the final insert.
                    weight = weight + (samplePartWeight * salesHelperEntity.SalesEntities[invoiceDocIndex].Qty);
                    volumeWeight = volumeWeight + (samplePartVolume * salesHelperEntity.SalesEntities[invoiceDocIndex].Qty);

                    // The row uses the values worked out above. TaxObj is serialised whenever a
                    // TaxObject exists and tax is set up, regardless of IsDiscountTAX, so such a
                    // line carries a serialised tax object even though its amounts came from the
                    // line fields. Null free-text fields become empty strings, and an empty sales
                    // person becomes null.
                    invoiceDocDt.Add(new InvoiceDocDTEntity
                    {
                        InvDocID = salesHelperEntity.DocumentNumber,
                        LineNo = invoiceDocIndex + 1,
                        PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                        Location = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                        PartDesc = salesHelperEntity.SalesEntities[invoiceDocIndex].Description,
                        Qty = salesHelperEntity.SalesEntities[invoiceDocIndex].Qty,
                        Unit = salesHelperEntity.SalesEntities[invoiceDocIndex].Unit,
                        Type = salesHelperEntity.SalesEntities[invoiceDocIndex].Type,
                        PriceEaExc = priceEaExc,
                        LineTotExc = lineTotExc,
                        LineTaxAmt = lineTaxAmt,
                        PriceEaExcF = priceEaExcF,
                        LineTotExcF = lineTotExcF,
                        LineTaxAmtF = lineTaxAmtF,
                        TaxCode = taxCode,
                        LineDiscPerc = salesHelperEntity.SalesEntities[invoiceDocIndex].DiscountPercentage,
                        LineDiscAmt = lineDiscAmt,
                        PriceEaInc = priceEaInc,
                        LineTotInc = lineTotInc,
                        TaxObj = salesHelperEntity.SalesEntities[invoiceDocIndex].TaxObject != null && !salesHelperEntity.TaxNotSetup ? modTxFunctions.TaxObjectSerialize((clTaxLine)salesHelperEntity.SalesEntities[invoiceDocIndex].TaxObject) : null,
                        Currency = currency,
                        IsForeign = salesHelperEntity.IsForeign,
                        LineDiscAmtF = lineDiscAmtF,
                        EaIncTaxF = eaIncTaxF,
                        TotIncTaxF = totIncTaxF,
                        InvField1 = salesHelperEntity.SalesEntities[invoiceDocIndex].Inv1 ?? string.Empty,
                        InvField2 = salesHelperEntity.SalesEntities[invoiceDocIndex].Inv2 ?? string.Empty,
                        InvField3 = salesHelperEntity.SalesEntities[invoiceDocIndex].Inv3 ?? string.Empty,
                        InvField4 = salesHelperEntity.SalesEntities[invoiceDocIndex].Inv4 ?? string.Empty,
                        InvField5 = salesHelperEntity.SalesEntities[invoiceDocIndex].Inv5 ?? string.Empty,
                        InvField6 = salesHelperEntity.SalesEntities[invoiceDocIndex].Inv6 ?? string.Empty,
                        LineField1 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line1 ?? string.Empty,
                        LineField2 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line2 ?? string.Empty,
                        LineField3 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line3 ?? string.Empty,
                        LineField4 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line4 ?? string.Empty,
                        LineField5 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line5 ?? string.Empty,
                        LineField6 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line6 ?? string.Empty,
                        LineField7 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line7 ?? string.Empty,
                        LineField8 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line8 ?? string.Empty,
                        LineField9 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line9 ?? string.Empty,
                        LineField10 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line10 ?? string.Empty,
                        LineField11 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line11 ?? string.Empty,
                        LineField12 = salesHelperEntity.SalesEntities[invoiceDocIndex].Line12 ?? string.Empty,
                        DiscountTax = salesHelperEntity.SalesEntities[invoiceDocIndex].IsDiscountTAX,
                        StockQty = salesHelperEntity.SalesEntities[invoiceDocIndex].StockQty,
                        StockUnit = salesHelperEntity.SalesEntities[invoiceDocIndex].StockUnit ?? string.Empty,
                        StandardCost = standardCost,
                        LastPPUnit = lastPPUnit,
                        SalesName = string.IsNullOrEmpty(salesHelperEntity.SelectedSalesPerson) ? null : salesHelperEntity.SelectedSalesPerson,
                        COGS = cogs,
                        SOQty = salesHelperEntity.SalesEntities[invoiceDocIndex].SOQty,
                        SOQtyRemain = salesHelperEntity.SalesEntities[invoiceDocIndex].SOQtyRemain,
                        PartExtendedDesc = string.IsNullOrEmpty(salesHelperEntity.SalesEntities[invoiceDocIndex].Extended) ? string.Empty : salesHelperEntity.SalesEntities[invoiceDocIndex].Extended,
                        ItemWeight = samplePartWeight,
                        VolumetricWeight = samplePartVolume,
                        ContainerItem = salesHelperEntity.SalesEntities[invoiceDocIndex].IsContainerItem,
                        DelCost = salesHelperEntity.SalesEntities[invoiceDocIndex].IsCostDel == false ? false : salesHelperEntity.SalesEntities[invoiceDocIndex].IsCostDel,
                        BillingMethod = salesHelperEntity.SalesEntities[invoiceDocIndex].BillingMethod == 0 ? 0 : salesHelperEntity.SalesEntities[invoiceDocIndex].BillingMethod,
                        TransactionFieldGUID = transactionFieldGUId,
                        ContainerItemGUID = salesHelperEntity.SalesEntities[invoiceDocIndex].ContainerItemGUID,
                        IsCashPrice = salesHelperEntity.SalesEntities[invoiceDocIndex].IsCashPrice
                    });

                    // A bin row is written only when BinId converts to a positive number. It is
                    // sent to SaveInvoiceDocBin immediately, ahead of the detail rows, which are
                    // inserted only after the loop.
                    var binNo = Convert.ToInt64(salesHelperEntity.SalesEntities[invoiceDocIndex].BinId);
                    if (binNo > 0)
                    {
                        var invDocDTBinEntity = new InvDocDTBinEntity();
                        invDocDTBinEntity.DocId = salesHelperEntity.DocumentNumber;
                        invDocDTBinEntity.LineNo = invoiceDocIndex + 1;
                        invDocDTBinEntity.BinId = binNo;
                        invDocDTBinEntity.Qty = salesHelperEntity.SalesEntities[invoiceDocIndex].Qty;
                        SaveInvoiceDocBin(invDocDTBinEntity);
                    }

                    // BOM rows belong to this line when their MainLineNo equals the line's RowId.
                    // Their MainLineNo is then overwritten with the invoice line number, which
                    // changes the objects inside salesHelperEntity.ListBOM itself.
                    int rowId = salesHelperEntity.SalesEntities[invoiceDocIndex].RowId;
                    var listBOM = new List<InvBOMEntity>();
                    // A null ListBOM leaves listBOM empty, so the BOM step is skipped for this
                    // line.
                    if (salesHelperEntity.ListBOM != null)
                    {
                        listBOM = salesHelperEntity.ListBOM.Where(x => x.MainLineNo == rowId).ToList();
                    }

                    if (listBOM != null && listBOM.Count > 0)
                    {
                        foreach (var listData in listBOM)
                        {
                            // Renumbering happens before SaveSalesBOM so component rows point at
                            // the invoice line number and document rather than the cart row.
                            listData.MainLineNo = invoiceDocIndex + 1;
                            listData.DocId = salesHelperEntity.DocumentNumber;
                        }

                        (List<InvoiceDocDTBOMSerialEntity> result0, InvoiceSeialLotExtEntity result1) = SaveSalesBOM(listBOM, salesHelperEntity.TransactionType, salesHelperEntity.DocumentNumber, salesHelperEntity.IsAdjusting, isInvoiceConvert, salesHelperEntity, invSerialExtEntityList, invLotExtEntityList);
                        // SaveSalesBOM receives the same in-memory snapshots, so component serials
                        // and lots are checked against the same pre-invoice state. The serial rows
                        // it returns for components are collected here.
                        listInvoiceDocDTBOM.AddRange(result0);

                        var invoiceSeialLotExtEntityResult = result1;

                        // Component serial and lot changes are merged into the shared accumulator
                        // so they are inserted together with the main lines' changes.
                        invoiceSeialLotExtEntity.SerialNumberTrackingEntity.AddRange(invoiceSeialLotExtEntityResult.SerialNumberTrackingEntity);
                        invoiceSeialLotExtEntity.InvLotExtEntityForUpdate.AddRange(invoiceSeialLotExtEntityResult.InvLotExtEntityForUpdate);
                        invoiceSeialLotExtEntity.InvLotExtEntityForInsert.AddRange(invoiceSeialLotExtEntityResult.InvLotExtEntityForInsert);
                        invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate.AddRange(invoiceSeialLotExtEntityResult.InvSerialExtEntityForUpdate);
                        invoiceSeialLotExtEntity.InvSerialExtEntityForInsert.AddRange(invoiceSeialLotExtEntityResult.InvSerialExtEntityForInsert);
                    }

                    // Serial or lot entries are handled only for serial-tracked lines with a
                    // non-null UserData list. Every entry gets a document serial row. Stock
                    // tracking then follows either the conversion path or the normal path, which
                    // only handles entries without a LastDoc.
                    if (salesHelperEntity.SalesEntities[invoiceDocIndex].IsInventorySerial && salesHelperEntity.SalesEntities[invoiceDocIndex].UserData != null)
                    {
                        var transactionserialation = new List<SerialNumberEntity>();
                        transactionserialation = salesHelperEntity.SalesEntities[invoiceDocIndex].UserData;
                        for (var serialListIndex = 0; serialListIndex < transactionserialation.Count; serialListIndex++)
                        {
                            // The bin id is stored as text here via ToString, and ExpiryDate is
                            // null unless the entry says an expiry date exists.
                            listInvoiceOrderDocDT.Add(new InvoiceOrderDocDTSerialEntity
                            {
                                InvDocID = salesHelperEntity.DocumentNumber,
                                LineNo = invoiceDocIndex + 1,
                                Qty = transactionserialation[serialListIndex].Quantity,
                                Unit = transactionserialation[serialListIndex].Unit,
                                SerialNumber = transactionserialation[serialListIndex].SerialNumber,
                                IsExpiryDate = transactionserialation[serialListIndex].IsExpiryDateExists,
                                ExpiryDate = (transactionserialation[serialListIndex].IsExpiryDateExists == false) ? (DateTime?)null :
                                                          transactionserialation[serialListIndex].ExpiryDate,
                                SerialLotType = transactionserialation[serialListIndex].SerialLotType,
                                BinID = transactionserialation[serialListIndex].BinId.ToString()
                            });
                            // Conversion path: tracking and stock records are produced inside the
                            // checks that follow.
                            if (isInvoiceConvert)
                            {
                                // Under IsConvertingDA, only lines whose LineNumber is 0 are
                                // tracked here. Without IsConvertingDA, every line is tracked.
                                if (!salesHelperEntity.IsConvertingDA || (salesHelperEntity.IsConvertingDA && salesHelperEntity.SalesEntities.ElementAt(invoiceDocIndex).LineNumber == 0))
                                {
                                    byte status = 0;
                                    // Status byte is 2 for a negative Qty and 1 otherwise; it is
                                    // written to both the tracking row and any serial update or
                                    // insert.
                                    status = Convert.ToByte(salesHelperEntity.SalesEntities[invoiceDocIndex].Qty < 0 ? 2 : 1);
                                    // The status and location check covers only entries whose
                                    // SerialLotType is 0 and that match the snapshot by part and
                                    // serial number. It is skipped when the snapshot is empty.
                                    if (transactionserialation[serialListIndex].SerialLotType == 0 && invSerialExtEntityList != null && invSerialExtEntityList.Count > 0)
                                    {
                                        var invSerialExtEntity = invSerialExtEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number && x.SerialNumber == transactionserialation[serialListIndex].SerialNumber).FirstOrDefault();
                                        if (invSerialExtEntity != null)
                                        {
                                            if (salesHelperEntity.IsConvertingDA)
                                            {
                                                // The continue skips only the rest of this entry.
                                                // Its doc serial row is already added, but it gets
                                                // no tracking and skips the status and location
                                                // check below; later entries are handled as usual. It
                                                // fires only when the stored status differs from the
                                                // new one and LastDoc is non-empty and does not
                                                // contain "DA-". UpdateNextLotNumber after the loop
                                                // still runs.
                                                if (status.ToString().CompareTo(invSerialExtEntity.Status.ToString()) != 0 && !string.IsNullOrEmpty(transactionserialation[serialListIndex].LastDoc) && !transactionserialation[serialListIndex].LastDoc.Contains("DA-"))
                                                    continue;
                                            }

                                            // Throws CantAdjustSerialItem when the stored status
                                            // already equals the new one or the stored location
                                            // differs from the line's. For example, stored Status
                                            // 1 at "Main" and a sale of Qty 2 at "Main" gives
                                            // status 1, which matches, so it throws.
                                            if (status == invSerialExtEntity.Status || string.Compare(salesHelperEntity.SalesEntities[invoiceDocIndex].Location, invSerialExtEntity.LocationName) != 0)
                                            {
                                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, transactionserialation[serialListIndex].SerialNumber));
                                            }
                                        }
                                    }

                                    // A negative-Qty line passes the entry Quantity through
                                    // unchanged. On a positive line, a lot gets its quantity
                                    // negated (3 becomes -3) and a serial gets 0. This value goes
                                    // only to the lot and serial extension records; the tracking
                                    // row keeps the raw Quantity.
                                    decimal serialQty = 0;

                                    if (salesHelperEntity.SalesEntities[invoiceDocIndex].Qty < 0)
                                    {
                                        serialQty = transactionserialation[serialListIndex].Quantity;
                                    }
                                    else
                                        serialQty = transactionserialation[serialListIndex].SerialLotType ==
                                            SerialLotType.Lot ? transactionserialation[serialListIndex].Quantity * -1 : 0;

                                    // One tracking row per entry with the Sales type, today's
                                    // date, the computed status and the bin id as a long.
                                    invoiceSeialLotExtEntity.SerialNumberTrackingEntity.Add(new SerialNumberTrackingEntity
                                    {
                                        PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                        SerialNumber = transactionserialation[serialListIndex].SerialNumber,
                                        UserName = salesHelperEntity.UserName,
                                        UpdatedDate = System.DateTime.Today,
                                        Type = (byte)Palladium.Common.Enums.SerialNumberTypesEnum.Sales,
                                        DocID = salesHelperEntity.DocumentNumber,
                                        LineNo = invoiceDocIndex + 1,
                                        Qty = transactionserialation[serialListIndex].Quantity,
                                        Location = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                        Status = status,
                                        Isexpired = transactionserialation[serialListIndex].IsExpiryDateExists,
                                        ExpiryDate = (transactionserialation[serialListIndex].IsExpiryDateExists == false) ? (DateTime?)null :
                                                    transactionserialation[serialListIndex].ExpiryDate,
                                        BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                    });
                                    // Four-way choice. A lot found in the snapshot by part, lot
                                    // number, location and bin is updated; any other lot is
                                    // inserted. A serial found by part and serial number in any
                                    // location is updated; otherwise it is inserted. Because the
                                    // snapshot predates this invoice, the same new lot on two
                                    // lines yields two insert entries.
                                    if (transactionserialation[serialListIndex].SerialLotType == SerialLotType.Lot && invLotExtEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number && x.LotNumber == transactionserialation[serialListIndex].SerialNumber && x.LocationName == salesHelperEntity.SalesEntities[invoiceDocIndex].Location && x.BinId == Convert.ToInt64(transactionserialation[serialListIndex].BinId)).Count() > 0)
                                    {
                                        // A conversion-path lot update carries the expiry details
                                        // along with the quantity.
                                        invoiceSeialLotExtEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity
                                        {
                                            Quantity = serialQty,
                                            UpdatedDate = System.DateTime.Today,
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            LotNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId),
                                            IsExpiryDate = transactionserialation[serialListIndex].IsExpiryDateExists,
                                            ExpiryDate = (transactionserialation[serialListIndex].IsExpiryDateExists == false) ? (DateTime?)null : transactionserialation[serialListIndex].ExpiryDate
                                        });
                                    }
                                    else if (transactionserialation[serialListIndex].SerialLotType == SerialLotType.Lot)//Inserting Newlot Records
                                    {
                                        // New lot record, stamped with the current date and time
                                        // rather than today's date.
                                        invoiceSeialLotExtEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity
                                        {
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            LotNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            Quantity = serialQty,
                                            IsExpiryDate = transactionserialation[serialListIndex].IsExpiryDateExists,
                                            ExpiryDate = (transactionserialation[serialListIndex].IsExpiryDateExists == false) ? (DateTime?)null :
                                            transactionserialation[serialListIndex].ExpiryDate,
                                            UpdatedDate = System.DateTime.Now,
                                            BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                        });
                                    }
                                    else if (invSerialExtEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number && x.SerialNumber == transactionserialation[serialListIndex].SerialNumber).Count() > 0)
                                    {
                                        // Serial update carrying the new status, the document and
                                        // the bin id.
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity
                                        {
                                            Quantity = serialQty,
                                            UpdatedDate = System.DateTime.Today,
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            Status = status,
                                            SerialNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                        });
                                    }
                                    else
                                    {
                                        // New serial record; Dimension is filled only when the
                                        // entry says a dimension exists, otherwise it is an empty
                                        // string.
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity
                                        {
                                            Quantity = serialQty,
                                            UpdatedDate = System.DateTime.Today,
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            Status = status,
                                            SerialNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            IsDimensionExist = transactionserialation[serialListIndex].IsDimensionExists,
                                            Dimension = transactionserialation[serialListIndex].IsDimensionExists ? transactionserialation[serialListIndex].Dimension : string.Empty,
                                            BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                        });
                                    }
                                }
                            }

                            // Normal path. Only entries with an empty LastDoc are tracked; the
                            // others keep just their document serial row.
                            if (!isInvoiceConvert)
                            {
                                if (string.IsNullOrEmpty(transactionserialation[serialListIndex].LastDoc) || transactionserialation[serialListIndex].LastDoc.Length == 0)
                                {
                                    int status = 0;
                                    // StatusOut when the credit button is selected or Qty is
                                    // negative, StatusIn otherwise, so a credit sale counts as
                                    // outgoing even with a positive Qty.
                                    status = (salesHelperEntity.IsCreditBtnSelected || salesHelperEntity.SalesEntities[invoiceDocIndex].Qty < 0) ? (int)Palladium.Common.Enums.SerialNumberStatusEnum.StatusOut : (int)Palladium.Common.Enums.SerialNumberStatusEnum.StatusIn;
                                    if (transactionserialation[serialListIndex].SerialLotType == 0 && invSerialExtEntityList != null && invSerialExtEntityList.Count > 0)
                                    {
                                        var invSerial = invSerialExtEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number && x.SerialNumber == transactionserialation[serialListIndex].SerialNumber).FirstOrDefault();
                                        if (invSerial != null)
                                        {
                                            // Throws when the stored status already equals the new
                                            // one. A location mismatch throws only when Qty is 0
                                            // or more, so a negative-Qty line may take a serial
                                            // recorded at another location.
                                            if (status == invSerial.Status || (string.Compare(salesHelperEntity.SalesEntities[invoiceDocIndex].Location, invSerial.LocationName) != 0 && salesHelperEntity.SalesEntities[invoiceDocIndex].Qty >= 0))
                                            {
                                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, transactionserialation[serialListIndex].SerialNumber));
                                            }
                                        }
                                    }

                                    // Same rule as above: credit or negative-Qty lines keep the
                                    // entry Quantity, positive lots are negated and positive
                                    // serials get 0, e.g. a lot Quantity of 5 becomes -5.
                                    decimal serialQty = 0;
                                    int updateStatus = 0;

                                    if (salesHelperEntity.IsCreditBtnSelected || salesHelperEntity.SalesEntities[invoiceDocIndex].Qty < 0)
                                    {
                                        updateStatus = (int)Palladium.Common.Enums.SerialNumberStatusEnum.StatusOut;
                                        serialQty = transactionserialation[serialListIndex].Quantity;
                                    }
                                    else
                                    {
                                        updateStatus = (int)Palladium.Common.Enums.SerialNumberStatusEnum.StatusIn;
                                        serialQty = transactionserialation[serialListIndex].SerialLotType == SerialLotType.Lot ? transactionserialation[serialListIndex].Quantity * -1 : 0;
                                    }
                                    // Tracking row for the normal path, mirroring the conversion
                                    // path except that its status comes from the credit-aware
                                    // rule.
                                    invoiceSeialLotExtEntity.SerialNumberTrackingEntity.Add(new SerialNumberTrackingEntity
                                    {
                                        PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                        SerialNumber = transactionserialation[serialListIndex].SerialNumber,
                                        UserName = salesHelperEntity.UserName,
                                        UpdatedDate = System.DateTime.Today,
                                        Type = (byte)Palladium.Common.Enums.SerialNumberTypesEnum.Sales,
                                        DocID = salesHelperEntity.DocumentNumber,
                                        LineNo = invoiceDocIndex + 1,
                                        Qty = transactionserialation[serialListIndex].Quantity,
                                        Location = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                        Status = (byte)updateStatus,
                                        Isexpired = transactionserialation[serialListIndex].IsExpiryDateExists,
                                        ExpiryDate = (transactionserialation[serialListIndex].IsExpiryDateExists == false) ? (DateTime?)null :
                                                    transactionserialation[serialListIndex].ExpiryDate,
                                        BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                    });
                                    // The same four-way lot and serial choice as the conversion
                                    // path, again judged against the pre-invoice snapshots.
                                    if (transactionserialation[serialListIndex].SerialLotType == SerialLotType.Lot && invLotExtEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number && x.LotNumber == transactionserialation[serialListIndex].SerialNumber && x.LocationName == salesHelperEntity.SalesEntities[invoiceDocIndex].Location && x.BinId == Convert.ToInt64(transactionserialation[serialListIndex].BinId)).Count() > 0) //Updating Lot Records
                                    {
                                        // A normal-path lot update carries only quantity, time,
                                        // part, lot, location and bin, with no expiry fields.
                                        invoiceSeialLotExtEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity
                                        {
                                            Quantity = serialQty,
                                            UpdatedDate = System.DateTime.Now,
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            LotNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                        });
                                    }
                                    else if (transactionserialation[serialListIndex].SerialLotType == SerialLotType.Lot)//Inserting Newlot Records
                                    {
                                        // New lot record with expiry only when the entry flags an
                                        // expiry date.
                                        invoiceSeialLotExtEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity
                                        {
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            LotNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            Quantity = serialQty,
                                            IsExpiryDate = transactionserialation[serialListIndex].IsExpiryDateExists,
                                            ExpiryDate = (transactionserialation[serialListIndex].IsExpiryDateExists == false) ? (DateTime?)null :
                                            transactionserialation[serialListIndex].ExpiryDate,
                                            UpdatedDate = System.DateTime.Now,
                                            BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                        });
                                    }
                                    else if (invSerialExtEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[invoiceDocIndex].Number && x.SerialNumber == transactionserialation[serialListIndex].SerialNumber).Count() > 0) //Updating Serial Records
                                    {
                                        // A normal-path serial update carries the status and
                                        // dimension but no bin id.
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity
                                        {
                                            Quantity = serialQty,
                                            UpdatedDate = System.DateTime.Now,
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            Status = updateStatus,
                                            SerialNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            IsDimensionExist = transactionserialation[serialListIndex].IsDimensionExists,
                                            Dimension = transactionserialation[serialListIndex].IsDimensionExists ? transactionserialation[serialListIndex].Dimension : string.Empty
                                        });
                                    }
                                    else
                                    {
                                        // New serial record with status, dimension rule and bin
                                        // id.
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity //Inserting new Serial Records
                                        {
                                            Quantity = serialQty,
                                            UpdatedDate = System.DateTime.Now,
                                            PartNumber = salesHelperEntity.SalesEntities[invoiceDocIndex].Number,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            Status = updateStatus,
                                            SerialNumber = transactionserialation[serialListIndex].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[invoiceDocIndex].Location,
                                            IsDimensionExist = transactionserialation[serialListIndex].IsDimensionExists,
                                            Dimension = transactionserialation[serialListIndex].IsDimensionExists ? transactionserialation[serialListIndex].Dimension : string.Empty,
                                            BinId = Convert.ToInt64(transactionserialation[serialListIndex].BinId)
                                        });
                                    }
                                }
                            }
                        }

                        // Runs once per serial line after its entries, on either path and even
                        // when some entries were skipped by the continue above, but only for
                        // PointOfSale transactions or negative-Qty lines. An empty UserData list
                        // reaches this point and indexing at -1 throws
                        // ArgumentOutOfRangeException.
                        if (salesHelperEntity.TransactionType == Convert.ToInt32(TransactionDocument.PointOfSale) || salesHelperEntity.SalesEntities[invoiceDocIndex].Qty < 0)
                        {
                            // Only the last entry of the line's UserData is passed on; earlier
                            // entries do not reach UpdateNextLotNumber.
                            this.UpdateNextLotNumber(transactionserialation[transactionserialation.Count - 1]);
                        }
                    }
                }
            }

            // Single hand-off of every detail row, document serial row, BOM serial row,
            // accumulated lot and serial change and both weight totals. It is called even when
            // every line was skipped, with empty lists and zero weights. Whatever the class field
            // _invoiceDocSplitPmtList holds at this point is passed along unchanged.
            InsertInvoiceDetailsRecord(invoiceDocDt, _invoiceDocSplitPmtList, salesHelperEntity.DocumentNumber, weight, volumeWeight, listInvoiceOrderDocDT, listInvoiceDocDTBOM, invoiceSeialLotExtEntity);
        }
    }
}
