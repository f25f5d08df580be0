/*
 * Turns the order lines of a delivery advice into detail rows, bin issues, BOM component rows and
 * serial and lot movements, and writes them through one stored procedure call.
 * InsertOrderDocDADTData first loads the serial and lot extension tables into memory. It then
 * walks daHelper.OrderDocDADTData once, building rows into daHelper.DADTData and
 * daHelper.SerialNoData and sorting serial and lot changes into update or insert lists, depending
 * on whether the loaded rows already hold them. Bin issues are saved line by line during that
 * walk, and BOM results from SaveSalesBOM are merged into the same lists. Eight table-valued
 * parameters then feed InsertOrderDocDADTDataForDA, followed by _dBContext.Save. Finally, lot
 * quantities are read again, and a lot that has gone negative raises
 * InvalidUserOperationException.
 */
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Tax;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {

        /// <summary>
        /// Writes the detail lines of the delivery advice numbered daHelper.DocNumber. InvEntryObj
        /// supplies cost of goods per line, looked up by the new 1-based line number. The method
        /// fills daHelper.DADTData, daHelper.SerialNoData and daHelper.isProjNotAllocAll, and
        /// renumbers the matching entries of daHelper.LstBOM in place. It throws
        /// InvalidUserOperationException when a serial cannot be issued or a lot quantity ends
        /// below zero.
        /// </summary>
        private void InsertOrderDocDADTData(DAHelperEntity daHelper, InvEntry InvEntryObj)
        {
            // Every serial extension row is loaded once, before the loop. It is used to reject
            // serials that are already out or at another location, and to decide between update
            // and insert. Rows queued later in this call are never added to it.
            ObservableCollection<InvSerialExtEntity> InvSerialExtEntityObj = new ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<tblInvSerialExt>().Table().Select(x => new InvSerialExtEntity
            {
                PartNumber = x.strPartNumber,
                SerialNumber = x.strSerialNumber,
                Status = x.intStatus,
                LocationName = x.strLocName,
                DocID = x.strDocID,
                Quantity = x.decQty,
                BinId = x.lngBinID
            }).ToList());
            // Every lot extension row is loaded without its quantity, because this copy only
            // answers whether a part, lot, location and bin combination already exists. Quantities
            // are read separately after the stored procedure has run.
            ObservableCollection<InvLotExtEntity> ObjInvLotExt = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table().Select(x => new InvLotExtEntity
            {
                PartNumber = x.strPartNumber,
                LotNumber = x.strLotNumber,
                LocationName = x.strLocName,
                BinId = x.lngBinID
            }).ToList());
            // Collects the BOM serial rows returned by SaveSalesBOM for every order line, so that
            // they can be sent as a single table parameter.
            List<OrderDocDADTBOMSerialEntity> lstOrderDocDADTBOMSerial = new List<OrderDocDADTBOMSerialEntity>();
            // Holds the five lists that become table parameters. They are created empty so that
            // the AddRange and Count calls below work, and an empty list becomes a null parameter.
            InvoiceSeialLotExtEntity invoiceSeialLotExtEntityObj = new InvoiceSeialLotExtEntity();
            invoiceSeialLotExtEntityObj.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
            invoiceSeialLotExtEntityObj.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
            invoiceSeialLotExtEntityObj.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
            invoiceSeialLotExtEntityObj.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
            invoiceSeialLotExtEntityObj.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();

            // With no order lines, nothing is written and DADTData and SerialNoData keep whatever
            // they held before. The negative-lot checks at the end of the method still run.
            if (daHelper.OrderDocDADTData != null && daHelper.OrderDocDADTData.Count > 0)
            {
                // Both lists are replaced rather than appended to, so rows from an earlier call on
                // the same helper are not sent again.
                daHelper.DADTData = new List<InsertDADTCustomEntity>();
                daHelper.SerialNoData = new List<SerialNoTrackingCustomEntity>();
                // These are assigned only on the foreign-currency paths, where each base-currency
                // amount is rounded to two places.
                decimal decItemPriceExc;
                decimal decItemLineTotExc;
                decimal decItemLineTaxAmt;
                for (int i = 0; i < daHelper.OrderDocDADTData.Count; i++)
                {
                    InsertDADTCustomEntity daDTData = new InsertDADTCustomEntity();
                    daDTData.OrdDADocID = daHelper.DocNumber;
                    // LineNo comes from the line's position, not from the source LineNo. For
                    // example, source lines numbered 3, 7 and 9 are stored as 1, 2 and 3. The
                    // source LineNo is still used below, as rowId, to find bins and BOM lines,
                    // which are then saved under the new number.
                    daDTData.LineNo = i + 1;
                    daDTData.PartNumber = daHelper.OrderDocDADTData[i].PartNumber;
                    daDTData.Location = daHelper.OrderDocDADTData[i].Location;
                    daDTData.PartDesc = daHelper.OrderDocDADTData[i].PartDesc;
                    daDTData.Qty = daHelper.OrderDocDADTData[i].Qty;
                    // Remaining quantities start out equal to the full ordered and stock
                    // quantities.
                    daDTData.QtyRemain = daHelper.OrderDocDADTData[i].Qty;
                    daDTData.Unit = daHelper.OrderDocDADTData[i].Unit;
                    daDTData.StockQty = daHelper.OrderDocDADTData[i].StockQty;
                    daDTData.StockQtyRemain = daHelper.OrderDocDADTData[i].StockQty;
                    daDTData.StockUnit = daHelper.OrderDocDADTData[i].StockUnit;
                    daDTData.Type = daHelper.OrderDocDADTData[i].Type;
                    // When the line is not from a GRV, BitFromGRV keeps its default, the GRV
                    // document is null and the GRV line number is 0.
                    if (daHelper.OrderDocDADTData[i].BitFromGRV == false)
                    {
                        daDTData.StrGRVDocNum = null;
                        daDTData.IntGRVLineNo = 0;
                    }
                    else
                    {
                        daDTData.BitFromGRV = daHelper.OrderDocDADTData[i].BitFromGRV;
                        daDTData.StrGRVDocNum = daHelper.OrderDocDADTData[i].StrGRVDocNum;
                        daDTData.IntGRVLineNo = Convert.ToInt32(daHelper.OrderDocDADTData[i].IntGRVLineNo);
                    }
                    // When the new row has no tax object, one is built from the tax code, display
                    // line total, display tax amount and customer number. It is stored back on the
                    // source line so that the checks at the tax branch and before serialising see
                    // it.
                    if (daDTData.TaxObject == null)
                    {
                        clTaxLine TaxObject = _objCommonService.PopulateTaxObjectIfNull(null, daDTData.PartNumber, daHelper.OrderDocDADTData[i].TaxCode, daHelper.OrderDocDADTData[i].DisplayLineTot, daHelper.OrderDocDADTData[i].DisplayLineTaxAmt, daHelper.CustNumber);
                        daHelper.OrderDocDADTData.ElementAt(i).TaxObject = TaxObject;
                        daDTData.TaxObject = TaxObject;
                        daDTData.TaxObj = modTxFunctions.TaxObjectSerialize(TaxObject);
                    }
                    // With tax set up and a tax object present, amounts come from the tax object.
                    // Otherwise the display amounts are used as they stand.
                    if (daHelper.TaxNotSetup == false && daHelper.OrderDocDADTData.ElementAt(i).TaxObject != null)
                    {
                        var TaxObject = (clTaxLine)daHelper.OrderDocDADTData.ElementAt(i).TaxObject;
                        decimal Qty;
                        // DACASH lines divide by the ordered quantity and all other types by the
                        // stock quantity. The chosen quantity must not be zero, because decimal
                        // division by zero throws.
                        if (daHelper.OrderDocDADTData[i].Type == (int)DOCTYPE.DACASH)
                        {
                            Qty = daHelper.OrderDocDADTData[i].Qty;
                        }
                        else
                        {
                            Qty = daHelper.OrderDocDADTData[i].StockQty;
                        }
                        // The per-unit price is the tax object's subtotal divided by the quantity,
                        // rounded to two places. For example, a subtotal of 100.00 over 4 units
                        // gives 25.00.
                        decimal amt = TaxObject.ReturnSubTotal() / Qty;
                        amt = Math.Round(amt, 2);
                        // For a home-currency customer, the base columns hold the tax object's
                        // figures and the foreign (F) columns are zero.
                        if (daHelper.IsForeign == false)
                        {
                            daDTData.PriceEaExc = amt;
                            daDTData.LineTotExc = TaxObject.ReturnSubTotal();
                            daDTData.LineTaxAmt = TaxObject.ReturnTotalTax();
                            daDTData.PriceEaExcF = 0;
                            daDTData.LineTotExcF = 0;
                            daDTData.LineTaxAmtF = 0;
                        }
                        else
                        {
                            // For a foreign customer, the tax object's figures are kept in the F
                            // columns, and each base column is that figure times ExchangeRate,
                            // rounded on its own. For example, at a rate of 1.2, a price of 25.00,
                            // subtotal of 100.00 and tax of 15.00 become 30.00, 120.00 and 18.00.
                            decItemPriceExc = amt * daHelper.ExchangeRate;
                            decItemPriceExc = Math.Round(decItemPriceExc, 2);
                            decItemLineTotExc = TaxObject.ReturnSubTotal() * daHelper.ExchangeRate;
                            decItemLineTotExc = Math.Round(decItemLineTotExc, 2);
                            decItemLineTaxAmt = TaxObject.ReturnTotalTax() * daHelper.ExchangeRate;
                            decItemLineTaxAmt = Math.Round(decItemLineTaxAmt, 2);
                            daDTData.PriceEaExc = decItemPriceExc;
                            daDTData.LineTotExc = decItemLineTotExc;
                            daDTData.LineTaxAmt = decItemLineTaxAmt;
                            daDTData.PriceEaExcF = amt;
                            daDTData.LineTotExcF = TaxObject.ReturnSubTotal();
                            daDTData.LineTaxAmtF = TaxObject.ReturnTotalTax();
                        }
                        daDTData.TaxCode = daHelper.OrderDocDADTData[i].TaxCode;
                    }
                    else
                    {
                        // Without a tax object, the display each-price and line totals are copied
                        // unchanged (home) or converted by ExchangeRate (foreign), and the tax
                        // code is stored empty.
                        if (daHelper.IsForeign == false)
                        {
                            daDTData.PriceEaExc = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                            daDTData.LineTotExc = daHelper.OrderDocDADTData[i].DisplayLineTot;
                            daDTData.LineTaxAmt = daHelper.OrderDocDADTData[i].DisplayLineTaxAmt;
                            daDTData.PriceEaExcF = 0;
                            daDTData.LineTotExcF = 0;
                            daDTData.LineTaxAmtF = 0;
                        }
                        else
                        {
                            decItemPriceExc = daHelper.OrderDocDADTData[i].DisplayEaIncPrice * daHelper.ExchangeRate;
                            decItemPriceExc = Math.Round(decItemPriceExc, 2);
                            decItemLineTotExc = daHelper.OrderDocDADTData[i].DisplayLineTot * daHelper.ExchangeRate;
                            decItemLineTotExc = Math.Round(decItemLineTotExc, 2);
                            decItemLineTaxAmt = daHelper.OrderDocDADTData[i].DisplayLineTaxAmt * daHelper.ExchangeRate;
                            decItemLineTaxAmt = Math.Round(decItemLineTaxAmt, 2);
                            daDTData.PriceEaExc = decItemPriceExc;
                            daDTData.LineTotExc = decItemLineTotExc;
                            daDTData.LineTaxAmt = decItemLineTaxAmt;
                            daDTData.PriceEaExcF = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                            daDTData.LineTotExcF = daHelper.OrderDocDADTData[i].DisplayLineTot;
                            daDTData.LineTaxAmtF = daHelper.OrderDocDADTData[i].DisplayLineTaxAmt;
                        }
                        daDTData.TaxCode = string.Empty;
                    }
                    // The discount percentage does not depend on currency, so it is copied on both
                    // paths.
                    daDTData.LineDiscPerc = daHelper.OrderDocDADTData[i].LineDiscPerc;
                    if (daHelper.IsForeign == false)
                    {
                        daDTData.LineDiscAmt = daHelper.OrderDocDADTData[i].LineDiscAmt;
                        daDTData.EaIncTax = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                        daDTData.TotIncTax = daHelper.OrderDocDADTData[i].DisplayLineTot;
                    }
                    else
                    {
                        // Each converted amount is rounded separately. Because of that, the
                        // rounded line total need not equal the rounded price times the quantity.
                        decimal decItemLineDiscAmt = daHelper.OrderDocDADTData[i].LineDiscAmt * daHelper.ExchangeRate;
                        decItemLineDiscAmt = Math.Round(decItemLineDiscAmt, 2);
                        decimal decItemPriceEaInc = daHelper.OrderDocDADTData[i].DisplayEaIncPrice * daHelper.ExchangeRate;
                        decItemPriceEaInc = Math.Round(decItemPriceEaInc, 2);
                        decimal decItemLineTotInc = daHelper.OrderDocDADTData[i].DisplayLineTot * daHelper.ExchangeRate;
                        decItemLineTotInc = Math.Round(decItemLineTotInc, 2);
                        daDTData.LineDiscAmt = decItemLineDiscAmt;
                        daDTData.EaIncTax = decItemPriceEaInc;
                        daDTData.TotIncTax = decItemLineTotInc;
                    }

                    // The tax object is serialised again here, after all amounts are set,
                    // replacing the value written when the object was first built.
                    if (daHelper.TaxNotSetup == false && daHelper.OrderDocDADTData.ElementAt(i).TaxObject != null)
                    {
                        var TaxObject = (clTaxLine)daHelper.OrderDocDADTData.ElementAt(i).TaxObject;
                        daDTData.TaxObj = modTxFunctions.TaxObjectSerialize(TaxObject);
                    }
                    // Currency is the home currency code or the customer's currency code. The F
                    // columns stay zero for home customers and carry the unconverted display
                    // amounts for foreign ones.
                    if (daHelper.IsForeign == false)
                    {
                        daDTData.Currency = daHelper.PL_HomeCurrencyCode;
                        daDTData.IsForeign = false;
                        daDTData.LineDiscAmtF = 0;
                        daDTData.EaIncTaxF = 0;
                        daDTData.TotIncTaxF = 0;
                    }
                    else
                    {
                        daDTData.Currency = daHelper.CustomerCurrencyCode;
                        daDTData.IsForeign = true;
                        daDTData.LineDiscAmtF = daHelper.OrderDocDADTData[i].LineDiscAmt;
                        daDTData.EaIncTaxF = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                        daDTData.TotIncTaxF = daHelper.OrderDocDADTData[i].DisplayLineTot;
                    }
                    daDTData.InvField1 = daHelper.OrderDocDADTData[i].InvField1;
                    daDTData.InvField2 = daHelper.OrderDocDADTData[i].InvField2;
                    daDTData.InvField3 = daHelper.OrderDocDADTData[i].InvField3;
                    daDTData.InvField4 = daHelper.OrderDocDADTData[i].InvField4;
                    daDTData.InvField5 = daHelper.OrderDocDADTData[i].InvField5;
                    daDTData.InvField6 = daHelper.OrderDocDADTData[i].InvField6;
                    daDTData.LineField1 = daHelper.OrderDocDADTData[i].LineField1;
                    daDTData.LineField2 = daHelper.OrderDocDADTData[i].LineField2;
                    daDTData.LineField3 = daHelper.OrderDocDADTData[i].LineField3;
                    daDTData.LineField4 = daHelper.OrderDocDADTData[i].LineField4;
                    daDTData.LineField5 = daHelper.OrderDocDADTData[i].LineField5;
                    daDTData.LineField6 = daHelper.OrderDocDADTData[i].LineField6;
                    daDTData.LineField7 = daHelper.OrderDocDADTData[i].LineField7;
                    daDTData.LineField8 = daHelper.OrderDocDADTData[i].LineField8;
                    daDTData.LineField9 = daHelper.OrderDocDADTData[i].LineField9;
                    daDTData.LineField10 = daHelper.OrderDocDADTData[i].LineField10;
                    daDTData.LineField11 = daHelper.OrderDocDADTData[i].LineField11;
                    daDTData.LineField12 = daHelper.OrderDocDADTData[i].LineField12;
                    daDTData.IsDiscountTax = daHelper.OrderDocDADTData[i].IsDiscountTax;
                    // COGS is looked up by the renumbered line, so InvEntryObj must use the same
                    // 1-based order as this loop.
                    daDTData.COGS = InvEntryObj.ReturnDACOGS(daDTData.LineNo);
                    daDTData.SalesName = daHelper.OrderDocDADTData[i].SalesName;
                    daDTData.ItemWeight = daHelper.OrderDocDADTData[i].ItemWeight;
                    daDTData.VolumetricWeight = daHelper.OrderDocDADTData[i].VolumetricWeight;
                    daDTData.IsContainerItem = daHelper.OrderDocDADTData[i].IsContainerItem;
                    daDTData.IsDelCost = daHelper.OrderDocDADTData[i].IsDelCost;
                    daDTData.BillingMethod = daHelper.OrderDocDADTData[i].BillingMethod;
                    daDTData.BuyoutCost = daHelper.OrderDocDADTData[i].BuyoutCost;
                    daDTData.TransactionFieldID = daHelper.OrderDocDADTData[i].TransactionFieldID;

                    // A null or empty extended description is stored as an empty string.
                    daDTData.PartExtendedDescription = string.IsNullOrEmpty(daHelper.OrderDocDADTData[i].PartExtendedDescription) ? string.Empty : daHelper.OrderDocDADTData[i].PartExtendedDescription;
                    daDTData.PriceEaInc = daHelper.OrderDocDADTData[i].PriceEaInc;
                    daDTData.LineTotInc = daHelper.OrderDocDADTData[i].LineTotInc;

                    // The project number and its line number are set only when the line has a
                    // project. A line without one sets isProjNotAllocAll to true, and nothing here
                    // sets it back to false.
                    if (!string.IsNullOrEmpty(daHelper.OrderDocDADTData[i].ProjNumber))
                    {
                        daDTData.LineNumber = i + 1;
                        daDTData.ProjNumber = daHelper.OrderDocDADTData[i].ProjNumber;
                    }

                    else if (daHelper.isProjNotAllocAll == false)
                    {
                        daHelper.isProjNotAllocAll = true;
                    }

                    daDTData.ContainerItemID = daHelper.OrderDocDADTData[i].ContainerItemID;

                    daHelper.DADTData.Add(daDTData);

                    // rowId is the line number the caller used. Bin rows and BOM lines are keyed
                    // by it, not by the renumbered value.
                    int rowId = daHelper.OrderDocDADTData[i].LineNo;
                    // ListInvBinExtRowId must not be null, because Where would throw on it.
                    List<InvExtBinEntity> InvBinExtRowId = daHelper.ListInvBinExtRowId.Where(x => x.RowId == rowId).ToList();
                    if (InvBinExtRowId != null && InvBinExtRowId.Count > 0)
                    {
                        foreach (var item in InvBinExtRowId)
                        {
                            // Only bins with a positive issue quantity are saved. Each one is
                            // written at once through _commonService, before the stored procedure,
                            // under the renumbered line.
                            if (item.IssueQty > 0)
                            {
                                var InvDocDTBin = new InvDocDTBinEntity();
                                InvDocDTBin.DocId = daHelper.DocNumber;
                                InvDocDTBin.LineNo = i + 1;
                                InvDocDTBin.BinId = item.BinId;
                                InvDocDTBin.Qty = item.IssueQty;
                                _commonService.SaveOrderDocDABin(InvDocDTBin);
                            }
                        }
                    }

                    // Where never returns null, so the check below always passes. The Count test
                    // inside decides whether SaveSalesBOM is called.
                    List<InvBOMEntity> LstBOMTemps = daHelper.LstBOM.Where(x => x.MainLineNo == rowId).ToList();
                    if (LstBOMTemps != null)
                    {
                        // The renumbering changes the InvBOMEntity objects held in daHelper.LstBOM
                        // themselves, so code that reads that list later sees the new line number
                        // and document ID.
                        foreach (var item in LstBOMTemps)
                        {
                            item.MainLineNo = i + 1;
                            item.DocId = daHelper.DocNumber;
                        }
                        if (LstBOMTemps != null && LstBOMTemps.Count > 0)
                        {
                            // SaveSalesBOM receives both in-memory tables and returns a pair.
                            // Item1 holds the BOM serial rows and Item2 holds the five serial and
                            // lot lists, which are appended to this call's totals.
                            var salesInvoiceParams = SaveSalesBOM(LstBOMTemps, "DA", daHelper.IsAdjusting, daHelper, InvSerialExtEntityObj, ObjInvLotExt);
                            var tempOrderDocDADTBOMSerial = salesInvoiceParams.Item1;
                            var tempinvoiceSeialLotExtEntityObj = salesInvoiceParams.Item2;
                            lstOrderDocDADTBOMSerial.AddRange(tempOrderDocDADTBOMSerial);
                            invoiceSeialLotExtEntityObj.SerialNumberTrackingEntity.AddRange(tempinvoiceSeialLotExtEntityObj.SerialNumberTrackingEntity);
                            invoiceSeialLotExtEntityObj.InvLotExtEntityForUpdate.AddRange(tempinvoiceSeialLotExtEntityObj.InvLotExtEntityForUpdate);
                            invoiceSeialLotExtEntityObj.InvLotExtEntityForInsert.AddRange(tempinvoiceSeialLotExtEntityObj.InvLotExtEntityForInsert);
                            invoiceSeialLotExtEntityObj.InvSerialExtEntityForUpdate.AddRange(tempinvoiceSeialLotExtEntityObj.InvSerialExtEntityForUpdate);
                            invoiceSeialLotExtEntityObj.InvSerialExtEntityForInsert.AddRange(tempinvoiceSeialLotExtEntityObj.InvSerialExtEntityForInsert);
                        }
                    }

                    // Only serial- or lot-tracked lines that carry user-entered serial data
                    // produce tracking rows.
                    if (daHelper.OrderDocDADTData[i].IsInvSerialType)
                    {
                        if (daHelper.OrderDocDADTData[i].UserData != null)
                        {
                            List<SerialNumberEntity> serialUserData = new List<SerialNumberEntity>();
                            serialUserData = daHelper.OrderDocDADTData[i].UserData;

                            // The counter runs from 1 to Count, so every element is read at index
                            // j - 1.
                            for (int j = 1; j <= serialUserData.Count; j++)
                            {
                                var daSerialNo = new SerialNoTrackingCustomEntity();
                                daSerialNo.DocID = daHelper.DocNumber;
                                daSerialNo.LineNumber = i + 1;
                                daSerialNo.SerialNumber = serialUserData[j - 1].SerialNumber;
                                daSerialNo.Quantity = serialUserData[j - 1].Quantity;
                                daSerialNo.Unit = serialUserData[j - 1].Unit;
                                daSerialNo.IsExpiryDateExists = serialUserData[j - 1].IsExpiryDateExists;
                                // BinId is converted with Convert.ToInt64. The same conversion is
                                // repeated wherever a bin is compared or stored below.
                                daSerialNo.BinId = Convert.ToInt64(serialUserData[j - 1].BinId);
                                if (serialUserData[j - 1].IsExpiryDateExists)
                                    daSerialNo.ExpiryDate = serialUserData[j - 1].ExpiryDate;
                                else
                                    daSerialNo.ExpiryDate = null;
                                daSerialNo.SerialLotType = serialUserData[j - 1].SerialLotType;
                                // LastDocLen records whether the entry has no previous document.
                                if (string.IsNullOrEmpty(serialUserData[j - 1].LastDoc))
                                {
                                    daSerialNo.LastDocLen = true;
                                }
                                else
                                {
                                    daSerialNo.LastDocLen = false;
                                }

                                // Only entries with no previous document are validated, added to
                                // SerialNoData and queued for extension updates. Entries that
                                // already have a LastDoc produce no further rows here.
                                if (string.IsNullOrEmpty(serialUserData[j - 1].LastDoc))
                                {
                                    decimal decSerialQty = 0;
                                    // A negative line quantity marks the serial as coming back in,
                                    // otherwise going out. This status goes only to the extension
                                    // rows; the tracking row is always set to StatusOut below.
                                    int Status = daHelper.OrderDocDADTData[i].Qty < 0 ? (int)SerialNumberStatusEnum.StatusIn : (int)SerialNumberStatusEnum.StatusOut;

                                    // Type 0 is treated as a single serial. Only these entries are
                                    // checked against the existing serial records.
                                    if (serialUserData[j - 1].SerialLotType == 0)
                                    {
                                        if (InvSerialExtEntityObj.Count > 0)
                                        {
                                            var InvSerialExtEntity = new ObservableCollection<InvSerialExtEntity>(InvSerialExtEntityObj.Where(x => x.PartNumber == daHelper.OrderDocDADTData[i].PartNumber && x.SerialNumber == serialUserData[j - 1].SerialNumber));
                                            if (InvSerialExtEntity.Count > 0)
                                            {
                                                // Only the first matching record is examined. The
                                                // serial is rejected if it is already out, or if its
                                                // location differs under string.Compare, which is
                                                // culture-sensitive and case-sensitive.
                                                if ((int)SerialNumberStatusEnum.StatusOut == InvSerialExtEntity[0].Status || string.Compare(daHelper.OrderDocDADTData[i].Location, InvSerialExtEntity[0].LocationName) != 0)
                                                {
                                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialUserData[j - 1].SerialNumber));
                                                }
                                            }
                                        }

                                    }

                                    daSerialNo.UserName = daHelper.UserName;
                                    daSerialNo.UpdatedDate = DateTime.Today;
                                    daSerialNo.Type = (int)SerialNumberTypesEnum.DeliveryAdvice;
                                    daSerialNo.PartNumber = daHelper.OrderDocDADTData[i].PartNumber;
                                    daSerialNo.Location = daHelper.OrderDocDADTData[i].Location;
                                    daSerialNo.Status = (int)SerialNumberStatusEnum.StatusOut;

                                    // For a lot, the entered quantity is negated because stock is
                                    // leaving, so 5 becomes -5. A serial contributes 0.
                                    if (serialUserData[j - 1].SerialLotType == 1)
                                    {
                                        decSerialQty = serialUserData[j - 1].Quantity * -1;
                                    }
                                    else
                                    {
                                        decSerialQty = 0;
                                    }

                                    // Lot rows always report a dimension flag with an empty
                                    // dimension. Serial rows copy the dimension only when one
                                    // exists.
                                    if (serialUserData[j - 1].SerialLotType == 1)
                                    {
                                        daSerialNo.SerialLotQty = decSerialQty;
                                        daSerialNo.IsDimensionExists = true;
                                        daSerialNo.Dimension = string.Empty;
                                    }
                                    else if (serialUserData[j - 1].IsDimensionExists)
                                    {
                                        daSerialNo.IsDimensionExists = true;
                                        daSerialNo.Dimension = serialUserData[j - 1].Dimension;
                                    }
                                    else
                                    {
                                        daSerialNo.IsDimensionExists = false;
                                        daSerialNo.Dimension = string.Empty;
                                    }
                                    daHelper.SerialNoData.Add(daSerialNo);

                                    if (serialUserData[j - 1].SerialLotType == 1)
                                    {
                                        // A lot is matched on part, lot, location and bin against
                                        // the copy loaded at the start. Because that copy is not
                                        // updated, two entries for the same new lot in one call
                                        // both go to the insert list.
                                        if (ObjInvLotExt.Where(x => x.PartNumber == daHelper.OrderDocDADTData[i].PartNumber && x.LotNumber == serialUserData[j - 1].SerialNumber && x.LocationName == daHelper.OrderDocDADTData[i].Location && x.BinId == Convert.ToInt64(serialUserData[j - 1].BinId)).Count() > 0)
                                        {
                                            invoiceSeialLotExtEntityObj.InvLotExtEntityForUpdate.Add(new InvLotExtEntity
                                            {
                                                Quantity = decSerialQty,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = daHelper.OrderDocDADTData[i].PartNumber,
                                                LotNumber = serialUserData[j - 1].SerialNumber,
                                                LocationName = daHelper.OrderDocDADTData[i].Location,
                                                BinId =Convert.ToInt64(serialUserData[j - 1].BinId)
                                            });
                                        }
                                        else
                                        {
                                            // Only inserted lot rows carry expiry information. The
                                            // update row holds just the quantity change and its
                                            // keys.
                                            invoiceSeialLotExtEntityObj.InvLotExtEntityForInsert.Add(new InvLotExtEntity
                                            {
                                                PartNumber = daHelper.OrderDocDADTData[i].PartNumber,
                                                LotNumber = serialUserData[j - 1].SerialNumber,
                                                LocationName = daHelper.OrderDocDADTData[i].Location,
                                                Quantity = decSerialQty,
                                                IsExpiryDate = serialUserData[j - 1].IsExpiryDateExists,
                                                ExpiryDate = serialUserData[j - 1].IsExpiryDateExists ? (DateTime?)serialUserData[j - 1].ExpiryDate : null,
                                                UpdatedDate = DateTime.Now,
                                                BinId = Convert.ToInt64(serialUserData[j - 1].BinId)
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // A serial is matched on part and serial number only.
                                        // Location and bin do not affect the choice between update
                                        // and insert.
                                        if (InvSerialExtEntityObj.Where(x => x.PartNumber == daHelper.OrderDocDADTData[i].PartNumber && x.SerialNumber == serialUserData[j - 1].SerialNumber).Count() > 0)
                                        {
                                            invoiceSeialLotExtEntityObj.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity
                                            {
                                                Quantity = decSerialQty,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = daHelper.OrderDocDADTData[i].PartNumber,
                                                DocID = daHelper.DocNumber,
                                                Status = Status,
                                                SerialNumber = serialUserData[j - 1].SerialNumber,
                                                LocationName = daHelper.OrderDocDADTData[i].Location,
                                                IsDimensionExist = serialUserData[j - 1].IsDimensionExists,
                                                Dimension = serialUserData[j - 1].IsDimensionExists ? serialUserData[j - 1].Dimension : string.Empty,
                                                BinId = Convert.ToInt64(serialUserData[j - 1].BinId),

                                            });
                                        }
                                        else
                                        {
                                            invoiceSeialLotExtEntityObj.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity
                                            {
                                                Quantity = decSerialQty,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = daHelper.OrderDocDADTData[i].PartNumber,
                                                DocID = daHelper.DocNumber,
                                                Status = Status,
                                                SerialNumber = serialUserData[j - 1].SerialNumber,
                                                LocationName = daHelper.OrderDocDADTData[i].Location,
                                                IsDimensionExist = serialUserData[j - 1].IsDimensionExists,
                                                Dimension = serialUserData[j - 1].IsDimensionExists ? serialUserData[j - 1].Dimension : string.Empty,
                                                BinId = Convert.ToInt64(serialUserData[j - 1].BinId),
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // One detail row is added per order line, so this condition holds whenever at
                // least one line was processed.
                if ((daHelper.DADTData != null && daHelper.DADTData.Count > 0) || (daHelper.SerialNoData != null && daHelper.SerialNoData.Count() > 0))
                {
                    // Each table parameter is given null when its list is empty. TypeName must
                    // match a user-defined table type in the database.
                    SqlParameter DADTData = new SqlParameter();
                    DADTData.ParameterName = "@tblOrderDocDADTData";
                    DADTData.SqlDbType = System.Data.SqlDbType.Structured;
                    DADTData.Value = daHelper.DADTData != null && daHelper.DADTData.Count() > 0 ? CreateSqlDataRecordsForDADTData(daHelper.DADTData) : null;
                    DADTData.TypeName = "OrderDocDADTTableTypeDA";

                    SqlParameter DADTAndSerialNumberTrackingData = new SqlParameter();
                    DADTAndSerialNumberTrackingData.ParameterName = "@tblOrderDocDADTAndSerialNumberTracking";
                    DADTAndSerialNumberTrackingData.SqlDbType = System.Data.SqlDbType.Structured;
                    DADTAndSerialNumberTrackingData.Value = daHelper.SerialNoData != null && daHelper.SerialNoData.Count() > 0 ? CreateSqlDataRecordsForSerialNoTracking(daHelper.SerialNoData) : null;
                    DADTAndSerialNumberTrackingData.TypeName = "OrderDocDADTAndSerialNumberTrackingTableType";

                    SqlParameter OrderDocDADTDataBOMSerialData = new SqlParameter();
                    OrderDocDADTDataBOMSerialData.ParameterName = "@OrderDocDADTDataBOMSerialData";
                    OrderDocDADTDataBOMSerialData.SqlDbType = System.Data.SqlDbType.Structured;
                    OrderDocDADTDataBOMSerialData.Value = lstOrderDocDADTBOMSerial != null && lstOrderDocDADTBOMSerial.Count > 0 ? CreateSqlDataRecordsForOrderDocDADTBOMSerial(lstOrderDocDADTBOMSerial) : null;
                    OrderDocDADTDataBOMSerialData.TypeName = "tblOrderDocDADTBOMSerialTableType";

                    SqlParameter SerialNumberTracking = new SqlParameter();
                    SerialNumberTracking.ParameterName = "@SerialNumberTrackingData";
                    SerialNumberTracking.SqlDbType = System.Data.SqlDbType.Structured;
                    SerialNumberTracking.Value = invoiceSeialLotExtEntityObj != null && invoiceSeialLotExtEntityObj.SerialNumberTrackingEntity.Count > 0 ? CreateSqlDataRecordsForSerialNumberTracking(invoiceSeialLotExtEntityObj.SerialNumberTrackingEntity) : null;
                    SerialNumberTracking.TypeName = "SerialNumberTrackingTableType";

                    SqlParameter InvLotExtUpdate = new SqlParameter();
                    InvLotExtUpdate.ParameterName = "@InvLotExtUpdateData";
                    InvLotExtUpdate.SqlDbType = System.Data.SqlDbType.Structured;
                    InvLotExtUpdate.Value = invoiceSeialLotExtEntityObj.InvLotExtEntityForUpdate != null && invoiceSeialLotExtEntityObj.InvLotExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvLotExtUpdate(invoiceSeialLotExtEntityObj.InvLotExtEntityForUpdate) : null;
                    // The lot update and insert parameters share one table type, as do the two
                    // serial parameters below.
                    InvLotExtUpdate.TypeName = "InvLotExtTableType";

                    SqlParameter InvLotExtInsert = new SqlParameter();
                    InvLotExtInsert.ParameterName = "@InvLotExtInsertData";
                    InvLotExtInsert.SqlDbType = System.Data.SqlDbType.Structured;
                    InvLotExtInsert.Value = invoiceSeialLotExtEntityObj.InvLotExtEntityForInsert != null && invoiceSeialLotExtEntityObj.InvLotExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvLotExtInsert(invoiceSeialLotExtEntityObj.InvLotExtEntityForInsert) : null;
                    InvLotExtInsert.TypeName = "InvLotExtTableType";

                    SqlParameter InvSerialExtUpdate = new SqlParameter();
                    InvSerialExtUpdate.ParameterName = "@InvSerialExtUpdateData";
                    InvSerialExtUpdate.SqlDbType = System.Data.SqlDbType.Structured;
                    InvSerialExtUpdate.Value = invoiceSeialLotExtEntityObj.InvSerialExtEntityForUpdate != null && invoiceSeialLotExtEntityObj.InvSerialExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvSerialExtUpdate(invoiceSeialLotExtEntityObj.InvSerialExtEntityForUpdate) : null;
                    InvSerialExtUpdate.TypeName = "InvSerialExtTableType";

                    SqlParameter InvSerialExtInsert = new SqlParameter();
                    InvSerialExtInsert.ParameterName = "@InvSerialExtInsertData";
                    InvSerialExtInsert.SqlDbType = System.Data.SqlDbType.Structured;
                    InvSerialExtInsert.Value = invoiceSeialLotExtEntityObj.InvSerialExtEntityForInsert != null && invoiceSeialLotExtEntityObj.InvSerialExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvSerialExtInsert(invoiceSeialLotExtEntityObj.InvSerialExtEntityForInsert) : null;
                    InvSerialExtInsert.TypeName = "InvSerialExtTableType";

                    // The context's parameters are prepared before the stored procedure runs.
                    _dBContext.CreateParameters();
                    // The parameter names in the command text must line up with the SqlParameter
                    // objects passed. A null document number is sent as an empty string, limited
                    // to 50 characters.
                    _dBContext.ExecuteWithStoreProcedure("InsertOrderDocDADTDataForDA @DocNumber, @tblOrderDocDADTData, @tblOrderDocDADTAndSerialNumberTracking, @OrderDocDADTDataBOMSerialData, @SerialNumberTrackingData, @InvLotExtUpdateData, @InvLotExtInsertData, @InvSerialExtUpdateData, @InvSerialExtInsertData",
                            new SqlParameter("DocNumber", System.Data.SqlDbType.NVarChar, 50) { Value = daHelper.DocNumber == null ? string.Empty : daHelper.DocNumber },
                            DADTData,
                            DADTAndSerialNumberTrackingData,
                            OrderDocDADTDataBOMSerialData,
                            SerialNumberTracking,
                            InvLotExtUpdate,
                            InvLotExtInsert,
                            InvSerialExtUpdate,
                            InvSerialExtInsert);

                    // Pending context changes are saved only after the stored procedure has run.
                    _dBContext.Save();
                }
            }

            // Lot rows are read again, this time with quantity, so that the checks below see the
            // state left by the stored procedure.
            ObservableCollection<InvLotExtEntity> qtyList = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table().Select(x => new InvLotExtEntity
            {
                PartNumber = x.strPartNumber,
                LotNumber = x.strLotNumber,
                LocationName = x.strLocName,
                BinId = x.lngBinID,
                Quantity = x.decQty
            }).ToList());

            // daHelper.SerialNumberAdjusts must not be null. Any lot-control adjustment whose
            // part, lot, location and bin match a row with a negative quantity raises
            // CantChangeLotItem.
            foreach (var item in daHelper.SerialNumberAdjusts)
            {
                if (item.SerialLotType == (int)SerialLotTypeEnum.LotControl)
                {
                    if (qtyList.Count > 0)
                    {
                        var invLotExts = new ObservableCollection<InvLotExtEntity>(qtyList.Where(x => x.PartNumber == item.PartNumber && x.LotNumber == item.SerialNumber && x.LocationName == item.Location && x.BinId == Convert.ToInt64(item.BinID)));
                        if (invLotExts.Count > 0)
                        {
                            if (invLotExts.Where(x => x.Quantity < 0).Any())
                            {
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, item.SerialNumber));
                            }
                        }
                    }
                }
            }

            // This loop is outside the null check above, so OrderDocDADTData must not be null even
            // when there are no lines.
            for (int i = 0; i < daHelper.OrderDocDADTData.Count; i++)
            {
                if (daHelper.OrderDocDADTData[i].IsInvSerialType)
                {
                    if (daHelper.OrderDocDADTData[i].UserData != null)
                    {
                        List<SerialNumberEntity> serialUserData = new List<SerialNumberEntity>();
                        serialUserData = daHelper.OrderDocDADTData[i].UserData;

                        for (int j = 1; j <= serialUserData.Count; j++)
                        {
                            if (serialUserData[j - 1].SerialLotType == 1) //Lot
                            {
                                // This repeats the negative-quantity check for every lot entered
                                // on the lines, including entries that had a LastDoc and so were
                                // not queued above.
                                var invLotExts = new ObservableCollection<InvLotExtEntity>(qtyList.Where(x => x.PartNumber == daHelper.OrderDocDADTData[i].PartNumber && x.LotNumber == serialUserData[j - 1].SerialNumber && x.LocationName == daHelper.OrderDocDADTData[i].Location && x.BinId == Convert.ToInt64(serialUserData[j - 1].BinId)));
                                if (invLotExts != null && invLotExts.Count > 0)
                                {
                                    if (invLotExts.Where(x => x.Quantity < 0).Any())
                                    {
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, serialUserData[j - 1].SerialNumber));
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
    }
}
