/*
 * Writes records converted from another accounting system into a set of staging tables, clears
 * those tables, and reads back counts and lists from them. Single-record saves build one entity
 * row, insert it through the shared _dBContext repository and commit it inside a TransactionScope.
 * List saves turn a collection into a DataTable and send all rows at once as a table-valued
 * parameter to a stored procedure. Deletes call the procedure DeleteExtractorUtilityTables through
 * ADONetOperations with the context's connection string, and a TableName value chooses what it
 * clears. SaveUtilityCustomers and the list saves set up parameters on the shared _dBContext, so
 * calls on one instance must not interleave.
 */
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using Palladium.Model;
using Palladium.Model.CustomTables;
using Palladium.Model.DBContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class ImportPastelConvWizardService : BaseService
    {
        #region GLAccounts

        #region SaveGLAccounts

        /// <summary>
        /// Copies eight GL account fields one to one into a new tblUtilityAccount, with no trimming
        /// or clipping, then inserts and saves it. "Done" comes back only when every step succeeds.
        /// Any exception leaves the method before trans.Complete. The scope is then disposed
        /// without completing, so enlisted work from this call is rolled back and the caller gets
        /// the exception instead of a status string.
        /// </summary>
        public string SaveGLAccounts(UtilityAccountEntity entity)
        {
            try
            {
                // Save runs inside this ambient scope. Moving Save outside the using block would
                // commit it apart from the scope's completion.
                using (var trans = new TransactionScope())
                {
                    var tblUtilityGLAccount = new tblUtilityAccount();

                    tblUtilityGLAccount.intGLNumber = entity.GLNumber;
                    tblUtilityGLAccount.intAccType = entity.AccType;
                    tblUtilityGLAccount.intAccClass = entity.AccClass;
                    tblUtilityGLAccount.strDesc = entity.Desc;
                    tblUtilityGLAccount.bitSubAccount = entity.SubAccount;
                    tblUtilityGLAccount.intPPGLNumber = entity.PPGLNumber;
                    tblUtilityGLAccount.strPPDesc = entity.PPDesc;
                    tblUtilityGLAccount.strPPAccClass = entity.PPAccClass;

                    _dBContext.Repository<tblUtilityAccount>().Insert(tblUtilityGLAccount);
                    _dBContext.Save();

                    // Complete has to come after Save. Committing happens when the scope is
                    // disposed as the return leaves the using block, so a row only counts as
                    // stored once that disposal finishes.
                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveGLAccounts

        #region SaveGLAccountsList

        /// <summary>
        /// Bulk version of SaveGLAccounts. ConvertToDataTable gets the list as its third argument
        /// and null for the first two, and the position of the non-null argument chooses which
        /// table layout it builds. A null result or a table with zero rows skips the database
        /// entirely and still returns "Success", so an empty list is not an error. No
        /// TransactionScope wraps this path, so the stored procedure call is the only unit of work.
        /// </summary>
        public string SaveGLAccountsList(ObservableCollection<UtilityAccountEntity> utilityGLAccountList)
        {
            try
            {
                // Save all rows in bulk through a single stored procedure
                DataTable tblUtilityGLAccountDT = ConvertToDataTable(null, null, utilityGLAccountList);

                // Check if the DataTable has any data
                if (tblUtilityGLAccountDT != null && tblUtilityGLAccountDT.Rows.Count > 0)
                {
                    // Create a SqlParameter for the DataTable (table-valued parameter)
                    SqlParameter tableParameter = new SqlParameter()
                    {
                        ParameterName = "@tblUtilityGLAccountDT",
                        SqlDbType = SqlDbType.Structured,
                        TypeName = "UtilityGLAccountsTableType",
                        Value = CreateSqlDataRecordsForUtilityGLAccountsDT(tblUtilityGLAccountDT)
                    };

                    _dBContext.CreateParameters(); // Clear first
                    // The command text binds the single table-valued argument by name to
                    // @tblUtilityGLAccountDT. TypeName must match a table type defined in the
                    // database, and the records built from the DataTable must follow that type's
                    // column order, or the call fails.
                    _dBContext.ExecuteWithStoreProcedure("SaveUtilityGLAccountEntityDetails @tblUtilityGLAccountDT", tableParameter);
                    _dBContext.Save();
                }

                // Bulk saves report "Success", while single-record saves report "Done". Callers
                // that compare the returned text must expect the right word.
                return "Success";
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion SaveGLAccountsList

        #endregion GLAccounts

        #region UtilityTaxDef

        #region DeleteTaxDef

        /// <summary>
        /// Clears tax definition staging data through the shared procedure
        /// DeleteExtractorUtilityTables. The TableName value "DeleteUtilityTaxDef" tells the
        /// procedure which group to delete. The other Delete* methods use the same call with a
        /// different value. The method returns true after the call, and failures propagate as
        /// exceptions, so false is never returned.
        /// </summary>
        public bool DeleteUtilityTaxDef()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                // The parameter value is a selector string passed to the procedure. A value the
                // procedure does not recognise is sent all the same, because nothing here checks
                // it.
                parameter.Add(new SqlParameter
                {
                    ParameterName = "TableName",
                    Value = "DeleteUtilityTaxDef"
                });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameter, 0);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DeleteTaxDef

        #region SaveUtilityTaxDef

        /// <summary>
        /// Takes plain strings instead of an entity and stores them unchanged. The purchase and
        /// sales account values go into the fields intPurchAcct and intSalesAcct as strings, with
        /// no length limit applied here.
        /// </summary>
        public string SaveUtilityTaxDef(string taxName, string purchAcct, string salesAcct)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityTaxDef = new tblUtilityTaxDef();

                    tblUtilityTaxDef.strTaxName = taxName;
                    tblUtilityTaxDef.intPurchAcct = purchAcct;
                    tblUtilityTaxDef.intSalesAcct = salesAcct;

                    _dBContext.Repository<tblUtilityTaxDef>().Insert(tblUtilityTaxDef);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityTaxDef

        #region SaveUtilityTaxCodeExt

        /// <summary>
        /// Clips the tax name to 20 characters before any database work. A 25-character name keeps
        /// only its first 20. The assignment changes the caller's entity in place, so the caller
        /// sees the shortened name even if the insert later fails. A null name is left null.
        /// </summary>
        public string SaveUtilityTaxCodeExt(TaxCodesEntity entity)
        {
            if (entity.TaxName != null && entity.TaxName.ToString().Length > 20)
            {
                entity.TaxName = entity.TaxName.ToString().Substring(0, 20);
            }

            // The remaining seven fields, including the rate and the included and refundable
            // flags, are copied as given.
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityTaxCodeExt = new tblUtilityTaxCodeExt();

                    tblUtilityTaxCodeExt.strTaxCode = entity.TaxCode;
                    tblUtilityTaxCodeExt.strTaxName = entity.TaxName;
                    tblUtilityTaxCodeExt.strJournals = entity.Journals;
                    tblUtilityTaxCodeExt.strStatus = entity.Status;
                    tblUtilityTaxCodeExt.decRate = entity.Rate;
                    tblUtilityTaxCodeExt.bitIncluded = entity.Included;
                    tblUtilityTaxCodeExt.bitRefundable = entity.Refundable;

                    _dBContext.Repository<tblUtilityTaxCodeExt>().Insert(tblUtilityTaxCodeExt);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityTaxCodeExt

        #region SaveUtilityMapTaxCode

        /// <summary>
        /// Stores one tax code mapping. Missing values are normalised so the row never gets a null
        /// name or rate.
        /// </summary>
        public string SaveUtilityMapTaxCode(MapTaxCodeEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityTaxCodesMap = new tblUtilityTaxCodesMap();

                    tblUtilityTaxCodesMap.strTaxCode = entity.TaxCode;
                    // A null TaxName becomes an empty string. Any other value, including
                    // whitespace, is kept as is.
                    tblUtilityTaxCodesMap.strTaxName = entity.TaxName != null ? entity.TaxName : string.Empty;
                    // Rate is nullable on the entity. A missing rate is stored as 0, so a code
                    // with no rate is indistinguishable from a zero-rated one afterwards.
                    tblUtilityTaxCodesMap.decRate = entity.Rate ?? 0;
                    tblUtilityTaxCodesMap.bitExclusive = entity.Exclusive;
                    tblUtilityTaxCodesMap.strTaxCodeSales = entity.TaxCodeSales;
                    tblUtilityTaxCodesMap.strTaxCodePurchases = entity.TaxCodePurchases;

                    _dBContext.Repository<tblUtilityTaxCodesMap>().Insert(tblUtilityTaxCodesMap);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityMapTaxCode

        #endregion UtilityTaxDef

        #region UtilityTerms

        #region DeleteTerms

        /// <summary>
        /// Same pattern as DeleteUtilityTaxDef, with the selector "DeleteUtilityTerms" passed as
        /// TableName.
        /// </summary>
        public bool DeleteUtilityTerms()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter
                {
                    ParameterName = "TableName",
                    Value = "DeleteUtilityTerms"
                });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameter, 0);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DeleteTerms

        #region SaveUtilityTerms

        /// <summary>
        /// Stores one pair of terms, PPTerm and Term, unchanged inside its own transaction scope.
        /// </summary>
        public string SaveUtilityTerms(UtilityTermsEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityTerm = new tblUtilityTerm();

                    tblUtilityTerm.strPPTerm = entity.PPTerm;
                    tblUtilityTerm.strTerm = entity.Term;

                    _dBContext.Repository<tblUtilityTerm>().Insert(tblUtilityTerm);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityTerms

        #endregion UtilityTerms

        #region UtilityAccountSet

        #region SaveUtilityAccountSet

        /// <summary>
        /// Stores one account set. AcctSet and AcctSetNew are both clipped to 15 characters. Both
        /// must be non-null, because .Length is read with no null check. A null throws, the scope
        /// rolls back and the exception reaches the caller.
        /// </summary>
        public string SaveUtilityAccountSet(UtilityAccountSetEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityAcctSet = new tblUtilityAccountSet();

                    // Example: an 18-character set name keeps its first 15 characters. A name of
                    // 15 or fewer characters is stored unchanged.
                    tblUtilityAcctSet.strAcctSet = entity.AcctSet.Length > 15 ? entity.AcctSet.Substring(0, 15) : entity.AcctSet;
                    tblUtilityAcctSet.strDesc = entity.Desc;
                    tblUtilityAcctSet.blnService = entity.Service;
                    tblUtilityAcctSet.intGLAsset = entity.GLAsset;
                    tblUtilityAcctSet.intGLRevenue = entity.GLRevenue;
                    tblUtilityAcctSet.intGLExpCOGS = entity.GLExpCOGS;
                    tblUtilityAcctSet.intGLVariance = entity.GLVariance;
                    // AcctSetNew gets the same 15-character limit as AcctSet, so long names that
                    // differ only after position 15 end up identical.
                    tblUtilityAcctSet.strAcctSetNew = entity.AcctSetNew.Length > 15 ? entity.AcctSetNew.Substring(0, 15) : entity.AcctSetNew;

                    _dBContext.Repository<tblUtilityAccountSet>().Insert(tblUtilityAcctSet);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityAccountSet

        #region SaveUtilityAccountSetsUnassigned

        /// <summary>
        /// Stores one unassigned account set with five fields copied as given. Unlike
        /// SaveUtilityAccountSet, no clipping is applied, so an overlong AcctSet goes to the
        /// database as is.
        /// </summary>
        public string SaveUtilityAccountSetsUnassigned(UtilityAccountSetsUnassignedEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityAccountSetsUnassigned = new tblUtilityAccountSetsUnassigned();

                    tblUtilityAccountSetsUnassigned.strAcctSet = entity.AcctSet;
                    tblUtilityAccountSetsUnassigned.strDesc = entity.Desc;
                    tblUtilityAccountSetsUnassigned.intGLRevenue = entity.GLRevenue;
                    tblUtilityAccountSetsUnassigned.intGLExpCOGS = entity.GLExpCOGS;
                    tblUtilityAccountSetsUnassigned.intGLVariance = entity.GLVariance;

                    _dBContext.Repository<tblUtilityAccountSetsUnassigned>().Insert(tblUtilityAccountSetsUnassigned);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityAccountSetsUnassigned

        #endregion UtilityAccountSet

        #region UtilityCurrency

        #region DeleteUtilityCurrencyCodes

        /// <summary>
        /// Clears currency staging data through DeleteExtractorUtilityTables with the selector
        /// "DeleteUtilityCurrencyCodes".
        /// </summary>
        public bool DeleteUtilityCurrencyCodes()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter
                {
                    ParameterName = "TableName",
                    Value = "DeleteUtilityCurrencyCodes"
                });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameter, 0);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DeleteUtilityCurrencyCodes

        #region SaveUtilityCurrencyCodes

        /// <summary>
        /// Stores one currency row with its three string fields copied unchanged.
        /// </summary>
        public string SaveUtilityCurrencyCodes(UtilityCurrencyEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityCurrency = new tblUtilityCurrency();

                    tblUtilityCurrency.strPPCurrency = entity.PPCurrency;
                    tblUtilityCurrency.strCurrName = entity.CurrName;
                    tblUtilityCurrency.strCurrency = entity.Currency;

                    _dBContext.Repository<tblUtilityCurrency>().Insert(tblUtilityCurrency);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityCurrencyCodes

        #endregion UtilityCurrency

        #region UtilityCustomers

        #region DeleteUtilityCustomersRecord

        /// <summary>
        /// Clears customer staging data through DeleteExtractorUtilityTables with the selector
        /// "DeleteUtilityCustomersRecord".
        /// </summary>
        public bool DeleteUtilityCustomersRecord()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter
                {
                    ParameterName = "TableName",
                    Value = "DeleteUtilityCustomersRecord"
                });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameter, 0);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DeleteUtilityCustomersRecord

        #region SaveUtilityCustomerCategories

        /// <summary>
        /// Stores one customer category. Leading and trailing spaces are trimmed from the category
        /// code only, not from the description. A null category throws at Trim, and nothing is
        /// inserted.
        /// </summary>
        public string SaveUtilityCustomerCategories(UtilityCustomerCatEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityCustomerCat = new tblUtilityCustomerCat();

                    tblUtilityCustomerCat.strCustCategory = entity.CustCategory.Trim();
                    tblUtilityCustomerCat.strDesc = entity.Desc;

                    _dBContext.Repository<tblUtilityCustomerCat>().Insert(tblUtilityCustomerCat);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityCustomerCategories

        #region SaveUtilityCustomerCategorieList

        /// <summary>
        /// Bulk save of customer categories. ConvertToDataTableforCust gets the categories first
        /// and null second. SaveUtilityCustomerLocationList passes them the other way round, so the
        /// argument position chooses the table layout. An empty result skips the procedure and
        /// still returns "Success".
        /// </summary>
        public string SaveUtilityCustomerCategorieList(ObservableCollection<UtilityCustomerCatEntity> utilityCustomerCatEntities)
        {
            try
            {
                // Save all rows in bulk through a single stored procedure
                DataTable tblUtilityCustomerCatDT = ConvertToDataTableforCust(utilityCustomerCatEntities, null);

                // Check if the DataTable has any data
                if (tblUtilityCustomerCatDT != null && tblUtilityCustomerCatDT.Rows.Count > 0)
                {
                    // Create a SqlParameter for the DataTable (table-valued parameter)
                    SqlParameter tableParameter = new SqlParameter()
                    {
                        ParameterName = "@tblUtilityCustomerCatDT",
                        SqlDbType = SqlDbType.Structured,
                        TypeName = "UtilityCustomerCatTableType",
                        Value = CreateSqlDataRecordsForUtilityCustCatDT(tblUtilityCustomerCatDT)
                    };

                    _dBContext.CreateParameters(); // Clear first
                    // The table type UtilityCustomerCatTableType and the parameter name here must
                    // match the stored procedure's declaration.
                    _dBContext.ExecuteWithStoreProcedure("SaveUtilityCustomerCatEntityDetails @tblUtilityCustomerCatDT", tableParameter);
                    _dBContext.Save();
                }

                return "Success";
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion SaveUtilityCustomerCategorieList

        #region SaveUtilityCustomerLocations

        /// <summary>
        /// Stores one customer location. All address fields are copied unchanged, and only the
        /// salesman code is normalised.
        /// </summary>
        public string SaveUtilityCustomerLocations(UtilityCustomerLocEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityCustomerLoc = new tblUtilityCustomerLoc();

                    tblUtilityCustomerLoc.strCustName = entity.CustName;
                    tblUtilityCustomerLoc.strLocName = entity.LocName;
                    tblUtilityCustomerLoc.strStreet1 = entity.Street1;
                    tblUtilityCustomerLoc.strStreet2 = entity.Street2;
                    tblUtilityCustomerLoc.strCity = entity.City;
                    tblUtilityCustomerLoc.strProvince = entity.Province;
                    tblUtilityCustomerLoc.strPostal = entity.Postal;
                    // A null, empty or whitespace-only salesman code is stored as an empty string,
                    // so "   " becomes "". Any other value is kept untrimmed.
                    tblUtilityCustomerLoc.strSalesmanCode = !string.IsNullOrWhiteSpace(entity.SalesmanCode) ? entity.SalesmanCode : string.Empty;

                    _dBContext.Repository<tblUtilityCustomerLoc>().Insert(tblUtilityCustomerLoc);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityCustomerLocations

        #region SaveUtilityCustomerLocationList

        /// <summary>
        /// Bulk save of customer locations with the same steps as the category list save. Here the
        /// locations go in the second argument of ConvertToDataTableforCust, and the first is null.
        /// </summary>
        public string SaveUtilityCustomerLocationList(ObservableCollection<UtilityCustomerLocEntity> utilityCustomerLocEntities)
        {
            try
            {
                // Save all rows in bulk through a single stored procedure
                DataTable tblUtilityCustomerLocDT = ConvertToDataTableforCust(null, utilityCustomerLocEntities);
                // Check if the DataTable has any data
                if (tblUtilityCustomerLocDT != null && tblUtilityCustomerLocDT.Rows.Count > 0)
                {
                    // Create a SqlParameter for the DataTable (table-valued parameter)
                    SqlParameter tableParameter = new SqlParameter()
                    {
                        ParameterName = "@tblUtilityCustomerLocDT",
                        SqlDbType = SqlDbType.Structured,
                        TypeName = "UtilityCustomerLocTableType",
                        Value = CreateSqlDataRecordsForUtilityCustLocDT(tblUtilityCustomerLocDT)
                    };
                    _dBContext.CreateParameters(); // Clear first
                    _dBContext.ExecuteWithStoreProcedure("SaveUtilityCustomerLocEntityDetails @tblUtilityCustomerLocDT", tableParameter);
                    _dBContext.Save();
                }

                return "Success";
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion SaveUtilityCustomerLocationList

        #region SaveUtilityCustomers

        /// <summary>
        /// Saves one customer by calling the procedure ImportPastelCustomerData with named
        /// parameters instead of inserting an entity row. The order matters. The procedure name is
        /// set first, then the shared parameter list is reset, then every value is added, and only
        /// then is the command built and run from that same context state. Each text value is
        /// clipped by GetSubstring to its own width.
        /// </summary>
        public string SaveUtilityCustomers(UtilityCustomerEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ImportPastelCustomerData";

                    // Resetting here keeps parameters from any earlier call on the shared context
                    // out of this command.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CustName", GetSubstring(entity.CustName, 50));
                    _dBContext.AddParameters("CustDesc", GetSubstring(entity.CustDesc, 50));
                    _dBContext.AddParameters("TaxCode", entity.TaxCode);
                    _dBContext.AddParameters("Term", GetSubstring(entity.Term, 50) ?? (object)DBNull.Value);
                    // Currency is limited to 3 characters, so "ABCD" is sent as "ABC" and "AB" is
                    // sent unchanged.
                    _dBContext.AddParameters("Currency", GetSubstring(entity.Currency, 3));
                    // Assigning here changes the caller's entity, so after the call a null
                    // category reads as an empty string.
                    if (entity.CustCategory == null)
                    {
                        entity.CustCategory = string.Empty;
                    }
                    _dBContext.AddParameters("CustCategory", GetSubstring(entity.CustCategory, 20));
                    _dBContext.AddParameters("Street1", GetSubstring(entity.Street1, 100));
                    _dBContext.AddParameters("Street2", GetSubstring(entity.Street2, 100));
                    _dBContext.AddParameters("City", GetSubstring(entity.City, 50));
                    _dBContext.AddParameters("Province", GetSubstring(entity.Province, 50));
                    _dBContext.AddParameters("Postal", GetSubstring(entity.Postal, 20));
                    _dBContext.AddParameters("Phone", GetSubstring(entity.Phone, 50));
                    _dBContext.AddParameters("CellPhone", GetSubstring(entity.CellPhone, 50));
                    _dBContext.AddParameters("Fax", GetSubstring(entity.Fax, 50));
                    _dBContext.AddParameters("Email", GetSubstring(entity.Email, 50));
                    _dBContext.AddParameters("VAT", GetSubstring(entity.VAT, 50));
                    // CreditLimit, Inactive, Updated and Since are passed as given. Only text
                    // values go through GetSubstring.
                    _dBContext.AddParameters("CreditLimit", entity.CreditLimit);
                    _dBContext.AddParameters("Inactive", entity.Inactive);
                    _dBContext.AddParameters("Contact", GetSubstring(entity.Contact, 100));
                    _dBContext.AddParameters("Field1", GetSubstring(entity.Field1, 50));
                    _dBContext.AddParameters("Field2", GetSubstring(entity.Field2, 50));
                    _dBContext.AddParameters("Field3", GetSubstring(entity.Field3, 50));
                    _dBContext.AddParameters("Field4", GetSubstring(entity.Field4, 50));
                    _dBContext.AddParameters("Field5", GetSubstring(entity.Field5, 50));
                    _dBContext.AddParameters("Updated", entity.Updated);
                    _dBContext.AddParameters("Since", entity.Since);

                    // The command text and the argument array both come from the context state
                    // built above. The call depends on ProcedureName and the parameter list being
                    // complete at this point.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region SaveUtilityCustomerList

        /// <summary>
        /// Clips text to a maximum width and never returns null. Null or empty input gives an empty
        /// string. Otherwise it returns the first Math.Min(length, input.Length) characters. With a
        /// limit of 3, "ABCDE" gives "ABC" and "AB" gives "AB" because Min picks 2. Whitespace is
        /// kept and counts toward the width.
        /// </summary>
        private string GetSubstring(string input, int length)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            return input.Substring(0, Math.Min(length, input.Length));
        }

        #endregion SaveUtilityCustomerList

        #endregion SaveUtilityCustomers

        #endregion UtilityCustomers

        #region UtilityVendors

        #region DeleteUtilityVendorsRecord

        /// <summary>
        /// Clears vendor staging data through DeleteExtractorUtilityTables with the selector
        /// "DeleteUtilityVendorsRecord".
        /// </summary>
        public bool DeleteUtilityVendorsRecord()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter
                {
                    ParameterName = "TableName",
                    Value = "DeleteUtilityVendorsRecord"
                });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameter, 0);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DeleteUtilityVendorsRecord

        #region SaveUtilityVendorCat

        /// <summary>
        /// Stores one vendor category with the code trimmed and the description unchanged. A null
        /// category code throws at Trim.
        /// </summary>
        public string SaveUtilityVendorCat(UtilityVendorCatEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityVendorCat = new tblUtilityVendorCat();

                    tblUtilityVendorCat.strVendCategory = entity.VendCategory.Trim();
                    tblUtilityVendorCat.strDesc = entity.Desc;

                    _dBContext.Repository<tblUtilityVendorCat>().Insert(tblUtilityVendorCat);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityVendorCat

        #region SaveUtilityVendorCatList

        /// <summary>
        /// Bulk save of vendor categories. ConvertToDataTableforVend gets the categories first and
        /// null second, and SaveUtilityVendorsDetails passes the vendors in the second position
        /// instead. An empty table skips the procedure and returns "Success".
        /// </summary>
        public string SaveUtilityVendorCatList(ObservableCollection<UtilityVendorCatEntity> utilityVendorCatEntities)
        {
            try
            {
                // Save all rows in bulk through a single stored procedure
                var tblUtilityVendorCatDT = ConvertToDataTableforVend(utilityVendorCatEntities, null);

                // Check if the DataTable has any data
                if (tblUtilityVendorCatDT != null && tblUtilityVendorCatDT.Rows.Count > 0)
                {
                    // Create a SqlParameter for the DataTable (table-valued parameter)
                    SqlParameter tableParameter = new SqlParameter()
                    {
                        ParameterName = "@tblUtilityVendorCatDT",
                        SqlDbType = SqlDbType.Structured,
                        TypeName = "UtilityVendorCatTableType",
                        Value = CreateSqlDataRecordsForUtilityVendCatDT(tblUtilityVendorCatDT)
                    };

                    _dBContext.CreateParameters(); // Clear first
                    _dBContext.ExecuteWithStoreProcedure("SaveUtilityVendorCatEntityDetails @tblUtilityVendorCatDT", tableParameter);
                    _dBContext.Save();
                }

                return "Success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityVendorCatList

        #region SaveUtilityVendors

        /// <summary>
        /// Stores one vendor row. Only VendDesc and Email are clipped, to 50 characters each, and
        /// every other field is copied as given. Both of those two must be non-null, because
        /// .Length is read directly and a null throws before the insert.
        /// </summary>
        public string SaveUtilityVendors(UtilityVendorEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityVendor = new tblUtilityVendor();

                    tblUtilityVendor.strVendName = entity.VendName;
                    // Example: a 60-character description keeps its first 50 characters, and one
                    // of 50 or fewer is unchanged.
                    tblUtilityVendor.strVendDesc = (entity.VendDesc.Length > 50) ? entity.VendDesc.Substring(0, 50) : entity.VendDesc;

                    tblUtilityVendor.strTaxCode = entity.TaxCode;
                    tblUtilityVendor.strTerm = entity.Term;
                    tblUtilityVendor.strCurrency = entity.Currency;
                    tblUtilityVendor.strVendCategory = entity.VendCategory;
                    tblUtilityVendor.strStreet1 = entity.Street1;
                    tblUtilityVendor.strStreet2 = entity.Street2;
                    tblUtilityVendor.strCity = entity.City;
                    tblUtilityVendor.strProvince = entity.Province;
                    tblUtilityVendor.strPostal = entity.Postal;
                    tblUtilityVendor.strPhone = entity.Phone;
                    tblUtilityVendor.strCellPhone = entity.CellPhone;
                    tblUtilityVendor.strFax = entity.Fax;
                    tblUtilityVendor.strEmail = (entity.Email.Length > 50) ? entity.Email.Substring(0, 50) : entity.Email;

                    tblUtilityVendor.strVAT = entity.VAT;
                    tblUtilityVendor.bitInactive = entity.Inactive;
                    tblUtilityVendor.strContact = entity.Contact;
                    tblUtilityVendor.strField1 = entity.Field1;
                    tblUtilityVendor.strField2 = entity.Field2;
                    tblUtilityVendor.strField3 = entity.Field3;
                    tblUtilityVendor.strField4 = entity.Field4;
                    tblUtilityVendor.strField5 = entity.Field5;
                    tblUtilityVendor.dteUpdated = entity.Updated;
                    tblUtilityVendor.dteSince = entity.Since;

                    _dBContext.Repository<tblUtilityVendor>().Insert(tblUtilityVendor);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region SaveUtilityVendorsDetails

        /// <summary>
        /// Bulk save of vendors. It differs from the other bulk saves by calling
        /// SaveUtilityVendorsEntityDetails through ADONetOperations with the context's connection
        /// string. The shared _dBContext parameter list is therefore neither reset nor used, and no
        /// context Save follows. An empty table skips the call and returns "Success".
        /// </summary>
        public string SaveUtilityVendorsDetails(ObservableCollection<UtilityVendorEntity> utilityVendorEntities)
        {
            try
            {
                // Save all rows in bulk through a single stored procedure
                DataTable tblUtilityVendorsDT = ConvertToDataTableforVend(null, utilityVendorEntities);
                // Check if the DataTable has any data
                if (tblUtilityVendorsDT != null && tblUtilityVendorsDT.Rows.Count > 0)
                {
                    // Create a SqlParameter for the DataTable (table-valued parameter)
                    SqlParameter tableParameter = new SqlParameter("@tblUtilityVendorsDT", SqlDbType.Structured)
                    {
                        TypeName = "UtilityVendorsTableType",
                        Value = CreateSqlDataRecordsForUtilityVendorsDT(tblUtilityVendorsDT)
                    };
                    List<SqlParameter> parameters = new List<SqlParameter>()
                    {
                        tableParameter
                    };

                    ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "SaveUtilityVendorsEntityDetails", parameters, 0);
                }

                return "Success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion SaveUtilityVendors

        #endregion UtilityVendors

        #region UtilityInventories

        #region DeleteUtilityInventoryRecords

        /// <summary>
        /// Clears inventory staging data through DeleteExtractorUtilityTables with the selector
        /// "DeleteUtilityInventoryRecords".
        /// </summary>
        public bool DeleteUtilityInventoryRecords()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter
                {
                    ParameterName = "TableName",
                    Value = "DeleteUtilityInventoryRecords"
                });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameter, 0);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DeleteUtilityInventoryRecords

        #region SaveUtilityInvCat

        /// <summary>
        /// Stores one inventory category with the category and description unchanged.
        /// </summary>
        public string SaveUtilityInvCat(UtilityInvCatEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityInvCat = new tblUtilityInvCat();

                    tblUtilityInvCat.strCategory = entity.Category;
                    tblUtilityInvCat.strDesc = entity.Desc;

                    _dBContext.Repository<tblUtilityInvCat>().Insert(tblUtilityInvCat);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityInvCat

        #region SaveUtilityInvLoc

        /// <summary>
        /// Stores one inventory location with the name and description unchanged.
        /// </summary>
        public string SaveUtilityInvLoc(UtilityInvLocEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityInvLoc = new tblUtilityInvLoc();

                    tblUtilityInvLoc.strLocName = entity.LocName;
                    tblUtilityInvLoc.strDesc = entity.Desc;

                    _dBContext.Repository<tblUtilityInvLoc>().Insert(tblUtilityInvLoc);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityInvLoc

        #region SaveUtilityInventories

        /// <summary>
        /// Stores one inventory item. Two fields are transformed before the insert, and the rest
        /// are copied as given.
        /// </summary>
        public string SaveUtilityInventories(UtilityInvEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilityInv = new tblUtilityInv();

                    tblUtilityInv.strPartNumber = entity.PartNumber;
                    tblUtilityInv.strDesc = entity.Desc;
                    // Convert.ToByte only accepts values from 0 to 255. A larger or negative
                    // value, or text that is not a number, throws here, and nothing is inserted.
                    tblUtilityInv.intType = Convert.ToByte(entity.Type);
                    // AcctSet is clipped to 20 characters here, while SaveUtilityAccountSet clips
                    // set names to 15. A 25-character value keeps its first 20. A null AcctSet
                    // throws at .Length.
                    tblUtilityInv.strAcctSet = entity.AcctSet.Length > 20 ? entity.AcctSet.Substring(0, 20) : entity.AcctSet;
                    tblUtilityInv.strCategory = entity.Category;
                    tblUtilityInv.strBarCode = entity.BarCode;
                    tblUtilityInv.strBuyUnit = entity.BuyUnit;
                    tblUtilityInv.strStockUnit = entity.StockUnit;
                    tblUtilityInv.bitInactive = entity.Inactive;
                    tblUtilityInv.strField1 = entity.Field1;
                    tblUtilityInv.strField2 = entity.Field2;
                    tblUtilityInv.strField3 = entity.Field3;
                    tblUtilityInv.strField4 = entity.Field4;
                    tblUtilityInv.strField5 = entity.Field5;
                    tblUtilityInv.strField6 = entity.Field6;

                    _dBContext.Repository<tblUtilityInv>().Insert(tblUtilityInv);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilityInventories

        #endregion UtilityInventories

        #region UtilitySalesPersons

        #region DeleteUtilitySalesPersons

        /// <summary>
        /// Clears salesperson staging data through DeleteExtractorUtilityTables with the selector
        /// "DeleteUtilitySalesPersons".
        /// </summary>
        public bool DeleteUtilitySalesPersons()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter
                {
                    ParameterName = "TableName",
                    Value = "DeleteUtilitySalesPersons"
                });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameter, 0);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion DeleteUtilitySalesPersons

        #region SaveUtilitySalesPersons

        /// <summary>
        /// Stores one salesperson with the code, name and inactive flag copied unchanged.
        /// </summary>
        public string SaveUtilitySalesPersons(UtilitySalesPersonEntity entity)
        {
            try
            {
                using (var trans = new TransactionScope())
                {
                    var tblUtilitySalesPerson = new tblUtilitySalesPerson();

                    tblUtilitySalesPerson.strCode = entity.Code;
                    tblUtilitySalesPerson.strSalesName = entity.SalesName;
                    tblUtilitySalesPerson.bitInactive = entity.Inactive;

                    _dBContext.Repository<tblUtilitySalesPerson>().Insert(tblUtilitySalesPerson);
                    _dBContext.Save();

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SaveUtilitySalesPersons

        #endregion UtilitySalesPersons

        #region ClearUtilityTables

        /// <summary>
        /// Runs DeleteAllPastelData with an empty parameter list, so the procedure alone decides
        /// what is removed. It returns "Done" after the call, and failures surface as exceptions.
        /// </summary>
        public string ClearUtilityTables()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteAllPastelData", parameter, 0);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion ClearUtilityTables

        #region Utilities files

        #region GetCountUtilitiesProject

        /// <summary>
        /// Returns the number of rows in the project staging table. An empty table gives 0.
        /// </summary>
        public int GetCountUtilitiesProject()
        {
            try
            {
                return (_dBContext.Repository<tblUtilityProjects>().Table()).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetEvolutionbitValue
        /// <summary>
        /// Reads bitEvo from the setup connection table. With no rows, FirstOrDefault gives false.
        /// No ordering is applied, so with several rows the value comes from whichever row the
        /// query yields first.
        /// </summary>
        public bool GetEvolutionbitValue()
        {
            try
            {
                return (from utilityQuery in _dBContext.Repository<tblUtilitySetupConnection>().Table() select utilityQuery.bitEvo).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetCountUtilityCustomers

        /// <summary>
        /// Returns the number of rows in the customer staging table, 0 when it is empty.
        /// </summary>
        public int GetCountUtilityCustomers()
        {
            try
            {
                return (_dBContext.Repository<tblUtilityCustomer>().Table()).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetProfitCenterCount

        /// <summary>
        /// The count comes from the GetProfitCenterCount procedure through the context instead of a
        /// table query, and is returned as a long.
        /// </summary>
        public long GetProfitCenterCount()
        {
            try
            {

                long counter = (_dBContext.ExecuteWithStoreProc("GetProfitCenterCount"));
                return counter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetDataFromUtilitiesProject

        /// <summary>
        /// Maps every project staging row to a UtilityProjectsEntity, copying seven fields. The
        /// result is sorted by project number as text, so "10" comes before "9". An empty table
        /// gives an empty list, not null.
        /// </summary>
        public IEnumerable<UtilityProjectsEntity> GetDataFromUtilitiesProject()
        {
            try
            {
                List<UtilityProjectsEntity> result = new List<UtilityProjectsEntity>(from utility
                    in _dBContext.Repository<tblUtilityProjects>().Table()
                                                                                     select new UtilityProjectsEntity
                                                                                     {
                                                                                         ProjNumber = utility.strProjNumber,
                                                                                         ProjName = utility.strProjName,
                                                                                         Inactive = utility.bitInactive,
                                                                                         CustName = utility.strCustName,
                                                                                         CustDesc = utility.strCustDesc,
                                                                                         Center = utility.strCenter,
                                                                                         CenterID = utility.uidCenterID,
                                                                                     }
                        ).OrderBy(a => a.ProjNumber).ToList();

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region GetDataFromUtilityPervCostCodes

        /// <summary>
        /// Maps cost code rows to entities, drops rows whose JobCode is null or empty, and sorts
        /// the rest by JobCode. For the codes "B1", null, "" and "A2", the result is "A2" then
        /// "B1". Whitespace-only codes pass the filter because only null and empty are checked.
        /// </summary>
        public IEnumerable<UtilityPervCostCodesEntity> GetDataFromUtilityPervCostCodes()
        {
            try
            {
                List<UtilityPervCostCodesEntity> result = new List<UtilityPervCostCodesEntity>(from utility
                    in _dBContext.Repository<tblUtilityPervCostCodes>().Table()
                                                                                     select new UtilityPervCostCodesEntity
                                                                                     {
                                                                                         JobCode = utility.JobCode,
                                                                                         JobDesc = utility.JobDesc,
                                                                                         Blocked = utility.Blocked,
                                                                                     }
                        ).Where(a => (!string.IsNullOrEmpty(a.JobCode))).OrderBy(a => a.JobCode).ToList();

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #endregion
    }
}
