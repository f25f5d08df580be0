/*
 * Builds and stores the detail rows of a sales invoice from the lines held in a SalesHelperEntity.
 * Existing serial and lot extension rows and per-part inventory costs are loaded once. Each line
 * with a part number is then turned into an InvoiceDocDTEntity carrying costs, home and foreign
 * amounts, COGS and delivery-advice links, while bin, BOM, project, serial/lot and voucher rows
 * are gathered beside it. Bin rows are saved line by line during the loop. Everything else is
 * collected and handed to InsertInvoiceDetailsRecord in one call at the end, so the collections
 * must be complete before that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLio.Obberen.Common;
using Palladium.Common.Settings;
using Palladium.Entities;
using Newtonsoft.Json;
using NorreLio.Obberen.Common.Tax;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common.Settings.NashuaWS;
using Palladium.Common.Helpers;
using System.Net;
using Palladium.Model;
using System.Transactions;
using Palladium.Common.Enums;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {

        private void InvoiceDetailRecord(SalesHelperEntity salesHelperEntity, HelperService.InvEntry invEntries, bool isInvoiceConvert)
        {
            // Every exception raised below reaches the caller through the catch at the end,
            // including the InvalidUserOperationException thrown by the serial checks and the
            // voucher response checks. Bin rows already saved for earlier lines are not undone by
            // this method.
            try
            {
                // Reads the whole serial extension table into memory once instead of querying per
                // serial. The per-serial status and location checks and the update-or-insert
                // choice search this list by part and serial number, and it is also passed to
                // SaveSalesBOM.
                ObservableCollection<InvSerialExtEntity> invSerialExtEntities = new ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<Palladium.Model.tblInvSerialExt>().Table().Select(x => new InvSerialExtEntity()
                {
                    PartNumber = x.strPartNumber,
                    SerialNumber = x.strSerialNumber,
                    Status = x.intStatus,
                    LocationName = x.strLocName,
                    DocID = x.strDocID,
                    Quantity = x.decQty,
                    BinId = x.lngBinID
                }).ToList());
                // Reads all lot extension rows once. A lot counts as existing only when part, lot
                // number, location and bin all match, which decides whether a lot change is queued
                // as an update or as an insert.
                ObservableCollection<InvLotExtEntity> invLotExtEntities = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<Palladium.Model.tblInvLotExt>().Table().Select(x => new InvLotExtEntity()
                {
                    PartNumber = x.strPartNumber,
                    LotNumber = x.strLotNumber,
                    LocationName = x.strLocName,
                    BinId = x.lngBinID
                }).ToList());
                // These lists collect rows across all lines and are written together by
                // InsertInvoiceDetailsRecord after the loop. A list that stays empty means no rows
                // of that kind for this invoice.
                List<InvoiceDocDTEntity> invoiceDocDTEntities = new List<InvoiceDocDTEntity>();
                List<InvOrderDocDTPrjEntity> invOrderDocDTPrjEntities = new List<InvOrderDocDTPrjEntity>();
                List<InvoiceOrderDocDTSerialEntity> invoiceOrderDocDTSerialEntities = new List<InvoiceOrderDocDTSerialEntity>();
                List<InvoiceDocDTVouchersEntity> invoiceDocDTVouchersEntities = new List<InvoiceDocDTVouchersEntity>();
                List<InvoiceDocDTBOMSerialEntity> invoiceDocDTBOMSerialEntities = new List<InvoiceDocDTBOMSerialEntity>();
                // Holds the five serial/lot change lists that the BOM step and both serial paths
                // add to; they are created just before the loop.
                InvoiceSeialLotExtEntity invoiceSeialLotExtEntity = new InvoiceSeialLotExtEntity();

                // Builds a comma-separated list of every non-empty part number, in line order and
                // with repeats kept, for a single inventory lookup.
                String partList = string.Empty;
                // Example: lines "A", null and "B" give "A,B," here, and the trailing comma is
                // removed below.
                foreach (var item in salesHelperEntity.SalesEntities)
                {
                    if (!String.IsNullOrEmpty(item.Number) && item.Number.Length > 0)
                    {
                        partList = partList + item.Number + ",";
                    }
                }
                // This drops the trailing comma, so "A,B," becomes "A,B". With no part numbers,
                // partList stays empty.
                if (partList.Length > 0)
                    partList = partList.Substring(0, partList.Length - 1);
                // GeInvData is given the joined part list and its result is materialised once.
                // Entries are later matched by PartNumber to read StandardCost and LastPPUnit.
                var invEntityList = GeInvData(partList).ToList();

                // These lists must exist before the loop, because the BOM merge and the serial
                // paths call AddRange and Add on them without checking for null.
                invoiceSeialLotExtEntity.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
                invoiceSeialLotExtEntity.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
                invoiceSeialLotExtEntity.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
                invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
                invoiceSeialLotExtEntity.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();
                // An index loop is used because i feeds the 1-based line number, the COGS lookup
                // on invEntries, and the rewrite of BOM line numbers.
                for (int i = 0; i < salesHelperEntity.SalesEntities.Count; i++)
                {
                    // A line without a part number produces nothing at all: no detail row, bins,
                    // BOM, project, serial or voucher rows.
                    if (!String.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].Number))
                    {
                        // StCost becomes the row's StandardCost and ActCost its LastPPUnit; REV
                        // lines also use StCost to derive COGS.
                        decimal StCost = 0, ActCost = 0;
                        // On conversion, a REV line keeps its own entered Cost as standard cost
                        // and other types take it from inventory. The non-conversion path reaches
                        // the same values in two steps.
                        if (isInvoiceConvert)
                        {
                            if (salesHelperEntity.SalesEntities[i].Type != SharedValues.InvoiceTypeREV)
                            {

                                // Both branches read the first inventory entry for the part. When
                                // none matches, FirstOrDefault over decimals returns 0, so both
                                // costs come out as 0.
                                if (invEntityList.Any(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number))
                                {
                                    StCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(y => y.StandardCost).FirstOrDefault();
                                    ActCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(y => y.LastPPUnit).FirstOrDefault();
                                }
                                else
                                {
                                    // Reached only when the part is not in invEntityList, so both
                                    // lookups yield 0.
                                    StCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(a => a.StandardCost).FirstOrDefault();
                                    ActCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(a => a.LastPPUnit).FirstOrDefault();
                                }
                            }
                            else
                            {
                                // A REV line's standard cost is the Cost already on the line, not
                                // the inventory standard cost; only the last purchase price comes
                                // from inventory.
                                StCost = salesHelperEntity.SalesEntities[i].Cost;
                                if (invEntityList.Any(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number))
                                {
                                    ActCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(y => y.LastPPUnit).FirstOrDefault();
                                }
                                else
                                {
                                    // No inventory entry matches here, so ActCost is 0.
                                    ActCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(a => a.LastPPUnit).FirstOrDefault();
                                }
                            }
                        }
                        else
                        {
                            // Reads both costs from inventory first; StCost is then overwritten by
                            // the type rule below.
                            if (invEntityList.Any(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number))
                            {
                                StCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(y => y.StandardCost).FirstOrDefault();
                                ActCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(y => y.LastPPUnit).FirstOrDefault();
                            }
                            else
                            {
                                // No inventory entry matches here, so both lookups yield 0.
                                StCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(a => a.StandardCost).FirstOrDefault();
                                ActCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(a => a.LastPPUnit).FirstOrDefault();
                            }
                            // Example: a REV line with Cost 12.50 ends with StCost 12.50 whatever
                            // inventory holds, while an SA line for a part missing from inventory
                            // ends with StCost 0.
                            if (salesHelperEntity.SalesEntities[i].Type == SharedValues.InvoiceTypeREV)
                                StCost = salesHelperEntity.SalesEntities[i].Cost;
                            else
                            {
                                StCost = invEntityList.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number).Select(a => a.StandardCost).FirstOrDefault();
                            }


                        }
                        // Exc columns are tax-exclusive home-currency amounts. The F columns hold
                        // the same figures in the customer's foreign currency and stay 0 for
                        // home-currency lines.
                        decimal PriceExc = 0.00M, LineTotExc = 0.00M, LineTaxAmt = 0.00M
                            , PriceExcF = 0.00M, LineTotExcF = 0.00M, LineTaxAmtF = 0.00M;
                        string TaxCode = string.Empty;
                        // stkQty is set only in the tax-object branch below. Elsewhere it stays 0,
                        // which makes a REV line's COGS (StCost × stkQty) come out as 0.
                        decimal stkQty = 0.00M;

                        // Tax-exclusive amounts come from the line's tax object only when the line
                        // has one, tax is set up, and the line is not a discount-tax line.
                        // Otherwise the line's own Price, Amount and Tax are copied.
                        if (salesHelperEntity.SalesEntities[i].TaxObject != null && !salesHelperEntity.TaxNotSetup && !salesHelperEntity.SalesEntities[i].IsDiscountTAX)
                        {
                            // SA and REV lines divide by Qty; every other type divides by
                            // StockQty.
                            if (salesHelperEntity.SalesEntities[i].Type == SharedValues.InvoiceTypeSA || salesHelperEntity.SalesEntities[i].Type == SharedValues.InvoiceTypeREV)
                                stkQty = salesHelperEntity.SalesEntities[i].Qty;
                            else
                                stkQty = salesHelperEntity.SalesEntities[i].StockQty;

                            // Unit price is the tax object's subtotal divided by stkQty, rounded
                            // to 2 places. Example: subtotal 100 over 3 gives 33.33, so the price
                            // times quantity (99.99) need not equal the line total (100). A stkQty
                            // of 0 makes the decimal division throw DivideByZeroException.
                            decimal tempPrice = Math.Round((((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject).ReturnSubTotal() / stkQty), 2);

                            // Home-currency invoices, and foreign ones being converted from a
                            // requisition, store the tax object's values unchanged as home amounts
                            // and leave the foreign columns at 0.
                            if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                            {
                                PriceExc = tempPrice;
                                LineTotExc = ((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject).ReturnSubTotal();
                                LineTaxAmt = ((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject).ReturnTotalTax();
                                PriceExcF = LineTotExcF = LineTaxAmtF = 0;
                            }
                            else
                            {
                                // Foreign lines store the raw values in the F columns and their
                                // home equivalents here, each multiplied by ExchangeValue and
                                // rounded on its own. Example: 12.34 × 18.5 = 228.29. Math.Round's
                                // default rounds midpoints to even, so 0.125 becomes 0.12.
                                PriceExc = Math.Round(tempPrice * salesHelperEntity.ExchangeValue, 2);
                                LineTotExc = Math.Round(((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject).ReturnSubTotal() * salesHelperEntity.ExchangeValue, 2);
                                LineTaxAmt = Math.Round(((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject).ReturnTotalTax() * salesHelperEntity.ExchangeValue, 2);
                                PriceExcF = tempPrice;
                                LineTotExcF = ((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject).ReturnSubTotal();
                                LineTaxAmtF = ((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject).ReturnTotalTax();
                            }
                            // A tax code is recorded only when amounts came from a tax object; the
                            // other branch leaves it empty.
                            TaxCode = salesHelperEntity.SalesEntities[i].TaxCode;
                        }
                        else
                        {
                            // Without a usable tax object, Price, Amount and Tax are taken as
                            // entered, with the same currency split as above.
                            if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                            {
                                PriceExc = salesHelperEntity.SalesEntities[i].Price;
                                LineTotExc = salesHelperEntity.SalesEntities[i].Amount;
                                LineTaxAmt = salesHelperEntity.SalesEntities[i].Tax;
                                PriceExcF = LineTotExcF = LineTaxAmtF = 0;
                            }
                            else
                            {
                                PriceExc = Math.Round(salesHelperEntity.SalesEntities[i].Price * salesHelperEntity.ExchangeValue, 2);
                                LineTotExc = Math.Round(salesHelperEntity.SalesEntities[i].Amount * salesHelperEntity.ExchangeValue, 2);
                                LineTaxAmt = Math.Round(salesHelperEntity.SalesEntities[i].Tax * salesHelperEntity.ExchangeValue, 2);
                                PriceExcF = salesHelperEntity.SalesEntities[i].Price;
                                LineTotExcF = salesHelperEntity.SalesEntities[i].Amount;
                                LineTaxAmtF = salesHelperEntity.SalesEntities[i].Tax;
                            }
                            // Lines priced without a tax object, including every discount-tax
                            // line, carry an empty tax code.
                            TaxCode = string.Empty;
                        }

                        decimal LineDiscAmt = 0.00M, PriceEaInc = 0.00M, LineTotInc = 0.00M;
                        string Currency = string.Empty;
                        decimal LineDiscAmtF = 0.00M, EaIncTaxF = 0.00M, TotIncTaxF = 0.00M;
                        // Discount, inclusive price and inclusive total follow the same currency
                        // rule. The currency code is the home code unless the invoice is foreign
                        // and not a requisition conversion, in which case it is the customer's
                        // code.
                        if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                        {
                            LineDiscAmt = salesHelperEntity.SalesEntities[i].Discount;
                            PriceEaInc = salesHelperEntity.SalesEntities[i].Price;
                            LineTotInc = salesHelperEntity.SalesEntities[i].Amount;
                            Currency = salesHelperEntity.PL_HomeCurrencyCode;
                            LineDiscAmtF = EaIncTaxF = TotIncTaxF = 0;
                        }
                        else
                        {
                            // Example: Discount 2.00 at ExchangeValue 15 stores LineDiscAmt 30.00
                            // and LineDiscAmtF 2.00.
                            LineDiscAmt = Math.Round(salesHelperEntity.SalesEntities[i].Discount * salesHelperEntity.ExchangeValue, 2);
                            PriceEaInc = Math.Round(salesHelperEntity.SalesEntities[i].Price * salesHelperEntity.ExchangeValue, 2);
                            LineTotInc = Math.Round(salesHelperEntity.SalesEntities[i].Amount * salesHelperEntity.ExchangeValue, 2);
                            Currency = salesHelperEntity.CustomerCurrencyCode;
                            LineDiscAmtF = salesHelperEntity.SalesEntities[i].Discount;
                            EaIncTaxF = salesHelperEntity.SalesEntities[i].Price;
                            TotIncTaxF = salesHelperEntity.SalesEntities[i].Amount;
                        }

                        string salesPersonName = string.Empty;
                        // With line-level sales people each line names its own; otherwise the
                        // header's selected sales person is copied to every line. An empty name is
                        // stored as null.
                        if (salesHelperEntity.IsSPLineLevel)
                        {
                            salesPersonName = String.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].SalesPerson) == true ? null : salesHelperEntity.SalesEntities[i].SalesPerson;
                        }
                        else
                        {
                            salesPersonName = String.IsNullOrEmpty(salesHelperEntity.SelectedSalesPerson) == true ? null : salesHelperEntity.SelectedSalesPerson;
                        }
                        // COGS rules: SA lines ask invEntries for the 1-based line (the kit
                        // variant for auto-build lines), REV lines use StCost × stkQty, and every
                        // other type stays 0 unless the delivery-advice rule below replaces it.
                        decimal COGS = 0;
                        if (salesHelperEntity.SalesEntities[i].Type == SharedValues.InvoiceTypeSA)
                        {
                            if (salesHelperEntity.SalesEntities[i].IsAutoBuild)
                                COGS = invEntries.ReturnCOGSKIT(i + 1);
                            else
                                COGS = invEntries.ReturnCOGS(i + 1);
                        }
                        else if (salesHelperEntity.SalesEntities[i].Type == SharedValues.InvoiceTypeREV)
                            COGS = StCost * stkQty;

                        // For an SA line converted from a delivery advice with on-delivery
                        // accrual, COGS is replaced by the line's Cost spread over the total
                        // delivered quantity of the source DA line, times the invoiced quantity.
                        if (salesHelperEntity.DAAccrualType == SharedValues.DAOnDeliveryValue && salesHelperEntity.IsConvertingDA && salesHelperEntity.SalesEntities[i].Type == SharedValues.InvoiceTypeSA)
                        {
                            string daOrderNumber = salesHelperEntity.SalesEntities[i].DADocNum;
                            int? daLineNo = salesHelperEntity.SalesEntities[i].DALineNo;
                            // Sums decQty over every row of the source delivery-advice document
                            // and line number; this is one database query per matching line.
                            var delTotalQty = _dBContext.Repository<Palladium.Model.tblOrderDocDADT>().Table().Where(x => x.strOrdDADocID == daOrderNumber && x.intLineNo == daLineNo).Sum(x => x.decQty);
                            // Example: Cost 300, delivered total 10 and invoiced Qty 4 give 300 /
                            // 10 × 4 = 120.00, rounded to 2 places.
                            COGS = Math.Round((Convert.ToDecimal(salesHelperEntity.SalesEntities[i].Cost / delTotalQty)) * salesHelperEntity.SalesEntities[i].Qty, 2);
                        }

                        //CR_2622
                        Guid TransactionFieldGUID = new Guid();
                        // On conversion the line's transaction-field GUID is kept only when
                        // converting a DA; otherwise only for Add and Convert transactions.
                        // Guid.Parse throws when the stored value's text is not a GUID.
                        if (isInvoiceConvert)
                            TransactionFieldGUID = salesHelperEntity.IsConvertingDA == false ? Guid.Empty : Guid.Parse(salesHelperEntity.SalesEntities[i].TransactionFieldGUID.ToString());
                        else
                            TransactionFieldGUID = salesHelperEntity.TransactionType != TransactionTypeCode.Add && salesHelperEntity.TransactionType != TransactionTypeCode.Convert
                                ? Guid.Empty : Guid.Parse(salesHelperEntity.SalesEntities[i].TransactionFieldGUID.ToString());

                        //CR_2666
                        Guid ContainerItemGUID = new Guid();
                        // A missing container-item GUID is stored as Guid.Empty rather than null.
                        ContainerItemGUID = salesHelperEntity.SalesEntities[i].ContainerItemGUID == null
                                        ? Guid.Empty : Guid.Parse(salesHelperEntity.SalesEntities[i].ContainerItemGUID.ToString());

                        // The source DA document and line are kept when converting a DA or a
                        // requisition, under on-delivery accrual, or when DADocNum starts with
                        // DAPrefix. Otherwise OrdDADocID and DALineNo are null and IsFrom is
                        // false. When kept, DALineNo is the RowId during conversions and the
                        // line's DALineNo otherwise. Unlike the amount branch, TaxObj is
                        // serialised even for discount-tax lines.
                        invoiceDocDTEntities.Add(new InvoiceDocDTEntity()
                        {
                            InvDocID = salesHelperEntity.DocumentNumber,
                            LineNo = i + 1,
                            PartNumber = salesHelperEntity.SalesEntities[i].Number,
                            Location = salesHelperEntity.SalesEntities[i].Location,
                            PartDesc = salesHelperEntity.SalesEntities[i].Description,
                            Qty = salesHelperEntity.SalesEntities[i].Qty,
                            Unit = salesHelperEntity.SalesEntities[i].Unit,
                            Type = salesHelperEntity.SalesEntities[i].Type,
                            PriceEaExc = PriceExc,
                            LineTotExc = LineTotExc,
                            LineTaxAmt = LineTaxAmt,
                            PriceEaExcF = PriceExcF,
                            LineTotExcF = LineTotExcF,
                            LineTaxAmtF = LineTaxAmtF,
                            TaxCode = TaxCode,
                            LineDiscPerc = salesHelperEntity.SalesEntities[i].DiscountPercentage,
                            LineDiscAmt = LineDiscAmt,
                            PriceEaInc = PriceEaInc,
                            LineTotInc = LineTotInc,
                            TaxObj = salesHelperEntity.SalesEntities[i].TaxObject != null && !salesHelperEntity.TaxNotSetup ? modTxFunctions.TaxObjectSerialize((clTaxLine)salesHelperEntity.SalesEntities[i].TaxObject) : null,
                            Currency = Currency,
                            IsForeign = salesHelperEntity.IsForeign,
                            LineDiscAmtF = LineDiscAmtF,
                            EaIncTaxF = EaIncTaxF,
                            TotIncTaxF = TotIncTaxF,
                            InvField1 = salesHelperEntity.SalesEntities[i].Inv1,
                            InvField2 = salesHelperEntity.SalesEntities[i].Inv2,
                            InvField3 = salesHelperEntity.SalesEntities[i].Inv3,
                            InvField4 = salesHelperEntity.SalesEntities[i].Inv4,
                            InvField5 = salesHelperEntity.SalesEntities[i].Inv5,
                            InvField6 = salesHelperEntity.SalesEntities[i].Inv6,
                            LineField1 = salesHelperEntity.SalesEntities[i].Line1,
                            LineField2 = salesHelperEntity.SalesEntities[i].Line2,
                            LineField3 = salesHelperEntity.SalesEntities[i].Line3,
                            LineField4 = salesHelperEntity.SalesEntities[i].Line4,
                            LineField5 = salesHelperEntity.SalesEntities[i].Line5,
                            LineField6 = salesHelperEntity.SalesEntities[i].Line6,
                            LineField7 = salesHelperEntity.SalesEntities[i].Line7,
                            LineField8 = salesHelperEntity.SalesEntities[i].Line8,
                            LineField9 = salesHelperEntity.SalesEntities[i].Line9,
                            LineField10 = salesHelperEntity.SalesEntities[i].Line10,
                            LineField11 = salesHelperEntity.SalesEntities[i].Line11,
                            LineField12 = salesHelperEntity.SalesEntities[i].Line12,
                            DiscountTax = salesHelperEntity.SalesEntities[i].IsDiscountTAX,
                            StockQty = salesHelperEntity.SalesEntities[i].StockQty,
                            StockUnit = salesHelperEntity.SalesEntities[i].StockUnit,
                            StandardCost = StCost,
                            LastPPUnit = ActCost,
                            SalesName = salesPersonName,
                            COGS = COGS,
                            SOQty = salesHelperEntity.SalesEntities[i].SOQty,
                            SOQtyRemain = salesHelperEntity.SalesEntities[i].SOQtyRemain,
                            PartExtendedDesc = string.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].Extended) ? string.Empty : salesHelperEntity.SalesEntities[i].Extended,
                            ItemWeight = salesHelperEntity.SalesEntities[i].ItemWeight,
                            VolumetricWeight = salesHelperEntity.SalesEntities[i].VolumetricWeight,
                            ContainerItem = salesHelperEntity.SalesEntities[i].IsContainerItem,
                            DelCost = salesHelperEntity.SalesEntities[i].IsCostDel,
                            BillingMethod = salesHelperEntity.SalesEntities[i].BillingMethod == 0 ? 0 : salesHelperEntity.SalesEntities[i].BillingMethod,
                            //CR_2622
                            TransactionFieldGUID = TransactionFieldGUID,
                            //CR_2666
                            ContainerItemGUID = ContainerItemGUID,
                            UsedQty = 0,
                            IsFrom = (salesHelperEntity.IsConvertingDA == true || salesHelperEntity.IsConvertingReq == true || (salesHelperEntity.DAAccrualType == SharedValues.DAOnDeliveryValue || (!string.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].DADocNum) && salesHelperEntity.SalesEntities[i].DADocNum.StartsWith(SharedValues.DAPrefix)))) ? !string.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].DADocNum) : false,
                            OrdDADocID = (salesHelperEntity.IsConvertingDA == false && salesHelperEntity.IsConvertingReq == false && (salesHelperEntity.DAAccrualType != SharedValues.DAOnDeliveryValue && (string.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].DADocNum) || !salesHelperEntity.SalesEntities[i].DADocNum.StartsWith(SharedValues.DAPrefix)))) ? null : (String.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].DADocNum) == true ? null : salesHelperEntity.SalesEntities[i].DADocNum),
                            DALineNo = (salesHelperEntity.IsConvertingDA == false && salesHelperEntity.IsConvertingReq == false && (salesHelperEntity.DAAccrualType != SharedValues.DAOnDeliveryValue && (string.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].DADocNum) || !salesHelperEntity.SalesEntities[i].DADocNum.StartsWith(SharedValues.DAPrefix)))) ? (int?)null : (!string.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].DADocNum) ? (salesHelperEntity.IsConvertingDA == true || salesHelperEntity.IsConvertingReq == true ? salesHelperEntity.SalesEntities[i].RowId : salesHelperEntity.SalesEntities[i].DALineNo) : (int?)null),
                            IsFromGRV = salesHelperEntity.SalesEntities[i].IsFromGRV,
                            GRVDocNum = salesHelperEntity.SalesEntities[i].IsFromGRV ? salesHelperEntity.SalesEntities[i].GRVDocNum : null,
                            GRVLineNo = salesHelperEntity.SalesEntities[i].IsFromGRV ? salesHelperEntity.SalesEntities[i].GRVLineNo : (int?)null,
                            IsCashPrice = false
                        });

                        // Bin allocations are tied to a line by its RowId and part number, not by
                        // the new line number.
                        var rowid = salesHelperEntity.SalesEntities[i].RowId;
                        List<InvExtBinEntity> invbinextEntities = new List<InvExtBinEntity>();
                        invbinextEntities = salesHelperEntity.ListInvBinExtRowid.Where(x => x.RowId == rowid && x.PartNumber == salesHelperEntity.SalesEntities[i].Number).ToList();
                        if (invbinextEntities != null && invbinextEntities.Count > 0)
                        {
                            List<InvDocDTBinEntity> invDocDTBinEntity = new List<InvDocDTBinEntity>();
                            foreach (InvExtBinEntity con in invbinextEntities)
                            {
                                // Allocations with a zero IssueQty are skipped, so a line whose
                                // allocations are all zero saves an empty bin list.
                                if (con.IssueQty != 0 && con.PartNumber == salesHelperEntity.SalesEntities[i].Number)
                                {
                                    InvDocDTBinEntity invBin = new InvDocDTBinEntity();
                                    invBin.DocId = salesHelperEntity.DocumentNumber;
                                    invBin.LineNo = i + 1;
                                    // Bin rows are written with the new 1-based line number and
                                    // the invoice document number.
                                    invBin.BinId = con.BinId;
                                    //qty
                                    invBin.Qty = isInvoiceConvert ? con.IssueQty : (salesHelperEntity.TransactionType == TransactionTypeCode.Convert ? (con.IssueQty * -1) : con.IssueQty);
                                    invDocDTBinEntity.Add(invBin);
                                }
                            }
                            // Bin rows are saved here for each line during the loop, ahead of the
                            // batch insert after the loop.
                            _commonService.SaveInvoiceDocBin(invDocDTBinEntity);
                        }

                        //SerailNumber, LotNumber Save

                        List<InvBOMEntity> invBOMList = new List<InvBOMEntity>();
                        // BOM components are found by MainLineNo matching the line's RowId; a null
                        // ListBOM means no components.
                        if (salesHelperEntity.ListBOM != null) { invBOMList = salesHelperEntity.ListBOM.Where(x => x.MainLineNo == rowid).ToList(); }
                        if (invBOMList != null && invBOMList.Count > 0)
                        {
                            foreach (InvBOMEntity bomItem in invBOMList)
                            {
                                // Components are renumbered from the row id to the 1-based line
                                // number and given the document number before saving.
                                bomItem.MainLineNo = i + 1;
                                bomItem.DocId = salesHelperEntity.DocumentNumber;
                            }
                            // SaveSalesBOM returns a pair: Item1 holds the BOM serial rows and
                            // Item2 holds the serial/lot changes, which are merged into the shared
                            // lists for the final insert.
                            var finalResult = SaveSalesBOM(invBOMList, salesHelperEntity.TransactionType, salesHelperEntity.DocumentNumber, salesHelperEntity.IsAdjusting, isInvoiceConvert, salesHelperEntity, invSerialExtEntities, invLotExtEntities);
                            var bomlist = finalResult.Item1;
                            var insertlist = finalResult.Item2;
                            invoiceDocDTBOMSerialEntities.AddRange(bomlist);
                            invoiceSeialLotExtEntity.SerialNumberTrackingEntity.AddRange(insertlist.SerialNumberTrackingEntity);
                            invoiceSeialLotExtEntity.InvLotExtEntityForUpdate.AddRange(insertlist.InvLotExtEntityForUpdate);
                            invoiceSeialLotExtEntity.InvLotExtEntityForInsert.AddRange(insertlist.InvLotExtEntityForInsert);
                            invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate.AddRange(insertlist.InvSerialExtEntityForUpdate);
                            invoiceSeialLotExtEntity.InvSerialExtEntityForInsert.AddRange(insertlist.InvSerialExtEntityForInsert);
                        }

                        // A line with a project gets a project row. Example: projects "P1", none
                        // and "P2" on three lines give two project rows and set the
                        // not-all-allocated flag.
                        if (!String.IsNullOrEmpty(salesHelperEntity.SalesEntities[i].ProjectName))
                        {
                            invOrderDocDTPrjEntities.Add(new InvOrderDocDTPrjEntity()
                            {
                                InvOrdDocID = salesHelperEntity.DocumentNumber,
                                LineNo = i + 1,
                                ProjNumber = salesHelperEntity.SalesEntities[i].ProjectName
                            });
                        }
                        else
                        {
                            // The field is only ever set to true in this method, so once any line
                            // lacks a project, every later line and later call on this instance
                            // reports IsProjNotAllocAll as true.
                            if (_isProjNotAllocAllInvoiceConvert == false)
                            {
                                _isProjNotAllocAllInvoiceConvert = true;
                            }
                            salesHelperEntity.IsProjNotAllocAll = _isProjNotAllocAllInvoiceConvert;
                        }

                        // Serial and lot entries are processed only for serial-tracked inventory
                        // lines that carry user-entered data.
                        if (salesHelperEntity.SalesEntities[i].IsInventorySerial && salesHelperEntity.SalesEntities[i].UserData != null)
                        {
                            List<SerialNumberEntity> serialUserData = new List<SerialNumberEntity>();
                            serialUserData = salesHelperEntity.SalesEntities[i].UserData;
                            for (int j = 0; j < serialUserData.Count; j++)
                            {
                                // Every entry gets an invoice serial row on both paths, even one
                                // skipped by the checks below. Unlike the tracking and extension
                                // rows, this row stores the bin id as text.
                                invoiceOrderDocDTSerialEntities.Add(new InvoiceOrderDocDTSerialEntity()
                                {
                                    InvDocID = salesHelperEntity.DocumentNumber,
                                    LineNo = i + 1,
                                    Qty = serialUserData[j].Quantity,
                                    Unit = serialUserData[j].Unit,
                                    SerialNumber = serialUserData[j].SerialNumber,
                                    IsExpiryDate = serialUserData[j].IsExpiryDateExists,
                                    ExpiryDate = serialUserData[j].IsExpiryDateExists == false ? (DateTime?)null : serialUserData[j].ExpiryDate,
                                    SerialLotType = serialUserData[j].SerialLotType,
                                    BinID = serialUserData[j].BinId.ToString()
                                });
                                // Conversion path: every entry gets a tracking row plus a lot or
                                // serial extension change, subject to the serial checks.
                                if (isInvoiceConvert == true)
                                {
                                    byte invoiceStatus = 0;
                                    // A negative line quantity marks the serial as exporting; zero
                                    // or positive marks it sold or incoming.
                                    invoiceStatus = Convert.ToByte(salesHelperEntity.SalesEntities[i].Qty < 0 ? SharedValues.InvoiceStatusExporting : SharedValues.InvoiceStatusSoldOrIncoming);
                                    // The status and location check applies only to serial-type
                                    // entries and only when serial extension rows were loaded.
                                    if (serialUserData[j].SerialLotType == SharedValues.SerialType && invSerialExtEntities != null && invSerialExtEntities.Count > 0)
                                    {
                                        // The serial is looked up by part and serial number only,
                                        // in any location or bin.
                                        InvSerialExtEntity invSerial = invSerialExtEntities.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number && x.SerialNumber == serialUserData[j].SerialNumber).FirstOrDefault();
                                        if (invSerial != null)
                                        {
                                            if (salesHelperEntity.IsConvertingDA)
                                            {
                                                // On a DA conversion, a serial whose status differs
                                                // from the target and whose document is not a DA
                                                // document is skipped; the remaining entries of this
                                                // line are handled as usual.
                                                if (invoiceStatus.ToString().CompareTo(invSerial.Status.ToString()) != 0 && (String.IsNullOrEmpty(invSerial.DocID) || (!invSerial.DocID.Contains(SharedValues.DAPrefix))))
                                                    continue;
                                            }
                                            // Example: a serial already at the target status, or
                                            // held at a location other than the line's, stops the
                                            // whole invoice with CantAdjustSerialItem.
                                            if ((invoiceStatus == invSerial.Status) || (String.Compare(salesHelperEntity.SalesEntities[i].Location, invSerial.LocationName) != 0))
                                            {
                                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialUserData[j].SerialNumber));
                                            }
                                        }
                                    }

                                    // Quantity for the extension rows: a negative line keeps the
                                    // entry's quantity. A non-negative line negates it for entries
                                    // whose SerialLotType equals 1 and uses 0 for all others.
                                    decimal quantity = 0.00M;

                                    if (salesHelperEntity.SalesEntities[i].Qty < 0)
                                    {
                                        quantity = serialUserData[j].Quantity;
                                    }
                                    else
                                    {
                                        quantity = serialUserData[j].SerialLotType == 1 ? (serialUserData[j].Quantity) * (-1) : 0;
                                    }

                                    //Create new tblSerialNumberTracking
                                    invoiceSeialLotExtEntity.SerialNumberTrackingEntity.Add(
                                        new SerialNumberTrackingEntity()
                                        {
                                            PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            UserName = salesHelperEntity.UserName,
                                            UpdatedDate = DateTime.Today,
                                            Type = 2,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            LineNo = i + 1,
                                            Qty = serialUserData[j].Quantity,
                                            Location = salesHelperEntity.SalesEntities[i].Location,
                                            Status = invoiceStatus,
                                            Isexpired = serialUserData[j].IsExpiryDateExists,
                                            ExpiryDate = serialUserData[j].IsExpiryDateExists == false ? (DateTime?)null : serialUserData[j].ExpiryDate,
                                            BinId = Convert.ToInt64(serialUserData[j].BinId)
                                        });

                                    // Lots are updated when a row with the same part, lot,
                                    // location and bin exists, and inserted otherwise. Serials are
                                    // matched on part and serial only.
                                    if (serialUserData[j].SerialLotType == SharedValues.LotType)
                                    {
                                        if (invLotExtEntities.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number &&
                                                x.LotNumber == serialUserData[j].SerialNumber &&
                                                x.LocationName == salesHelperEntity.SalesEntities[i].Location
                                                && x.BinId == Convert.ToInt64(serialUserData[j].BinId)).Count() > 0)
                                        {

                                            // The update row carries the expiry fields. It is
                                            // stamped with today's date at midnight, while the
                                            // insert below uses the current date and time.
                                            invoiceSeialLotExtEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity()
                                            {
                                                Quantity = quantity,
                                                UpdatedDate = DateTime.Today,
                                                PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                                LotNumber = serialUserData[j].SerialNumber,
                                                LocationName = salesHelperEntity.SalesEntities[i].Location,
                                                BinId = Convert.ToInt64(serialUserData[j].BinId),
                                                IsExpiryDate = serialUserData[j].IsExpiryDateExists,
                                                ExpiryDate = serialUserData[j].IsExpiryDateExists == false ? (DateTime?)null : serialUserData[j].ExpiryDate
                                            });
                                        }
                                        else
                                        {
                                            invoiceSeialLotExtEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity()
                                            {
                                                PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                                LotNumber = serialUserData[j].SerialNumber,
                                                LocationName = salesHelperEntity.SalesEntities[i].Location,
                                                Quantity = quantity,
                                                IsExpiryDate = serialUserData[j].IsExpiryDateExists,
                                                ExpiryDate = serialUserData[j].IsExpiryDateExists == false ? (DateTime?)null : serialUserData[j].ExpiryDate,
                                                UpdatedDate = System.DateTime.Now,
                                                BinId = Convert.ToInt64(serialUserData[j].BinId)
                                            });
                                        }
                                    }
                                    else if (invSerialExtEntities.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number &&
                                            x.SerialNumber == serialUserData[j].SerialNumber).Count() > 0)
                                    {
                                        // An existing serial is re-pointed to this document with
                                        // the new status, location and bin.
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity()
                                        {
                                            Quantity = quantity,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            Status = invoiceStatus,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[i].Location,
                                            BinId = Convert.ToInt64(serialUserData[j].BinId)
                                        });
                                    }
                                    else
                                    {
                                        // Only newly inserted serials record the dimension, and
                                        // only when the entry says a dimension exists.
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity()
                                        {
                                            Quantity = quantity,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            Status = (int)invoiceStatus,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            LocationName = salesHelperEntity.SalesEntities[i].Location,
                                            IsDimensionExist = serialUserData[j].IsDimensionExists,
                                            Dimension = serialUserData[j].IsDimensionExists == true ? serialUserData[j].Dimension : string.Empty,
                                            BinId = Convert.ToInt64(serialUserData[j].BinId)
                                        });
                                    }
                                }

                                // Non-conversion path: entries that already name a last document
                                // are skipped, so no tracking or extension rows are created for
                                // them.
                                if (isInvoiceConvert == false)
                                {
                                    if (string.IsNullOrEmpty(serialUserData[j].LastDoc) || serialUserData[j].LastDoc.Length == 0)
                                    {
                                        int serialTrackingStatus = 0;
                                        // A selected credit button or a negative line quantity
                                        // marks the serial as exporting; otherwise it is sold or
                                        // incoming.
                                        serialTrackingStatus = ((salesHelperEntity.IsCreditBtnSelected || salesHelperEntity.SalesEntities[i].Qty < 0)) ? (int)(SharedValues.InvoiceStatusExporting) : (int)(SharedValues.InvoiceStatusSoldOrIncoming);

                                        //CR-1882
                                        if (serialUserData[j].SerialLotType == SharedValues.SerialType && invSerialExtEntities != null && invSerialExtEntities.Count > 0)
                                        {
                                            // The serial is looked up by part and serial number,
                                            // as on the conversion path.
                                            InvSerialExtEntity invSerial = invSerialExtEntities.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number && x.SerialNumber == serialUserData[j].SerialNumber).FirstOrDefault();
                                            if (invSerial != null)
                                            {
                                                // Here a location mismatch fails only for
                                                // non-negative lines. Example: returning a serial on
                                                // a Qty -1 line from a different location passes,
                                                // but re-using a serial already at the target status
                                                // still throws.
                                                if ((serialTrackingStatus == invSerial.Status) || (String.Compare(salesHelperEntity.SalesEntities[i].Location, invSerial.LocationName) != 0 && salesHelperEntity.SalesEntities[i].Qty >= 0))
                                                {
                                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialUserData[j].SerialNumber));
                                                }
                                            }
                                        }

                                        decimal quantity = 0.00M;
                                        int invType = 0;
                                        byte serTrStatus;
                                        // serTrStatus and quantity feed the tracking row and the
                                        // extension rows.
                                        if ((salesHelperEntity.IsCreditBtnSelected || salesHelperEntity.SalesEntities[i].Qty < 0))
                                        {
                                            // Credit or negative lines normally export with the
                                            // entry's own quantity. The exception is a lot entry
                                            // on a document starting with CreditMemoPrefix while
                                            // IsAdjustingInv is set, which is treated like a sale.
                                            if (!((salesHelperEntity.DocumentNumber.StartsWith(SharedValues.CreditMemoPrefix) && salesHelperEntity.IsAdjustingInv == true) && serialUserData[j].SerialLotType == SharedValues.LotType))
                                            {
                                                serTrStatus = SharedValues.InvoiceStatusExporting;
                                                quantity = (serialUserData[j].Quantity);
                                            }
                                            else
                                            {
                                                // Sale treatment: lots are negated (a lot entry of 3
                                                // becomes -3) and serials get 0.
                                                serTrStatus = SharedValues.InvoiceStatusSoldOrIncoming;
                                                quantity = serialUserData[j].SerialLotType == SharedValues.LotType ? (serialUserData[j].Quantity) * (-1) : 0;
                                            }
                                        }
                                        else
                                        {
                                            serTrStatus = SharedValues.InvoiceStatusSoldOrIncoming;
                                            quantity = serialUserData[j].SerialLotType == SharedValues.LotType ? (serialUserData[j].Quantity) * (-1) : 0;
                                        }
                                        // The status is copied to an int so the serial extension
                                        // rows can store it.
                                        invType = serTrStatus;
                                        invoiceSeialLotExtEntity.SerialNumberTrackingEntity.Add(new SerialNumberTrackingEntity()
                                        {
                                            PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            UserName = salesHelperEntity.UserName,
                                            UpdatedDate = DateTime.Today,
                                            Type = 2,
                                            DocID = salesHelperEntity.DocumentNumber,
                                            LineNo = i + 1,
                                            Qty = serialUserData[j].Quantity,
                                            Location = salesHelperEntity.SalesEntities[i].Location,
                                            Status = serTrStatus,
                                            Isexpired = serialUserData[j].IsExpiryDateExists,
                                            ExpiryDate = serialUserData[j].IsExpiryDateExists == false ? (DateTime?)null : serialUserData[j].ExpiryDate,
                                            BinId = Convert.ToInt64(serialUserData[j].BinId)
                                        });

                                        // Same update-or-insert rule as the conversion path,
                                        // except that the lot update here carries no expiry
                                        // fields.
                                        if (serialUserData[j].SerialLotType == SharedValues.LotType)
                                        {
                                            if (invLotExtEntities.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number &&
                                                x.LotNumber == serialUserData[j].SerialNumber &&
                                                x.LocationName == salesHelperEntity.SalesEntities[i].Location
                                                && x.BinId == Convert.ToInt64(serialUserData[j].BinId)).Count() > 0)
                                            {
                                                invoiceSeialLotExtEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity()
                                                {
                                                    Quantity = quantity,
                                                    UpdatedDate = DateTime.Now,
                                                    PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                                    LotNumber = serialUserData[j].SerialNumber,
                                                    LocationName = salesHelperEntity.SalesEntities[i].Location,
                                                    BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                });
                                            }
                                            else
                                            {
                                                invoiceSeialLotExtEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity()
                                                {
                                                    PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                                    LotNumber = serialUserData[j].SerialNumber,
                                                    LocationName = salesHelperEntity.SalesEntities[i].Location,
                                                    Quantity = quantity,
                                                    IsExpiryDate = serialUserData[j].IsExpiryDateExists,
                                                    ExpiryDate = serialUserData[j].IsExpiryDateExists == false ? (DateTime?)null : serialUserData[j].ExpiryDate,
                                                    UpdatedDate = System.DateTime.Now,
                                                    BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                });
                                            }
                                        }
                                        else if (invSerialExtEntities.Where(x => x.PartNumber == salesHelperEntity.SalesEntities[i].Number &&
                                            x.SerialNumber == serialUserData[j].SerialNumber).Count() > 0)
                                        {
                                            // Unlike the conversion path, updates here also record
                                            // the dimension.
                                            invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity()
                                            {
                                                Quantity = quantity,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                                DocID = salesHelperEntity.DocumentNumber,
                                                Status = invType,
                                                SerialNumber = serialUserData[j].SerialNumber,
                                                LocationName = salesHelperEntity.SalesEntities[i].Location,
                                                IsDimensionExist = serialUserData[j].IsDimensionExists,
                                                Dimension = serialUserData[j].IsDimensionExists == true ? serialUserData[j].Dimension : string.Empty,
                                                BinId = Convert.ToInt64(serialUserData[j].BinId)
                                            });

                                        }
                                        else
                                        {
                                            invoiceSeialLotExtEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity()
                                            {
                                                Quantity = quantity,
                                                UpdatedDate = DateTime.Now,
                                                PartNumber = salesHelperEntity.SalesEntities[i].Number,
                                                DocID = salesHelperEntity.DocumentNumber,
                                                Status = invType,
                                                SerialNumber = serialUserData[j].SerialNumber,
                                                LocationName = salesHelperEntity.SalesEntities[i].Location,
                                                IsDimensionExist = serialUserData[j].IsDimensionExists,
                                                Dimension = serialUserData[j].IsDimensionExists == true ? serialUserData[j].Dimension : string.Empty,
                                                BinId = Convert.ToInt64(serialUserData[j].BinId)
                                            });

                                        }
                                    }
                                }
                            }
                            // After all entries of a Convert transaction or a negative line, the
                            // last entry is passed to UpdateNextLotNumber. An empty UserData list
                            // makes the index -1 and throws ArgumentOutOfRangeException.
                            if (salesHelperEntity.TransactionType == TransactionTypeCode.Convert || salesHelperEntity.SalesEntities[i].Qty < 0)
                            {
                                UpdateNextLotNumber(serialUserData[serialUserData.Count - 1]);
                            }
                        }

                        //CR_1880 & CR_2020 Vouchers
                        if (salesHelperEntity.PL_VoucherIntegrationDisabled == false && salesHelperEntity.SalesEntities[i].IsVoucherEnabled == true)
                        {
                            // Voucher lines are handled only while voucher integration is enabled
                            // and the line is voucher-enabled. A new cookie container is stored on
                            // salesHelperEntity for each line, and the client's login and logout
                            // share it.
                            salesHelperEntity.Cookie = new CookieContainer();
                            // The two provider branches have the same shape with different client
                            // and message types. Both read URL and credentials from AirInfo, and
                            // any other provider value adds no voucher rows.
                            if (salesHelperEntity.Provider == SharedValues.VouchersProviderAir)
                            {
                                CLIRetail nashuaRetail = new CLIRetail();
                                nashuaRetail.Url = salesHelperEntity.AirInfo.AirURL;
                                nashuaRetail.CookieContainer = salesHelperEntity.Cookie;
                                nashuaRetail.Login(salesHelperEntity.AirInfo.AirUsername,
                                                   salesHelperEntity.AirInfo.AirPassword);

                                // One request entry per line. Convert.ToInt32 rounds a fractional
                                // Qty to the nearest even integer (2.5 becomes 2) and throws
                                // OverflowException when the value is out of range.
                                List<VoucherRequestEntry> voucherList = new List<VoucherRequestEntry>();
                                voucherList.Add(new VoucherRequestEntry()
                                {
                                    VoucherCode = Convert.ToString(salesHelperEntity.SalesEntities[i].VoucherCode),
                                    Quantity = Convert.ToInt32(salesHelperEntity.SalesEntities[i].Qty)
                                });

                                var voucherOrderResponse = new VoucherOrderResponseData();
                                // A ResponseCode above zero aborts the whole invoice with the
                                // response message as an InvalidUserOperationException.
                                if (voucherOrderResponse.ResponseCode > 0)
                                {
                                    throw new InvalidUserOperationException(voucherOrderResponse.ResponseMessage);
                                }

                                if (voucherOrderResponse != null)
                                {
                                    // Each returned voucher becomes a row on this line, with its
                                    // pin passed through DecryptVoucherPin, its expiry parsed by
                                    // Convert.ToDateTime, and IsPrinted false.
                                    foreach (var v in voucherOrderResponse.VoucherEntries)
                                    {
                                        invoiceDocDTVouchersEntities.Add(new InvoiceDocDTVouchersEntity()
                                        {
                                            InvDocID = salesHelperEntity.DocumentNumber,
                                            LineNo = i + 1,
                                            PinNumber = DecryptVoucherPin(v.Pin),
                                            ExpiryDate = Convert.ToDateTime(v.ExpiryDate),
                                            OrderNumber = voucherOrderResponse.OrderNumber,
                                            Serial1 = v.S1,
                                            Serial2 = v.S2,
                                            Serial3 = v.S3,
                                            IsPrinted = false
                                        });
                                    }
                                }

                                // The session opened by Login is closed once the voucher rows have
                                // been gathered.
                                nashuaRetail.Logout();
                            }
                            else if (salesHelperEntity.Provider == SharedValues.VouchersProviderTS)
                            {
                                // Second provider branch: the same sequence of login, request,
                                // response check, rows and logout, using the listener client and
                                // its own request and response types.
                                NorreLio.Obberen.Common.Settings.NashuaTS.CLIGenericListener nashuaRetail = new NorreLio.Obberen.Common.Settings.NashuaTS.CLIGenericListener();
                                nashuaRetail.Url = salesHelperEntity.AirInfo.AirURL;
                                nashuaRetail.CookieContainer = salesHelperEntity.Cookie;
                                nashuaRetail.Login(salesHelperEntity.AirInfo.AirUsername, salesHelperEntity.AirInfo.AirPassword);

                                List<NorreLio.Obberen.Common.Settings.NashuaTS.VoucherRequestEntry> voucherList = new List<NorreLio.Obberen.Common.Settings.NashuaTS.VoucherRequestEntry>();
                                voucherList.Add(new NorreLio.Obberen.Common.Settings.NashuaTS.VoucherRequestEntry()
                                {
                                    VoucherCode = Convert.ToString(salesHelperEntity.SalesEntities[i].VoucherCode),
                                    Quantity = Convert.ToInt32(salesHelperEntity.SalesEntities[i].Qty)
                                });

                                var voucherOrderResponse = new NorreLio.Obberen.Common.Settings.NashuaTS.VoucherOrderResponseData();
                                // As in the first branch, a ResponseCode above zero aborts the
                                // invoice with the response message.
                                if (voucherOrderResponse.ResponseCode > 0)
                                {
                                    throw new InvalidUserOperationException(voucherOrderResponse.ResponseMessage);
                                }

                                if (voucherOrderResponse != null)
                                {
                                    foreach (var v in voucherOrderResponse.VoucherEntries)
                                    {
                                        invoiceDocDTVouchersEntities.Add(new InvoiceDocDTVouchersEntity()
                                        {
                                            InvDocID = salesHelperEntity.DocumentNumber,
                                            LineNo = i + 1,
                                            PinNumber = DecryptVoucherPin(v.Pin),
                                            ExpiryDate = Convert.ToDateTime(v.ExpiryDate),
                                            OrderNumber = voucherOrderResponse.OrderNumber,
                                            Serial1 = v.S1,
                                            Serial2 = v.S2,
                                            Serial3 = v.S3,
                                            IsPrinted = false
                                        });
                                    }
                                }

                                // Closes this provider's session after its rows are gathered.
                                nashuaRetail.Logout();

                            }
                        }

                    }

                }
                // Once all lines are built, decline tracking is recorded when the invoice is not a
                // workshop invoice, not from process invoice or process invoice convert, and
                // credit note approvals are active.
                if (!salesHelperEntity.IsWorkshop && !salesHelperEntity.IsFromProcessInvoiceOrProcessInvoiceConvert && SystemVariables.PL_IsCreditNoteApprovalsActivated)
                {
                    // The user name is passed for two parameters, along with the document number,
                    // invoice total, journal date and back-order reason code.
                    new POApproversService().DeclineTrackingDatarecordSales(salesHelperEntity.DocumentNumber, salesHelperEntity.Total, salesHelperEntity.UserName, salesHelperEntity.UserName, salesHelperEntity.JournalDate, salesHelperEntity.BackOrderReasonCode);
                }
                // Writes every collected list in one call. _invoiceDocSplitPmtList is a field this
                // method does not fill, and isInvoiceConvert is passed on so the insert can follow
                // the same path.
                InsertInvoiceDetailsRecord(invoiceDocDTEntities, invOrderDocDTPrjEntities, invoiceOrderDocDTSerialEntities,
                                            invoiceDocDTBOMSerialEntities, _invoiceDocSplitPmtList, invoiceDocDTVouchersEntities, invoiceSeialLotExtEntity, isInvoiceConvert);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
