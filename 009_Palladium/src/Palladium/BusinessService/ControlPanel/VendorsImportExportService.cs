/*
 * Moves vendor records between the database and VendorEntity objects, and keeps each vendor's AP
 * and prepayment control accounts consistent after an import. Reads use LINQ over the tblVendor,
 * tblAccount and tblCoOpt repositories. Writes go through named stored procedures on the shared
 * _dBContext, in a fixed order: set ProcedureName, call CreateParameters, add parameters, execute,
 * then Save. Import runs one ImportVendors call per vendor, either as a batch inside a
 * TransactionScope or one vendor at a time. The control-account methods count vendors per account,
 * set and check account link flags, assign account numbers and post journals that move balances
 * when an account changes.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Model;
using Palladium.Entities;
using System.Transactions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.ObjectModel;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Derives from BaseService, which supplies the _dBContext that these methods use for both
    /// repository queries and stored procedure calls.
    /// </summary>
    public class VendorsImportExportService : BaseService
    {
        public VendorsImportExportService() : base(false)
        {

        }

        /// <summary>
        /// Projects every tblVendor row into a VendorEntity, one column per property, ordered by
        /// VendorName. No filter is applied, so inactive vendors come back with IsInactive set.
        /// </summary>
        public IEnumerable<VendorEntity> GetVendorsData()
        {
            try
            {

                // The query is only composed here. Rows are read when the caller enumerates the
                // result, so the database is hit on the caller's side rather than inside this try
                // block.
                var vendorsInDB = _dBContext.Repository<tblVendor>().Table()
                   .Select(vendors => new VendorEntity()
                   {
                       VendorName = vendors.strVendName,
                       Description = vendors.strVendDesc,
                       Contact = vendors.strContact,
                       Street1 = vendors.strStreet1,
                       Street2 = vendors.strStreet2,
                       City = vendors.strCity,
                       Province = vendors.strProvince,
                       Postal = vendors.strPostal,
                       Country = vendors.strCountry,
                       CountryCode = vendors.strCountryCode,
                       Phone = vendors.strPhone,
                       CellPhone = vendors.strCellPhone,
                       Fax = vendors.strFax,
                       Email = vendors.strEmail,
                       VAT = vendors.strVAT,
                       CK = vendors.strCK,
                       Field1 = vendors.strField1,
                       Field2 = vendors.strField2,
                       Field3 = vendors.strField3,
                       Field4 = vendors.strField4,
                       Field5 = vendors.strField5,
                       Field6 = vendors.strField6,
                       Field7 = vendors.strField7,
                       Field8 = vendors.strField8,
                       Field9 = vendors.strField9,
                       Field10 = vendors.strField10,
                       Field11 = vendors.strField11,
                       Field12 = vendors.strField12,
                       Notes = vendors.strNotes,
                       Term = vendors.strTerm,
                       Category = vendors.strVendCategory,
                       Department = vendors.intDept,
                       Currency = vendors.strCurrency,
                       TenderType = vendors.strTenderType,
                       TradeDiscPerc = vendors.decTradeDiscPerc,
                       IsInactive = vendors.bitInactive,
                       IsInvWorkflowNew = vendors.bitInvWorkflowNew,
                       IsInvWorkflowGRV = vendors.bitInvWorkflowGRV,
                       IsInvWorkflowPO = vendors.bitInvWorkflowPO,
                       Website = vendors.strWebsite,
                       TaxCode = vendors.strTaxCode,
                       APAccount = vendors.intGLNumberAP,
                       PrepayAccount = vendors.intGLNumberPrePay,
                       VendTPIN = vendors.strVendTPIN
                   }).OrderBy(v => v.VendorName);

                return vendorsInDB;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Import vendors list
        /// </summary>
        /// <param name="homeCurrency"></param>
        /// <param name="vendors"></param>
        /// <returns></returns>
        public string ImportVendors(ObservableCollection<VendorEntity> vendors, string homeCurrency)
        {
            // imported counts vendors attempted so far, updated counts those whose result ends in
            // "1", and errors counts every other result. imported is bumped before the procedure
            // call, so on a SQL error it holds the 1-based position of the vendor that failed.
            int imported = 0, updated = 0, errors = 0;

            // All ImportVendors calls share one ambient transaction. Disposing the scope without
            // reaching Complete rolls back every vendor written in this batch, including on the
            // early error returns below.
            using (var ts = new TransactionScope())
            {
                try
                {
                    foreach (var vendor in vendors)
                    {
                        imported++;

                        // Set again for every vendor, before any parameter is added, because the
                        // same _dBContext is reused across iterations and by the other methods
                        // here.
                        _dBContext.ProcedureName = "ImportVendors";
                        _dBContext.CreateParameters();
                        // Null text fields are sent as empty strings rather than database nulls.
                        // Most of the parameters below follow this rule.
                        _dBContext.AddParameters("VendName", vendor.VendorName ?? "");
                        _dBContext.AddParameters("VendDesc", vendor.Description ?? "");
                        _dBContext.AddParameters("Contact", vendor.Contact ?? "");
                        _dBContext.AddParameters("Street1", vendor.Street1 ?? "");
                        _dBContext.AddParameters("Street2", vendor.Street2 ?? "");
                        _dBContext.AddParameters("City", vendor.City ?? "");
                        _dBContext.AddParameters("Province", vendor.Province ?? "");
                        _dBContext.AddParameters("Postal", vendor.Postal ?? "");
                        _dBContext.AddParameters("Country", vendor.Country ?? "");
                        // CountryCode differs from the other text fields: null or empty becomes
                        // DBNull, so the column is stored as NULL rather than as an empty string.
                        // TaxCode below follows the same rule.
                        _dBContext.AddParameters("CountryCode", !String.IsNullOrEmpty(vendor.CountryCode) ? (object)vendor.CountryCode : DBNull.Value);
                        _dBContext.AddParameters("Phone", vendor.Phone ?? "");
                        // CellPhone is the only field passed through
                        // CommonFunctions.StripCharsFromNumber instead of the null-to-empty rule.
                        _dBContext.AddParameters("CellPhone", CommonFunctions.StripCharsFromNumber(vendor.CellPhone));
                        _dBContext.AddParameters("Fax", vendor.Fax ?? "");
                        _dBContext.AddParameters("Email", vendor.Email ?? "");
                        _dBContext.AddParameters("VAT", vendor.VAT ?? "");
                        _dBContext.AddParameters("CK", vendor.CK ?? "");
                        _dBContext.AddParameters("Field1", vendor.Field1 ?? "");
                        _dBContext.AddParameters("Field2", vendor.Field2 ?? "");
                        _dBContext.AddParameters("Field3", vendor.Field3 ?? "");
                        _dBContext.AddParameters("Field4", vendor.Field4 ?? "");
                        _dBContext.AddParameters("Field5", vendor.Field5 ?? "");
                        _dBContext.AddParameters("Field6", vendor.Field6 ?? "");
                        _dBContext.AddParameters("Field7", vendor.Field7 ?? "");
                        _dBContext.AddParameters("Field8", vendor.Field8 ?? "");
                        _dBContext.AddParameters("Field9", vendor.Field9 ?? "");
                        _dBContext.AddParameters("Field10", vendor.Field10 ?? "");
                        _dBContext.AddParameters("Field11", vendor.Field11 ?? "");
                        _dBContext.AddParameters("Field12", vendor.Field12 ?? "");
                        _dBContext.AddParameters("Notes", vendor.Notes ?? "");
                        _dBContext.AddParameters("Term", vendor.Term ?? "");
                        _dBContext.AddParameters("VendCategory", vendor.Category ?? "");
                        // Boxing Department first lets the null-coalescing fall back to DBNull
                        // when Department is a nullable with no value.
                        _dBContext.AddParameters("Dept", (object)vendor.Department ?? DBNull.Value);
                        // An empty Currency takes the caller's homeCurrency, and an empty
                        // TenderType below becomes "On Account", so blank import cells still
                        // produce values for both.
                        _dBContext.AddParameters("Currency", String.IsNullOrEmpty(vendor.Currency) ? homeCurrency : vendor.Currency);
                        _dBContext.AddParameters("TenderType", String.IsNullOrEmpty(vendor.TenderType) ? "On Account" : vendor.TenderType);
                        _dBContext.AddParameters("TradeDiscPerc", vendor.TradeDiscPerc);
                        _dBContext.AddParameters("Inactive", vendor.IsInactive);
                        _dBContext.AddParameters("InvWorkflowNew", vendor.IsInvWorkflowNew);
                        _dBContext.AddParameters("InvWorkflowGRV", vendor.IsInvWorkflowGRV);
                        _dBContext.AddParameters("InvWorkflowPO", vendor.IsInvWorkflowPO);
                        _dBContext.AddParameters("Website", vendor.Website ?? "");
                        _dBContext.AddParameters("TaxCode", !String.IsNullOrEmpty(vendor.TaxCode) ? (object)vendor.TaxCode : DBNull.Value);
                        // Null or whitespace-only account numbers are normalised to an empty
                        // string, not DBNull; PrepayAccount gets the same treatment.
                        _dBContext.AddParameters("APAccount", String.IsNullOrWhiteSpace(vendor.APAccount) ? string.Empty : vendor.APAccount);
                        _dBContext.AddParameters("PrepayAccount", String.IsNullOrWhiteSpace(vendor.PrepayAccount) ? string.Empty : vendor.PrepayAccount);

                        // Only the first row of the procedure's string result set is read.
                        var query = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                        // Takes everything two characters past the first colon. For a result of
                        // "X: 1" the colon is at index 1, Substring(3) is "1", and the vendor
                        // counts as updated; any other tail counts as an error.
                        if (query.Substring(query.IndexOf(":") + 2) == "1")
                            updated++;
                        else
                            errors++;

                        _dBContext.Save();
                    }

                    // Complete is reached only when every vendor ran without an exception. The
                    // summary lists errors first, then updated; for example, three vendors with
                    // two results ending in "1" give "Success: 1, 2".
                    ts.Complete();
                    return "Success: " + errors.ToString() + ", " + updated.ToString();
                }
                catch (SqlException ex)
                {
                    // These two SQL error numbers come back as a string holding the failing
                    // vendor's position instead of an exception; a failure on the second vendor
                    // returns "Error 547: 2". Any other SqlException is rethrown.
                    if (ex.Number == 547) // foreign key violation
                        return "Error 547: " + imported.ToString();
                    else if (ex.Number == 8152) // truncetion error
                        return "Error 8152: " + imported.ToString();
                    else
                        throw ex;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Imports a single vendor through the same ImportVendors procedure, with no transaction
        /// scope of its own. It returns the procedure's raw result string rather than counting it.
        /// itemIndex appears only in the error strings, so a caller looping over rows can pass the
        /// row position to report which one failed.
        /// </summary>
        public string ImportVendors(VendorEntity vendor, string homeCurrency, int itemIndex = 0)
        {
            try
            {
                _dBContext.ProcedureName = "ImportVendors";
                _dBContext.CreateParameters();
                // Parameter names and their null and default rules match the batch overload. This
                // overload also sends DocPassword and TPIN.
                _dBContext.AddParameters("VendName", vendor.VendorName ?? "");
                _dBContext.AddParameters("VendDesc", vendor.Description ?? "");
                _dBContext.AddParameters("Contact", vendor.Contact ?? "");
                _dBContext.AddParameters("Street1", vendor.Street1 ?? "");
                _dBContext.AddParameters("Street2", vendor.Street2 ?? "");
                _dBContext.AddParameters("City", vendor.City ?? "");
                _dBContext.AddParameters("Province", vendor.Province ?? "");
                _dBContext.AddParameters("Postal", vendor.Postal ?? "");
                _dBContext.AddParameters("Country", vendor.Country ?? "");
                _dBContext.AddParameters("CountryCode", !String.IsNullOrEmpty(vendor.CountryCode) ? (object)vendor.CountryCode : DBNull.Value);
                _dBContext.AddParameters("Phone", vendor.Phone ?? "");
                _dBContext.AddParameters("CellPhone", CommonFunctions.StripCharsFromNumber(vendor.CellPhone));
                _dBContext.AddParameters("Fax", vendor.Fax ?? "");
                _dBContext.AddParameters("Email", vendor.Email ?? "");
                _dBContext.AddParameters("VAT", vendor.VAT ?? "");
                _dBContext.AddParameters("CK", vendor.CK ?? "");
                _dBContext.AddParameters("Field1", vendor.Field1 ?? "");
                _dBContext.AddParameters("Field2", vendor.Field2 ?? "");
                _dBContext.AddParameters("Field3", vendor.Field3 ?? "");
                _dBContext.AddParameters("Field4", vendor.Field4 ?? "");
                _dBContext.AddParameters("Field5", vendor.Field5 ?? "");
                _dBContext.AddParameters("Field6", vendor.Field6 ?? "");
                _dBContext.AddParameters("Field7", vendor.Field7 ?? "");
                _dBContext.AddParameters("Field8", vendor.Field8 ?? "");
                _dBContext.AddParameters("Field9", vendor.Field9 ?? "");
                _dBContext.AddParameters("Field10", vendor.Field10 ?? "");
                _dBContext.AddParameters("Field11", vendor.Field11 ?? "");
                _dBContext.AddParameters("Field12", vendor.Field12 ?? "");
                _dBContext.AddParameters("Notes", vendor.Notes ?? "");
                _dBContext.AddParameters("Term", vendor.Term ?? "");
                _dBContext.AddParameters("VendCategory", vendor.Category ?? "");
                _dBContext.AddParameters("Dept", (object)vendor.Department ?? DBNull.Value);
                _dBContext.AddParameters("Currency", String.IsNullOrEmpty(vendor.Currency) ? homeCurrency : vendor.Currency);
                _dBContext.AddParameters("TenderType", String.IsNullOrEmpty(vendor.TenderType) ? "On Account" : vendor.TenderType);
                _dBContext.AddParameters("TradeDiscPerc", vendor.TradeDiscPerc);
                _dBContext.AddParameters("Inactive", vendor.IsInactive);
                _dBContext.AddParameters("InvWorkflowNew", vendor.IsInvWorkflowNew);
                _dBContext.AddParameters("InvWorkflowGRV", vendor.IsInvWorkflowGRV);
                _dBContext.AddParameters("InvWorkflowPO", vendor.IsInvWorkflowPO);
                _dBContext.AddParameters("Website", vendor.Website ?? "");
                _dBContext.AddParameters("TaxCode", !String.IsNullOrEmpty(vendor.TaxCode) ? (object)vendor.TaxCode : DBNull.Value);
                _dBContext.AddParameters("APAccount", String.IsNullOrWhiteSpace(vendor.APAccount) ? string.Empty : vendor.APAccount);
                _dBContext.AddParameters("PrepayAccount", String.IsNullOrWhiteSpace(vendor.PrepayAccount) ? string.Empty : vendor.PrepayAccount);
                // DocPassword is the vendor name (empty when null), encrypted by
                // EncryptionHelper.EncryptString with SystemVariables.PL_EncryptKeyOwnership as
                // the key.
                _dBContext.AddParameters("DocPassword", EncryptionHelper.EncryptString(vendor.VendorName ?? "", SystemVariables.PL_EncryptKeyOwnership));
                // A null or whitespace-only VendTPIN is sent as an empty string.
                _dBContext.AddParameters("TPIN", String.IsNullOrWhiteSpace(vendor.VendTPIN) ? string.Empty : vendor.VendTPIN);
                // The first string row is returned unparsed, so callers interpret the outcome
                // themselves, unlike the batch overload which counts it.
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();

                return result;
            }
            catch (SqlException ex)
            {
                // Returns "Error 547: n" or "Error 8152: n" with n taken from itemIndex; for
                // example, itemIndex 5 gives "Error 8152: 5". Every other SqlException is
                // rethrown.
                if (ex.Number == 547) // foreign key violation
                    return "Error 547: " + itemIndex.ToString();
                else if (ex.Number == 8152) // truncetion error
                    return "Error 8152: " + itemIndex.ToString();
                else
                    throw ex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region Vendor control accounts

        /// <summary>
        /// Get default AP & prepay account from chart of accounts
        /// </summary>
        /// <returns></returns>
        public Tuple<string, string> GetDefaultAccountsForAPPrepay()
        {
            try
            {
                // Item1 is the GL number of the first account flagged bitLinkAP, and Item2 the
                // first flagged bitLinkPrePay; each is null when no account has that flag. These
                // are two separate queries with no ordering, so when several accounts are flagged,
                // database order decides which one is picked.
                var defaultAPPrepayAccounts = new Tuple<string, string>(_dBContext.Repository<tblAccount>().Table().FirstOrDefault(x => x.bitLinkAP == true)?.intGLNumber, _dBContext.Repository<tblAccount>().Table().FirstOrDefault(x => x.bitLinkPrePay == true)?.intGLNumber);

                return defaultAPPrepayAccounts;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Update the flags for control accounts as per the vendor entities imported
        /// </summary>
        /// <param name="vendorEntities"></param>
        /// <returns></returns>
        public string UpdateAccountsFlags(List<VendorEntity> vendorEntities, List<VendorEntity> updatedVendorEntities, List<VendorEntity> oldVendorEntities)
        {
            try
            {
                // For each vendor, counts how many vendors share its account numbers on unlinked
                // accounts, then passes those counts with the new and old account numbers to
                // UpdateAccountsFlagsAPPrepay. The counts are taken before that vendor's procedure
                // call runs. The True parameters describe the vendor's new accounts and the False
                // ones its previous accounts.
                Tuple<int, int> countInnerJoin, countInnerJoinOldOnes; int i;

                // When both lists are non-empty, the call is treated as an update of existing
                // vendors. updatedVendorEntities[i] is paired with oldVendorEntities[i] by
                // position, so both lists must hold the same vendors in the same order, and old
                // must be at least as long as updated.
                if (updatedVendorEntities.Count != 0 && oldVendorEntities.Count != 0)
                {
                    for (i = 0; i < updatedVendorEntities.Count; i++)
                    {
                        countInnerJoin = GetCountOfVendorsByAccount(updatedVendorEntities.ElementAt(i).APAccount, updatedVendorEntities.ElementAt(i).PrepayAccount);
                        countInnerJoinOldOnes = GetCountOfVendorsByAccount(oldVendorEntities.ElementAt(i).APAccount, oldVendorEntities.ElementAt(i).PrepayAccount);

                        _dBContext.ProcedureName = "UpdateAccountsFlagsAPPrepay";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("APAccCntTrue", countInnerJoin.Item1);
                        _dBContext.AddParameters("PrepayAccCntTrue", countInnerJoin.Item2);
                        // Null new account numbers become empty strings, while the old account
                        // numbers below are sent as they are, null included.
                        _dBContext.AddParameters("NewAPAccount", updatedVendorEntities.ElementAt(i).APAccount ?? string.Empty);
                        _dBContext.AddParameters("NewPrepayAccount", updatedVendorEntities.ElementAt(i).PrepayAccount ?? string.Empty);
                        _dBContext.AddParameters("APAccCntFalse", countInnerJoinOldOnes.Item1);
                        _dBContext.AddParameters("PrepayAccCntFalse", countInnerJoinOldOnes.Item2);
                        _dBContext.AddParameters("OldAPAccount", oldVendorEntities.ElementAt(i).APAccount);
                        _dBContext.AddParameters("OldPrepayAccount", oldVendorEntities.ElementAt(i).PrepayAccount);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    //if vend entities count more than updated vend entities count - this means - some ids newly uploaded in csv by user. We have to update flags as per thos records as well! Remove rest of all entities from vendor entities
                    if (vendorEntities.Count > 0)
                    {
                        // Except keeps the entries of vendorEntities not present in
                        // updatedVendorEntities, judged by VendorEntity's equality, and also drops
                        // duplicates. The result replaces only the local reference, not the
                        // caller's list.
                        vendorEntities = vendorEntities.Except(updatedVendorEntities).ToList();

                        for (int iii = 0; iii < vendorEntities.Count; iii++)
                        {
                            countInnerJoin = GetCountOfVendorsByAccount(vendorEntities.ElementAt(iii).APAccount, vendorEntities.ElementAt(iii).PrepayAccount);

                            _dBContext.ProcedureName = "UpdateAccountsFlagsAPPrepay";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("APAccCntTrue", countInnerJoin.Item1);
                            _dBContext.AddParameters("PrepayAccCntTrue", countInnerJoin.Item2);
                            _dBContext.AddParameters("NewAPAccount", vendorEntities.ElementAt(iii).APAccount ?? string.Empty);
                            _dBContext.AddParameters("NewPrepayAccount", vendorEntities.ElementAt(iii).PrepayAccount ?? string.Empty);
                            // These vendors have no previous accounts, so zero counts and empty
                            // old account numbers are sent.
                            _dBContext.AddParameters("APAccCntFalse", 0);
                            _dBContext.AddParameters("PrepayAccCntFalse", 0);
                            _dBContext.AddParameters("OldAPAccount", string.Empty);
                            _dBContext.AddParameters("OldPrepayAccount", string.Empty);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                }
                else
                {
                    // With either list empty, every vendor is treated as new. Only its current
                    // accounts are counted and sent, with zero counts and empty strings on the old
                    // side.
                    for (i = 0; i < vendorEntities.Count; i++)
                    {
                        countInnerJoin = GetCountOfVendorsByAccount(vendorEntities.ElementAt(i).APAccount, vendorEntities.ElementAt(i).PrepayAccount);

                        _dBContext.ProcedureName = "UpdateAccountsFlagsAPPrepay";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("APAccCntTrue", countInnerJoin.Item1);
                        _dBContext.AddParameters("PrepayAccCntTrue", countInnerJoin.Item2);
                        _dBContext.AddParameters("NewAPAccount", vendorEntities.ElementAt(i).APAccount ?? string.Empty);
                        _dBContext.AddParameters("NewPrepayAccount", vendorEntities.ElementAt(i).PrepayAccount ?? string.Empty);
                        _dBContext.AddParameters("APAccCntFalse", 0);
                        _dBContext.AddParameters("PrepayAccCntFalse", 0);
                        _dBContext.AddParameters("OldAPAccount", string.Empty);
                        _dBContext.AddParameters("OldPrepayAccount", string.Empty);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }

                // Returns "Done" whenever no exception occurs; the procedure results are never
                // read.
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Item1 counts vendors whose AP account equals strAPAccount and whose matching tblAccount
        /// row has bitLinkAP false; Item2 does the same for the prepay account and bitLinkPrePay.
        /// The inner join skips vendors whose account number has no tblAccount row. For example, if
        /// three vendors use AP account A and A is not flagged, Item1 is 3; if A is flagged
        /// bitLinkAP, Item1 is 0.
        /// </summary>
        public Tuple<int, int> GetCountOfVendorsByAccount(string strAPAccount, string strPrepayAccount){
            var countAPInnerJoinTrue = _dBContext.Repository<tblVendor>().Table()
                .Join(_dBContext.Repository<tblAccount>().Table(), vendor => vendor.intGLNumberAP, account => account.intGLNumber, (vendor, account) => new { vendor, account })
                .Where(h => h.account.bitLinkAP == false && h.vendor.intGLNumberAP == strAPAccount).Select(h => h.vendor.strVendName).Count();

            var countPrepayInnerJoinTrue = _dBContext.Repository<tblVendor>().Table()
               .Join(_dBContext.Repository<tblAccount>().Table(), vendor => vendor.intGLNumberPrePay, account => account.intGLNumber, (vendor, account) => new { vendor, account })
               .Where(h => h.account.bitLinkPrePay == false && h.vendor.intGLNumberPrePay == strPrepayAccount).Select(h => h.vendor.strVendName).Count();

            return new Tuple<int, int>(countAPInnerJoinTrue, countPrepayInnerJoinTrue);
        }

        /// <summary>
        /// After updating flags, check if they updated correctly - I.e, set one default ap acc/prepay acc to false...and keep rest of all to true
        /// </summary>
        public string CheckAPPrepayFlagUpdatedCorrectly(string strDefaultAPAccount, string strDefaultPrepayAccount)
        {
            try
            {
                // Sends the default AP and prepay account numbers, with null mapped to an empty
                // string, and ignores any result. Callers get "Done" unless the call throws.
                _dBContext.ProcedureName = "CheckAPPrepayFlagUpdatedCorrectly";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DefaultAPAccount", strDefaultAPAccount ?? string.Empty);
                _dBContext.AddParameters("DefaultPrepayAccount", strDefaultPrepayAccount ?? string.Empty);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Check to see system allows control acc AP
        /// </summary>
        /// <returns></returns>
        public bool IsAllowControlAccAP()
        {
            try
            {
                // Reads bitAllowControlAccAP from the first tblCoOpt row. With no rows,
                // FirstOrDefault yields false, so control accounts count as not allowed.
                var res = _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitAllowControlAccAP).FirstOrDefault();

                return res;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// If control accounts are disabled - while uploading - set default vendor accounts to all vendors uploaded
        /// </summary>
        /// <param name="vendorEntities"></param>
        /// <returns></returns>
        public string SetVendorsAccountsToDefaultAccounts(List<VendorEntity> vendorEntities)
        {
            try
            {
                // Sends each vendor's name with its current APAccount and PrepayAccount, one call
                // and one Save per vendor. Null values are passed through unchanged, unlike in the
                // import methods.
                for (int i = 0; i < vendorEntities.Count; i++) { 
                    
                        _dBContext.ProcedureName = "SetVendorsAccountsToDefaultAccounts";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("VendName", vendorEntities[i].VendorName);
                        _dBContext.AddParameters("APAccount", vendorEntities[i].APAccount);
                        _dBContext.AddParameters("PrepayAccount", vendorEntities[i].PrepayAccount);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    
                }
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public List<VendorEntity> GetVendorssWithAccountNumbers(string[] arrayVendNames = null)
        {
            try
            {
                List<VendorEntity> tblVendorEntities;

                // A null array returns every vendor. Any array, even an empty one, filters by
                // name, and an empty array matches no vendor. Only the name and the two account
                // numbers are filled in.
                if (arrayVendNames != null)
                {
                    // The local array's Contains is evaluated by the query provider as a name
                    // filter, and ToList runs the query at once, so the returned list no longer
                    // depends on the context.
                    tblVendorEntities = _dBContext.Repository<tblVendor>().Table()
                   .Where(vendor => arrayVendNames.Contains(vendor.strVendName))
                        .Select(vendor => new VendorEntity()
                        {
                            VendorName = vendor.strVendName,
                            APAccount = vendor.intGLNumberAP,
                            PrepayAccount = vendor.intGLNumberPrePay
                        }).ToList();
                }
                else
                {
                    tblVendorEntities = _dBContext.Repository<tblVendor>().Table()
                       .Select(vendor => new VendorEntity()
                       {
                           VendorName = vendor.strVendName,
                           APAccount = vendor.intGLNumberAP,
                           PrepayAccount = vendor.intGLNumberPrePay
                       }).ToList();
                }

                return tblVendorEntities;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public decimal GetVendorDueBalance(string strVendName, int intAccountType)
        {
            try
            {
                // Returns the first decimal the procedure yields, or 0 when it yields no rows.
                // intAccountType is passed through as given.
                _dBContext.ProcedureName = "GetVendorDueBalance";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendName", strVendName);
                _dBContext.AddParameters("AccountType", intAccountType);
                var ret = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();

                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public DateTime? GetVendorJournalDate(string strVendName, int intAccountType)
        {
            // Follows the same call pattern as GetVendorDueBalance but has no try block. When the
            // procedure returns no row, FirstOrDefault gives null.
            _dBContext.ProcedureName = "GetVendorJournalDate";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("VendName", strVendName);
            _dBContext.AddParameters("AccountType", intAccountType);
            var ret = _dBContext.ExecWithStoreProcedure<DateTime?>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            _dBContext.Save();

            return ret;
        }

        public string CreateJournalEntriesToBalanceAccounts(List<VendorEntity> updatedVendorEntities, List<VendorEntity> oldVendorEntities)
        {
            try
            {
                // For each old vendor, compares the old and new AP and prepay accounts. When an
                // account changed and its balance is non-zero, posts a two-line general journal
                // that moves that balance between the old and new account. Balances and dates come
                // from APAccountBalance, APJournalDate, PrepayAccountBalance and PrepayJournalDate
                // on the updated entities, so callers must fill these in first; this method
                // queries nothing itself.
                DateTime dtEntryUpdateDate; decimal decGLEntryAmount;

                // The index walks oldVendorEntities but reads updatedVendorEntities[i], so updated
                // must hold at least as many items. The old entry is then found by VendorName, not
                // by position.
                for (int i = 0; i < oldVendorEntities.Count; i++)
                {
                    var strAPAccountNew = updatedVendorEntities[i].APAccount;
                    var strAPAccountOld = oldVendorEntities.FirstOrDefault(x => x.VendorName == updatedVendorEntities[i].VendorName).APAccount;

                    // This is a plain ordinal string comparison, so a difference only in case or
                    // surrounding spaces still counts as a change.
                    if (strAPAccountOld != strAPAccountNew)
                    {
                        decGLEntryAmount = updatedVendorEntities[i].APAccountBalance; dtEntryUpdateDate = updatedVendorEntities[i].APJournalDate;

                        // A zero balance needs no journal, so the account change is left without
                        // an entry.
                        if (decGLEntryAmount != 0)
                        {
                            // Posted in the home currency at an exchange rate of 1, dated with the
                            // vendor's AP journal date and attributed to its CurrentUser.
                            var objGLEntry = new HelperService.GLEntry(transactionDate: dtEntryUpdateDate, currencyCode: updatedVendorEntities[i].PL_HomeCurrencyCode, exchangeRate: 1.00M, isJETypeForConsolidation: false, currentUser: updatedVendorEntities[i].CurrentUser)
                            {
                                CallingModule = HelperService.GLEntry.JournalModule.aecjm_GeneralJournal,
                                BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Misc,
                                BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.General,
                                CustVendGenInvID = "0",
                                EntryType = HelperService.GLEntry.JournalEntryType.aecjet_General,
                                PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed,
                                Comment = "Vendor AP Account Change: " + updatedVendorEntities[i].VendorName,
                                Source = "Vendors"
                            };

                            // The amount is made positive and its sign picks the direction. A
                            // balance of 250 debits the new account and credits the old one for
                            // 250, while -250 debits the old account and credits the new one for
                            // 250.
                            objGLEntry.AddEntry(glNumber: decGLEntryAmount < 0 ? strAPAccountOld : strAPAccountNew, homeAmount: decGLEntryAmount < 0 ? decGLEntryAmount * -1 : decGLEntryAmount, amountIsCredit: false, comment: "Vendor AP Account Change: " + updatedVendorEntities[i].VendorName);

                            objGLEntry.AddEntry(glNumber: decGLEntryAmount < 0 ? strAPAccountNew : strAPAccountOld, homeAmount: decGLEntryAmount < 0 ? decGLEntryAmount * -1 : decGLEntryAmount, amountIsCredit: true, comment: "Vendor AP Account Change: " + updatedVendorEntities[i].VendorName);

                            // Each changed account gets its own GLEntry, committed with uCommit
                            // before the loop moves on.
                            objGLEntry.uCommit();
                        }
                    }

                    var strPrepayAccountNew = updatedVendorEntities[i].PrepayAccount;
                    var strPrepayAccountOld = oldVendorEntities.FirstOrDefault(x => x.VendorName == updatedVendorEntities[i].VendorName).PrepayAccount;

                    if (strPrepayAccountOld != strPrepayAccountNew)
                    {
                        decGLEntryAmount = updatedVendorEntities[i].PrepayAccountBalance; dtEntryUpdateDate = updatedVendorEntities[i].PrepayJournalDate;

                        if (decGLEntryAmount != 0)
                        {
                            // Built like the AP journal, but with properties set one by one and
                            // comment text that names the prepayment account.
                            var objGLEntry = new HelperService.GLEntry(transactionDate: dtEntryUpdateDate, currencyCode: updatedVendorEntities[i].PL_HomeCurrencyCode, exchangeRate: 1.00M, isJETypeForConsolidation: false, currentUser: updatedVendorEntities[i].CurrentUser);

                            objGLEntry.CallingModule = HelperService.GLEntry.JournalModule.aecjm_GeneralJournal;
                            objGLEntry.BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Misc;
                            objGLEntry.BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.General;
                            objGLEntry.CustVendGenInvID = "0";
                            objGLEntry.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_General;
                            objGLEntry.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
                            objGLEntry.Comment = "Vendor Prepayment Account Change: " + updatedVendorEntities[i].VendorName;
                            objGLEntry.Source = "Vendors";

                            // Uses the same direction rule as the AP block. A balance of 100
                            // debits the new prepay account and credits the old one; -100 debits
                            // the old one and credits the new one, each for 100.
                            if (decGLEntryAmount < 0)
                            {
                                objGLEntry.AddEntry(glNumber: strPrepayAccountOld, homeAmount: decGLEntryAmount * -1, amountIsCredit: false, comment: "Vendor Prepayment Account Change: " + updatedVendorEntities[i].VendorName);
                                objGLEntry.AddEntry(glNumber: strPrepayAccountNew, homeAmount: decGLEntryAmount * -1, amountIsCredit: true, comment: "Vendor Prepayment Account Change: " + updatedVendorEntities[i].VendorName);
                            }
                            else
                            {
                                objGLEntry.AddEntry(glNumber: strPrepayAccountOld, homeAmount: decGLEntryAmount, amountIsCredit: true, comment: "Vendor Prepayment Account Change: " + updatedVendorEntities[i].VendorName);
                                objGLEntry.AddEntry(glNumber: strPrepayAccountNew, homeAmount: decGLEntryAmount, amountIsCredit: false, comment: "Vendor Prepayment Account Change: " + updatedVendorEntities[i].VendorName);
                            }

                            objGLEntry.uCommit();
                        }
                    }
                }

                // Returns "Done" once every old vendor has been checked. Vendors with no account
                // change or a zero balance produce no entries.
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update vendors AP and prepay account numbers
        /// </summary>
        public string UpdateVendorsAccounts(List<VendorEntity> vendorEntities)
        {
            try
            {
                // Makes one UpdateVendorsAccounts call and one Save per vendor, passing the name
                // and both account numbers as given. An empty list does nothing and still returns
                // "Done".
                for (int i = 0; i < vendorEntities.Count; i++)
                {
                    _dBContext.ProcedureName = "UpdateVendorsAccounts";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("VendName", vendorEntities[i].VendorName);
                    _dBContext.AddParameters("APAccount", vendorEntities[i].APAccount);
                    _dBContext.AddParameters("PrepayAccount", vendorEntities[i].PrepayAccount);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                }
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
