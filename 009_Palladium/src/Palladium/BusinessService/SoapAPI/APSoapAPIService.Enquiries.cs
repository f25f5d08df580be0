/*
 * Supplies the enquiry and helper side of an accounts payable SOAP service: it reads vendors,
 * purchase invoices with their lines, bins and serial numbers, inventory items and locations,
 * tender types and default terms through injected services and the shared database context, then
 * maps them to API entities. PurchasesInvoiceEnquiriesByDate runs a stored procedure for the
 * headers, then fills each header with its vendor name and, through GetSalesInvoiceDocumentLines,
 * its lines. The remaining helpers build text: FormatNumberToCurrency groups digits by a
 * currency's own symbols, GetNextDocNumber zero-pads a counter behind a type prefix, and
 * CreateBoughtFrom and CreateShipTo assemble multi-line addresses. AddNewInventoryItem builds a
 * minimal item and hands it to InventoryItems, whose per-item status decides success.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.BusinessService.ControlPanel;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.SoapAPI.AP;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService {

        /// <summary>
        /// Method to convert the inventory object into inventory edit entity.
        /// </summary>
        /// <param name="partNumber"></param>
        private Palladium.Entities.InvEntity GetInventoryItemEdit(string partNumber)
        {
            // The catch rethrows with a bare throw, so the caller receives the original exception
            // with its stack trace unchanged.
            try
            {
                InvEntity model = null;
                // Only the first record from the item service is used. A null result or an empty
                // sequence leaves model null, so an unknown part number yields null rather than an
                // exception.
                InventoryEntity inv = _objInvItemService.GetInvItemEditData(partNumber)?.FirstOrDefault();
                if (inv != null)
                {
                    // Properties are copied one to one. Several source names differ from the
                    // target names (Is-prefixed flags such as IsUseLPPOnPO, WCCode, DefSaleQty,
                    // Supersessiondate), so check both sides when adding or renaming a field.
                    model = new InvEntity();
                    model.PartNumber = inv.PartNumber;
                    model.Description = inv.Description;
                    model.Type = inv.Type;
                    model.Category = inv.Category;
                    model.ExpAcct = inv.ExpAcct;
                    model.CostOnPO = inv.CostOnPO;
                    model.UseLPPOnPO = inv.IsUseLPPOnPO;
                    model.ReorderQty = inv.ReorderQty;
                    model.BuyUnit = inv.BuyUnit;
                    model.StockUnit = inv.StockUnit;
                    model.BuyToStock = inv.BuyToStock;
                    model.AllowPriceChg = inv.IsAllowPriceChg;
                    model.DateLastSale = inv.DateLastSale;
                    model.LastPurchase = inv.LastPurchase;
                    model.LastPPUnit = inv.LastPPUnit;
                    model.LastUpdated = inv.LastUpdated;
                    model.UseBOM = inv.IsUseBOM;
                    // BOMQty is converted with Convert.ToInt32. For a numeric source this rounds
                    // to the nearest whole number, with halves going to the even neighbour: 2.5
                    // becomes 2 and 3.5 becomes 4. Any fractional bill-of-materials quantity is
                    // lost.
                    model.BOMQty = Convert.ToInt32(inv.BOMQty);
                    model.AddInfo = inv.AddInfo;
                    model.IsInactive = inv.IsInactive;
                    model.SumAvail = inv.SumAvail;
                    model.SumAlloc = inv.SumAlloc;
                    model.SumOnHand = inv.SumOnHand;
                    model.SumValue = inv.SumValue;
                    model.SumOnOrder = inv.SumOnOrder;
                    model.SumOpenQty = inv.SumOpenQty;
                    model.SumOpenValue = inv.SumOpenValue;
                    model.SumValYearStart = inv.SumValYearStart;
                    model.SumQtyYearStart = inv.SumQtyYearStart;
                    model.SumAmtSoldYTD = inv.SumAmtSoldYTD;
                    model.SumAmtSoldLY = inv.SumAmtSoldLY;
                    model.SumQtySoldYTD = inv.SumQtySoldYTD;
                    model.SumQtySoldLY = inv.SumQtySoldLY;
                    model.SumCOGSYTD = inv.SumCOGSYTD;
                    model.SumCOGSLY = inv.SumCOGSLY;
                    model.SumNumTransYTD = inv.SumNumTransYTD;
                    model.SumNumTransLY = inv.SumNumTransLY;
                    model.AutoBuild = inv.IsAutoBuild;
                    model.Field1 = inv.Field1;
                    model.Field2 = inv.Field2;
                    model.Field3 = inv.Field3;
                    model.Field4 = inv.Field4;
                    model.Field5 = inv.Field5;
                    model.Field6 = inv.Field6;
                    model.BarCode = inv.BarCode;
                    model.StandardCost = inv.StandardCost;
                    model.IsItemNumConvUsed = inv.IsItemNumConvUsed;
                    model.SellUnit = inv.SellUnit;
                    model.SellStockUnit = inv.SellStockUnit;
                    model.SellFromStock = inv.SellFromStock;
                    model.ItemSegment1 = inv.ItemSegment1;
                    model.ItemSegment2 = inv.ItemSegment2;
                    model.ItemSegment3 = inv.ItemSegment3;
                    model.ItemSegment4 = inv.ItemSegment4;
                    model.InvNumConv = inv.InvNumConv;
                    model.IsSerialType = inv.IsInvSerialType;
                    model.RepairCharge = inv.RepairCharge;
                    model.BarCode2 = inv.BarCode2;
                    model.IsVoucherEnabled = inv.IsVoucherEnabled;
                    model.VoucherCode = inv.VoucherCode;
                    model.DefaultSaleQty = inv.DefSaleQty;
                    model.ExtendedDesc = inv.ExtendedDesc;
                    model.IsInvExtDescOnSI = inv.IsInvExtDescOnSI;
                    model.IsInvExtDescOnSO = inv.IsInvExtDescOnSO;
                    model.IsInvExtDescOnSQ = inv.IsInvExtDescOnSQ;
                    model.IsInvExtDescOnSFHQ = inv.IsInvExtDescOnSFHQ;
                    model.IsInvExtDescOnCR = inv.IsInvExtDescOnCR;
                    model.IsInvExtDescOnPI = inv.IsInvExtDescOnPI;
                    model.IsInvExtDescOnPO = inv.IsInvExtDescOnPO;
                    model.IsInvExtDescOnPQ = inv.IsInvExtDescOnPQ;
                    model.IsWebstoreItem = inv.IsWebstoreItem;
                    model.DimProCode = inv.DimProCode;
                    model.RSTTerminalSync = inv.RSTTerminalSync;
                    model.DecimalQuantity = inv.DecimalQuantity;
                    model.BOMNotes = inv.BOMNotes;
                    model.InvExtDescOnBRQ = inv.IsInvExtDescOnBRQ;
                    model.Mass = inv.Mass;
                    model.VolumetricWeight = inv.VolumetricWeight;
                    model.UnitOfMeasure = inv.UnitOfMeasure;
                    model.Width = inv.Width;
                    model.Height = inv.Height;
                    model.Depth = inv.Depth;
                    model.Cube = inv.Cube;
                    model.Factor = inv.Factor;
                    model.IsPallet = inv.IsPallet;
                    model.IsInclInvForecast = inv.IsInclInvForecast;
                    model.IsDimProSales = inv.IsDimProSales;
                    model.IsDimProPurchases = inv.IsDimProPurchases;
                    model.InvWCCode = inv.WCCode;
                    model.LastManCost = inv.LastManCost;
                    model.IsAutoBuildSameLoc = inv.IsAutoBuildSameLoc;
                    model.SubCategory = inv.SubCategory;
                    model.SumManuf = inv.SumManuf;
                    model.SubCategoryGroup = inv.SubCategoryGroup;
                    model.POSDesc = inv.POSDesc;
                    model.PrintComp = inv.IsPrintComp;
                    model.SumComp = inv.IsSumComp;
                    model.IsAllowAdjustKitCompOnDoc = inv.IsAllowAdjustKitCompOnDoc;
                    model.Density = inv.Density;
                    model.IsSuperseded = inv.IsSuperseded;
                    model.SupersededBy = inv.SupersededBy;
                    model.SupersededDescription = inv.SupersededDescription;
                    model.SupersessionDate = inv.Supersessiondate;
                    model.PendingApproval = inv.IsPendingApproval;
                    model.DefaultUOM = inv.IsDefaultUOM;
                    model.HSCode = inv.HSCode;
                    model.HSDescription = inv.HSDescription;
                    model.URACode = inv.URACode;
                    model.KenyaItemCode = inv.KenyaItemCode;
                    model.EconomicOrderQty = inv.EconomicOrderQty;
                    model.CommodityCode = inv.CommodityCode;
                    model.strZmbItemCode = inv.strZmbItemCode;
                    model.strZmbClsName = inv.strZmbClsName;
                    model.intZambiaItemType = inv.intZambiaItemType;
                    // The target name ZambiaCountryCode is filled from
                    // strZambiaInvCountryOriginCode, which is the one Zambia field whose names do
                    // not match.
                    model.ZambiaCountryCode = inv.strZambiaInvCountryOriginCode;
                }
                // The result is null when no inventory record was found, and a populated InvEntity
                // otherwise.
                return model;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Enque for Vendors.
        /// </summary>
        /// <param name="VendorName">VendorName</param>
        /// <returns></returns>
        public IEnumerable<VendorEntity> VendorEnquiries(string VendorName)
        {
            try
            {
                // The vendor name is passed unchanged to the vendor service, which decides how
                // names are matched.
                return _objVendorService.GetVendorEnquiries(VendorName);
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the purchase invoice headers dated from the start of from to near the end of to,
        /// each with its vendor name and lines. If any step throws, the exception propagates and no
        /// list is returned, so callers never receive a partial result.
        /// </summary>
        public List<DocumentEnquiry> PurchasesInvoiceEnquiriesByDate(DateTime from, DateTime to)
        {
            List<DocumentEnquiry> lstEnquiriesModel = new List<DocumentEnquiry>();
            try
            {
                // The shared _dBContext is configured in steps: procedure name, then a fresh
                // parameter set, then values. These calls must stay in this order before
                // ExecWithStoreProcedure, which reads the name and Parameters set here.
                _dBContext.ProcedureName = "SoapAPIGetPurchasesEnquiryByDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intDocType", 0);
                // Only the date part of from is used, and its time is replaced by 00:00:00. The
                // '/' in a custom format string is replaced by the current culture's date
                // separator, so the exact text sent depends on the thread culture.
                _dBContext.AddParameters("DateStart", from.ToString("yyyy/MM/dd 00:00:00") );
                // Whatever time to carries, the end bound is sent as that day at 23:58:59.
                _dBContext.AddParameters("DateEnd", to.ToString("yyyy/MM/dd 23:58:59"));
                // ToList materialises the procedure's rows once, so the loop below and the count
                // check do not re-run the query.
                var lstTempEnquiries = _dBContext.ExecWithStoreProcedure<DocumentEnquiry>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                // A null or empty result leaves lstEnquiriesModel as an empty list, so the method
                // returns an empty list rather than null when nothing matches.
                if (lstTempEnquiries != null && lstTempEnquiries.Count > 0)
                {
                    foreach (var item in lstTempEnquiries)
                    {
                        // Each document triggers its own vendor lookup. When no vendor is found,
                        // vendorEntity is null and VendorName is set to null.
                        IEnumerable<VendorEntity> vendEntities = _objVendorService.GetSingleVendor(item.VendorNumber);
                        VendorEntity vendorEntity = vendEntities?.FirstOrDefault();
                        item.VendorName = vendorEntity?.VendDesc;
                        // Lines are loaded per document by GetSalesInvoiceDocumentLines, which
                        // queries the purchases service by document number, date and vendor
                        // number.
                        item.Lines = GetSalesInvoiceDocumentLines(item);
                        lstEnquiriesModel.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                lstEnquiriesModel = new List<DocumentEnquiry>();
                throw ex;
            }
            return lstEnquiriesModel;
        }

        /// <summary>
        /// Builds the line enquiries for one document. Serial-tracked lines get bins built from
        /// their serial records, grouped by consecutive BinID. Other lines get one bin entry for
        /// each bin row whose LineNo matches.
        /// </summary>
        public List<DocumentLineEnquiry> GetSalesInvoiceDocumentLines(DocumentEnquiry document)
        {
            // The service result is wrapped in a new List, so if the service returned null the
            // List constructor throws ArgumentNullException here.
            List<OrderDocDTEntity> lstOrdersDocPDTEntity = new List<OrderDocDTEntity>(_objPurchasesService.GetPurchaseOrderDocDT(document.DocumentNumber, false, document.DocumentDate, document.VendorNumber));
            List<DocumentLineEnquiry> lstLinesModel = new List<DocumentLineEnquiry>();
            foreach (OrderDocDTEntity orderDocPDTEntity in lstOrdersDocPDTEntity)
            {
                // Header fields are mapped one to one. BinIds starts as an empty list so that both
                // branches below can append to it.
                DocumentLineEnquiry line = new DocumentLineEnquiry
                {
                    LineNumber = orderDocPDTEntity.LineNo,
                    PartNumber = orderDocPDTEntity.PartNumber,
                    PartDesc = orderDocPDTEntity.PartDesc,
                    Location = orderDocPDTEntity.Location,
                    Quantity = orderDocPDTEntity.BuyQty,
                    UnitOfMeasure = orderDocPDTEntity.UnitOfMeasure,
                    UnitPriceExcl = orderDocPDTEntity.PriceEaExc,
                    LineTotalExcl = orderDocPDTEntity.LineTotExc,
                    LineTaxAmt = orderDocPDTEntity.LineTaxAmt,
                    UnitPriceIncl = orderDocPDTEntity.PriceEaInc,
                    LineTotalIncl = orderDocPDTEntity.LineTotInc,
                    TaxCode = orderDocPDTEntity.TaxCode,
                    UnitPriceExclF = orderDocPDTEntity.PriceEaExc,
                    LineTotalExclF = orderDocPDTEntity.LineTotExcF,
                    LineTaxAmtF = orderDocPDTEntity.LineTaxAmtF,
                    UnitPriceInclF = orderDocPDTEntity.EaIncTaxF,
                    LineTotalInclF = orderDocPDTEntity.TotIncTaxF,
                    InvField01 = orderDocPDTEntity.InvField1,
                    InvField02 = orderDocPDTEntity.InvField2,
                    InvField03 = orderDocPDTEntity.InvField3,
                    InvField04 = orderDocPDTEntity.InvField4,
                    InvField05 = orderDocPDTEntity.InvField5,
                    InvField06 = orderDocPDTEntity.InvField6,
                    LineField01 = orderDocPDTEntity.LineField1,
                    LineField02 = orderDocPDTEntity.LineField2,
                    LineField03 = orderDocPDTEntity.LineField3,
                    LineField04 = orderDocPDTEntity.LineField4,
                    LineField05 = orderDocPDTEntity.LineField5,
                    LineField06 = orderDocPDTEntity.LineField6,
                    LineField07 = orderDocPDTEntity.LineField7,
                    LineField08 = orderDocPDTEntity.LineField8,
                    LineField09 = orderDocPDTEntity.LineField9,
                    LineField10 = orderDocPDTEntity.LineField10,
                    LineField11 = orderDocPDTEntity.LineField11,
                    LineField12 = orderDocPDTEntity.LineField12,
                    LineDiscountPerc = orderDocPDTEntity.LineDiscPerc,
                    LineDiscountAmt = orderDocPDTEntity.LineDiscAmt,
                    LineDiscountAmtF = orderDocPDTEntity.LineDiscAmtF,
                    StockQuantity = orderDocPDTEntity.StockQty,
                    StockUnitOfMeasure = orderDocPDTEntity.StockUnit,
                    BinIds = new List<DocumentLineBinExtEnquiry>()
                };
                // IsInvSerialType chooses between the two branches: serial records determine the
                // bins, or bin rows are read directly.
                if (orderDocPDTEntity.IsInvSerialType)
                {
                    // Serial records are fetched by document number and line number, one service
                    // call for each serial-tracked line.
                    var orderDocPDTSerialEntity = new List<PurchaseInvoiceDocDTSerialEntity>(_objPurchasesService.GetPurchaseInvoiceDocDTSerialDataForAdjust(document.DocumentNumber, orderDocPDTEntity.LineNo));
                    // The first binId starts with BinID at its default value, so the first serial
                    // whose BinID differs from that value opens a new bin.
                    var binId = new DocumentLineBinExtEnquiry();
                    if (orderDocPDTSerialEntity != null)
                    {
                        binId.SerialNumbers = new List<DocumentLineSerialNumberEnquiry>();
                        foreach (var serial in orderDocPDTSerialEntity)
                        {
                            // currentBinId holds the bin before any switch, so the check further
                            // down can tell whether this serial created a new bin object.
                            var currentBinId = binId.BinID;
                            // Serials are grouped only while consecutive records share a BinID.
                            // With records for bins A, B, A in that order, three bin entries are
                            // added to the line, two of them for A.
                            if (binId.BinID != serial.BinID)
                            {
                                binId = new DocumentLineBinExtEnquiry { SerialNumbers = new List<DocumentLineSerialNumberEnquiry>() };

                                //Bin Id doesn't match previously set bin id-means new bin line for the serial number
                                binId.BinID = serial.BinID;
                                // A new bin's Quantity comes from the line's Qty, not from the sum
                                // of its serials' quantities.
                                binId.Quantity = orderDocPDTEntity.Qty;
                                binId.BinCode = serial.BinCode;
                            }
                            var snEntity = new DocumentLineSerialNumberEnquiry
                            {
                                SerialNumber = serial.SerialNumber,
                                Quantity = serial.Qty,
                                Unit = serial.Unit,
                                ID = serial.ID,
                                ExpiryDateExists = serial.IsExpiryDate
                            };
                            if (serial.IsExpiryDate)
                            {
                                // ExpiryDate is converted only when IsExpiryDate is set. Otherwise
                                // it keeps its default, and ExpiryDateExists tells the consumer
                                // which case applies.
                                snEntity.ExpiryDate = Convert.ToDateTime(serial.ExpiryDate);
                            }
                            snEntity.SerialLotType = serial.SerialLotType;
                            // The serial is appended to the current bin object. When that bin was
                            // created on an earlier serial it is already in line.BinIds by
                            // reference, so it still receives this serial.
                            binId.SerialNumbers.Add(snEntity);
                            // A bin is added to the line only on the serial that created it. This
                            // keeps one entry per run of equal BinIDs instead of one entry per
                            // serial.
                            if (currentBinId != serial.BinID)
                            {
                                line.BinIds.Add(binId);
                            }
                        }
                    }
                }
                else
                {
                    // Non-serial lines fetch every bin row for the document, with single quotes
                    // removed from the number, and keep only the rows for this LineNo. The fetch
                    // is therefore repeated for each non-serial line of the document.
                    var orderDocPDTBinEntity = new List<InvDocDTBinEntity>(_objPurchasesService.GetInvoiceDocPDTBin(document.DocumentNumber.Replace("'", ""))).Where(x => x.LineNo == orderDocPDTEntity.LineNo).ToList();
                    foreach (var bin in orderDocPDTBinEntity)
                    {
                        // Each bin row gets the whole line's BuyQty as its Quantity, and
                        // SerialNumbers is null rather than an empty list.
                        DocumentLineBinExtEnquiry binId = new DocumentLineBinExtEnquiry
                        {
                            BinID = Convert.ToString(bin.BinId),
                            BinCode = bin.BinCode,
                            Quantity = orderDocPDTEntity.BuyQty,
                            SerialNumbers = null
                        };
                        line.BinIds.Add(binId);
                    }
                }
                lstLinesModel.Add(line);
            }

            // Lines appear in the order the detail service returned them, and the list is empty
            // when the document has no detail rows.
            return lstLinesModel;
        }

        /// <summary>
        /// Format a decimal to currency formatting
        /// </summary>
        /// <param name="numberToFormat">Decimal number to format</param>
        /// <param name="currencyCode">Currency code to get decimal symbol and decimal places from</param>
        /// <param name="currencies">List of all currencies</param>
        /// <returns></returns>
        public string FormatNumberToCurrency(decimal numberToFormat, string currencyCode, List<CurrencyEntity> currencies = null)
        {
            // The result is the currency symbol, the whole part grouped in threes, and 0 to 2
            // decimals as set by the currency. Any failure, including a missing code, an unknown
            // currency or an out-of-range DecimalPlaces, is caught and the plain "#,##0.00" form
            // of the original number is returned, so callers never see an exception from this
            // method.
            try
            {
                if (string.IsNullOrEmpty(currencyCode))
                {
                    // These bare exceptions only route control to the catch, which returns the
                    // fallback format.
                    throw new Exception();
                }
                if (currencies == null)
                {
                    // Without a supplied list, all currencies are loaded on every call, so pass
                    // the list when formatting many values.
                    currencies = _objCurrencyService.GetCurrenciesADO().ToList();
                }
                // Codes are matched with string ==, which is ordinal and case-sensitive, so "usd"
                // will not find "USD".
                CurrencyEntity currencyEntity = currencies.FirstOrDefault(c => c.CurrencyCode == currencyCode);
                if (currencyEntity == null)
                {
                    throw new Exception();
                }
                // DecimalPlaces must be 0, 1 or 2. The ArgumentException also ends in the catch,
                // so its message is not shown to the caller and the fallback string is returned.
                if (currencyEntity.DecimalPlaces > 2 | currencyEntity.DecimalPlaces < 0)
                {
                    throw new ArgumentException(ExceptionMessage.CurrDecimalsInvalidMessage);
                }
                string formattedNumber = "";
                bool isNegative = false;
                if (string.IsNullOrEmpty(currencyEntity.ThousandSymbol))
                {
                    // An empty thousands or decimal symbol falls back to ',' or '.' respectively.
                    currencyEntity.ThousandSymbol = ",";
                }
                if (string.IsNullOrEmpty(currencyEntity.DecimalSymbol))
                {
                    currencyEntity.DecimalSymbol = ".";
                }

                // Math.Round on a decimal uses banker's rounding by default: at 2 places, 2.345
                // becomes 2.34 and 2.355 becomes 2.36. Rounding happens before the split, so the
                // decimal digits below already match DecimalPlaces.
                var roundedValue = Math.Round(numberToFormat, (int)currencyEntity.DecimalPlaces);

                //change negative to a positive to format
                if (roundedValue < 0)
                {
                    // Formatting works on the magnitude. The minus sign is added last, in front of
                    // everything, for example "-$ 1,234.50".
                    roundedValue *= -1;
                    isNegative = true;
                }

                // The number is split into a whole part and the fraction scaled to hundredths:
                // 1234.5 gives written 1234 and remainder 50.
                decimal written = Math.Truncate(roundedValue);
                decimal remainder = (roundedValue - written) * 100;
                string wholeNumbers = Convert.ToString(written);

                // The loop peels three digits at a time from the right. For "1234567" it yields
                // "567", then "234,567", then "1,234,567".
                while (!String.IsNullOrEmpty(wholeNumbers))
                {
                    if (wholeNumbers.Length > 3)
                    {
                        if (String.IsNullOrEmpty(formattedNumber))
                        {
                            formattedNumber = wholeNumbers.Substring(wholeNumbers.Length - 3, 3);
                            wholeNumbers = wholeNumbers.Substring(0, wholeNumbers.Length - 3);
                        }
                        else
                        {
                            formattedNumber = wholeNumbers.Substring(wholeNumbers.Length - 3, 3) + currencyEntity.ThousandSymbol + formattedNumber;
                            wholeNumbers = wholeNumbers.Substring(0, wholeNumbers.Length - 3);
                        }
                    }
                    else if (wholeNumbers.Length > 0 & String.IsNullOrEmpty(formattedNumber))
                    {
                        // A whole part of three digits or fewer is used as it is on the first
                        // pass, so 0 stays "0".
                        formattedNumber = wholeNumbers;
                        wholeNumbers = "";
                    }
                    else if (wholeNumbers.Length > 0)
                    {
                        formattedNumber = wholeNumbers + currencyEntity.ThousandSymbol + formattedNumber;
                        wholeNumbers = "";
                    }
                }
                // The "00" format pads to two digits, so 0.05 gives "05" and 0.5 gives "50". With
                // one decimal place only the first digit is kept (3.7 gives "7"), and with zero
                // places no decimal part is appended.
                string decimalString = remainder.ToString("00");
                if (currencyEntity.DecimalPlaces == 2)
                    formattedNumber = formattedNumber + currencyEntity.DecimalSymbol + decimalString;
                else if (currencyEntity.DecimalPlaces == 1)
                    formattedNumber = formattedNumber + currencyEntity.DecimalSymbol + decimalString.Substring(0, 1);
                // IsTrailing selects whether the symbol goes before or after the number, and a
                // single space separates them in both cases.
                if (!currencyEntity.IsTrailing)
                {
                    formattedNumber = currencyEntity.CurrencySymbol + " " + formattedNumber;
                }
                else
                {
                    formattedNumber = formattedNumber + " " + currencyEntity.CurrencySymbol;
                }
                if (isNegative)
                {
                    formattedNumber = "-" + formattedNumber;
                }
                return formattedNumber;
            }
            catch (Exception)
            {
                // The fallback ignores the currency entirely and uses the current culture's
                // separators with two decimals.
                return numberToFormat.ToString("#,##0.00");
            }
        }

        public Model.tblTenderType GetOnAccount()
        {
            try
            {
                // Returns the first tender type with bitAccount set, or null if none exists. No
                // ordering is applied, so if several rows qualify, the one returned depends on the
                // database order.
                return _dBContext.Repository<Model.tblTenderType>().Table().Where(x => x.bitAccount == true).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetDefaultTermAP()
        {
            // The result is an empty string when no terms exist. It is null when terms exist but
            // none has DefVendors set. Otherwise it is the first flagged term's Term.
            string sterm = string.Empty;
            IEnumerable<TermEntity> allTerms = _termService.GetAllTerms();
            if (allTerms != null && allTerms.Count() > 0)
            {
                sterm = allTerms.Where(a => a.DefVendors == true).Select(a => a.Term).FirstOrDefault();
            }
            return sterm;
        }

        public InventoryLocationEntity GetInvItemLocation(string partNumber, string location = "")
        {
            try
            {
               
                // The location argument defaults to an empty string, and the inventory service
                // decides what an empty location matches.
                var invLocations = _objInvItemService.GetInventoryLocationDetails(partNumber, location).ToList();
                if (invLocations == null || !invLocations.Any())
                {                 
                    // When there are no locations, an InvalidUserOperationException carrying the
                    // location and part number is raised, and the catch rethrows it to the caller.
                    throw new Common.Helpers.InvalidUserOperationException($"Please enter valid Location({location}) for '{partNumber}'.");
                }
                // The default location is preferred. Otherwise the first returned location is
                // used.
                return invLocations.FirstOrDefault(x => x.IsDefault) ?? invLocations.FirstOrDefault();
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }

        /// <summary>
        /// Creation of new inventory item
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <param name="PartDesc"></param>
        /// <param name="Type"></param>
        /// <param name="Location"></param>
        /// <returns></returns>
        public bool AddNewInventoryItem(string PartNumber, string PartDesc = "", string Type = "Item", string Location = "")
        {
            // Builds one item whose description falls back to the part number, with UseLPPOnPO
            // true and the other fields blank or null, then creates it through InventoryItems. The
            // method returns true or throws, and never returns false.
            try
            {
                List<InventoryItem> lstInventoryItem = new List<InventoryItem>();
                InventoryItem inventoryItems = new InventoryItem()
                {
                    PartNumber = PartNumber,
                    Description = string.IsNullOrEmpty(PartDesc) ? PartNumber : PartDesc,
                    Type = Type,
                    Category = string.Empty,
                    CostOnPO = null,
                    UseLPPOnPO = true,
                    ReorderQty = null,
                    BuyUnit = string.Empty,
                    BuyStockUnit = string.Empty,
                    BuyToStock = null,
                    LastSaleDate = null,
                    LastPurchaseDate = null,
                    LastPPUnit = null,
                    AdditionalInfo = string.Empty,
                    Field1 = string.Empty,
                    Field2 = string.Empty,
                    Field3 = string.Empty,
                    Field4 = string.Empty,
                    Field5 = string.Empty,
                    Field6 = string.Empty,
                    BarCode = string.Empty,
                    StandardCost = null,
                    SellUnit = string.Empty,
                    SellFromStock = null,
                    UnitOfMeasure = string.Empty,
                    Locations = new List<Entities.SoapAPI.AP.Location>()
                };
                
                // A location is attached only when one is given, marked as the default and with no
                // bins.
                if (!string.IsNullOrEmpty(Location))
                {
                    Entities.SoapAPI.AP.Location location = new Entities.SoapAPI.AP.Location()
                    {
                        LocationName = Location,
                        IsDefaultLocation = true,
                        Bins = new List<Bin>()
                    };
                    inventoryItems.Locations.Add(location);
                }
                lstInventoryItem.Add(inventoryItems);
                // InventoryItems processes the list, and because only one item is sent, only the
                // first result is inspected.
                var result = InventoryItems(lstInventoryItem);
                var newInvItem = result.InventoryItems.FirstOrDefault();
                // Only the exact status "FAILED" counts as failure, and its ErrorMessage becomes
                // the exception text. Any other status is treated as success.
                if (newInvItem.Status == "FAILED")
                    throw new Exception(newInvItem.ErrorMessage);
                else
                    return true;
            }
            catch (Exception ex)
            {               
                throw ex;
            }
        }

        /// <summary>
        /// Next GR Number
        /// </summary>
        /// <param name="addIncrement"></param>
        private string GetNextDocNumber(Common.Enums.APPurchaseType transactionType, long addIncrement = 0, long _nextPONumber = 0, long _nextRQNumber = 0, long _nextDNNumber = 0, long _nextPINumber = 0, long _nextGRNumber = 0)
        {
            // Only the counter that matches transactionType is used. It is increased by
            // addIncrement, padded with zeros to nine digits and prefixed with the type code, so
            // PurchaseOrder with _nextPONumber 41 and addIncrement 1 gives "PO-000000042". The
            // counters are value parameters, so the increment does not outlive the call.
            string poNumber = "";
            switch (transactionType)
            {
                case Common.Enums.APPurchaseType.PurchaseOrder:
                    _nextPONumber += addIncrement;
                    string paddingPoZeros = "";
                    // The padding length is 9 minus the digit count. At nine or more digits it is
                    // zero or negative, the loop does not run, and the number is used unpadded.
                    int poPaddLength = 9 - _nextPONumber.ToString().Length;
                    for (int i = 1; i <= poPaddLength; i++)
                    {
                        paddingPoZeros += "0";
                    }
                    poNumber = "PO-" + paddingPoZeros + _nextPONumber.ToString();
                    return poNumber;
                case Common.Enums.APPurchaseType.Requisition:
                    _nextRQNumber += addIncrement;
                    string paddingRqZeros = "";
                    int poRqLength = 9 - _nextRQNumber.ToString().Length;
                    for (int i = 1; i <= poRqLength; i++)
                    {
                        paddingRqZeros += "0";
                    }
                    poNumber = "RQ-" + paddingRqZeros + _nextRQNumber.ToString();
                    return poNumber;
                case Common.Enums.APPurchaseType.PurchaseReturns:
                    _nextDNNumber += addIncrement;
                    string paddingDnZeros = "";
                    int poDnLength = 9 - _nextDNNumber.ToString().Length;
                    for (int i = 1; i <= poDnLength; i++)
                    {
                        paddingDnZeros += "0";
                    }
                    poNumber = "DN-" + paddingDnZeros + _nextDNNumber.ToString();
                    return poNumber;
                case Common.Enums.APPurchaseType.PurchaseInvoice:
                    _nextPINumber += addIncrement;
                    string paddingPiZeros = "";
                    int poPiLength = 9 - _nextPINumber.ToString().Length;
                    for (int i = 1; i <= poPiLength; i++)
                    {
                        paddingPiZeros += "0";
                    }
                    poNumber = "PI-" + paddingPiZeros + _nextPINumber.ToString();
                    return poNumber;
                case Common.Enums.APPurchaseType.GoodsReceiving:
                    // Goods receiving follows the same pattern with the "GR-" prefix.
                    string paddingGrZeros = string.Empty;
                    _nextGRNumber += addIncrement;
                    int poGrLength = 9 - _nextGRNumber.ToString().Length;
                    for (int i = 1; i <= poGrLength; i++)
                    {
                        paddingGrZeros += "0";
                    }
                    poNumber = "GR-" + paddingGrZeros + _nextGRNumber.ToString();
                    return poNumber;

                // Any other transaction type returns an empty string.
                default:
                    return poNumber;
            }
        }

        /// <summary>
        /// Create Bought from
        /// </summary>
        /// <param name="vendor"></param>
        /// <returns></returns>
        private string CreateBoughtFrom(VendorEntity vendor)
        {
            // Name, Street1 and Street2 each end with a line break. City and Province are followed
            // by two spaces each, Postal stays on the same line, and Country goes on a new line.
            // Empty parts are skipped, and a null vendor gives an empty string.
            string strBoughtFrom = "";
            if (vendor != null)
            {
                if (!string.IsNullOrEmpty(vendor.VendDesc))
                {
                    strBoughtFrom = vendor.VendDesc + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(vendor.Street1))
                {
                    strBoughtFrom = strBoughtFrom + vendor.Street1 + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(vendor.Street2))
                {
                    strBoughtFrom = strBoughtFrom + vendor.Street2 + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(vendor.City))
                {
                    strBoughtFrom = strBoughtFrom + vendor.City + "  ";
                }
                if (!string.IsNullOrEmpty(vendor.Province))
                {
                    strBoughtFrom = strBoughtFrom + vendor.Province + "  ";
                }
                if (!string.IsNullOrEmpty(vendor.Postal))
                {
                    strBoughtFrom += vendor.Postal;
                }
                if (!string.IsNullOrEmpty(vendor.Country))
                {
                    strBoughtFrom = strBoughtFrom + Environment.NewLine + vendor.Country;
                }
            }
            return strBoughtFrom;
        }

        /// <summary>
        /// Create  Ship to 
        /// </summary>
        /// <param name="deliveryLocation"></param>
        /// <returns></returns>
        private string CreateShipTo(string deliveryLocation)
        {
            // With no delivery location, the first company's address is used. Otherwise the first
            // location record for that delivery location is used. Unlike CreateBoughtFrom, the
            // postal code goes on its own line in both cases.
            string strShipTo = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(deliveryLocation))
                {
                    // Only the first company returned by the setup service supplies the address.
                    IEnumerable<CompanyEntity> companyEntity = _objCompanySetupService.GetAllCompanies();
                    CompanyEntity company = companyEntity?.FirstOrDefault();
                    if (!string.IsNullOrEmpty(company.Name))
                    {
                        strShipTo = company.Name + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(company.Street1))
                    {
                        strShipTo = strShipTo + company.Street1 + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(company.Street2))
                    {
                        strShipTo = strShipTo + company.Street2 + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(company.City))
                    {
                        strShipTo = strShipTo + company.City + "  ";
                    }
                    if (!string.IsNullOrEmpty(company.Province))
                    {
                        strShipTo = strShipTo + company.Province + "  ";
                    }
                    if (!string.IsNullOrEmpty(company.Postal))
                    {
                        strShipTo = strShipTo + Environment.NewLine + company.Postal;
                    }
                    if (!string.IsNullOrEmpty(company.Country))
                    {
                        strShipTo = strShipTo + Environment.NewLine + company.Country;
                    }
                }
                else
                {
                    //Check the deliver location exists in Companies_Loc and take delivery address
                    CompanyLocEntity compLoc = _objPurchasesService.GetAllCompaniesLoc(deliveryLocation).FirstOrDefault();
                    // The location name takes the place of the company name as the first line, and
                    // the remaining parts follow the same layout as the company branch.
                    if (!string.IsNullOrEmpty(compLoc.LocName))
                    {
                        strShipTo = strShipTo + compLoc.LocName + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(compLoc.Street1))
                    {
                        strShipTo = strShipTo + compLoc.Street1 + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(compLoc.Street2))
                    {
                        strShipTo = strShipTo + compLoc.Street2 + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(compLoc.City))
                    {
                        strShipTo = strShipTo + compLoc.City + "  ";
                    }
                    if (!string.IsNullOrEmpty(compLoc.Province))
                    {
                        strShipTo = strShipTo + compLoc.Province + "  ";
                    }
                    if (!string.IsNullOrEmpty(compLoc.Postal))
                    {
                        strShipTo = strShipTo + Environment.NewLine + compLoc.Postal;
                    }
                    if (!string.IsNullOrEmpty(compLoc.Country))
                    {
                        strShipTo = strShipTo + Environment.NewLine + compLoc.Country;
                    }
                }
                return strShipTo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
