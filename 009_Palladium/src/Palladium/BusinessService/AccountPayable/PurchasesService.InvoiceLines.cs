/*
 * Turns the purchase lines held in a PurchasesHelperEntity into invoice detail rows and writes
 * their side effects. It is one part of the PurchasesService partial class. For each line with a
 * part number it works out home and foreign currency amounts, project links, bin quantities,
 * serial or lot tracking rows, and recalculated selling prices on the part's price lists. Bin rows
 * and automatic price changes are written line by line as the loop runs. Price edits made by hand
 * on the purchase price list are applied after the loop through the UpdateInvPriceData stored
 * procedure. The collected detail, project, serial and serial/lot extension rows are handed to
 * InsertInvoiceDetailsLines only at the very end. The method also sets the
 * _isProjNotAllocAllInvoiceConvert field and uses _dBContext, _commonService and
 * _invPricelistUpdaterSetService.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using PalladiumProperties = Palladium.Common.Properties;


namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        ///  this method insert invoice detail to InvoiceDocPDT and update inventory along with serialtrancking , batch tracking
        /// </summary>
        /// <param name="purchasesHelper"></param>
        private void InvoiceDetailLines(Entities.AccountsPayable.PurchasesHelperEntity purchasesHelper, bool isInvoiceConvert)
        {
            // Any exception raised anywhere below is caught at the end and thrown again, so no
            // cleanup or partial rollback happens inside this method.
            try
            {
                // Loads every row of tblInvSerialExt into memory once, before any line is
                // processed. Later serial status checks and the choice between update and insert
                // compare against this snapshot. It shows the table as it was before this call, so
                // serials added by earlier lines of the same invoice are not in it.
                var invSerialsExtList = new ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<tblInvSerialExt>().Table().Select(x => new InvSerialExtEntity()
                {
                    PartNumber = x.strPartNumber,
                    SerialNumber = x.strSerialNumber,
                    Status = x.intStatus,
                    LocationName = x.strLocName,
                    DocID = x.strDocID,
                    Quantity = x.decQty,
                    BinId = x.lngBinID,
                }).ToList());

                // Snapshot of all lot rows, holding only part, lot number, location and bin. A lot
                // goes to the update list only when all four values match one of these rows;
                // otherwise it goes to the insert list.
                var invLotsExtList = new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table().Select(x => new InvLotExtEntity()
                {
                    PartNumber = x.strPartNumber,
                    LotNumber = x.strLotNumber,
                    LocationName = x.strLocName,
                    BinId = x.lngBinID,
                }).ToList());
                // Rows gathered over all lines and passed together to InsertInvoiceDetailsLines
                // once the loop has finished.
                var invoiceDocPdtEntity = new List<InvoiceDocPDTEntity>();
                var prjectEntity = new List<InvOrderDocPDTPrjEntity>();
                var invoiceOrderDocPDTSerialEntities = new List<InvoiceOrderDocPDTSerialEntity>();
                // Groups the tracking list and the four lot and serial update/insert lists into
                // one object for the final insert. Every list is created here so the Add calls
                // further down never meet a null list, even on conversions that add nothing to
                // some of them.
                var InvoiceSerialLotExt = new InvoiceSeialLotExtEntity();
                InvoiceSerialLotExt.SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>();
                InvoiceSerialLotExt.InvLotExtEntityForUpdate = new List<InvLotExtEntity>();
                InvoiceSerialLotExt.InvLotExtEntityForInsert = new List<InvLotExtEntity>();
                InvoiceSerialLotExt.InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>();
                InvoiceSerialLotExt.InvSerialExtEntityForInsert = new List<InvSerialExtEntity>();
                // Price changes worked out for the current line only. It is emptied after each
                // line's changes are written, so every line starts with an empty list.
                var TrackList = new List<TrackEntity>();

                // Purchase price list entries whose selling price differs from the old entry with
                // the same price list and part, that is, prices the user changed. Automatic
                // recalculation skips these price lists. Example: old list A, part P1 at 10 and
                // new list A, part P1 at 12 gives one entry; if both were 10 there would be none.
                var PodcPricelist = purchasesHelper.PurchasePriceList.Where(x => purchasesHelper.OldPurchasePriceList.Any(y => y.PriceList == x.PriceList && y.PartNumber == x.PartNumber && y.SellingPrice != x.SellingPrice)).ToList();
                // Walks the lines by index because i + 1 becomes the LineNo of every row produced
                // for that line. Lines without a part number are skipped but still use up an
                // index, so numbering can have gaps: entries 0 and 2 filled and entry 1 blank give
                // LineNo 1 and 3.
                for (int i = 0; i < purchasesHelper.PurchasesEntities.Count; i++)
                {
                    if (!string.IsNullOrEmpty(purchasesHelper.PurchasesEntities[i].PartNumber))
                    {
                        // All amounts start at zero. The F-suffixed foreign values stay zero on
                        // home-currency invoices.
                        decimal priceEaExc = 0, lineTotExc = 0, lineTaxAmt = 0, priceEaExcF = 0, lineTotExcF = 0, lineTaxAmtF = 0;
                        decimal quantity = 0;
                        string strTaxCode = string.Empty;

                        // Tax-derived amounts are used only when the line has a tax object, tax is
                        // set up, and the line is not a discount-tax line. In every other case the
                        // amounts come straight from the line's Price, Amount and Tax.
                        if (purchasesHelper.PurchasesEntities[i].TaxObject != null && !purchasesHelper.TaxNotSetup && purchasesHelper.PurchasesEntities[i].IsDiscountTAX == false)
                        {
                            // Type 1 or 11 divides by the buy quantity and every other type by the
                            // stock quantity. Outside this branch quantity stays 0, and the price
                            // list block below reads it again.
                            quantity = purchasesHelper.PurchasesEntities[i].Type == 1 || purchasesHelper.PurchasesEntities[i].Type == 11 ? purchasesHelper.PurchasesEntities[i].Qty : purchasesHelper.PurchasesEntities[i].StockQty;
                            // Ex-tax unit price is the tax object's subtotal divided by the
                            // quantity, rounded to 2 places: subtotal 100 over quantity 3 gives
                            // 33.33. A quantity of 0 makes decimal division throw
                            // DivideByZeroException.
                            decimal unitTaxEx = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnSubTotal() / quantity, 2);
                            // Home currency: the subtotal and total tax are stored as the tax
                            // object returns them, without rounding here, and the foreign copies
                            // stay zero.
                            if (!purchasesHelper.IsForeign)
                            {
                                //Home Currency
                                priceEaExc = unitTaxEx;
                                lineTotExc = ((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnSubTotal();
                                lineTaxAmt = ((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnTotalTax();
                                priceEaExcF = default(decimal);
                                lineTotExcF = default(decimal);
                                lineTaxAmtF = default(decimal);
                            }
                            else
                            {
                                //Foreign Currency
                                priceEaExc = Math.Round(unitTaxEx * purchasesHelper.ExchangeValue, 2);
                                lineTotExc = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnSubTotal() * purchasesHelper.ExchangeValue, 2);
                                lineTaxAmt = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnTotalTax() * purchasesHelper.ExchangeValue, 2);
                                priceEaExcF = Math.Round(unitTaxEx, 2);
                                lineTotExcF = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnSubTotal(), 2);
                                lineTaxAmtF = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnTotalTax(), 2);
                            }
                            // The tax code is stored only when the amounts came from the tax
                            // object.
                            strTaxCode = purchasesHelper.PurchasesEntities[i].TaxCode;

                        }
                        else
                        {
                            // Fallback path with no usable tax object: the same home/foreign
                            // split, applied to the line's own Price, Amount and Tax.
                            if (!purchasesHelper.IsForeign)
                            {
                                //Home Currency
                                priceEaExc = purchasesHelper.PurchasesEntities[i].Price;
                                lineTotExc = purchasesHelper.PurchasesEntities[i].Amount;
                                lineTaxAmt = purchasesHelper.PurchasesEntities[i].Tax;
                                priceEaExcF = default(decimal);
                                lineTotExcF = default(decimal);
                                lineTaxAmtF = default(decimal);
                            }
                            else
                            {
                                //Foreign Currency
                                priceEaExc = Math.Round(purchasesHelper.PurchasesEntities[i].Price * purchasesHelper.ExchangeValue, 2);
                                lineTotExc = Math.Round(purchasesHelper.PurchasesEntities[i].Amount * purchasesHelper.ExchangeValue, 2);
                                lineTaxAmt = Math.Round(purchasesHelper.PurchasesEntities[i].Tax * purchasesHelper.ExchangeValue, 2);
                                priceEaExcF = Math.Round(purchasesHelper.PurchasesEntities[i].Price, 2);
                                lineTotExcF = Math.Round(purchasesHelper.PurchasesEntities[i].Amount, 2);
                                lineTaxAmtF = Math.Round(purchasesHelper.PurchasesEntities[i].Tax, 2);

                            }
                            // No tax code is recorded for lines priced without a tax object.
                            strTaxCode = string.Empty;                            
                        }

                        //Home Currency
                        var LineDiscAmt = purchasesHelper.PurchasesEntities[i].Discount;
                        var EaIncTax = purchasesHelper.PurchasesEntities[i].Price;
                        var TotIncTax = purchasesHelper.PurchasesEntities[i].Amount;
                        var Currency = purchasesHelper.PL_HomeCurrencyCode;
                        var LineDiscAmtF = default(decimal);
                        var EaIncTaxF = default(decimal);
                        var TotIncTaxF = default(decimal);

                        // Foreign invoice: home fields become the raw figure times ExchangeValue,
                        // rounded to 2, and the F fields keep the raw vendor figures unrounded.
                        // Example: Discount 4 at exchange 0.8 gives LineDiscAmt 3.20 and
                        // LineDiscAmtF 4. The currency code switches to the vendor's.
                        if (purchasesHelper.IsForeign)
                        {
                            //Foreign Currency
                            LineDiscAmt = Math.Round(purchasesHelper.PurchasesEntities[i].Discount * purchasesHelper.ExchangeValue, 2);
                            EaIncTax = Math.Round(purchasesHelper.PurchasesEntities[i].Price * purchasesHelper.ExchangeValue, 2);
                            TotIncTax = Math.Round(purchasesHelper.PurchasesEntities[i].Amount * purchasesHelper.ExchangeValue, 2);
                            Currency = purchasesHelper.VendorCurrencyCode;
                            LineDiscAmtF = purchasesHelper.PurchasesEntities[i].Discount;
                            EaIncTaxF = purchasesHelper.PurchasesEntities[i].Price;
                            TotIncTaxF = purchasesHelper.PurchasesEntities[i].Amount;
                        }
                        Guid guidTransactionFieldID;
                        // The line's TransactionFieldGUID is carried over on a conversion only
                        // when IsConvertingGV is set, and otherwise only for the two
                        // invoice-process transaction types. Every other case stores Guid.Empty.
                        if (isInvoiceConvert)
                        {
                            if (purchasesHelper.IsConvertingGV)
                            {
                                guidTransactionFieldID = purchasesHelper.PurchasesEntities[i].TransactionFieldGUID;
                                // Parsing the Guid's own string form gives back the same value.
                                guidTransactionFieldID = Guid.Parse(guidTransactionFieldID.ToString());
                            }
                            else
                            {
                                guidTransactionFieldID = Guid.Empty;
                            }
                        }
                        else
                        {
                            // Both InvoieProcessTransaction and InvoicePostProcessTransaction keep
                            // the line's transaction field GUID.
                            if (purchasesHelper.TransactionType == (byte)TransactionType.InvoieProcessTransaction || purchasesHelper.TransactionType == (byte)TransactionType.InvoicePostProcessTransaction)
                            {
                                guidTransactionFieldID = purchasesHelper.PurchasesEntities[i].TransactionFieldGUID;
                                guidTransactionFieldID = Guid.Parse(guidTransactionFieldID.ToString());
                            }
                            else
                            {
                                guidTransactionFieldID = Guid.Empty;
                            }
                        }
                        // OrdPGDocID and From link the row to a source document. They are set when
                        // GRVAccrualType is 0 or when the line's PODocNo starts with "GR-".
                        // Example: GRVAccrualType 1 with PODocNo "GR-100" is linked, while
                        // GRVAccrualType 1 with a PODocNo of any other prefix gets an empty link
                        // and From false.
                        string ordPGDocID = string.Empty;
                        bool from = false;
                        if (purchasesHelper.GRVAccrualType == 0 || (!string.IsNullOrEmpty(purchasesHelper.PurchasesEntities[i].PODocNo) && purchasesHelper.PurchasesEntities[i].PODocNo.StartsWith("GR-")
                    || (purchasesHelper.GRVAccrualType == 0 && purchasesHelper.IsConvertingGV)))
                        {
                            ordPGDocID = purchasesHelper.PurchasesEntities[i].PODocNo;
                            from = true;
                        }
                        else
                        {
                            ordPGDocID = string.Empty;
                            from = false;
                        }

                        // One detail row per line. TaxObj is serialized whenever a tax object
                        // exists and tax is set up, including discount-tax lines whose amounts
                        // came from the fallback path. Extended is read through .Length, so it
                        // must not be null. LineNo is i + 1, matching the project, bin and serial
                        // rows below.
                        invoiceDocPdtEntity.Add(new InvoiceDocPDTEntity
                        {
                            InvPDocID = purchasesHelper.DocumentNumber,
                            LineNo = i + 1,
                            PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                            Location = purchasesHelper.PurchasesEntities[i].Location,
                            PartDesc = purchasesHelper.PurchasesEntities[i].Description,
                            BuyQty = purchasesHelper.PurchasesEntities[i].Qty,
                            BuyUnit = purchasesHelper.PurchasesEntities[i].Unit,
                            StockQty = purchasesHelper.PurchasesEntities[i].StockQty,
                            StockUnit = purchasesHelper.PurchasesEntities[i].StockUnit,
                            Type = purchasesHelper.PurchasesEntities[i].Type,
                            PriceEaExc = priceEaExc,
                            LineTotExc = lineTotExc,
                            LineTaxAmt = lineTaxAmt,
                            TaxCode = strTaxCode,
                            EaIncTax = EaIncTax,
                            TotIncTax = TotIncTax,
                            TaxObj = ((purchasesHelper.PurchasesEntities[i].TaxObject != null && !purchasesHelper.TaxNotSetup) ? NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)) : null),
                            Currency = Currency,
                            IsForeign = purchasesHelper.IsForeign,
                            PriceEaExcF = priceEaExcF,
                            LineTotExcF = lineTotExcF,
                            LineTaxAmtF = lineTaxAmtF,
                            EaIncTaxF = EaIncTaxF,
                            TotIncTaxF = TotIncTaxF,
                            InvField1 = purchasesHelper.PurchasesEntities[i].Inv1,
                            InvField2 = purchasesHelper.PurchasesEntities[i].Inv2,
                            InvField3 = purchasesHelper.PurchasesEntities[i].Inv3,
                            InvField4 = purchasesHelper.PurchasesEntities[i].Inv4,
                            InvField5 = purchasesHelper.PurchasesEntities[i].Inv5,
                            InvField6 = purchasesHelper.PurchasesEntities[i].Inv6,
                            LineField1 = purchasesHelper.PurchasesEntities[i].Line1,
                            LineField2 = purchasesHelper.PurchasesEntities[i].Line2,
                            LineField3 = purchasesHelper.PurchasesEntities[i].Line3,
                            LineField4 = purchasesHelper.PurchasesEntities[i].Line4,
                            LineField5 = purchasesHelper.PurchasesEntities[i].Line5,
                            LineField6 = purchasesHelper.PurchasesEntities[i].Line6,
                            LineField7 = purchasesHelper.PurchasesEntities[i].Line7,
                            LineField8 = purchasesHelper.PurchasesEntities[i].Line8,
                            LineField9 = purchasesHelper.PurchasesEntities[i].Line9,
                            LineField10 = purchasesHelper.PurchasesEntities[i].Line10,
                            LineField11 = purchasesHelper.PurchasesEntities[i].Line11,
                            LineField12 = purchasesHelper.PurchasesEntities[i].Line12,
                            LineDiscPerc = purchasesHelper.PurchasesEntities[i].DiscountPercentage,
                            LineDiscAmt = LineDiscAmt,
                            LineDiscAmtF = LineDiscAmtF,
                            DiscountTax = purchasesHelper.PurchasesEntities[i].IsDiscountTAX,
                            OrdSODocID = purchasesHelper.PurchasesEntities[i].SODocNum,
                            PartExtendedDesc = purchasesHelper.PurchasesEntities[i].Extended.Length == 0 ? "" : purchasesHelper.PurchasesEntities[i].Extended,
                            ItemWeight = purchasesHelper.PurchasesEntities[i].ItemWeight,
                            VolumetricWeight = purchasesHelper.PurchasesEntities[i].VolumetricWeight,
                            TransactionFieldID = guidTransactionFieldID,
                            From = from,
                            OrdPGDocID = ordPGDocID,
                            OrdPGDocItemLineNo = purchasesHelper.PurchasesEntities[i].GRVDocItemLineNo

                        });

                        // A project row is added only for lines naming a project. A line without
                        // one sets the service field _isProjNotAllocAllInvoiceConvert to true and
                        // copies it to the helper. This method never sets the field back to false,
                        // so once set it stays true for later lines and later calls on the same
                        // service instance.
                        if (!string.IsNullOrEmpty(purchasesHelper.PurchasesEntities[i].ProjectName))
                        {
                            prjectEntity.Add(new InvOrderDocPDTPrjEntity
                            {
                                InvPDocID = purchasesHelper.DocumentNumber,
                                LineNo = i + 1,
                                ProjNumber = purchasesHelper.PurchasesEntities[i].ProjectName,
                            });
                        }
                        else
                        {
                            if (!_isProjNotAllocAllInvoiceConvert)
                                _isProjNotAllocAllInvoiceConvert = true;
                            purchasesHelper.IsProjNotAllocAll = _isProjNotAllocAllInvoiceConvert;
                        }
                        // Bin allocations belong to a purchase line through RowId, not through the
                        // line index.
                        var rowId = purchasesHelper.PurchasesEntities[i].RowId;
                        var listinvbinextexists = purchasesHelper.ListInvBinExtRowid.Where(x => x.RowId == rowId).ToList();

                        if (listinvbinextexists != null && listinvbinextexists.Count > 0)
                        {
                            List<InvDocDTBinEntity> invDocDTBinEntities;
                            invDocDTBinEntities = new List<InvDocDTBinEntity>();
                            foreach (var item in listinvbinextexists)
                            {
                                // Allocations with zero issue quantity produce no bin row.
                                if (item.IssueQty != 0)
                                {
                                    decimal binQty = 0;
                                    // Sign of the bin quantity: conversions keep IssueQty as it
                                    // is. InvoicePostProcessTransaction always stores it as
                                    // negative, so 5 becomes -5 and -5 stays -5. Other transaction
                                    // types keep it as it is.
                                    if (isInvoiceConvert)
                                    {
                                        binQty = item.IssueQty;
                                    }
                                    else
                                    {
                                        if (purchasesHelper.TransactionType == (byte)TransactionType.InvoicePostProcessTransaction)
                                        {
                                            //There is not need to increasr the qty for credit note
                                            binQty = item.IssueQty < 0 ? item.IssueQty : (-item.IssueQty);
                                        }
                                        else
                                            binQty = item.IssueQty;
                                    }

                                    InvDocDTBinEntity invDocDTBinEntity = new InvDocDTBinEntity();
                                    invDocDTBinEntity.DocId = purchasesHelper.DocumentNumber;
                                    invDocDTBinEntity.LineNo = i + 1;
                                    invDocDTBinEntity.BinId = item.BinId;
                                    invDocDTBinEntity.Qty = binQty;
                                    invDocDTBinEntities.Add(invDocDTBinEntity);
                                }

                            }
                            // Bin rows are saved for each line as soon as they are built, ahead of
                            // the batch insert at the end. If every allocation had zero quantity,
                            // an empty list is passed. An exception on a later line does not undo
                            // these calls here.
                            _commonService.SaveInvoiceDocPBin(invDocDTBinEntities);
                        }

                        // Serial and lot handling runs only for serial-tracked items that carry
                        // user-entered serial or lot records.
                        if (purchasesHelper.PurchasesEntities[i].IsInventorySerial)
                        {
                            if (purchasesHelper.PurchasesEntities[i].UserData != null)
                            {
                                List<SerialNumberEntity> serialUserData = new List<SerialNumberEntity>();
                                serialUserData = purchasesHelper.PurchasesEntities[i].UserData;
                                for (int j = 0; j < serialUserData.Count; j++)
                                {
                                    // One invoice serial row per entered record, added before any
                                    // validation below. ExpiryDate is null whenever
                                    // IsExpiryDateExists is false, and the bin id is stored as
                                    // text.
                                    invoiceOrderDocPDTSerialEntities.Add(new InvoiceOrderDocPDTSerialEntity()
                                    {
                                        InvPDocID = purchasesHelper.DocumentNumber,
                                        LineNo = i + 1,
                                        Qty = serialUserData[j].Quantity,
                                        Unit = serialUserData[j].Unit,
                                        SerialNumber = serialUserData[j].SerialNumber,
                                        IsExpiryDate = serialUserData[j].IsExpiryDateExists,
                                        ExpiryDate = !serialUserData[j].IsExpiryDateExists ? (DateTime?)null : serialUserData[j].ExpiryDate,
                                        SerialLotType = serialUserData[j].SerialLotType,
                                        BinID = serialUserData[j].BinId.ToString()
                                    });

                                    //invoice convert
                                    if (isInvoiceConvert)
                                    {
                                        #region ConvertInvoiveAdjustSerial

                                        // Status for conversions depends only on the sign of the
                                        // line Qty: Qty -3 gives 2 and Qty 3 gives 1.
                                        byte newStatus = 0;
                                        //Item direction  is out then status 2=Out,And if Item is Credit then 1=In.
                                        //But withis credit index is below zero or 0. For credit then 1=In And for Out 2=Out 
                                        newStatus = Convert.ToByte(purchasesHelper.PurchasesEntities[i].Qty < 0 ? 2 : 1);

                                        // Validation applies only to serials (SerialLotType 0)
                                        // that already exist in the snapshot for this part. Lots
                                        // are never checked here.
                                        if (serialUserData[j].SerialLotType == 0 && invSerialsExtList != null && invSerialsExtList.Count > 0)
                                        {
                                            var invSerialsExt = invSerialsExtList.FirstOrDefault(x => x.PartNumber == purchasesHelper.PurchasesEntities[i].PartNumber && x.SerialNumber == serialUserData[j].SerialNumber);

                                            if (invSerialsExt != null)
                                            {
                                                // When converting GV, a serial whose stored status
                                                // differs and whose stored DocID is non-empty and
                                                // does not contain "GR-" is skipped with continue.
                                                // Its invoice serial row from above remains, but it
                                                // gets no tracking or extension rows.
                                                if (purchasesHelper.IsConvertingGV)
                                                {
                                                    //New GV Items
                                                    if (newStatus.ToString().CompareTo(invSerialsExt.Status.ToString()) != 0 && !string.IsNullOrEmpty(invSerialsExt.DocID) && !invSerialsExt.DocID.Contains("GR-"))
                                                        continue;
                                                }
                                                // Rejects the whole invoice if the serial already
                                                // has the target status, for example already 1 and
                                                // being set to 1 again, or if it sits at a different
                                                // location from the line.
                                                if (newStatus == invSerialsExt.Status || string.Compare(purchasesHelper.PurchasesEntities[i].Location, invSerialsExt.LocationName) != 0)
                                                    throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialUserData[j].SerialNumber));
                                            }
                                        }


                                        // Extension quantity: on a negative line, lots get the
                                        // record quantity negated and serials get 0, so a serial's
                                        // count is not reduced. Example: a lot record of 4 on a
                                        // line of Qty -4 gives -4, and a serial record gives 0. On
                                        // a line of zero or positive Qty the record quantity is
                                        // used as entered.
                                        var qty = default(decimal);
                                        if (purchasesHelper.PurchasesEntities[i].Qty < 0)
                                        {
                                            qty = serialUserData[j].SerialLotType == 1 ? (serialUserData[j].Quantity * -1) : 0;
                                        }
                                        else
                                        {
                                            qty = serialUserData[j].Quantity;
                                        }


                                        // The tracking row always has Type 1 and the raw record
                                        // quantity whatever the line's sign. Direction is carried
                                        // only by Status. BinId is converted to long, so the
                                        // record's bin id must be numeric.
                                        InvoiceSerialLotExt.SerialNumberTrackingEntity.Add(new SerialNumberTrackingEntity()
                                        {
                                            PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                            SerialNumber = serialUserData[j].SerialNumber,
                                            UserName = purchasesHelper.UserName,
                                            UpdatedDate = DateTime.Today,
                                            Type = 1,//In       
                                            DocID = purchasesHelper.DocumentNumber,
                                            LineNo = i + 1,
                                            Qty = serialUserData[j].Quantity,
                                            Location = purchasesHelper.PurchasesEntities[i].Location,
                                            Status = newStatus,
                                            ExpiryDate = (DateTime?)serialUserData[j].ExpiryDate,
                                            Isexpired = serialUserData[j].IsExpiryDateExists,
                                            BinId = Convert.ToInt64(serialUserData[j].BinId)
                                        });



                                        // Lots (SerialLotType 1) update an existing row only on an
                                        // exact part, lot, location and bin match; otherwise a new
                                        // lot row is inserted. On this conversion path the
                                        // inserted row's Quantity comes from the line's Qty, while
                                        // the update row uses the signed qty worked out above.
                                        if (serialUserData[j].SerialLotType == 1)
                                        {
                                            if (invLotsExtList.Where(x => x.PartNumber == purchasesHelper.PurchasesEntities[i].PartNumber && x.LotNumber == serialUserData[j].SerialNumber && x.LocationName == purchasesHelper.PurchasesEntities[i].Location && x.BinId == Convert.ToInt64(serialUserData[j].BinId)).Count() > 0)
                                            {
                                                InvoiceSerialLotExt.InvLotExtEntityForUpdate.Add(new InvLotExtEntity()
                                                {
                                                    //For GD quantity is in -ve sign yhen issuing
                                                    Quantity = qty,
                                                    UpdatedDate = DateTime.Today,
                                                    PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                    LotNumber = serialUserData[j].SerialNumber,
                                                    LocationName = purchasesHelper.PurchasesEntities[i].Location,
                                                    ExpiryDate = (DateTime?)serialUserData[j].ExpiryDate,
                                                    IsExpiryDate = serialUserData[j].ExpiryDate == null ? false : true,
                                                    BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                });
                                            }
                                            else
                                            {
                                                InvoiceSerialLotExt.InvLotExtEntityForInsert.Add(new InvLotExtEntity()
                                                {
                                                    PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                    LotNumber = serialUserData[j].SerialNumber,
                                                    LocationName = purchasesHelper.PurchasesEntities[i].Location,
                                                    Quantity = purchasesHelper.PurchasesEntities[i].Qty,
                                                    ExpiryDate = (DateTime?)serialUserData[j].ExpiryDate,
                                                    IsExpiryDate = serialUserData[j].ExpiryDate == null ? false : true,
                                                    UpdatedDate = DateTime.Now,
                                                    BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                });

                                            }

                                        }
                                        else
                                        {
                                            // Serials are matched on part and serial number only,
                                            // at any location. A match goes to the update list
                                            // with the new status and document, and no match
                                            // inserts a new serial row that includes its dimension
                                            // when one exists.
                                            if (invSerialsExtList.Where(x => x.PartNumber == purchasesHelper.PurchasesEntities[i].PartNumber && x.SerialNumber == serialUserData[j].SerialNumber).Count() > 0)
                                            {
                                                InvoiceSerialLotExt.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity()
                                                {
                                                    //For GD quantity is in -ve sign yhen issuing
                                                    Quantity = qty,
                                                    UpdatedDate = DateTime.Today,
                                                    PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                    DocID = purchasesHelper.DocumentNumber,
                                                    Status = newStatus,
                                                    SerialNumber = serialUserData[j].SerialNumber,
                                                    LocationName = purchasesHelper.PurchasesEntities[i].Location,
                                                    BinId = Convert.ToInt64(serialUserData[j].BinId)

                                                });
                                            }
                                            else
                                            {
                                                InvoiceSerialLotExt.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity()
                                                {
                                                    //For GD Quantity should be -ve
                                                    Quantity = qty,
                                                    UpdatedDate = DateTime.Today,
                                                    PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                    DocID = purchasesHelper.DocumentNumber,
                                                    Status = newStatus,
                                                    SerialNumber = serialUserData[j].SerialNumber,
                                                    LocationName = purchasesHelper.PurchasesEntities[i].Location,
                                                    IsDimensionExist = serialUserData[j].IsDimensionExists,
                                                    Dimension = serialUserData[j].IsDimensionExists ? serialUserData[j].Dimension : string.Empty,
                                                    BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                });
                                            }
                                        }

                                        #endregion Update Inventory Serial/Batch Number

                                    }

                                    // On a non-conversion invoice, records that already carry a
                                    // LastDoc get no tracking or extension rows. Only records with
                                    // an empty or null LastDoc are processed.
                                    if (!isInvoiceConvert)
                                    {
                                        if (string.IsNullOrEmpty(serialUserData[j].LastDoc) || serialUserData[j].LastDoc.Length == 0)
                                        {
                                            #region UpdateInventorySerialLotNumber

                                            // Here the credit button also forces status 2, as does
                                            // a negative Qty. Example: the credit button on a line
                                            // of Qty 5 gives 2.
                                            int newAdjStatus = 0;
                                            newAdjStatus = Convert.ToInt32(purchasesHelper.IsCreditBtnSelected || purchasesHelper.PurchasesEntities[i].Qty < 0 ? 2 : 1);

                                            if (serialUserData[j].SerialLotType == 0 && invSerialsExtList != null && invSerialsExtList.Count > 0)
                                            {
                                                var invSerialsExt = invSerialsExtList.FirstOrDefault(x => x.PartNumber == purchasesHelper.PurchasesEntities[i].PartNumber && x.SerialNumber == serialUserData[j].SerialNumber);

                                                if (invSerialsExt != null)
                                                {
                                                    // The serial is rejected if it already has the
                                                    // target status. A different location rejects it
                                                    // only when the line Qty is zero or positive, so
                                                    // negative lines may take a serial from another
                                                    // location.
                                                    if (newAdjStatus == invSerialsExt.Status || (string.Compare(purchasesHelper.PurchasesEntities[i].Location, invSerialsExt.LocationName) != 0 && purchasesHelper.PurchasesEntities[i].Qty >= 0))
                                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialUserData[j].SerialNumber));
                                                }
                                            }

                                            var qty = default(decimal);


                                            var newStatus = 0;

                                            // Works out the same status decision again, together
                                            // with the signed extension quantity. Example: the
                                            // credit button on a lot record of 5 gives status 2
                                            // and qty -5, while a serial record in the same case
                                            // gives qty 0.
                                            if (purchasesHelper.IsCreditBtnSelected || purchasesHelper.PurchasesEntities[i].Qty < 0)
                                            {
                                                newStatus = 2;
                                                qty = serialUserData[j].SerialLotType == 1 ? (serialUserData[j].Quantity * -1) : 0;
                                            }
                                            else
                                            {
                                                newStatus = 1;
                                                qty = serialUserData[j].Quantity;
                                            }

                                            // Tracking row as in the conversion path: Type 1, the
                                            // raw record quantity, and the direction held in
                                            // Status.
                                            InvoiceSerialLotExt.SerialNumberTrackingEntity.Add(new SerialNumberTrackingEntity()
                                            {
                                                PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                SerialNumber = serialUserData[j].SerialNumber,
                                                UserName = purchasesHelper.UserName,
                                                UpdatedDate = DateTime.Today,
                                                Type = 1,//In      
                                                DocID = purchasesHelper.DocumentNumber,
                                                LineNo = i + 1,
                                                Qty = serialUserData[j].Quantity,
                                                Location = purchasesHelper.PurchasesEntities[i].Location,
                                                Status = (byte)newAdjStatus,
                                                ExpiryDate = (DateTime?)serialUserData[j].ExpiryDate,
                                                Isexpired = serialUserData[j].IsExpiryDateExists,
                                                BinId = Convert.ToInt64(serialUserData[j].BinId)
                                            });



                                            // On this path the lot insert row uses the signed qty.
                                            // The update row carries no expiry fields, so an
                                            // existing lot's expiry is left as whatever the final
                                            // insert does with empty values.
                                            if (serialUserData[j].SerialLotType == 1)
                                            {
                                                if (invLotsExtList.Where(x => x.PartNumber == purchasesHelper.PurchasesEntities[i].PartNumber && x.LotNumber == serialUserData[j].SerialNumber && x.LocationName == purchasesHelper.PurchasesEntities[i].Location && x.BinId == Convert.ToInt64(serialUserData[j].BinId)).Count() > 0)
                                                {
                                                    InvoiceSerialLotExt.InvLotExtEntityForUpdate.Add(new InvLotExtEntity()
                                                    {
                                                        //For GD quantity is in -ve sign yhen issuing
                                                        Quantity = qty,
                                                        UpdatedDate = DateTime.Now,
                                                        PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                        LotNumber = serialUserData[j].SerialNumber,
                                                        LocationName = purchasesHelper.PurchasesEntities[i].Location,
                                                        BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                    });
                                                }
                                                else
                                                {
                                                    InvoiceSerialLotExt.InvLotExtEntityForInsert.Add(new InvLotExtEntity()
                                                    {
                                                        PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                        LotNumber = serialUserData[j].SerialNumber,
                                                        LocationName = purchasesHelper.PurchasesEntities[i].Location,
                                                        Quantity = qty,
                                                        ExpiryDate = (DateTime?)serialUserData[j].ExpiryDate,
                                                        IsExpiryDate = serialUserData[j].ExpiryDate == null ? false : true,
                                                        UpdatedDate = DateTime.Now,
                                                        BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                    });
                                                }
                                            }
                                            else
                                            {
                                                // The serial update row here includes the dimension
                                                // but no BinId. The insert row includes both.
                                                if (invSerialsExtList.Where(x => x.PartNumber == purchasesHelper.PurchasesEntities[i].PartNumber && x.SerialNumber == serialUserData[j].SerialNumber).Count() > 0)
                                                {
                                                    InvoiceSerialLotExt.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity()
                                                    {
                                                        //For GD quantity is in -ve sign yhen issuing
                                                        Quantity = qty,
                                                        UpdatedDate = DateTime.Now,
                                                        PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                        DocID = purchasesHelper.DocumentNumber,
                                                        Status = newStatus,
                                                        SerialNumber = serialUserData[j].SerialNumber,
                                                        LocationName = purchasesHelper.PurchasesEntities[i].Location,

                                                        IsDimensionExist = serialUserData[j].IsDimensionExists,
                                                        Dimension = serialUserData[j].IsDimensionExists ? serialUserData[j].Dimension : string.Empty,
                                                    });
                                                }
                                                else
                                                {
                                                    InvoiceSerialLotExt.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity()
                                                    {
                                                        //For GD Quantity should be -ve
                                                        Quantity = qty,
                                                        UpdatedDate = DateTime.Now,
                                                        PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber,
                                                        DocID = purchasesHelper.DocumentNumber,
                                                        Status = newStatus,
                                                        SerialNumber = serialUserData[j].SerialNumber,
                                                        LocationName = purchasesHelper.PurchasesEntities[i].Location,

                                                        IsDimensionExist = serialUserData[j].IsDimensionExists,
                                                        Dimension = serialUserData[j].IsDimensionExists ? serialUserData[j].Dimension : string.Empty,
                                                        BinId = Convert.ToInt64(serialUserData[j].BinId)
                                                    });
                                                }
                                            }



                                            #endregion

                                        }

                                    }



                                }
                                // After all of a line's records are processed, the next lot number
                                // is updated, and only for InvoieProcessTransaction. It receives
                                // the line's full record list.
                                if (purchasesHelper.TransactionType == (byte)TransactionType.InvoieProcessTransaction)
                                    UpdateNextLotNumber(serialUserData);
                            }
                        }
                        // Selling price recalculation runs for every line with a part number,
                        // serial-tracked or not, over all price list details returned for that
                        // part.
                        var invPricelistsDetails = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPriceListDataForUpdatePriceList(purchasesHelper.PurchasesEntities[i].PartNumber));
                        foreach (var item in invPricelistsDetails)
                        {
                            // Stamps the part number on each detail, because the child link
                            // lookups below read item.PartNumber.
                            item.PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber;
                            // Price lists the user edited by hand on this invoice, matched by
                            // price list name and price base id with a non-zero price, are left
                            // alone here. Their new prices are written after the loop.
                            if (!PodcPricelist.Any(x => (x.PriceList == item.Pricelist) && (x.uidPriceBasedID == item.PriceBaseId.ToString()) && x.SellingPrice != 0 ))
                            {
                                decimal taxRate = 0;
                                decimal currentSellIn = 0;
                                decimal netUnitPriceEx = 0;
                                decimal currentAmt = 0;
                                var priceChanged = false;
                                // Only price lists flagged to follow purchase cost are
                                // recalculated. The tax rate is turned from a percentage into a
                                // fraction: 15 becomes 0.15.
                                if (item.IsUpdateSellingPrice == true)
                                {
                                    currentAmt = item.SellingPrice;
                                    taxRate = (item.TaxRate == 0) ? 0 : item.TaxRate / 100;
                                    //Set Purchase price
                                    if (purchasesHelper.PurchasesEntities[i].TaxObject != null && !purchasesHelper.TaxCodes.TaxNotSetup && purchasesHelper.PurchasesEntities[i].IsDiscountTAX == false)
                                    {
                                        decimal unitTaxEx;
                                        unitTaxEx = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)(purchasesHelper.PurchasesEntities[i].TaxObject)).ReturnSubTotal() / quantity, 2);
                                        currentSellIn = purchasesHelper.IsForeign == false ? unitTaxEx : Math.Round(unitTaxEx * purchasesHelper.ExchangeValue, 2);
                                    }
                                    else
                                    {
                                        // Without a tax object the buy price is divided by
                                        // BuyToStock to give a stock-unit price, and foreign
                                        // prices are converted and rounded to 2. Example: price 24
                                        // and BuyToStock 12 give 2; in foreign currency at
                                        // exchange 1.5 they give 3.00.
                                        currentSellIn = purchasesHelper.IsForeign == false ? (purchasesHelper.PurchasesEntities[i].Price) / purchasesHelper.PurchasesEntities[i].BuyToStock : Math.Round((purchasesHelper.PurchasesEntities[i].Price) / purchasesHelper.PurchasesEntities[i].BuyToStock * purchasesHelper.ExchangeValue, 2);
                                    }

                                    decimal markupper = 0;

                                    string priceLevel = string.Empty;
                                    decimal newSellingPrice = 0;

                                    // The markup source depends on the price list type. LocalFix
                                    // uses its own MarkupPer, and ConpanyFix reads the first row
                                    // of a link-details lookup, taking both its markup and its
                                    // price level. Any other type leaves markup at 0, so no new
                                    // price is computed for it.
                                    switch ((PricelistType)item.PricelistType)
                                    {
                                        case PricelistType.LocalFix:

                                            markupper = item.MarkupPer / 100;
                                            break;
                                        case PricelistType.ConpanyFix:
                                            var invPriceDetails = new PricelistDetailsEntity();
                                            invPriceDetails.PriceBaseId = item.PriceBaseId;
                                            invPriceDetails.Pricelist = item.Pricelist;
                                            invPriceDetails.PartNumber = purchasesHelper.PurchasesEntities[i].PartNumber;
                                            invPriceDetails.PriceLevelTypeFixed = "Fixed %";
                                            invPriceDetails.SpecificItemsFixedPer = 2;
                                            invPriceDetails.AllItemsFixedPer = 4;


                                            var companyFixdc = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(invPriceDetails, false));
                                            if (companyFixdc.Count > 0)
                                            {
                                                if (companyFixdc[0].MarkupPrice != null && companyFixdc[0].PriceLevel != null)
                                                {
                                                    markupper = (Convert.ToDecimal(companyFixdc[0].MarkupPrice)) / 100;
                                                    priceLevel = companyFixdc[0].PriceLevel;
                                                }
                                            }
                                            break;
                                    }

                                    // New price = (1 ± markup) × cost / BuyToStock ×
                                    // SellFromStock. A blank price level or "Increase" adds the
                                    // markup, and any other level subtracts it. Example: cost 10,
                                    // BuyToStock 1, SellFromStock 1 and markup 0.25 give 12.5 when
                                    // increasing and 7.5 when decreasing.
                                    if (markupper != 0)
                                    {
                                        if (String.IsNullOrWhiteSpace(priceLevel) || priceLevel == "Increase")
                                            newSellingPrice = (1 + markupper) * (currentSellIn / purchasesHelper.PurchasesEntities[i].BuyToStock * item.SellFromStock);
                                        else
                                            newSellingPrice = (1 - markupper) * (currentSellIn / purchasesHelper.PurchasesEntities[i].BuyToStock * item.SellFromStock);

                                        // Tax-inclusive price lists add tax after the markup: 12.5
                                        // × 1.15 = 14.375.
                                        if (item.IsPriceIncl == true)
                                            newSellingPrice = newSellingPrice * (1 + taxRate);

                                        //Round the selling price
                                        switch ((mEnums.PL_InvPricelistRoundPrices)item.RoundPrice)
                                        {
                                            // The NoRound case still rounds to whole units: 14.375
                                            // becomes 14. Enum values with no case here leave the
                                            // price unrounded.
                                            case mEnums.PL_InvPricelistRoundPrices.NoRound:
                                                newSellingPrice = Math.Round(newSellingPrice, 0);
                                                break;
                                            // Rounds to 2 places first, then to the nearest 0.05.
                                            // Example: 14.375 becomes 14.38 under to-even
                                            // rounding, 14.38 / 0.05 = 287.6 rounds to 288, and
                                            // 288 × 0.05 gives 14.40.
                                            case mEnums.PL_InvPricelistRoundPrices.nD0o05:
                                                //round to nearest 0.05
                                                newSellingPrice = Math.Round(newSellingPrice, 2);
                                                newSellingPrice = Math.Round(newSellingPrice / 0.05m, 0) * 0.05m;
                                                break;
                                            case mEnums.PL_InvPricelistRoundPrices.n2DP:
                                                //round to 2 decimal places only
                                                newSellingPrice = Math.Round(newSellingPrice, 2);
                                                break;
                                            case mEnums.PL_InvPricelistRoundPrices.n4DP:
                                                //round to 4 decimal places only
                                                newSellingPrice = Math.Round(newSellingPrice, 4);
                                                break;
                                            // Nearest 0.5, same method: 14.38 / 0.5 = 28.76 rounds
                                            // to 29, giving 14.50.
                                            case mEnums.PL_InvPricelistRoundPrices.n0p50:
                                                //round to nearest 0.5
                                                newSellingPrice = Math.Round(newSellingPrice, 2);
                                                newSellingPrice = Math.Round(newSellingPrice / 0.50m, 0) * 0.50m;
                                                break;
                                        }

                                        // A change is recorded when the price goes up, or goes
                                        // down on a price list not limited to increases. An equal
                                        // price records nothing. Example: current 14 and new 14.40
                                        // are tracked, and so is new 13.50 unless
                                        // IsOnlySellingPriceIncrease is set.
                                        if ((newSellingPrice < currentAmt && !item.IsOnlySellingPriceIncrease) || newSellingPrice > currentAmt)
                                        {
                                            var pricelistTracking = new TrackEntity();
                                            pricelistTracking.PriceFrom = (decimal)currentAmt;
                                            pricelistTracking.Pricelist = item.Pricelist;
                                            pricelistTracking.PriceTo = (decimal)newSellingPrice;
                                            pricelistTracking.PriceGuid = item.PriceBaseId;
                                            TrackList.Add(pricelistTracking);
                                            priceChanged = true;
                                        }
                                        // Linked child price lists are recalculated only under
                                        // these three parent types.
                                        if (item.PricelistType == (int)Common.Enums.PricelistType.LocalFix || item.PricelistType == (int)Common.Enums.PricelistType.LocalMarkup || item.PricelistType == (int)Common.Enums.PricelistType.ConpanyFix)
                                        {

                                            var invLevelLink = new List<PricelistDetailsEntity>();
                                            List<Guid> PricelistGuid = new List<Guid>();
                                            PricelistGuid.Add(item.PriceBaseId);
                                            if (PricelistGuid.Count > 0)
                                            {
                                                // Walks the link tree level by level. It gathers
                                                // every detail whose uidLinkPricelisId points at the
                                                // current level, then moves down to those details'
                                                // ids. Example: A links B and C, and B links D, so
                                                // invLevelLink becomes B, C, D in that order.
                                                while (invPricelistsDetails.Any(x => PricelistGuid.Contains(x.uidLinkPricelisId)))
                                                {
                                                    List<PricelistDetailsEntity> Details = new List<PricelistDetailsEntity>(invPricelistsDetails.Where(x => PricelistGuid.Contains(x.uidLinkPricelisId)));
                                                    PricelistGuid.Clear();
                                                    foreach (var item1 in Details)
                                                    {
                                                        invLevelLink.Add(item1);
                                                        PricelistGuid.Add(item1.PriceBaseId);
                                                    }
                                                }
                                            }

                                            decimal chaildmarkupper = 0;
                                            decimal newChildSellingPrice = 0;
                                            // Holds the same set of user-edited prices as
                                            // PodcPricelist, worked out again for each parent
                                            // price list.
                                            var Pricelist = new List<PurchasePriceEntity>(purchasesHelper.PurchasePriceList.Where(x => purchasesHelper.OldPurchasePriceList.Any(y => y.PriceList == x.PriceList && y.PartNumber == x.PartNumber && y.SellingPrice != x.SellingPrice)).ToList());
                                            if (invLevelLink.Count > 0)
                                            {
                                                foreach (var Details in invLevelLink)
                                                {
                                                    // Children use the parent's new price as their base
                                                    // when the parent changed, and the parent's current
                                                    // price otherwise. Because currentAmt is not
                                                    // reassigned from child results, a grandchild such
                                                    // as D is based on A's price, not B's.
                                                    currentAmt = priceChanged == true ? newSellingPrice : (decimal)currentAmt;
                                                    // Children that the user edited by hand, or that are
                                                    // not flagged to update, are skipped.
                                                    if (!Pricelist.Any(x => (x.PriceList == Details.Pricelist) && (x.uidPriceBasedID == Details.PriceBaseId.ToString()) && x.SellingPrice != 0 ) && Details.IsUpdateSellingPrice)
                                                    {
                                                        // If the user edited the price of the price list
                                                        // this child links to, that edited price is the
                                                        // base. Otherwise the parent's price from above is.
                                                        var invDetails = Pricelist.FirstOrDefault(x => x.uidPriceBasedID == Details.uidLinkPricelisId.ToString());
                                                        if (invDetails == null)
                                                            currentSellIn = (decimal)currentAmt;
                                                        else
                                                            currentSellIn = invDetails.SellingPrice;
                                                        // The child's current price is kept for the change
                                                        // comparison. Its tax rate is turned into a
                                                        // fraction, 15 becoming 0.15.
                                                        netUnitPriceEx = Details.SellingPrice;
                                                        taxRate = Details.TaxRate;
                                                        if (taxRate != 0)
                                                            taxRate = taxRate / 100;
                                                        chaildmarkupper = 0;
                                                        var invPriceDetails = new PricelistDetailsEntity();
                                                        invPriceDetails.PriceBaseId = Details.PriceBaseId;
                                                        invPriceDetails.Pricelist = Details.Pricelist;
                                                        invPriceDetails.PartNumber = item.PartNumber;
                                                        invPriceDetails.PriceLevelTypeFixed = "Fixed %";
                                                        invPriceDetails.SpecificItemsFixedPer = 2;
                                                        invPriceDetails.AllItemsFixedPer = 4;

                                                        // ParentMarkup looks up link details with the flag
                                                        // true and CompanyMarkup with false. Any other child
                                                        // type keeps a zero markup and gets no new price.
                                                        switch ((PricelistType)Details.PricelistType)
                                                        {

                                                            case PricelistType.ParentMarkup:


                                                                var parentMarkupdc = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(invPriceDetails, true));
                                                                if (parentMarkupdc.Count > 0)
                                                                {
                                                                    if (parentMarkupdc[0].MarkupPrice != null && parentMarkupdc[0].PriceLevel != null)
                                                                    {
                                                                        chaildmarkupper = (Convert.ToDecimal(parentMarkupdc[0].MarkupPrice)) / 100;
                                                                        priceLevel = parentMarkupdc[0].PriceLevel;
                                                                    }
                                                                }
                                                                break;
                                                            case PricelistType.CompanyMarkup:

                                                                var companyMarkupdc = new List<PricelistDetailsEntity>(_invPricelistUpdaterSetService.GetPricelistsLinkDetails(invPriceDetails, false));
                                                                if (companyMarkupdc.Count > 0)
                                                                {
                                                                    if (companyMarkupdc[0].MarkupPrice != null && companyMarkupdc[0].PriceLevel != null)
                                                                    {
                                                                        chaildmarkupper = (Convert.ToDecimal(companyMarkupdc[0].MarkupPrice)) / 100;
                                                                        priceLevel = companyMarkupdc[0].PriceLevel;
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                        // Same formula, tax step and rounding as the parent,
                                                        // using the child's SellFromStock and RoundPrice.
                                                        // Example: base 14.40, markup 0.10 Increase and
                                                        // BuyToStock = SellFromStock = 1 give 15.84, which
                                                        // 0.05 rounding turns into 15.85.
                                                        if (chaildmarkupper != 0)
                                                        {

                                                            if (String.IsNullOrWhiteSpace(priceLevel) || priceLevel == "Increase")
                                                                newChildSellingPrice = (1 + chaildmarkupper) * (currentSellIn / purchasesHelper.PurchasesEntities[i].BuyToStock * Details.SellFromStock);
                                                            else
                                                                newChildSellingPrice = (1 - chaildmarkupper) * (currentSellIn / purchasesHelper.PurchasesEntities[i].BuyToStock * Details.SellFromStock);

                                                            if (Details.IsPriceIncl == true)
                                                                newChildSellingPrice = newChildSellingPrice * (1 + taxRate);

                                                            //Round the selling price
                                                            switch ((mEnums.PL_InvPricelistRoundPrices)Details.RoundPrice)
                                                            {
                                                                case mEnums.PL_InvPricelistRoundPrices.NoRound:
                                                                    newChildSellingPrice = Math.Round(newChildSellingPrice, 0);
                                                                    break;
                                                                case mEnums.PL_InvPricelistRoundPrices.nD0o05:
                                                                    //round to nearest 0.05
                                                                    newChildSellingPrice = Math.Round(newChildSellingPrice, 2);
                                                                    newChildSellingPrice = Math.Round(newChildSellingPrice / 0.05m, 0) * 0.05m;
                                                                    break;
                                                                case mEnums.PL_InvPricelistRoundPrices.n2DP:
                                                                    //round to 2 decimal places only
                                                                    newChildSellingPrice = Math.Round(newChildSellingPrice, 2);
                                                                    break;
                                                                case mEnums.PL_InvPricelistRoundPrices.n4DP:
                                                                    //round to 4 decimal places only
                                                                    newChildSellingPrice = Math.Round(newChildSellingPrice, 4);
                                                                    break;
                                                                case mEnums.PL_InvPricelistRoundPrices.n0p50:
                                                                    //round to nearest 0.5
                                                                    newChildSellingPrice = Math.Round(newChildSellingPrice, 2);
                                                                    newChildSellingPrice = Math.Round(newChildSellingPrice / 0.50m, 0) * 0.50m;
                                                                    break;
                                                            }
                                                            // A child change is tracked against the child's own
                                                            // current price, with the same rule on increases and
                                                            // decreases as the parent.
                                                            if ((newChildSellingPrice < netUnitPriceEx && !Details.IsOnlySellingPriceIncrease) || newChildSellingPrice > netUnitPriceEx)
                                                            {
                                                                var pricelistTracking = new TrackEntity();
                                                                pricelistTracking.PriceFrom = (decimal)netUnitPriceEx;
                                                                pricelistTracking.Pricelist = Details.Pricelist;
                                                                pricelistTracking.PriceTo = (decimal)newChildSellingPrice;
                                                                pricelistTracking.PriceGuid = Details.PriceBaseId;
                                                                TrackList.Add(pricelistTracking);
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

                        // Writes this line's tracked changes. For each one it updates the stored
                        // price, then records history as "Automatic" from the old price to the
                        // new. Clearing the list afterwards stops later lines from writing the
                        // same changes again.
                        var pChanged = new PricelistTracking();
                        foreach (var item in TrackList)
                        {
                            _invPricelistUpdaterSetService.UpdateInvPriceBasedOnPricelistTracking(item.Pricelist, item.PriceGuid, purchasesHelper.PurchasesEntities[i].PartNumber, item.PriceTo);
                            pChanged.Save(purchasesHelper.PurchasesEntities[i].PartNumber, "Automatic", item.Pricelist, item.PriceFrom, item.PriceTo, item.PriceGuid, false, null, null, null, false, null, null, null, purchasesHelper.UserName);
                        }
                        TrackList.Clear();

                    }

                }

                // Runs after all lines, only when both price lists exist and only for
                // InvoieProcessTransaction or InvoicePostTransaction.
                // InvoicePostProcessTransaction does not apply hand-edited prices here.
                if (purchasesHelper.OldPurchasePriceList != null && purchasesHelper.PurchasePriceList != null)
                {
                    if (purchasesHelper.TransactionType == (byte)TransactionType.InvoieProcessTransaction || purchasesHelper.TransactionType == (byte)TransactionType.InvoicePostTransaction)
                    {
                        var pricelistTracking = new PricelistTracking();
                        foreach (var item in purchasesHelper.OldPurchasePriceList)
                        {
                            // Compares every old entry with every new entry, so the work grows
                            // with the product of the two list sizes. A pair counts when price
                            // list and part match and the selling price differs.
                            foreach (var item1 in purchasesHelper.PurchasePriceList)
                            {
                                if (string.Compare(item.PriceList, item1.PriceList) == 0 && item.SellingPrice != item1.SellingPrice && string.Compare(item.PartNumber, item1.PartNumber) == 0)
                                {
                                    try
                                    {
                                        // The stored procedure parameters are rebuilt for each
                                        // changed pair. Save is then called before the history row
                                        // is written.
                                        _dBContext.ProcedureName = "UpdateInvPriceData";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("SQstrPricelist", item1.PriceList);
                                        _dBContext.AddParameters("SqlPriceBaseId", item1.uidPriceBasedID);
                                        _dBContext.AddParameters("SQstrPartNumber", item1.PartNumber);
                                        _dBContext.AddParameters("SQdecSelling", item1.SellingPrice);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();

                                        // The history records the old entry's price as the
                                        // starting price. uidPriceBasedID must be a valid GUID
                                        // string, or Guid.Parse throws FormatException.
                                        pricelistTracking.Save(item1.PartNumber, "Automatic", item1.PriceList, item.SellingPrice, item1.SellingPrice, Guid.Parse(item1.uidPriceBasedID), false, null, null, null, false, null, null, null, purchasesHelper.UserName);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure stops the remaining pairs and propagates.
                                        // Pairs already processed stay as executed.
                                        throw ex;
                                    }
                                }
                            }
                            
                        }
                    }
                   
                }
                // The collected rows reach InsertInvoiceDetailsLines only if every line and every
                // price update finished without an exception. An earlier throw means none of these
                // rows are inserted by this call.
                InsertInvoiceDetailsLines(invoiceDocPdtEntity, prjectEntity, invoiceOrderDocPDTSerialEntities, InvoiceSerialLotExt, isInvoiceConvert);
            }
            catch (Exception ex)
            {

                // Exceptions are passed on to the caller with no handling of their own here.
                throw ex;
            }
        }
    }
}
