/*
 * Reads and writes general-ledger accounts, asset types, terms, tender types, exchange rates,
 * optional-field labels and customer or vendor settings, mostly by running stored procedures
 * through the shared _dBContext and mapping the rows to entities. Each stored-procedure call
 * follows one order on that shared context: set ProcedureName, call CreateParameters, add
 * parameters, execute, then usually Save, so a step out of order would run with another call's
 * name or parameters. Several methods wrap this in a TransactionScope and call Complete only after
 * the results are materialised. Other methods query repository tables with LINQ, or go through
 * ADONetOperations with the connection string and an explicit SqlParameter list. Failures are
 * rethrown to the caller; only GetTaxName adds context to the exception.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common.Properties.languages;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        /// <summary>
        /// Returns every row that AccountsSelect yields for the given GL number, with a null number
        /// sent as DBNull. CenterTreeData is emptied first, as in the other two account queries.
        /// </summary>
        public IEnumerable<AccountEntity> AccountSelect(string glNumber)
        {
            try
            {
                CenterTreeData.Clear();
                // The scope commits only if Complete runs; an exception before that disposes the
                // scope without completing it, so any work inside it is rolled back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // The procedure name must be set before CreateParameters and AddParameters,
                    // because GetExecuteSqlCommand and Parameters are read from this same shared
                    // context object.
                    _dBContext.ProcedureName = "AccountsSelect";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("intGLNumber", (object)glNumber ?? System.DBNull.Value);
                    // ToList forces the query to run inside the transaction scope, so the caller
                    // never enumerates a deferred result after the scope has been disposed.
                    IEnumerable<AccountEntity> glAccounts = _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return glAccounts;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the same AccountsSelect procedure as AccountSelect but keeps only the first row,
        /// returning null when no account matches the GL number.
        /// </summary>
        public AccountEntity SingleAccountSelect(string glNumber)
        {
            try
            {
                CenterTreeData.Clear();
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AccountsSelect";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("intGLNumber", (object)glNumber ?? System.DBNull.Value);
                    // FirstOrDefault gives null rather than throwing when the procedure returns no
                    // rows.
                    AccountEntity glAccount = _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return glAccount;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the accounts from AccountsSearch, passing the isdefBank flag through to the
        /// procedure, which does the filtering.
        /// </summary>
        public IEnumerable<AccountEntity> AccountsSearch(bool isdefBank)
        {
            try
            {
                CenterTreeData.Clear();
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AccountsSearch";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("isdefBank", (object)isdefBank ?? System.DBNull.Value);
                    // The list is built inside the scope, so the rows are read before Complete and
                    // the dispose of the scope.
                    List<AccountEntity> glAccounts = _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return glAccounts;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves an asset type through AssetTypesSave, sending each entity property as a named
        /// parameter and mapping null properties to DBNull. It returns the literal "Done" on
        /// success; any failure propagates as an exception, so the caller never gets a failure
        /// string.
        /// </summary>
        public string SaveAssetType(AssetTypeEntity assetTypeEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AssetTypesSave";
                    _dBContext.CreateParameters();
                    // The parameter names carry type prefixes (str, int, bln, bit) and must match
                    // the stored procedure's parameter names exactly.
                    _dBContext.AddParameters("strCode", (object)assetTypeEntity.Code ?? System.DBNull.Value);
                    _dBContext.AddParameters("strDescription", (object)assetTypeEntity.Description ?? System.DBNull.Value);
                    _dBContext.AddParameters("intDepAccNo", (object)assetTypeEntity.DepAccNo ?? System.DBNull.Value);
                    _dBContext.AddParameters("intExpAccNo", (object)assetTypeEntity.ExpAccNo ?? System.DBNull.Value);
                    _dBContext.AddParameters("intAssetAccNo", (object)assetTypeEntity.AssetAccNo ?? System.DBNull.Value);
                    _dBContext.AddParameters("intRepairAccNo", (object)assetTypeEntity.RepairAccNo ?? System.DBNull.Value);
                    // The five depreciation codes each pair with their own UpdateGLCode flag,
                    // passed in matching order from 1 to 5.
                    _dBContext.AddParameters("strDepreciationCode1", (object)assetTypeEntity.DepreciationCode1 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode1", (object)assetTypeEntity.UpdateGLCode1 ?? System.DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode2", (object)assetTypeEntity.DepreciationCode2 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode2", (object)assetTypeEntity.UpdateGLCode2 ?? System.DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode3", (object)assetTypeEntity.DepreciationCode3 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode3", (object)assetTypeEntity.UpdateGLCode3 ?? System.DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode4", (object)assetTypeEntity.DepreciationCode4 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode4", (object)assetTypeEntity.UpdateGLCode4 ?? System.DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode5", (object)assetTypeEntity.DepreciationCode5 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode5", (object)assetTypeEntity.UpdateGLCode5 ?? System.DBNull.Value);
                    _dBContext.AddParameters("bitInactive", (object)assetTypeEntity.Inactive ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay1", (object)assetTypeEntity.NBVDisplay1 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay2", (object)assetTypeEntity.NBVDisplay2 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay3", (object)assetTypeEntity.NBVDisplay3 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay4", (object)assetTypeEntity.NBVDisplay4 ?? System.DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay5", (object)assetTypeEntity.NBVDisplay5 ?? System.DBNull.Value);
                    _dBContext.AddParameters("strProfitLossOnSaleAccNo", (object)assetTypeEntity.ProfitLossOnSaleAccNo ?? System.DBNull.Value);
                    // ExecuteWithStoreProcedure is used here because the procedure returns no rows
                    // to map.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    // "Done" is returned only after Complete, so this value means the save was
                    // committed.
                    return "Done";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds exactly six labels for the inventory optional fields from the first tblOptField
        /// row. A stored name is used when it is not empty; otherwise the label falls back to
        /// Resources.lblField followed by the field number.
        /// </summary>
        public IEnumerable<string> GetInvOptionFields()
        {
            try
            {
                // Only the first row is read, so any further rows in tblOptField have no effect on
                // the labels.
                var optField = _dBContext.Repository<tblOptField>().Table().FirstOrDefault();
                List<string> invOptField = new List<string>();
                if (optField != null)
                {
                    // Example: if strInv1 is "Colour" and strInv2 is empty, the list starts with
                    // "Colour" and then lblField plus " 2".
                    invOptField.Add(optField.strInv1.Length > 0 ? optField.strInv1 : Resources.lblField + " 1");
                    invOptField.Add(optField.strInv2.Length > 0 ? optField.strInv2 : Resources.lblField + " 2");
                    invOptField.Add(optField.strInv3.Length > 0 ? optField.strInv3 : Resources.lblField + " 3");
                    invOptField.Add(optField.strInv4.Length > 0 ? optField.strInv4 : Resources.lblField + " 4");
                    invOptField.Add(optField.strInv5.Length > 0 ? optField.strInv5 : Resources.lblField + " 5");
                    invOptField.Add(optField.strInv6.Length > 0 ? optField.strInv6 : Resources.lblField + " 6");
                }
                else
                {
                    invOptField.Add(Resources.lblField + " 1");
                    invOptField.Add(Resources.lblField + " 2");
                    invOptField.Add(Resources.lblField + " 3");
                    invOptField.Add(Resources.lblField + " 4");
                    invOptField.Add(Resources.lblField + " 5");
                    invOptField.Add(Resources.lblField + " 6");
                }
                return invOptField;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads optional field names through ADONetOperations, calling LoadOptionalFieldNameData
        /// with null passed for the parameter list, and converts the resulting table to entities.
        /// </summary>
        public IEnumerable<OptFieldsEntity> GetInvGeneralCodeOptionFields()
        {
            try
            {
                return ADONetOperations.ConvertToList<OptFieldsEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "LoadOptionalFieldNameData", null));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Queries depreciation method years by code, year number and percentage. It runs without a
        /// TransactionScope, unlike the account queries.
        /// </summary>
        public IEnumerable<DepreciationMethodYearEntity> GetDepreciationMethodYearData(DepreciationMethodYearEntity depreciationMethodYearEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetDepreciationMethodYearData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strCode", (object)depreciationMethodYearEntity.Code ?? System.DBNull.Value);
                // A year number of zero or below is sent as DBNull. Example: YearNumber 3 sends 3;
                // YearNumber 0 sends NULL.
                _dBContext.AddParameters("intYearNumber", depreciationMethodYearEntity.YearNumber > 0 ? (object)depreciationMethodYearEntity.YearNumber : System.DBNull.Value);
                // The same rule applies to Percentage: 12.5 is sent as-is, while 0 or a negative
                // value becomes NULL.
                _dBContext.AddParameters("decPercentage", depreciationMethodYearEntity.Percentage > 0 ? (object)depreciationMethodYearEntity.Percentage : System.DBNull.Value);
                List<DepreciationMethodYearEntity> data = _dBContext.ExecWithStoreProcedure<DepreciationMethodYearEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return data;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes a document through DocumentDelete and returns "Done". The number is passed
        /// straight through, without the DBNull mapping the other methods use, and no
        /// TransactionScope wraps the call.
        /// </summary>
        public string DeleteDocument(string documentNumber)
        {
            try
            {
                _dBContext.ProcedureName = "DocumentDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Searches customers by document number via CustomerFromDocumentNoSearch, sending a null
        /// search text as DBNull, and returns the rows as a list built inside the transaction
        /// scope.
        /// </summary>
        public IEnumerable<CustomerEntity> GetDocumentList(string searchText)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "CustomerFromDocumentNoSearch";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strDocNumber", (object)searchText ?? System.DBNull.Value);
                    IEnumerable<CustomerEntity> CustomerList = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return CustomerList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the currency code of the first tblCurrency row flagged as home, or null when no
        /// row has bitHome set.
        /// </summary>
        public string GetHomeCurrency()
        {
            try
            {
                return _dBContext.Repository<tblCurrency>().Table().Where(x => x.bitHome == true).Select(x => x.strCurrency).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when GetSalesOrderAsLayByCount reports a count above zero for the document.
        /// When no row comes back, FirstOrDefault yields 0, so the result is false.
        /// </summary>
        public bool GetOrderReceiptCount(string documentNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesOrderAsLayByCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentNumber);
                var orderResult = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return orderResult > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads the first row of GetDefaultNotes, passing an empty parameter list, and returns
        /// null when the procedure yields no rows.
        /// </summary>
        public CoOptEntity GetDefaultNotes()
        {
            try
            {
                List<SqlParameter> sqlParameters = new List<SqlParameter>();
                return ADONetOperations.ConvertToList<CoOptEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetDefaultNotes", sqlParameters)).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs LoadOptionalFieldNameData through _dBContext with no parameters added;
        /// GetInvGeneralCodeOptionFields reaches the same procedure through ADONetOperations
        /// instead.
        /// </summary>
        public IEnumerable<OptFieldsEntity> GetOptionalFieldNames()
        {
            try
            {
                _dBContext.ProcedureName = "LoadOptionalFieldNameData";
                _dBContext.CreateParameters();
                // No parameter array is passed here, because CreateParameters is followed by no
                // AddParameters call.
                return _dBContext.ExecWithStoreProcedure<OptFieldsEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists the tender types that are active, allowed on sales invoices and have cash guard
        /// integration off, sorted by display order and then by name.
        /// </summary>
        public IEnumerable<TenderTypesEntity> GetTenderTypes()
        {
            try
            {
                // The query has no ToList, so it runs only when the caller enumerates the result.
                return _dBContext.Repository<tblTenderType>().Table().Where(a => a.bitInActive == false && a.bitSalesInvoice == true && a.bitCashGuardIntegration == false)
                                                                     .OrderBy(a => a.intDisplayOrder).ThenBy(a => a.strName)
                                                                     .Select(department => new TenderTypesEntity
                                                                     {
                                                                         Name = department.strName,
                                                                         IsAccount = department.bitAccount,
                                                                         IsSalesInvoice = department.bitSalesInvoice
                                                                     });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Projects the air settings from the first tblCoOpt row into a CoOptEntity, or returns
        /// null when the table is empty.
        /// </summary>
        public CoOptEntity GetAirInformation()
        {
            try
            {
                return _dBContext.Repository<tblCoOpt>().Table().Select(airInformation => new CoOptEntity
                {
                    AirProvider = airInformation.intAirProvider,
                    AirURL = airInformation.strAirURL,
                    AirUsername = airInformation.strAirUsername,
                    AirPassword = airInformation.strAirPassword,
                    AirKey = airInformation.strAirKey,
                    AirAllowDocumentCrediting = airInformation.bitAirAllowDocumentCrediting
                }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Despite its name, this returns a number: the count of dimension profiles whose
        /// bitInactive is false. The Select before Count does not change the total.
        /// </summary>
        public int GetProfileCode()
        {
            try
            {
                return _dBContext.Repository<tblDimensionProfile>().Table().Where(s => s.bitInactive == false).Select(s => s.strDimProCode).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up one payment method through GetPaymentList by name, sends a null name as DBNull,
        /// and returns the first row or null.
        /// </summary>
        public TenderTypesEntity GetPaymentMethodList(string paymentType)
        {
            try
            {
                List<SqlParameter> sqlParameters = new List<SqlParameter>() { new SqlParameter() { ParameterName = "PaymentName", Value = (object)paymentType ?? System.DBNull.Value } };
                return ADONetOperations.ConvertToList<TenderTypesEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetPaymentList", sqlParameters)).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns bitAccount for the tender type with this name. When no name matches,
        /// FirstOrDefault gives false, so a missing tender type looks the same as a non-account
        /// one.
        /// </summary>
        public bool GetAccountStatus(string paymentSelect)
        {
            try
            {
                return _dBContext.Repository<tblTenderType>().Table().Where(n => n.strName == paymentSelect).Select(p => p.bitAccount).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first boolean from GetUserCategorySales for the customer, or false when the
        /// procedure returns no row.
        /// </summary>
        public bool GetUserCategory(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserCategorySales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns one term allowed where intAllowedIn is 0 or 2, or null if none. The query has no
        /// OrderBy, so this code does not fix which matching term is returned.
        /// </summary>
        public string GetTermsForNonExistingCustomer()
        {
            try
            {
                return _dBContext.Repository<tblTerm>().Table().Where(a => a.intAllowedIn == 0 || a.intAllowedIn == 2).Select(a => a.strTerm).Distinct().FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the distinct term names allowed where intAllowedIn is 0 or 2, narrowed further
        /// by the flag.
        /// </summary>
        public IEnumerable<string> GetDistinctTerms(bool isUserCategoryIS)
        {
            try
            {
                var query = _dBContext.Repository<tblTerm>().Table().Where(a => a.intAllowedIn == 0 || a.intAllowedIn == 2);
                if (isUserCategoryIS)
                {
                    // When the flag is set, only terms with bitIsHP true are kept.
                    query = query.Where(t => t.bitIsHP == true);
                }
                else
                {
                    // When the flag is not set, terms with intTermType 2 are excluded instead, so
                    // the two branches can produce different lists.
                    query = query.Where(t => t.intTermType != 2);
                }
                return query.Select(a => a.strTerm).Distinct().ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first CustomerEntity from GetCustomerSettingsSales for the customer name, or
        /// null when no row comes back.
        /// </summary>
        public CustomerEntity GetCustomerSettings(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerSettingsSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads vendor settings through GetVendorSettings, passing the name unchanged as the
        /// VendorName parameter, and returns the first row or null.
        /// </summary>
        public VendorEntity GetVendorSettings(string vendorName)
        {
            try
            {
                List<SqlParameter> sqlParameters = new List<SqlParameter>() { new SqlParameter() { ParameterName = "VendorName", Value = vendorName } };
                return ADONetOperations.ConvertToList<VendorEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetVendorSettings", sqlParameters)).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gives three outcomes: the term's bitCOD value when the term exists, and null when no
        /// term has that name, so callers can tell an unknown term from a non-COD one.
        /// </summary>
        public bool? GetCODTerm(string term)
        {
            try
            {
                var termEntity = _dBContext.Repository<tblTerm>().Table().Where(a => a.strTerm == term).FirstOrDefault();
                if (termEntity != null)
                {
                    return termEntity.bitCOD;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the names of all terms with bitCOD true, materialised as a list.
        /// </summary>
        public IEnumerable<string> GetTerms()
        {
            try
            {
                return _dBContext.Repository<tblTerm>().Table().Where(a => a.bitCOD == true).Select(a => a.strTerm).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns every sales name stored for the customer in tblCustomerSale, or an empty list
        /// when there are none.
        /// </summary>
        public IEnumerable<string> GetSalesName(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomerSale>().Table().Where(a => a.strCustName == customerName).Select(a => a.strSalesName).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the sales exchange rate for the currency on the document date as a string. A
        /// zero rate, including the 0 that FirstOrDefault gives when no row comes back, becomes an
        /// empty string. Example: 1.25 returns "1.25"; no rate returns "".
        /// </summary>
        public string GetExchangeRate(string customerCurrencycode, DateTime documentDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetExchangeRateSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Currency", customerCurrencycode);
                _dBContext.AddParameters("DocumentDate", documentDate);
                var exchangeRate = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // The rate is formatted with ToString and the current culture, so the decimal
                // separator follows the thread culture.
                return Convert.ToDecimal(exchangeRate) == 0 ? string.Empty : exchangeRate.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs the same GetExchangeRateSales procedure as GetExchangeRate but returns the decimal
        /// directly, with 0 when no rate row is found.
        /// </summary>
        public decimal GetExchangeRateMobile(string customerCurrencycode, DateTime documentDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetExchangeRateSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Currency", customerCurrencycode);
                _dBContext.AddParameters("DocumentDate", documentDate);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the tax names recorded for the customer in tblCustomerEx, or an empty list when
        /// there are none.
        /// </summary>
        public IEnumerable<string> GetTaxName(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomerEx>().Table().Where(t => t.strCustName == customerName).Select(t => t.strTaxName).ToList();
            }
            catch (Exception taxNameEx)
            {
                // The rethrown exception names the customer in its message and keeps the original
                // exception as InnerException.
                throw new Exception("Failed to load tax names for " + customerName + ": " + taxNameEx.Message, taxNameEx);
            }
        }

        /// <summary>
        /// Returns the tax names recorded for the vendor in tblVendorEx, or an empty list when
        /// there are none.
        /// </summary>
        public IEnumerable<string> GetVendorTaxName(string vendorName)
        {
            try
            {
                return _dBContext.Repository<tblVendorEx>().Table().Where(t => t.strVendName == vendorName).Select(t => t.strTaxName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
