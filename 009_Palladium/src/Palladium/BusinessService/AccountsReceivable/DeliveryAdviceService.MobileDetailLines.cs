/*
 * Builds and stores the detail lines of a delivery advice that comes from a mobile source, and
 * offers a few read and update calls for delivery advice documents. The insert method turns each
 * source line held by the helper into a detail entity with home-currency and foreign-currency
 * amounts. It also collects serial and lot tracking rows and bin rows, keyed by the same one-based
 * line number, and sends all three sets as table-valued parameters to one stored procedure before
 * saving. Lot quantities are then checked, and a stored lot with a negative quantity raises a
 * user-facing exception. The other methods share the same _dBContext: each calls CreateParameters
 * before adding values, then runs a named stored procedure or a parameterized SQL update.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using ObberenModel = Palladium.Model;
using Palladium.BusinessService.HelperService;
using System.Data.SqlClient;
using Palladium.Common.Helpers;
using Palladium.Common;


namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {
        /// <summary>
        /// Reads DocNumber, currency flags, ExchangeRate and the source lines from daHelper. It
        /// fills daHelper.DADTData and daHelper.SerialNoData as side effects and writes tax objects
        /// back onto the source lines, so callers that read those lists afterwards see the rebuilt
        /// data. InvEntryObj is asked for the cost of goods of each line by its one-based number.
        /// </summary>
        private void InsertOrderDocDADTDataForMobile(DAHelperEntity daHelper, InvEntry InvEntryObj)

        {
            // With an empty list of source lines nothing is built or written, but the lot checks
            // at the end of the method still run.
            if (daHelper.OrderDocDADTData != null && daHelper.OrderDocDADTData.Count > 0)
            {
                // Both output lists are replaced rather than appended to, so each call starts from
                // empty lists.
                daHelper.DADTData = new List<InsertDADTCustomEntity>();
                daHelper.SerialNoData = new List<SerialNoTrackingCustomEntity>();
                InsertDADTCustomEntity objorderdocDTdata = null;
                SerialNoTrackingCustomEntity objserialtrackingdata = null;
                for (int i = 0; i < daHelper.OrderDocDADTData.Count; i++)
                {
                    objorderdocDTdata = new InsertDADTCustomEntity();
                    objorderdocDTdata.OrdDADocID = daHelper.DocNumber;
                    // Line numbers are one-based in list order. Serial rows, bin rows and the COGS
                    // lookup all key on this same number, so reordering the source list changes
                    // which rows belong together.
                    objorderdocDTdata.LineNo = i + 1;
                    objorderdocDTdata.PartNumber = daHelper.OrderDocDADTData[i].PartNumber;
                    objorderdocDTdata.Location = daHelper.OrderDocDADTData[i].Location;
                    objorderdocDTdata.PartDesc = daHelper.OrderDocDADTData[i].PartDesc;
                    objorderdocDTdata.Qty = daHelper.OrderDocDADTData[i].Qty;
                    // Remaining quantity starts equal to the delivered quantity, in both selling
                    // units and stock units.
                    objorderdocDTdata.QtyRemain = daHelper.OrderDocDADTData[i].Qty;
                    objorderdocDTdata.Unit = daHelper.OrderDocDADTData[i].Unit;
                    objorderdocDTdata.StockQty = daHelper.OrderDocDADTData[i].StockQty;
                    objorderdocDTdata.StockQtyRemain = daHelper.OrderDocDADTData[i].StockQty;
                    objorderdocDTdata.StockUnit = daHelper.OrderDocDADTData[i].StockUnit;
                    objorderdocDTdata.Type = daHelper.OrderDocDADTData[i].Type;

                    if (objorderdocDTdata.TaxObject == null)
                    {
                        // A tax line is built from the part, tax code, display line total, display
                        // tax amount and customer. It is stored on the source line, where the
                        // later tax branch reads it, and on the new entity together with its
                        // serialized form.
                        var taxObject = _objCommonService.PopulateTaxObjectIfNull(null, objorderdocDTdata.PartNumber, daHelper.OrderDocDADTData[i].TaxCode, daHelper.OrderDocDADTData[i].DisplayLineTot, daHelper.OrderDocDADTData[i].DisplayLineTaxAmt, daHelper.CustNumber);
                        daHelper.OrderDocDADTData.ElementAt(i).TaxObject = taxObject;
                        objorderdocDTdata.TaxObject = taxObject;
                        objorderdocDTdata.TaxObj = NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(taxObject);
                    }


                    // The computed-tax path is taken only when tax is set up and the source line
                    // now holds a tax object; otherwise the display amounts are copied as they
                    // are.
                    if (!daHelper.TaxNotSetup && daHelper.OrderDocDADTData.ElementAt(i).TaxObject != null)
                    {
                        NorreLio.Obberen.Common.Tax.clTaxLine objTax = (NorreLio.Obberen.Common.Tax.clTaxLine)daHelper.OrderDocDADTData.ElementAt(i).TaxObject;


                        decimal LineQty;
                        // Cash delivery advice lines divide by the selling quantity and all other
                        // types divide by the stock quantity. The chosen quantity must be nonzero,
                        // because decimal division by zero throws DivideByZeroException.
                        if (daHelper.OrderDocDADTData[i].Type == (int)DOCTYPE.DACASH)
                        {
                            LineQty = daHelper.OrderDocDADTData[i].Qty;
                        }
                        else
                        {
                            LineQty = daHelper.OrderDocDADTData[i].StockQty;
                        }
                        decimal unitCostExc = objTax.ReturnSubTotal() / LineQty;
                        // Example: a subtotal of 100.00 over a quantity of 3 gives 33.333...,
                        // which rounds to 33.33.
                        unitCostExc = Math.Round(unitCostExc, 2);

                        // For home-currency customers the plain fields hold the tax line amounts
                        // and the F fields are set to zero.
                        if (!daHelper.IsForeign)
                        {
                            objorderdocDTdata.PriceEaExc = unitCostExc;
                            objorderdocDTdata.LineTotExc = objTax.ReturnSubTotal();
                            objorderdocDTdata.LineTaxAmt = objTax.ReturnTotalTax();
                            objorderdocDTdata.PriceEaExcF = 0;
                            objorderdocDTdata.LineTotExcF = 0;
                            objorderdocDTdata.LineTaxAmtF = 0;
                        }
                        else
                        {
                            // For foreign customers the plain fields get the tax line amounts
                            // multiplied by ExchangeRate and rounded to two places, while the F
                            // fields keep the unconverted amounts. Math.Round on decimal rounds
                            // half to even: 33.33 at a rate of 1.5 is 49.995, which becomes 50.00,
                            // and a subtotal of 100.00 becomes 150.00.
                            decimal unitCostExcF = unitCostExc * daHelper.ExchangeRate;
                            unitCostExcF = Math.Round(unitCostExcF, 2);
                            decimal lineTotExcF = objTax.ReturnSubTotal() * daHelper.ExchangeRate;
                            lineTotExcF = Math.Round(lineTotExcF, 2);
                            decimal lineTaxAmtF = objTax.ReturnTotalTax() * daHelper.ExchangeRate;
                            lineTaxAmtF = Math.Round(lineTaxAmtF, 2);
                            objorderdocDTdata.PriceEaExc = unitCostExcF;
                            objorderdocDTdata.LineTotExc = lineTotExcF;
                            objorderdocDTdata.LineTaxAmt = lineTaxAmtF;
                            objorderdocDTdata.PriceEaExcF = unitCostExc;
                            objorderdocDTdata.LineTotExcF = objTax.ReturnSubTotal();
                            objorderdocDTdata.LineTaxAmtF = objTax.ReturnTotalTax();
                        }
                        objorderdocDTdata.TaxCode = daHelper.OrderDocDADTData[i].TaxCode;
                    }
                    else
                    {
                        // Uses the same currency split as the tax path, but starts from the source
                        // line's display price, display line total and display tax amount.
                        if (!daHelper.IsForeign)
                        {
                            objorderdocDTdata.PriceEaExc = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                            objorderdocDTdata.LineTotExc = daHelper.OrderDocDADTData[i].DisplayLineTot;
                            objorderdocDTdata.LineTaxAmt = daHelper.OrderDocDADTData[i].DisplayLineTaxAmt;
                            objorderdocDTdata.PriceEaExcF = 0;
                            objorderdocDTdata.LineTotExcF = 0;
                            objorderdocDTdata.LineTaxAmtF = 0;
                        }
                        else
                        {
                            decimal unitCostExcF = daHelper.OrderDocDADTData[i].DisplayEaIncPrice * daHelper.ExchangeRate;
                            unitCostExcF = Math.Round(unitCostExcF, 2);
                            decimal lineTotExcF = daHelper.OrderDocDADTData[i].DisplayLineTot * daHelper.ExchangeRate;
                            lineTotExcF = Math.Round(lineTotExcF, 2);
                            decimal lineTaxAmtF = daHelper.OrderDocDADTData[i].DisplayLineTaxAmt * daHelper.ExchangeRate;
                            lineTaxAmtF = Math.Round(lineTaxAmtF, 2);
                            objorderdocDTdata.PriceEaExc = unitCostExcF;
                            objorderdocDTdata.LineTotExc = lineTotExcF;
                            objorderdocDTdata.LineTaxAmt = lineTaxAmtF;
                            objorderdocDTdata.PriceEaExcF = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                            objorderdocDTdata.LineTotExcF = daHelper.OrderDocDADTData[i].DisplayLineTot;
                            objorderdocDTdata.LineTaxAmtF = daHelper.OrderDocDADTData[i].DisplayLineTaxAmt;
                        }
                        objorderdocDTdata.TaxCode = daHelper.OrderDocDADTData[i].TaxCode;
                    }
                    objorderdocDTdata.LineDiscPerc = daHelper.OrderDocDADTData[i].LineDiscPerc;
                    // The discount amount and the tax-inclusive price and total follow the same
                    // rule: copied unchanged for home currency, and converted and rounded to two
                    // places for foreign currency, with the unconverted values placed in the F
                    // fields further down.
                    if (!daHelper.IsForeign)
                    {
                        objorderdocDTdata.LineDiscAmt = daHelper.OrderDocDADTData[i].LineDiscAmt;
                        objorderdocDTdata.EaIncTax = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                        objorderdocDTdata.TotIncTax = daHelper.OrderDocDADTData[i].DisplayLineTot;
                    }
                    else
                    {
                        decimal lineDiscAmtF = daHelper.OrderDocDADTData[i].LineDiscAmt * daHelper.ExchangeRate;
                        lineDiscAmtF = Math.Round(lineDiscAmtF, 2);
                        decimal EaIncTaxF = daHelper.OrderDocDADTData[i].DisplayEaIncPrice * daHelper.ExchangeRate;
                        EaIncTaxF = Math.Round(EaIncTaxF, 2);
                        decimal totIncTaxF = daHelper.OrderDocDADTData[i].DisplayLineTot * daHelper.ExchangeRate;
                        totIncTaxF = Math.Round(totIncTaxF, 2);
                        objorderdocDTdata.LineDiscAmt = lineDiscAmtF;
                        objorderdocDTdata.EaIncTax = EaIncTaxF;
                        objorderdocDTdata.TotIncTax = totIncTaxF;
                    }

                    // The tax object is serialized again here, so TaxObj reflects the object on
                    // the source line even when that object was not created in this call.
                    if (!daHelper.TaxNotSetup && daHelper.OrderDocDADTData.ElementAt(i).TaxObject != null)
                    {
                        NorreLio.Obberen.Common.Tax.clTaxLine objTax = (NorreLio.Obberen.Common.Tax.clTaxLine)daHelper.OrderDocDADTData.ElementAt(i).TaxObject;
                        objorderdocDTdata.TaxObj = NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(objTax);
                    }

                    // Home-currency lines are tagged with the home currency code and have their
                    // foreign inclusive amounts set to zero; foreign lines carry the customer's
                    // currency code and the raw source amounts.
                    if (!daHelper.IsForeign)
                    {
                        objorderdocDTdata.Currency = daHelper.PL_HomeCurrencyCode;
                        objorderdocDTdata.IsForeign = false;
                        objorderdocDTdata.LineDiscAmtF = 0;
                        objorderdocDTdata.EaIncTaxF = 0;
                        objorderdocDTdata.TotIncTaxF = 0;
                    }
                    else
                    {
                        objorderdocDTdata.Currency = daHelper.CustomerCurrencyCode;
                        objorderdocDTdata.IsForeign = true;
                        objorderdocDTdata.LineDiscAmtF = daHelper.OrderDocDADTData[i].LineDiscAmt;
                        objorderdocDTdata.EaIncTaxF = daHelper.OrderDocDADTData[i].DisplayEaIncPrice;
                        objorderdocDTdata.TotIncTaxF = daHelper.OrderDocDADTData[i].DisplayLineTot;
                    }
                    objorderdocDTdata.InvField1 = daHelper.OrderDocDADTData[i].InvField1;
                    objorderdocDTdata.InvField2 = daHelper.OrderDocDADTData[i].InvField2;
                    objorderdocDTdata.InvField3 = daHelper.OrderDocDADTData[i].InvField3;
                    objorderdocDTdata.InvField4 = daHelper.OrderDocDADTData[i].InvField4;
                    objorderdocDTdata.InvField5 = daHelper.OrderDocDADTData[i].InvField5;
                    objorderdocDTdata.InvField6 = daHelper.OrderDocDADTData[i].InvField6;
                    objorderdocDTdata.LineField1 = daHelper.OrderDocDADTData[i].LineField1;
                    objorderdocDTdata.LineField2 = daHelper.OrderDocDADTData[i].LineField2;
                    objorderdocDTdata.LineField3 = daHelper.OrderDocDADTData[i].LineField3;
                    objorderdocDTdata.LineField4 = daHelper.OrderDocDADTData[i].LineField4;
                    objorderdocDTdata.LineField5 = daHelper.OrderDocDADTData[i].LineField5;
                    objorderdocDTdata.LineField6 = daHelper.OrderDocDADTData[i].LineField6;
                    objorderdocDTdata.LineField7 = daHelper.OrderDocDADTData[i].LineField7;
                    objorderdocDTdata.LineField8 = daHelper.OrderDocDADTData[i].LineField8;
                    objorderdocDTdata.LineField9 = daHelper.OrderDocDADTData[i].LineField9;
                    objorderdocDTdata.LineField10 = daHelper.OrderDocDADTData[i].LineField10;
                    objorderdocDTdata.LineField11 = daHelper.OrderDocDADTData[i].LineField11;
                    objorderdocDTdata.LineField12 = daHelper.OrderDocDADTData[i].LineField12;
                    objorderdocDTdata.IsDiscountTax = daHelper.OrderDocDADTData[i].IsDiscountTax;
                    // Cost of goods comes from InvEntryObj, looked up by the one-based line number
                    // assigned above.
                    objorderdocDTdata.COGS = InvEntryObj.ReturnDACOGS(objorderdocDTdata.LineNo);
                    objorderdocDTdata.SalesName = daHelper.OrderDocDADTData[i].SalesName;
                    objorderdocDTdata.ItemWeight = daHelper.OrderDocDADTData[i].ItemWeight;
                    objorderdocDTdata.VolumetricWeight = daHelper.OrderDocDADTData[i].VolumetricWeight;
                    objorderdocDTdata.IsContainerItem = daHelper.OrderDocDADTData[i].IsContainerItem;
                    objorderdocDTdata.IsDelCost = daHelper.OrderDocDADTData[i].IsDelCost;
                    objorderdocDTdata.BillingMethod = daHelper.OrderDocDADTData[i].BillingMethod;
                    objorderdocDTdata.BuyoutCost = daHelper.OrderDocDADTData[i].BuyoutCost;
                    objorderdocDTdata.TransactionFieldID = daHelper.OrderDocDADTData[i].TransactionFieldID != null ? daHelper.OrderDocDADTData[i].TransactionFieldID : daHelper.OrderDocDADTData[i].TransactionFieldID;
                    // A null or empty extended description is stored as an empty string.
                    objorderdocDTdata.PartExtendedDescription = string.IsNullOrEmpty(daHelper.OrderDocDADTData[i].PartExtendedDescription) ? string.Empty : daHelper.OrderDocDADTData[i].PartExtendedDescription;


                    objorderdocDTdata.PriceEaInc = daHelper.OrderDocDADTData[i].PriceEaInc;
                    objorderdocDTdata.LineTotInc = daHelper.OrderDocDADTData[i].LineTotInc;

                    // Lines with a project number carry it along with their line number. The first
                    // line without one sets isProjNotAllocAll, and the flag stays true for the
                    // rest of the call.
                    if (!string.IsNullOrEmpty(daHelper.OrderDocDADTData[i].ProjNumber))
                    {
                        objorderdocDTdata.LineNumber = i + 1;
                        objorderdocDTdata.ProjNumber = daHelper.OrderDocDADTData[i].ProjNumber;
                    }
                    else if (!daHelper.isProjNotAllocAll)
                    {
                        daHelper.isProjNotAllocAll = true;
                    }

                    daHelper.DADTData.Add(objorderdocDTdata);

                    // Tracking rows are gathered only for serial-type lines that have user-entered
                    // entries; each entry becomes one tracking row tied to this line's number.
                    if (daHelper.OrderDocDADTData[i].IsInvSerialType && daHelper.OrderDocDADTData[i].UserData != null)
                    {
                        List<Palladium.Entities.SerialNumberEntity> serialUserData = new List<Palladium.Entities.SerialNumberEntity>();
                        serialUserData = daHelper.OrderDocDADTData[i].UserData;
                        for (int j = 1; j <= serialUserData.Count; j++)
                        {
                            objserialtrackingdata = new SerialNoTrackingCustomEntity();
                            objserialtrackingdata.DocID = daHelper.DocNumber;
                            objserialtrackingdata.LineNumber = i + 1;
                            objserialtrackingdata.SerialNumber = serialUserData[j - 1].SerialNumber;
                            objserialtrackingdata.Quantity = serialUserData[j - 1].Quantity;
                            objserialtrackingdata.Unit = serialUserData[j - 1].Unit;
                            objserialtrackingdata.IsExpiryDateExists = serialUserData[j - 1].IsExpiryDateExists;
                            // The expiry date is kept only when the entry says one exists;
                            // otherwise it is null.
                            objserialtrackingdata.ExpiryDate = serialUserData[j - 1].IsExpiryDateExists == false ? (DateTime?)null : serialUserData[j - 1].ExpiryDate;
                            objserialtrackingdata.SerialLotType = serialUserData[j - 1].SerialLotType;
                            // LastDocLen is true when the entry has no previous document.
                            objserialtrackingdata.LastDocLen = string.IsNullOrEmpty(serialUserData[j - 1].LastDoc);
                            // BinId is cast to long for the tracking row.
                            objserialtrackingdata.BinId = (long)serialUserData[j - 1].BinId;
                            // Entries that have a previous document are added with only the fields
                            // set so far. The stock check and the user, status, location and
                            // dimension fields below apply only to entries without a previous
                            // document.
                            if (string.IsNullOrEmpty(serialUserData[j - 1].LastDoc))
                            {
                                // For serial type 0, the whole serial extension table is read into
                                // memory and then filtered to this part and serial number, once
                                // for each such entry.
                                if (serialUserData[j - 1].SerialLotType == 0)
                                {
                                    ObservableCollection<InvSerialExtEntity> objInvList = new ObservableCollection<InvSerialExtEntity>
                                    (_dBContext.Repository<tblInvSerialExt>().Table()
                                    .Select(x => new InvSerialExtEntity
                                    {
                                        PartNumber = x.strPartNumber,
                                        SerialNumber = x.strSerialNumber,
                                        Status = x.intStatus,
                                        LocationName = x.strLocName
                                    }).ToList());
                                    if (objInvList.Count > 0)
                                    {
                                        ObservableCollection<InvSerialExtEntity> results = new ObservableCollection<InvSerialExtEntity>(objInvList.Where(x => x.PartNumber == daHelper.OrderDocDADTData[i].PartNumber && x.SerialNumber == serialUserData[j - 1].SerialNumber));

                                        if (results.Count > 0)
                                        {
                                            // The first match throws InvalidUserOperationException
                                            // naming the serial number when its status equals
                                            // StatusOut, or when the line's location equals the
                                            // matched row's part number. The status test compares
                                            // the two numeric values as strings.
                                            if (string.Compare(((int)Palladium.Common.Enums.SerialNumberStatusEnum.StatusOut).ToString(), ((int)results[0].Status).ToString()) == 0 || string.Compare(daHelper.OrderDocDADTData[i].Location, results[0].PartNumber) == 0)
                                            {

                                                throw new InvalidUserOperationException(string.Format(Palladium.Common.Shared.ExceptionMessage.CantAdjustSerialItem, serialUserData[j - 1].SerialNumber));
                                            }
                                        }
                                    }
                                }

                                // Each entry without a previous document is stamped with the user,
                                // today's date, the delivery advice type, the line's part and
                                // location, and StatusOut.
                                decimal serialQty = 0;
                                objserialtrackingdata.UserName = daHelper.UserName;
                                objserialtrackingdata.UpdatedDate = DateTime.Today;
                                objserialtrackingdata.Type = (int)Palladium.Common.Enums.SerialNumberTypesEnum.DeliveryAdvice;
                                objserialtrackingdata.PartNumber = daHelper.OrderDocDADTData[i].PartNumber;
                                objserialtrackingdata.Location = daHelper.OrderDocDADTData[i].Location;
                                objserialtrackingdata.Status = (int)Palladium.Common.Enums.SerialNumberStatusEnum.StatusOut;
                                // Lot entries (type 1) leave stock as a negative quantity, so a
                                // quantity of 5 gives -5. Other types get 0, and that value is not
                                // stored, because only the lot branch below writes SerialLotQty.
                                if (serialUserData[j - 1].SerialLotType == 1)

                                    serialQty = serialUserData[j - 1].Quantity * -1;

                                else
                                    serialQty = 0;

                                objserialtrackingdata.Location = daHelper.OrderDocDADTData[i].Location;
                                objserialtrackingdata.Status = (int)Palladium.Common.Enums.SerialNumberStatusEnum.StatusOut;

                                // Lots are always marked as having a dimension, with an empty
                                // dimension text. Other types keep the entry's dimension only when
                                // the entry says it has one.
                                if (serialUserData[j - 1].SerialLotType == 1)
                                {
                                    objserialtrackingdata.SerialLotQty = serialQty;
                                    objserialtrackingdata.IsDimensionExists = true;
                                    objserialtrackingdata.Dimension = string.Empty;
                                }
                                else
                                {
                                    if (serialUserData[j - 1].IsDimensionExists)
                                    {
                                        objserialtrackingdata.IsDimensionExists = true;
                                        objserialtrackingdata.Dimension = serialUserData[j - 1].Dimension;
                                    }
                                    else
                                    {
                                        objserialtrackingdata.IsDimensionExists = false;
                                        objserialtrackingdata.Dimension = string.Empty;
                                    }
                                }
                            }
                            daHelper.SerialNoData.Add(objserialtrackingdata);
                        }
                    }
                }

                // Parameters are built and the procedure runs only when at least one detail row or
                // tracking row exists. An empty set is passed as a null table-valued parameter.
                if ((daHelper.DADTData != null && daHelper.DADTData.Count > 0) || ((daHelper.SerialNoData != null && daHelper.SerialNoData.Count() > 0)))
                {
                    SqlParameter ptblOrderDocDADTData = new SqlParameter();
                    ptblOrderDocDADTData.ParameterName = "@tblOrderDocDADTData";
                    ptblOrderDocDADTData.SqlDbType = SqlDbType.Structured;
                    ptblOrderDocDADTData.Value = daHelper.DADTData != null && daHelper.DADTData.Count() > 0 ? CreateSqlDataRecordsForDADTData(daHelper.DADTData) : null;
                    // TypeName must match the user-defined table type on the server, and the
                    // record builder must produce columns in that type's order.
                    ptblOrderDocDADTData.TypeName = "OrderDocDADTTableTypeDA";
                    SqlParameter ptblOrderDocDADTAndSerialNumberTracking = new SqlParameter();
                    ptblOrderDocDADTAndSerialNumberTracking.ParameterName = "@tblOrderDocDADTAndSerialNumberTracking";
                    ptblOrderDocDADTAndSerialNumberTracking.SqlDbType = SqlDbType.Structured;
                    ptblOrderDocDADTAndSerialNumberTracking.Value = daHelper.SerialNoData != null && daHelper.SerialNoData.Count() > 0 ? CreateSqlDataRecordsForSerialNoTracking(daHelper.SerialNoData) : null;
                    ptblOrderDocDADTAndSerialNumberTracking.TypeName = "OrderDocDADTAndSerialNumberTrackingTableType";


                    #region Begin BIN Code
                    List<InvDocDTBinEntity> objGrvBinData = new List<InvDocDTBinEntity>();
                    // Bin rows are numbered by counting source lines in list order, so they get
                    // the same one-based numbers as the detail lines. A line with no bins still
                    // advances the counter.
                    int lineNo = 1;
                    foreach (var grv in daHelper.OrderDocDADTData)
                    {
                        foreach (var line in grv.BinData)
                        {
                            InvDocDTBinEntity bin = new InvDocDTBinEntity()
                            {
                                BinCode = line.BinCode,
                                BinId = line.BinId,
                                DocId = line.DocId,
                                Id = line.Id,
                                PickingBin = line.PickingBin,
                                PickingBinId = line.PickingBinId,
                                Qty = line.Qty,
                                LineNo = lineNo
                            };

                            objGrvBinData.Add(bin);


                        }
                        lineNo++;
                    }
                    // The bin rows are sent through the GRV bin table type, under the name the
                    // command text uses.
                    var pvalue = new SqlParameter

                    {

                        ParameterName = "@tblDataDADTBin",
                        SqlDbType = SqlDbType.Structured,
                        Value = objGrvBinData != null && objGrvBinData.Count() > 0 ? CreateSqlDataRecordsForInvDocDTBin(objGrvBinData) : null,
                        TypeName = "GRVDocDTBinTableType"
                    };


                    #endregion
                    _dBContext.CreateParameters();
                    // The command text names the procedure and its four parameters in the order
                    // they are passed. A null DocNumber is sent as an empty string.
                    _dBContext.ExecuteWithStoreProcedure("InsertOrderDocDADTDataForDAMobile @DocNumber, @tblOrderDocDADTData, @tblOrderDocDADTAndSerialNumberTracking,@tblDataDADTBin",
                    new SqlParameter("DocNumber", SqlDbType.NVarChar, 50) { Value = daHelper.DocNumber == null ? string.Empty : daHelper.DocNumber }, ptblOrderDocDADTData, ptblOrderDocDADTAndSerialNumberTracking, pvalue);

                    // Save follows the procedure call on the same context.
                    _dBContext.Save();
                }

            }

            #region Serial Lot
            // The lot checks run after the insert and Save above, so an exception thrown here
            // comes after those writes have been issued. The whole lot table is loaded once and
            // filtered in memory by both loops below.
            ObservableCollection<Palladium.Entities.InvLotExtEntity> InvLortList = new ObservableCollection<InvLotExtEntity>
            (_dBContext.Repository<tblInvLotExt>().Table()
            .Select(x => new InvLotExtEntity
            {
                PartNumber = x.strPartNumber,
                LotNumber = x.strLotNumber,
                LocationName = x.strLocName,
                Quantity = x.decQty
            }).ToList());
            // Any adjusted lot entry whose part, lot number and location match a stored lot with a
            // negative quantity throws InvalidUserOperationException with CantChangeLotItem.
            foreach (var item in daHelper.SerialNumberAdjusts)
            {
                if (item.SerialLotType == 1)
                {
                    if (InvLortList.Count > 0)
                    {
                        ObservableCollection<Palladium.Entities.InvLotExtEntity> results = new ObservableCollection<InvLotExtEntity>(InvLortList.Where(x => x.PartNumber == item.PartNumber && x.LotNumber == item.SerialNumber && x.LocationName == item.Location));
                        if (results.Count > 0)
                        {
                            if (results.Where(x => x.Quantity < 0).Any())
                            {

                                throw new InvalidUserOperationException(string.Format(Palladium.Common.Shared.ExceptionMessage.CantChangeLotItem, item.SerialNumber));
                            }
                        }
                    }
                }
            }
            // The same negative-quantity check applies to the lot entries on the source lines,
            // matched by each line's part and location.
            for (int i = 0; i < daHelper.OrderDocDADTData.Count; i++)
            {
                if (daHelper.OrderDocDADTData[i].IsInvSerialType && daHelper.OrderDocDADTData[i].UserData != null)
                {
                    List<Palladium.Entities.SerialNumberEntity> serialUserData = new List<Palladium.Entities.SerialNumberEntity>();
                    serialUserData = daHelper.OrderDocDADTData[i].UserData;
                    for (int j = 1; j <= serialUserData.Count; j++)
                    {
                        if (serialUserData[j - 1].SerialLotType == 1)
                        {
                            ObservableCollection<Palladium.Entities.InvLotExtEntity> results = new ObservableCollection<InvLotExtEntity>(InvLortList.Where(x => x.PartNumber == daHelper.OrderDocDADTData[i].PartNumber && x.LotNumber == serialUserData[j - 1].SerialNumber && x.LocationName == daHelper.OrderDocDADTData[i].Location));
                            if (results.Count > 0)
                            {
                                if (results.Where(x => x.Quantity < 0).Any())
                                {

                                    throw new InvalidUserOperationException(string.Format(Palladium.Common.Shared.ExceptionMessage.CantChangeLotItem, serialUserData[j - 1].SerialNumber));
                                }
                            }
                        }
                    }
                }
            }
            #endregion

        }
        /// <summary>
        /// Runs the print-data procedure with seven values. The parameter names must match the
        /// procedure's own names, and CreateParameters comes before AddParameters, the same order
        /// every method here keeps on the shared context.
        /// </summary>
        public DataSet DeliveryAdviceUFillData(string docNumber, bool isCustStockCodes, bool isPrinted, bool isShowPricesDAPrint, bool displayLogo, string custNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "DeliveryAdviceUFillData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                _dBContext.AddParameters("blnCustStockCodes", isCustStockCodes);
                _dBContext.AddParameters("SQPrintAI", isPrinted);
                _dBContext.AddParameters("SQShowPricesDAPrint", isShowPricesDAPrint);
                _dBContext.AddParameters("SQbitDisplayLogo", displayLogo);
                _dBContext.AddParameters("SQCustomer", custNumber);
                _dBContext.AddParameters("SQLocationCriteria", location);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        public int GetPartNumberBasedOnSerialType(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPartNumberBasedOnSerialType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // FirstOrDefault returns 0 when the procedure yields no rows, so an empty result
                // cannot be told apart from a stored 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Returns the procedure's result for the given serial type as a single DataTable.
        /// </summary>
        public DataTable GetSerialTypedataForDeliveryAdvice(string type)
        {
            try
            {
                _dBContext.ProcedureName = "GetSerialTypedataForDeliveryAdvice";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerialType", type);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Marks the document as cleared with a parameterized update. Returns true when at least
        /// one row changed, so an unknown document id gives false.
        /// </summary>
        public bool UpdateIsCleared(string docId)
        {
            return _dBContext.Repository<ObberenModel.tblOrderDocDA>().ExecuteSqlCommand("UPDATE dbo.tblOrderDocDA SET bitCleared = 1 WHERE strOrdDADocID = @p0", docId) > 0;
        }
    }
}
