/*
 * Imports master data from a Pastel conversion into the Palladium database: customer and vendor
 * categories, customers, customer locations and sales links, vendors, account sets, inventory
 * categories, locations, items, price rows, per-location stock rows and trade discount rows, plus
 * ledger and history lookups and counts. Each write runs inside its own TransactionScope on the
 * shared _dBContext. It either names a stored procedure and adds its parameters, or inserts a new
 * entity through Repository<T>() and calls Save. Some imports first count rows with the same key
 * and write nothing when one exists. Others, such as ImportInventory, insert without a check, and
 * count helpers such as GetInventoryCountByPartNumber report whether a key is already present.
 * Write methods return "Done" when they finish, including when a duplicate is skipped, and rethrow
 * any exception.
 */
using System;
using System.Collections.Generic;
using Palladium.BusinessService;
using Palladium.Model;
using System.Transactions;
using System.Linq;
using Palladium.Entities;
using System.Data.SqlClient;


namespace Palladium.BusinessService.ControlPanel
{
    public partial class ImportPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Adds a customer category through the ImportCustomersCat stored procedure, sending the
        /// code as strCustCategory and the text as strDesc. No existence check is made before the
        /// call, so repeating a category code sends the procedure the same values again.
        /// </summary>
        public string ImportCustomersCat(string custCategory, string desc)
        {
            try
            {
                // The TransactionScope commits only if Complete runs before the scope is disposed.
                // If the procedure or Save throws, Complete is skipped, disposal rolls the work
                // back, and the exception reaches the catch block.
                using (TransactionScope scope = new TransactionScope())
                {
                    // The procedure name, the parameter list and the command text all live on the
                    // shared _dBContext. ProcedureName is set and CreateParameters is called
                    // before any AddParameters, and GetExecuteSqlCommand and Parameters are read
                    // only after the last parameter is added. Calls on one context must therefore
                    // run one at a time and keep this order.
                    _dBContext.ProcedureName = "ImportCustomersCat";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCustCategory", custCategory);
                    _dBContext.AddParameters("strDesc", desc);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    // "Done" is returned from inside the using block after Complete, so the commit
                    // happens as the scope is disposed on the way out.
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds one customer through ImportPastelCustomers unless a tblCustomer row with the same
        /// strCustName already exists. For example, importing "ACME" twice writes one customer; the
        /// second call skips the procedure and still returns "Done". Callers cannot tell a skipped
        /// row from a written one by the result.
        /// </summary>
        public string ImportCustomers(UtilityCustomerEntity entity)
        {
            try
            {
                // Matching is on the customer name alone, so a second record with the same name
                // but a different address or phone is not written.
                if (_dBContext.Repository<tblCustomer>().Table().Count(x => x.strCustName == entity.CustName) == 0)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        _dBContext.ProcedureName = "ImportPastelCustomers";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("strCustName", entity.CustName);
                        _dBContext.AddParameters("strStreet1", entity.Street1);
                        _dBContext.AddParameters("strStreet2", entity.Street2);
                        _dBContext.AddParameters("strCity", entity.City);
                        _dBContext.AddParameters("strProvince", entity.Province);
                        _dBContext.AddParameters("strPostal", entity.Postal);
                        _dBContext.AddParameters("strPhone", entity.Phone);
                        _dBContext.AddParameters("strCellPhone", entity.CellPhone);
                        _dBContext.AddParameters("strFax", entity.Fax);
                        _dBContext.AddParameters("strEmail", entity.Email);
                        _dBContext.AddParameters("strVAT", entity.VAT);
                        // The credit fields pass straight from the entity with no defaulting here:
                        // two flags (bitCreditCtrl, bitCreditHold) and the decimal decCreditLimit.
                        _dBContext.AddParameters("bitCreditCtrl", entity.CreditCtrl);
                        _dBContext.AddParameters("decCreditLimit", entity.CreditLimit);
                        _dBContext.AddParameters("bitCreditHold", entity.CreditHold);
                        _dBContext.AddParameters("bitInactive", entity.Inactive);
                        _dBContext.AddParameters("dteUpdated", entity.Updated);
                        _dBContext.AddParameters("strContact", entity.Contact);
                        _dBContext.AddParameters("strField1", entity.Field1);
                        _dBContext.AddParameters("strField2", entity.Field2);
                        _dBContext.AddParameters("strField3", entity.Field3);
                        _dBContext.AddParameters("strField4", entity.Field4);
                        _dBContext.AddParameters("strField5", entity.Field5);
                        _dBContext.AddParameters("strTaxCode", entity.TaxCode);
                        _dBContext.AddParameters("dteSince", entity.Since);
                        _dBContext.AddParameters("strCustDesc", entity.CustDesc);
                        _dBContext.AddParameters("strTerm", entity.Term);
                        _dBContext.AddParameters("strCurrency", entity.Currency);
                        // The single entity.Email value is sent three times, as strEmail,
                        // strEmailInv and strEmailStat, so all three start with the same address.
                        _dBContext.AddParameters("strEmailInv", entity.Email);
                        _dBContext.AddParameters("strEmailStat", entity.Email);
                        _dBContext.AddParameters("strCustCategory", entity.CustCategory);
                        _dBContext.AddParameters("strTenderType", entity.TenderType);

                        // Of the last four parameters, only NAPrintMethod comes from the entity.
                        // strEmailOso is a fixed literal, and strDelMethodCode and
                        // SQstreComPassword go as DBNull.Value, which reaches SQL Server as NULL
                        // rather than leaving the parameter out.
                        _dBContext.AddParameters("strEmailOso", "");
                        _dBContext.AddParameters("intNAPrintMethod", entity.NAPrintMethod);
                        _dBContext.AddParameters("strDelMethodCode", System.DBNull.Value);
                        _dBContext.AddParameters("SQstreComPassword", System.DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        scope.Complete();
                    }
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the bitCOD flag of the tblTerm row whose strTerm equals term. First() throws
        /// InvalidOperationException when no row matches, so the term must exist. If several rows
        /// match, the first one the query yields wins. There is no try block here, so the exception
        /// goes straight to the caller.
        /// </summary>
        public bool GetCODTerm(string term)
        {
            return _dBContext.Repository<tblTerm>().Table().Where(a => a.strTerm == term).Select(a => a.bitCOD).First();
        }

        /// <summary>
        /// Adds a named location (strLocName) with its street, city, province and postal code for
        /// the customer named in entity.CustName, through ImportPastelcustomerLocation. Unlike
        /// ImportCustomers there is no duplicate check, so a second call for the same customer and
        /// location name sends the procedure the same values again.
        /// </summary>
        public string ImportCustomersLocation(UtilityCustomerLocEntity entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportPastelcustomerLocation";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCustName", entity.CustName);
                    _dBContext.AddParameters("strLocName", entity.LocName);
                    _dBContext.AddParameters("strStreet1", entity.Street1);
                    _dBContext.AddParameters("strStreet2", entity.Street2);
                    _dBContext.AddParameters("strCity", entity.City);
                    _dBContext.AddParameters("strProvince", entity.Province);
                    _dBContext.AddParameters("strPostal", entity.Postal);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Links a customer to a sales name by inserting a tblCustomerSale row directly, without a
        /// stored procedure. Both names are trimmed first, so " ACME " and "Rep1 " are stored as
        /// "ACME" and "Rep1". A null argument throws NullReferenceException at Trim, which the
        /// catch rethrows. No duplicate check is made.
        /// </summary>
        public string ImportCustomerSales(string custName, string salesName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    tblCustomerSale custSales = new tblCustomerSale()
                    {
                        strCustName = custName.Trim(),
                        strSalesName = salesName.Trim()
                    };
                    _dBContext.Repository<tblCustomerSale>().Insert(custSales);
                    // Save follows Insert inside the scope, so the new row is written as part of
                    // the transaction that Complete then commits.
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds a vendor category through ImportVendorsCategory, sending the code as
        /// strVendCategory and the text as strDesc. As with customer categories, no existence check
        /// is made first.
        /// </summary>
        public string ImportVendorsCategory(string vendCategory, string desc)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportVendorsCategory";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strVendCategory", vendCategory);
                    _dBContext.AddParameters("strDesc", desc);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds a vendor through ImportPastelVendors only when no tblVendor row has the same
        /// strVendName. Otherwise nothing is written and "Done" is still returned. This procedure's
        /// parameters use an SQ prefix, unlike the str and bit names sent for customers, so a new
        /// parameter must follow this procedure's naming.
        /// </summary>
        public string ImportVendors(UtilityVendorEntity entity)
        {
            try
            {
                if (_dBContext.Repository<tblVendor>().Table().Count(x => x.strVendName == entity.VendName) == 0)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        _dBContext.ProcedureName = "ImportPastelVendors";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SQVendName", entity.VendName);
                        _dBContext.AddParameters("SQStreet1", entity.Street1);
                        _dBContext.AddParameters("SQStreet2", entity.Street2);
                        _dBContext.AddParameters("SQCity", entity.City);
                        _dBContext.AddParameters("SQProvince", entity.Province);
                        _dBContext.AddParameters("SQPostal", entity.Postal);
                        _dBContext.AddParameters("SQPhone", entity.Phone);
                        _dBContext.AddParameters("SQCellPhone", entity.CellPhone);
                        _dBContext.AddParameters("SQFax", entity.Fax);
                        _dBContext.AddParameters("SQEmail", entity.Email);
                        _dBContext.AddParameters("SQVAT", entity.VAT);
                        _dBContext.AddParameters("SQInactive", entity.Inactive);
                        // entity.Updated goes out as SQLastUpdated, so the property and the
                        // parameter names differ here.
                        _dBContext.AddParameters("SQLastUpdated", entity.Updated);
                        _dBContext.AddParameters("SQContact", entity.Contact);
                        _dBContext.AddParameters("SQField1", entity.Field1);
                        _dBContext.AddParameters("SQField2", entity.Field2);
                        _dBContext.AddParameters("SQField3", entity.Field3);
                        _dBContext.AddParameters("SQField4", entity.Field4);
                        _dBContext.AddParameters("SQField5", entity.Field5);
                        _dBContext.AddParameters("SQTaxCode", entity.TaxCode);
                        _dBContext.AddParameters("SQSince", entity.Since);
                        _dBContext.AddParameters("SQVendDesc", entity.VendDesc);
                        _dBContext.AddParameters("SQTerm", entity.Term);
                        _dBContext.AddParameters("SQCurrency", entity.Currency);
                        _dBContext.AddParameters("SQVendCategory", entity.VendCategory);
                        _dBContext.AddParameters("SQTenderType", entity.TenderType);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        scope.Complete();
                    }
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts an account set keyed by strAcctSet, only when no row with that code exists.
        /// Description, service flag and the four GL numbers come from the entity. blnInactive and
        /// blnBuyout are set false for every imported set, and dteRowUpdated is the local time of
        /// the import.
        /// </summary>
        public string ImportAccountSets(UtilityAccountSetEntity entity)
        {
            try
            {
                // If "RETAIL" already exists, a second call with different GL numbers changes
                // nothing, because existing rows are never updated here.
                if (_dBContext.Repository<tblAccountSet>().Table().Count(a => a.strAcctSet == entity.AcctSet) == 0)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        tblAccountSet accountset = new tblAccountSet()
                        {
                            strAcctSet = entity.AcctSet,
                            strDesc = entity.Desc,
                            blnService = entity.Service,
                            blnInactive = false,
                            intGLAsset = entity.GLAsset,
                            intGLRevenue = entity.GLRevenue,
                            intGLExpCOGS = entity.GLExpCOGS,
                            intGLVariance = entity.GLVariance,
                            blnBuyout = false,
                            dteRowUpdated = DateTime.Now
                        };
                        _dBContext.Repository<tblAccountSet>().Insert(accountset);
                        _dBContext.Save();
                        scope.Complete();
                    }
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds an inventory category through ImportInventoryCategory with its code and
        /// description, with no existence check before the call.
        /// </summary>
        public string ImportInventoryCategory(string category, string desc)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportInventoryCategory";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCategory", category);
                    _dBContext.AddParameters("strDesc", desc);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts tblInvLoc rows whose strLocName equals locName exactly; zero means the name is
        /// not yet used. ImportInventoryLocation makes no check of its own.
        /// </summary>
        public int GetInventoryLocCountByLocName(string locName)
        {
            return _dBContext.Repository<tblInvLoc>().Table().Count(a => a.strLocName == locName);
        }

        /// <summary>
        /// Inserts an inventory location with fixed defaults: it is not the default location, its
        /// intType is 0, and bitCustSale, bitCustReturn, bitVendReceive and bitVendReturn are all
        /// true. Only the name and description come from the arguments.
        /// </summary>
        public string ImportInventoryLocation(string invLoc, string desc)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    tblInvLoc invLocObj = new tblInvLoc()
                    {
                        strLocName = invLoc,
                        strDesc = desc,
                        bitDefault = false,
                        intType = 0,
                        bitCustSale = true,
                        bitCustReturn = true,
                        bitVendReceive = true,
                        bitVendReturn = true,
                        dteRowUpdated = DateTime.Now
                    };
                    _dBContext.Repository<tblInvLoc>().Insert(invLocObj);
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Projects every tblPricelist row to a PriceListEntity holding the ID and name. Select is
        /// deferred, so the query runs when the caller enumerates the result, after this method and
        /// its try block have returned. Database errors therefore surface at the caller, not in
        /// this catch.
        /// </summary>
        public IEnumerable<PriceListEntity> GetPriceListsList()
        {
            try
            {
                return _dBContext.Repository<tblPricelist>().Table().Select(utility => new PriceListEntity
                {
                    PriceBasedID = utility.uidPriceBasedID,
                    PriceList = utility.strPricelist
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts tblInv rows with this exact part number. ImportInventory inserts without
        /// checking, so a result above zero means an import of that part would add a second row
        /// with the same number.
        /// </summary>
        public int GetInventoryCountByPartNumber(string partNumber)
        {
            return _dBContext.Repository<tblInv>().Table().Count(a => a.strPartNumber == partNumber);
        }

        /// <summary>
        /// Inserts one tblInv item from a few entity fields and sets every other column to a fixed
        /// starting value. PartNumber, Desc and Category are trimmed, so a null in any of them
        /// throws NullReferenceException. intType comes from Convert.ToByte, which throws when the
        /// value does not fit in a byte, for example 300.
        /// </summary>
        public string ImportInventory(UtilityInvEntity entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // The stock unit fills strBuyUnit, strStockUnit, strSellUnit and
                    // strSellStockUnit, with decBuyToStock and decSellFromStock both 1, so a
                    // quantity of 5 in the buy or sell unit is 5 in the stock unit. All decSum
                    // running totals, costs and sales figures start at zero. The last sale and
                    // purchase dates are 1 January 1999, intDecimalQuantity is 2, and the expense
                    // account is "0".
                    tblInv inv = new tblInv()
                    {
                        strPartNumber = entity.PartNumber.Trim(),
                        strDesc = entity.Desc.Trim(),
                        intType = Convert.ToByte(entity.Type),
                        strCategory = entity.Category.Trim(),
                        intExpAcct = "0",
                        decCostOnPO = 0,
                        bitUseLPPOnPO = false,
                        intReorderQty = 0,
                        strBuyUnit = entity.StockUnit,
                        strStockUnit = entity.StockUnit,
                        decBuyToStock = 1,
                        bitAllowPriceChg = true,
                        dteDateLastSale = new DateTime(1999, 1, 1),
                        dteLastPurchase = new DateTime(1999, 1, 1),
                        decLastPPUnit = 0,
                        dteLastUpdated = DateTime.Now,
                        bitUseBOM = false,
                        intBOMQty = 1,
                        strAddInfo = "",
                        bitInactive = entity.Inactive,
                        decSumAvail = 0,
                        decSumAlloc = 0,
                        decSumOnHand = 0,
                        decSumValue = 0,
                        decSumOnOrder = 0,
                        decSumOpenQty = 0,
                        decSumOpenValue = 0,
                        decSumValYearStart = 0,
                        decSumQtyYearStart = 0,
                        decSumAmtSoldYTD = 0,
                        decSumAmtSoldLY = 0,
                        decSumQtySoldYTD = 0,
                        decSumQtySoldLY = 0,
                        decSumCOGSYTD = 0,
                        decSumCOGSLY = 0,
                        intSumNumTransYTD = 0,
                        intSumNumTransLY = 0,
                        bitAutoBuild = false,
                        strField1 = entity.Field1,
                        strField2 = entity.Field2,
                        strField3 = entity.Field3,
                        strField4 = entity.Field4,
                        strField5 = entity.Field5,
                        strField6 = entity.Field6,
                        strBarCode = entity.BarCode,
                        decStandardCost = 0,
                        bitItemNumConvUsed = false,
                        strSellUnit = entity.StockUnit,
                        strSellStockUnit = entity.StockUnit,
                        decSellFromStock = 1,
                        strItemSegment1 = "",
                        strItemSegment2 = "",
                        strItemSegment3 = "",
                        strItemSegment4 = "",
                        strInvNumConv = null,
                        bitInvSerialType = false,
                        strInvSerialType = null,
                        decRepairCharge = 0,
                        strBarCode2 = "",
                        bitVoucherEnabled = false,
                        strVoucherCode = null,
                        decDefSaleQty = 1,
                        strExtendedDesc = "",
                        bitInvExtDescOnSI = false,
                        bitInvExtDescOnSO = false,
                        bitInvExtDescOnSQ = false,
                        bitInvExtDescOnSFHQ = false,
                        bitInvExtDescOnCR = false,
                        bitInvExtDescOnPI = false,
                        bitInvExtDescOnPO = false,
                        bitInvExtDescOnPQ = false,
                        bitWebstoreItem = false,
                        strDimProCode = "N''",
                        strRSTTerminalSync = "N''",
                        intDecimalQuantity = 2,
                        strBOMNotes = "N''",
                        bitInvExtDescOnBRQ = false,
                        decMass = 0,
                        decVolumetricWeight = 0,
                        strUnitOfMeasure = "'kg'",
                        decW = 0,
                        decH = 0,
                        decD = 0,
                        decCube = 0,
                        decFactor = 0,
                        decMaxLevel = 0,
                        decOrderLeadTime = 0,
                        decSafetyFactorPer = 0,
                        decDaysSalesinStock = 0,
                        decMinimumOrderQuantity = 0,
                        decNewDailySales = 0,
                        decOldMinLevel = 0,
                        decMinimumLevel = 0,
                        decOldMaxLevel = 0,
                        decEconomicOrderQty = 1,
                        bitPallet = false,
                        bitDimProSales = false,
                        bitDimProPurchases = false,
                        strInvWCCode = null,
                        decLastManCost = 0,
                        bitAutoBuildSameLoc = false,
                        strFileName = null,
                        strSubCategory = null,
                        bitExclCommission = false,
                        decSumManuf = 0,
                        bitOtherCmp = false,
                        bitPrintComp = false,
                        dteRowUpdated = DateTime.Now,
                        bitSumComp = false,
                        decDensity = 0,
                        bitIsSuperseded = false,
                        strSupersededBy = null,
                        strSupersededDescription = null,
                        dtesupersessiondate = null,
                        bitPendingApproval = false
                    };
                    _dBContext.Repository<tblInv>().Insert(inv);
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds a price row for a part in one price list. The selling price and both estimated
        /// costs start at 0, the promotional and cash pricing fields are null, and the row is
        /// priced in the given stockUnit with bitStockUnit true.
        /// </summary>
        public string ImportInventoryPriceList(string partnumber, string pricelist, Guid pricelistID, string stockUnit)
        {
            try
            {
                // The key is part number, price-list name and price-list ID together. The same
                // part and name under a different pricelistID count as new and are inserted, while
                // a repeat of all three writes nothing.
                if (_dBContext.Repository<tblInvPrice>().Table().Count(a => a.strPartNumber == partnumber && a.strPricelist == pricelist && a.uidPriceBasedID == pricelistID) == 0)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        tblInvPrice price = new tblInvPrice()
                        {
                            uidPriceBasedID = pricelistID,
                            strPartNumber = partnumber,
                            strPricelist = pricelist,
                            decSelling = 0,
                            decEstLocalCost = 0,
                            decEstImportCost = 0,
                            bitPromotionalPricing = null,
                            dtePromotionalStartDate = null,
                            dtePromotionalEndDate = null,
                            decPromotionalPrice = null,
                            dteRowUpdated = DateTime.Now,
                            bitCashPricing = null,
                            decCashPrice = null,
                            strUnit = stockUnit,
                            bitStockUnit = true
                        };
                        _dBContext.Repository<tblInvPrice>().Insert(price);
                        _dBContext.Save();
                        scope.Complete();
                    }
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds the per-location stock row for a part. All quantities and values are zero, the
        /// account set is the one given, the bin location is blank, and the row is neither default
        /// nor inactive. The key checked is part number plus location name, so "P100" at "MAIN" and
        /// at "STORE2" gives two rows, while a second "P100"/"MAIN" call writes nothing.
        /// </summary>
        public string ImportInventoryExt(string partnumber, string locaname, string acctSet)
        {
            try
            {
                if (_dBContext.Repository<tblInvExt>().Table().Count(a => a.strPartNumber == partnumber && a.strLocName == locaname) == 0)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        tblInvExt extTbl = new tblInvExt()
                        {
                            strPartNumber = partnumber,
                            strLocName = locaname,
                            decAvail = 0,
                            decAlloc = 0,
                            decOnHand = 0,
                            decValue = 0,
                            decOnOrder = 0,
                            decOpenQty = 0,
                            decOpenValue = 0,
                            intReorderPoint = 0,
                            strAcctSet = acctSet,
                            strBinLoc = "",
                            decMaxLevel = 0,
                            decMinimumLevel = 0,
                            bitDefault = false,
                            bitInactive = false,
                            decManuf = 0,
                            dteRowUpdated = DateTime.Now
                        };
                        _dBContext.Repository<tblInvExt>().Insert(extTbl);
                        _dBContext.Save();
                        scope.Complete();
                    }
                }
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the UpdateInventoryExt procedure by name with no parameters, so no ProcedureName or
        /// CreateParameters setup is needed first. It returns "Done" after the scope completes.
        /// </summary>
        public string UpdateInventoryExt()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ExecuteWithStoreProcedure("UpdateInventoryExt");
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs ImportTradeDiscMatrix for one part number with its intType, passing both unchanged,
        /// with no existence check.
        /// </summary>
        public string ImportTradeDiscMatrix(string partnumber, int type)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportTradeDiscMatrix";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strPartNumber", partnumber);
                    _dBContext.AddParameters("intType", type);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns only the ledger parameter rows that have both SalesAcc and PurchAcc set; a row
        /// missing either account is left out. Like GetPriceListsList, the query is deferred and
        /// runs when the caller enumerates it.
        /// </summary>
        public IEnumerable<UtilityPervLedgerParameterEntity> GetUtilityPervLedgerParameterList()
        {
            try
            {
                return _dBContext.Repository<tblUtilityPervLedgerParameter>().Table().Where(x => x.SalesAcc != null && x.PurchAcc != null).Select(utility => new UtilityPervLedgerParameterEntity
                {
                    LastProfitLossAmt = utility.LastProfitLossAmt,
                    SalesAcc = utility.SalesAcc,
                    PurchAcc = utility.PurchAcc,
                    PerStartThis01 = utility.PerStartThis01,
                    PerStartLast01 = utility.PerStartLast01,
                    PerEndThis12 = utility.PerEndThis12,
                    PerEndLast12 = utility.PerEndLast12
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the SaveAccountLYPastel procedure by name with no parameters inside its own
        /// transaction.
        /// </summary>
        public string SaveAccountLY()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ExecuteWithStoreProcedure("SaveAccountLYPastel");
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts tblAccount rows flagged as linked that also have a GL number, so a linked account
        /// with a null intGLNumber is not counted.
        /// </summary>
        public int GetLinkedAccountsCount()
        {
            return _dBContext.Repository<tblAccount>().Table().Where(x => x.bitIsLinkedAccount == true && x.intGLNumber != null).Count();
        }

        /// <summary>
        /// Runs the UpdateTenderTypesPastel procedure by name with no parameters inside its own
        /// transaction.
        /// </summary>
        public string UpdateTenderTypesPastel()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ExecuteWithStoreProcedure("UpdateTenderTypesPastel");
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		
        /// <summary>
        /// Counts linked rows in tblAccountsLY without the GL-number condition used by
        /// GetLinkedAccountsCount. For the same data, the two counts can therefore differ.
        /// </summary>
        public int GetLinkedAccountsLYCount()
        {
            return _dBContext.Repository<tblAccountsLY>().Table().Where(x => x.bitIsLinkedAccount == true).Count();
        }

        /// <summary>
        /// Counts every tblJournal row with no filter. GetJournalLYCount does the same for
        /// tblJournalLY.
        /// </summary>
        public int GetJournalsCount()
        {
            return _dBContext.Repository<tblJournal>().Table().Count();
        }

        public int GetJournalLYCount()
        {
            return _dBContext.Repository<tblJournalLY>().Table().Count();
        }

        /// <summary>
        /// Sends startDate to UpdateCompanyTable as dtStartDate. The argument is nullable, and a
        /// null is handed to AddParameters as it is, with no default applied here.
        /// </summary>
        public string UpdateCompanyTable(DateTime? startDate)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateCompanyTable";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dtStartDate", startDate);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetTransactionIDList for the period from startDate to endDate and returns its rows
        /// as UtilityPervLedgerTransactionsEntity values. Save and Complete run here even though
        /// the call only reads.
        /// </summary>
        public IEnumerable<UtilityPervLedgerTransactionsEntity> GetTransactionIDList(DateTime? startDate, DateTime? endDate)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetTransactionIDList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dteStartDate", startDate);
                    _dBContext.AddParameters("dteEndDate", endDate);
                    // The generic ExecWithStoreProcedure<T> is used to get rows back. The write
                    // methods call ExecuteWithStoreProcedure and do not use its return value.
                    IEnumerable<UtilityPervLedgerTransactionsEntity> account = _dBContext.ExecWithStoreProcedure<UtilityPervLedgerTransactionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return account;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs ImportJournalCCYHist for one transaction ID, passing the period bounds, user name,
        /// dDate, glType and countForLoop unchanged. The method does no looping itself;
        /// countForLoop reaches the procedure only as a value.
        /// </summary>
        public string ImportJournalCYHist(DateTime? startDate, DateTime? endDate, int transactionID, string username, DateTime dDate, int glType, int countForLoop)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportJournalCCYHist";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dteStartDate", startDate);
                    _dBContext.AddParameters("dteEndDate", endDate);
                    _dBContext.AddParameters("intTransactionID", transactionID);
                    _dBContext.AddParameters("strUserName", username);
                    _dBContext.AddParameters("dteDate", dDate);
                    _dBContext.AddParameters("GLType", glType);
                    _dBContext.AddParameters("CountForLoop", countForLoop);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the rows of GetUtilityPervHistoryHeaderList by procedure name, with no parameters,
        /// inside a transaction scope, and returns them as UtilityPervHistoryHeaderEntity values.
        /// </summary>
        public IEnumerable<UtilityPervHistoryHeaderEntity> GetUtilityPervHistoryHeaderList()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    IEnumerable<UtilityPervHistoryHeaderEntity> sLDetail = _dBContext.ExecWithStoreProcedure<UtilityPervHistoryHeaderEntity>("GetUtilityPervHistoryHeaderList");
                    _dBContext.Save();
                    scope.Complete();
                    return sLDetail;
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Reads GetUtilityPervHistoryHeaderListVendor into the same UtilityPervHistoryHeaderEntity
        /// type as GetUtilityPervHistoryHeaderList, so both lists have the same fields.
        /// </summary>
        public IEnumerable<UtilityPervHistoryHeaderEntity> GetUtilityPervHistoryHeaderListVendor()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    IEnumerable<UtilityPervHistoryHeaderEntity> sLDetail = _dBContext.ExecWithStoreProcedure<UtilityPervHistoryHeaderEntity>("GetUtilityPervHistoryHeaderListVendor");
                    _dBContext.Save();
                    scope.Complete();
                    return sLDetail;
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
    }
}
