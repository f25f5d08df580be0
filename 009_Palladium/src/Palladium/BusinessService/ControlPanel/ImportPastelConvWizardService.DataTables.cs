/*
 * Reads utility customer lists for display and writes imported utility projects and customers to
 * the database. The save paths first flatten an entity collection into a DataTable through one of
 * the ConvertToDataTable helpers. For projects and GL accounts, the rows are then re-read as a
 * stream of SqlDataRecord objects that feed a structured table-valued parameter of a stored
 * procedure. Customer rows go through CreateSqlDataRecordsForUtilityCustomersDT and
 * ADONetOperations instead of _dBContext. Most string values pass through GetSubstring with a
 * per-column length argument. Every catch block here rethrows, so callers see all database and
 * conversion errors.
 */
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.CustomControls;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using Palladium.Model;
using Palladium.Model.CustomTables;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;
using System.Xml.Serialization;
using System.Xml.Xsl;
using FlagsAttribute = System.FlagsAttribute;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class ImportPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Projects each tblUtilityCustomer row onto just name and description, then returns the
        /// list sorted by CustName; an empty table yields an empty list.
        /// </summary>
        public IEnumerable<UtilityCustomerEntity> GetUtilityCustomerData()
        {
            try
            {
                var utilityCustomerList = _dBContext.Repository<tblUtilityCustomer>().Table().Select(utility =>
                   new UtilityCustomerEntity
                   {
                       CustName = utility.strCustName,
                       CustDesc = utility.strCustDesc
                   }).ToList();

                // ToList has already run the query, so this OrderBy sorts in memory with the .NET
                // string comparer (nulls first) rather than the database collation. The extra List
                // copy changes nothing about order or content.
                return new List<UtilityCustomerEntity>(utilityCustomerList).OrderBy(a => a.CustName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as GetUtilityCustomerData, but rows whose CustomerCode is null are dropped
        /// before projection.
        /// </summary>
        public IEnumerable<UtilityPervCustomerMasterEntity> GetUtilityPervCustomerMasterData()
        {
            try
            {
                // Because null codes are filtered here, the later sort key CustomerCode is never
                // null in the returned list.
                var utilityPervCustomerMasterList = _dBContext.Repository<tblUtilityPervCustomerMaster>().Table().Where(x => x.CustomerCode != null).Select(utility =>
                   new UtilityPervCustomerMasterEntity
                   {
                       CustomerCode = utility.CustomerCode,
                       CustomerDesc = utility.CustomerDesc
                   }).ToList();

                // Ordering is done in memory after materialising, by CustomerCode, not by
                // description.
                return new List<UtilityPervCustomerMasterEntity>(utilityPervCustomerMasterList).OrderBy(a => a.CustomerCode).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the delete procedure and then saves the context. It returns true whenever no
        /// exception escapes, so the result carries no row count or other outcome.
        /// </summary>
        public bool DeleteUtilityProjects()
        {
            try
            {
                // The procedure takes no parameters, so what it removes is decided entirely on the
                // database side.
                _dBContext.ExecuteWithStoreProcedure("DeleteDataofUtilityProjects");

                _dBContext.Save();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts one project row built from the entity inside a TransactionScope. It returns
        /// "Done" on success or "No Data Added" when the customer name is null or empty. A null
        /// entity throws at the first property read.
        /// </summary>
        public string SaveUtilityProjects(UtilityProjectsEntity entity)
        {
            try
            {
                // An empty CustName is the only guard; other fields, including ProjNumber, are
                // copied as they are.
                if (!string.IsNullOrEmpty(entity.CustName))
                {
                    // If Insert or Save throws, the scope is disposed without Complete, so work
                    // enlisted in the ambient transaction is rolled back before the exception is
                    // rethrown.
                    using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
                    {
                        {
                            var model = new tblUtilityProjects
                            {
                                strProjNumber = entity.ProjNumber,
                                strProjName = entity.ProjName,
                                bitInactive = entity.Inactive,
                                strCustName = entity.CustName,
                                strCustDesc = entity.CustDesc,
                                strCenter = entity.Center,
                                uidCenterID = entity.CenterID
                            };
                            _dBContext.Repository<tblUtilityProjects>().Insert(model);

                            // Save must come before scope.Complete; saving after completion would
                            // fall outside the committed transaction.
                            _dBContext.Save();

                            // Complete only marks the transaction for commit. The commit itself
                            // happens when the using block disposes the scope, right after this
                            // return value is produced.
                            scope.Complete();

                            return "Done";
                        }
                    }
                }
                else
                    return "No Data Added";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Bulk-saves a collection of projects through a table-valued parameter. An empty
        /// collection builds a table with zero rows, so no procedure runs and "Success" is still
        /// returned. A null collection reaches the account branch of ConvertToDataTable, whose loop
        /// throws on the null list.
        /// </summary>
        public string SaveUtilityProjectsDetails(ObservableCollection<UtilityProjectsEntity> utilityProjectsList)
        {
            try
            {
                // Only the first argument is set, so ConvertToDataTable takes its project branch
                // and builds the seven project columns.
                var tblUtilityProjectsDT = ConvertToDataTable(utilityProjectsList, null, null);
                // The row-count check skips the database call entirely when there is nothing to
                // send.
                if (tblUtilityProjectsDT != null && tblUtilityProjectsDT.Rows.Count > 0)
                {
                    // Value holds a lazy iterator; its rows are produced only when the parameter
                    // is read during execution. Conversion errors inside
                    // CreateSqlDataRecordsForUtilityProjectsDT therefore surface from the call
                    // below, still inside this try.
                    SqlParameter utilityProjectsDT = new SqlParameter()
                    {
                        ParameterName = "@tblUtilityProjectsDT",
                        SqlDbType = SqlDbType.Structured,
                        TypeName = "UtilityProjectTableType",
                        Value = CreateSqlDataRecordsForUtilityProjectsDT(tblUtilityProjectsDT)
                    };
                    _dBContext.CreateParameters();
                    // The command text names the parameter explicitly, and the SqlParameter's
                    // ParameterName must match it exactly for the table to bind.
                    _dBContext.ExecuteWithStoreProcedure("SaveUtilityProjectsEntityDetails @tblUtilityProjectsDT", utilityProjectsDT);
                    _dBContext.Save();
                }
                // "Success" is returned both after a save and when there were no rows to save.
                return "Success";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Bulk-saves customers the same way as projects, but executes through ADONetOperations
        /// with the context's connection string instead of _dBContext. Empty input skips the call
        /// and still returns "Success".
        /// </summary>
        public string SaveUtilityCustomersDetails(ObservableCollection<UtilityCustomerEntity> utilityCustomerEntities)
        {
            try
            {
                // Passing null for projects and the customer list second selects the customer
                // branch of ConvertToDataTable, which also replaces null CustCategory values on
                // the entities themselves.
                var tblUtilityCustomersDT = ConvertToDataTable(null, utilityCustomerEntities, null);
                if (tblUtilityCustomersDT != null && tblUtilityCustomersDT.Rows.Count > 0)
                {
                    // The parameter is wrapped in a list because ADOExecuteNonQuery takes a
                    // collection. Its TypeName must name the table type the procedure declares.
                    var utilityCustomersDT = new List<SqlParameter>()
                    {
                        new SqlParameter()
                        {
                            ParameterName = "@tblUtilityCustomersDT",
                            SqlDbType = SqlDbType.Structured,
                            TypeName = "UtilityCustomersTableType",
                            Value = CreateSqlDataRecordsForUtilityCustomersDT(tblUtilityCustomersDT)
                        }
                    };
                    // Here the procedure name is passed alone, without a parameter placeholder in
                    // the text as in the project call.
                    ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "SaveUtilityCustomersEntityDetails", utilityCustomersDT, 0);
                }
                return "Success";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a DataTable from whichever list is supplied, checking projects first, then
        /// customers, and otherwise falling back to accounts. If both projects and customers are
        /// passed, only projects are converted. When neither is passed, the account list must be
        /// non-null, since its loop reads it directly.
        /// </summary>
        private DataTable ConvertToDataTable(ObservableCollection<UtilityProjectsEntity> utilityProjectsList = null, ObservableCollection<UtilityCustomerEntity> utilityCustomersList = null, ObservableCollection<UtilityAccountEntity> utilityAccountsList = null)
        {
            // The project branch copies strings without GetSubstring; their length limits appear
            // only in the SqlMetaData of CreateSqlDataRecordsForUtilityProjectsDT (50, 100, 50,
            // 50, 200).
            if (utilityProjectsList != null)
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("strProjNumber", typeof(string));
                dataTable.Columns.Add("strProjName", typeof(string));
                dataTable.Columns.Add("bitInactive", typeof(bool));
                dataTable.Columns.Add("strCustName", typeof(string));
                dataTable.Columns.Add("strCustDesc", typeof(string));
                dataTable.Columns.Add("strCenter", typeof(string));
                dataTable.Columns.Add("uidCenterID", typeof(Guid));

                foreach (var utilityProjects in utilityProjectsList)
                {
                    DataRow dataRow = dataTable.NewRow();

                    dataRow["strProjNumber"] = utilityProjects.ProjNumber;
                    dataRow["strProjName"] = utilityProjects.ProjName;
                    dataRow["bitInactive"] = utilityProjects.Inactive;
                    dataRow["strCustName"] = utilityProjects.CustName;
                    dataRow["strCustDesc"] = utilityProjects.CustDesc;
                    dataRow["strCenter"] = utilityProjects.Center;
                    // A missing CenterID is stored as DBNull.Value so that
                    // CreateSqlDataRecordsForUtilityProjectsDT can detect it and call SetDBNull
                    // instead of casting to Guid.
                    if (utilityProjects.CenterID != null)
                    {
                        dataRow["uidCenterID"] = utilityProjects.CenterID;
                    }
                    else
                    {
                        dataRow["uidCenterID"] = DBNull.Value;
                    }
                    dataTable.Rows.Add(dataRow);

                }
                return dataTable;
            }
            else if (utilityCustomersList != null)
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("strCustName", typeof(string));
                dataTable.Columns.Add("strCustDesc", typeof(string));
                dataTable.Columns.Add("strTaxCode", typeof(string));
                dataTable.Columns.Add("strTerm", typeof(string));
                dataTable.Columns.Add("strCurrency", typeof(string));
                dataTable.Columns.Add("strCustCategory", typeof(string));
                dataTable.Columns.Add("strStreet1", typeof(string));
                dataTable.Columns.Add("strStreet2", typeof(string));
                dataTable.Columns.Add("strCity", typeof(string));
                dataTable.Columns.Add("strProvince", typeof(string));
                dataTable.Columns.Add("strPostal", typeof(string));
                dataTable.Columns.Add("strPhone", typeof(string));
                dataTable.Columns.Add("strCellPhone", typeof(string));
                dataTable.Columns.Add("strFax", typeof(string));
                dataTable.Columns.Add("strEmail", typeof(string));
                dataTable.Columns.Add("strVAT", typeof(string));
                dataTable.Columns.Add("decCreditLimit", typeof(decimal));
                dataTable.Columns.Add("bitInactive", typeof(bool));
                dataTable.Columns.Add("strContact", typeof(string));
                dataTable.Columns.Add("strField1", typeof(string));
                dataTable.Columns.Add("strField2", typeof(string));
                dataTable.Columns.Add("strField3", typeof(string));
                dataTable.Columns.Add("strField4", typeof(string));
                dataTable.Columns.Add("strField5", typeof(string));
                dataTable.Columns.Add("dteUpdated", typeof(DateTime));
                dataTable.Columns.Add("dteSince", typeof(DateTime));

                // Each customer becomes one row. Most strings go through GetSubstring with a
                // length argument, for example 50 for names and 3 for currency, while TaxCode,
                // CreditLimit, Inactive and the two dates are assigned directly.
                foreach (var utilityCustomers in utilityCustomersList)
                {
                    DataRow dataRow = dataTable.NewRow();

                    dataRow["strCustName"] = GetSubstring(utilityCustomers.CustName, 50);
                    dataRow["strCustDesc"] = GetSubstring(utilityCustomers.CustDesc, 50);
                    dataRow["strTaxCode"] = utilityCustomers.TaxCode;
                    // If GetSubstring returns null, the fallback is DBNull.Value.ToString(), which
                    // is an empty string. The column therefore gets text, not a database null.
                    dataRow["strTerm"] = GetSubstring(utilityCustomers.Term, 50) ?? DBNull.Value.ToString();
                    dataRow["strCurrency"] = GetSubstring(utilityCustomers.Currency, 3);
                    // This writes back into the caller's entity, so after conversion a null
                    // CustCategory stays as an empty string on the bound object as well.
                    if (utilityCustomers.CustCategory == null)
                    {
                        utilityCustomers.CustCategory = string.Empty;
                    }
                    dataRow["strCustCategory"] = GetSubstring(utilityCustomers.CustCategory, 20);
                    dataRow["strStreet1"] = GetSubstring(utilityCustomers.Street1, 100);
                    dataRow["strStreet2"] = GetSubstring(utilityCustomers.Street2, 100);
                    dataRow["strCity"] = GetSubstring(utilityCustomers.City, 50);
                    dataRow["strProvince"] = GetSubstring(utilityCustomers.Province, 50);
                    dataRow["strPostal"] = GetSubstring(utilityCustomers.Postal, 20);
                    dataRow["strPhone"] = GetSubstring(utilityCustomers.Phone, 50);
                    dataRow["strCellPhone"] = GetSubstring(utilityCustomers.CellPhone, 50);
                    dataRow["strFax"] = GetSubstring(utilityCustomers.Fax, 50);
                    dataRow["strEmail"] = GetSubstring(utilityCustomers.Email, 50);
                    dataRow["strVAT"] = GetSubstring(utilityCustomers.VAT, 50);
                    // The credit limit goes into a decimal column with no length handling; a value
                    // that cannot convert to decimal makes the DataRow assignment throw.
                    dataRow["decCreditLimit"] = utilityCustomers.CreditLimit;
                    dataRow["bitInactive"] = utilityCustomers.Inactive;
                    dataRow["strContact"] = GetSubstring(utilityCustomers.Contact, 100);
                    dataRow["strField1"] = GetSubstring(utilityCustomers.Field1, 50);
                    dataRow["strField2"] = GetSubstring(utilityCustomers.Field2, 50);
                    dataRow["strField3"] = GetSubstring(utilityCustomers.Field3, 50);
                    dataRow["strField4"] = GetSubstring(utilityCustomers.Field4, 50);
                    dataRow["strField5"] = GetSubstring(utilityCustomers.Field5, 50);
                    dataRow["dteUpdated"] = utilityCustomers.Updated;
                    dataRow["dteSince"] = utilityCustomers.Since;

                    dataTable.Rows.Add(dataRow);

                }
                return dataTable;
            }
            else
            {
                // The account branch also runs when all three arguments are null, in which case
                // the loop below throws on the null list.
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("intGLNumber", typeof(string));
                dataTable.Columns.Add("intAccType", typeof(int));
                dataTable.Columns.Add("intAccClass", typeof(int));
                dataTable.Columns.Add("strDesc", typeof(string));
                dataTable.Columns.Add("bitSubAccount", typeof(bool));
                dataTable.Columns.Add("intPPGLNumber", typeof(string));
                dataTable.Columns.Add("strPPDesc", typeof(string));
                dataTable.Columns.Add("strPPAccClass", typeof(string));


                // The GetSubstring lengths used here (30, 100, 50, 100, 500) equal the NVarChar
                // sizes declared in CreateSqlDataRecordsForUtilityGLAccountsDT, so the two must be
                // changed together.
                foreach (var utilityAccounts in utilityAccountsList)
                {
                    DataRow dataRow = dataTable.NewRow();

                    // The GL number is held as a string column even though AccType and AccClass
                    // are stored as int.
                    dataRow["intGLNumber"] = GetSubstring(utilityAccounts.GLNumber, 30);
                    dataRow["intAccType"] = utilityAccounts.AccType;
                    dataRow["intAccClass"] = utilityAccounts.AccClass;
                    dataRow["strDesc"] = GetSubstring(utilityAccounts.Desc, 100);
                    dataRow["bitSubAccount"] = utilityAccounts.SubAccount;
                    dataRow["intPPGLNumber"] = GetSubstring(utilityAccounts.PPGLNumber, 50);
                    dataRow["strPPDesc"] = GetSubstring(utilityAccounts.PPDesc, 100);
                    dataRow["strPPAccClass"] = GetSubstring(utilityAccounts.PPAccClass, 500);

                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
        }

        /// <summary>
        /// Converts either customer categories or customer locations, with categories taking
        /// precedence when both are given. If the category list is null, the location list must be
        /// non-null, because its loop reads it directly.
        /// </summary>
        private DataTable ConvertToDataTableforCust(ObservableCollection<UtilityCustomerCatEntity> utilityCustomerCatList = null, ObservableCollection<UtilityCustomerLocEntity> utilityCustomerLocList = null)
        {
            if (utilityCustomerCatList != null)
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("strCustCategory", typeof(string));
                dataTable.Columns.Add("strDesc", typeof(string));

                foreach (var utilityCustCat in utilityCustomerCatList)
                {
                    DataRow dataRow = dataTable.NewRow();

                    dataRow["strCustCategory"] = GetSubstring(utilityCustCat.CustCategory, 20);
                    dataRow["strDesc"] = GetSubstring(utilityCustCat.Desc, 100);
                    
                    dataTable.Rows.Add(dataRow);

                }
                return dataTable;
            }
            else
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("strCustName", typeof(string));
                dataTable.Columns.Add("strLocName", typeof(string));
                dataTable.Columns.Add("strStreet1", typeof(string));
                dataTable.Columns.Add("strStreet2", typeof(string));
                dataTable.Columns.Add("strCity", typeof(string));
                dataTable.Columns.Add("strProvince", typeof(string));
                dataTable.Columns.Add("strPostal", typeof(string));
                dataTable.Columns.Add("strSalesmanCode", typeof(string));

                // Each location row uses GetSubstring lengths of 50 for name fields, 100 for
                // streets and 20 for postal code.
                foreach (var utilityCustLoc in utilityCustomerLocList)
                {
                    DataRow dataRow = dataTable.NewRow();

                    dataRow["strCustName"] = GetSubstring(utilityCustLoc.CustName, 50);
                    dataRow["strLocName"] = GetSubstring(utilityCustLoc.LocName, 50);
                    dataRow["strStreet1"] = GetSubstring(utilityCustLoc.Street1, 100);
                    dataRow["strStreet2"] = GetSubstring(utilityCustLoc.Street2, 100);
                    dataRow["strCity"] = GetSubstring(utilityCustLoc.City, 50);
                    dataRow["strProvince"] = GetSubstring(utilityCustLoc.Province, 50);
                    dataRow["strPostal"] = GetSubstring(utilityCustLoc.Postal, 20);
                    // Only SalesmanCode falls back to string.Empty when GetSubstring returns null;
                    // the other location columns take whatever GetSubstring returns.
                    dataRow["strSalesmanCode"] = GetSubstring(utilityCustLoc.SalesmanCode, 5) ?? string.Empty;

                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }

        }

        /// <summary>
        /// Converts either vendor categories or vendors, with categories taking precedence. A null
        /// vendor list is read directly when categories are absent. The vendor table mirrors the
        /// customer layout but has no credit limit column.
        /// </summary>
        private DataTable ConvertToDataTableforVend(ObservableCollection<UtilityVendorCatEntity> utilityVendorCatList = null, ObservableCollection<UtilityVendorEntity> utilityVendorsList = null)
        {
            if (utilityVendorCatList != null)
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("strVendCategory", typeof(string));
                dataTable.Columns.Add("strDesc", typeof(string));

                foreach (var utilityVendCat in utilityVendorCatList)
                {
                    DataRow dataRow = dataTable.NewRow();

                    dataRow["strVendCategory"] = GetSubstring(utilityVendCat.VendCategory, 20);
                    dataRow["strDesc"] = GetSubstring(utilityVendCat.Desc, 100);

                    dataTable.Rows.Add(dataRow);

                }
                return dataTable;
            }
            else
            {
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("strVendName", typeof(string));
                dataTable.Columns.Add("strVendDesc", typeof(string));
                dataTable.Columns.Add("strTaxCode", typeof(string));
                dataTable.Columns.Add("strTerm", typeof(string));
                dataTable.Columns.Add("strCurrency", typeof(string));
                dataTable.Columns.Add("strVendCategory", typeof(string));
                dataTable.Columns.Add("strStreet1", typeof(string));
                dataTable.Columns.Add("strStreet2", typeof(string));
                dataTable.Columns.Add("strCity", typeof(string));
                dataTable.Columns.Add("strProvince", typeof(string));
                dataTable.Columns.Add("strPostal", typeof(string));
                dataTable.Columns.Add("strPhone", typeof(string));
                dataTable.Columns.Add("strCellPhone", typeof(string));
                dataTable.Columns.Add("strFax", typeof(string));
                dataTable.Columns.Add("strEmail", typeof(string));
                dataTable.Columns.Add("strVAT", typeof(string));
                dataTable.Columns.Add("bitInactive", typeof(bool));
                dataTable.Columns.Add("strContact", typeof(string));
                dataTable.Columns.Add("strField1", typeof(string));
                dataTable.Columns.Add("strField2", typeof(string));
                dataTable.Columns.Add("strField3", typeof(string));
                dataTable.Columns.Add("strField4", typeof(string));
                dataTable.Columns.Add("strField5", typeof(string));
                dataTable.Columns.Add("dteUpdated", typeof(DateTime));
                dataTable.Columns.Add("dteSince", typeof(DateTime));

                // Vendor rows use the same length arguments as customer rows, for example 50 for
                // names, 3 for currency and 20 for category and postal code.
                foreach (var utilityVendors in utilityVendorsList)
                {
                    DataRow dataRow = dataTable.NewRow();

                    dataRow["strVendName"] = GetSubstring(utilityVendors.VendName, 50);
                    dataRow["strVendDesc"] = GetSubstring(utilityVendors.VendDesc, 50);
                    dataRow["strTaxCode"] = utilityVendors.TaxCode;
                    // As in the customer branch, a null from GetSubstring becomes an empty string
                    // here rather than a database null.
                    dataRow["strTerm"] = GetSubstring(utilityVendors.Term, 50) ?? DBNull.Value.ToString();
                    dataRow["strCurrency"] = GetSubstring(utilityVendors.Currency, 3);
                    // Mutates the caller's vendor entity, leaving an empty VendCategory on it
                    // after conversion.
                    if (utilityVendors.VendCategory == null)
                    {
                        utilityVendors.VendCategory = string.Empty;
                    }
                    dataRow["strVendCategory"] = GetSubstring(utilityVendors.VendCategory, 20);
                    dataRow["strStreet1"] = GetSubstring(utilityVendors.Street1, 100);
                    dataRow["strStreet2"] = GetSubstring(utilityVendors.Street2, 100);
                    dataRow["strCity"] = GetSubstring(utilityVendors.City, 50);
                    dataRow["strProvince"] = GetSubstring(utilityVendors.Province, 50);
                    dataRow["strPostal"] = GetSubstring(utilityVendors.Postal, 20);
                    dataRow["strPhone"] = GetSubstring(utilityVendors.Phone, 50);
                    dataRow["strCellPhone"] = GetSubstring(utilityVendors.CellPhone, 50);
                    dataRow["strFax"] = GetSubstring(utilityVendors.Fax, 50);
                    dataRow["strEmail"] = GetSubstring(utilityVendors.Email, 50);
                    dataRow["strVAT"] = GetSubstring(utilityVendors.VAT, 50);
                    dataRow["bitInactive"] = utilityVendors.Inactive;
                    dataRow["strContact"] = GetSubstring(utilityVendors.Contact, 100);
                    dataRow["strField1"] = GetSubstring(utilityVendors.Field1, 50);
                    dataRow["strField2"] = GetSubstring(utilityVendors.Field2, 50);
                    dataRow["strField3"] = GetSubstring(utilityVendors.Field3, 50);
                    dataRow["strField4"] = GetSubstring(utilityVendors.Field4, 50);
                    dataRow["strField5"] = GetSubstring(utilityVendors.Field5, 50);
                    dataRow["dteUpdated"] = utilityVendors.Updated;
                    dataRow["dteSince"] = utilityVendors.Since;

                    dataTable.Rows.Add(dataRow);

                }
                return dataTable;
            }
        }

        /// <summary>
        /// Streams each DataRow of an account table as a SqlDataRecord for a table-valued
        /// parameter. The metadata order defines the column ordinals, which must match the server
        /// table type's column order, because values are set by position.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityGLAccountsDT(DataTable utilityAccountsEntityCollection)
        {
            // One record instance is created and refilled for every row rather than allocating a
            // record per row. Each yielded record must therefore be consumed before the iterator
            // advances.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("[intGLNumber]", SqlDbType.NVarChar, 30),
                                new SqlMetaData("[intAccType]", SqlDbType.Int),
                                new SqlMetaData("[intAccClass]", SqlDbType.Int),
                                new SqlMetaData("[strDesc]", SqlDbType.NVarChar, 100),
                                new SqlMetaData("[bitSubAccount]", SqlDbType.Bit),
                                 new SqlMetaData("[intPPGLNumber]", SqlDbType.NVarChar, 50),
                                new SqlMetaData("[strPPDesc]", SqlDbType.NVarChar, 100),
                                new SqlMetaData("[strPPAccClass]", SqlDbType.NVarChar, 500));


            // Rows are read by column name but written by ordinal. Renaming a DataTable column
            // without updating the string here throws at enumeration time.
            foreach (var line in utilityAccountsEntityCollection.Rows)
            {
                // String columns pass through CheckForDBNullValueForString before ToString; the
                // int and bool columns use Convert directly, which throws on a DBNull cell.
                lineRow.SetSqlString(0, CheckForDBNullValueForString(((DataRow)line)["intGLNumber"]).ToString());
                lineRow.SetSqlInt32(1, Convert.ToInt32(((DataRow)line)["intAccType"]));
                lineRow.SetSqlInt32(2, Convert.ToInt32(((DataRow)line)["intAccClass"]));
                lineRow.SetSqlString(3, CheckForDBNullValueForString(((DataRow)line)["strDesc"]).ToString());
                lineRow.SetSqlBoolean(4, Convert.ToBoolean(((DataRow)line)["bitSubAccount"]));
                lineRow.SetSqlString(5, CheckForDBNullValueForString(((DataRow)line)["intPPGLNumber"]).ToString());
                lineRow.SetSqlString(6, CheckForDBNullValueForString(((DataRow)line)["strPPDesc"]).ToString());
                lineRow.SetSqlString(7, CheckForDBNullValueForString(((DataRow)line)["strPPAccClass"]).ToString());

                // yield makes this lazy: nothing is read from the DataTable until the SQL client
                // enumerates the parameter value during command execution.
                yield return lineRow;
            }
        }

        /// <summary>
        /// Streams project rows into the seven-column layout of the project table type, reusing a
        /// single record as the account version does.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityProjectsDT(DataTable utilityProjectsEntityCollection)
        {
            // VarChar sizes here (50, 100, 50, 50, 200) are the only length limits applied to
            // project strings, since the project branch of ConvertToDataTable does not call
            // GetSubstring.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("[strProjNumber]", SqlDbType.VarChar, 50),
                                new SqlMetaData("[strProjName]", SqlDbType.VarChar, 100),
                                new SqlMetaData("[bitInactive]", SqlDbType.Bit),
                                new SqlMetaData("[strCustName]", SqlDbType.VarChar, 50),
                                new SqlMetaData("[strCustDesc]", SqlDbType.VarChar, 50),
                                new SqlMetaData("[strCenter]", SqlDbType.VarChar, 200),
                                new SqlMetaData("[uidCenterID]", SqlDbType.UniqueIdentifier));

            // Column values are set by position 0 to 6, in the same order as the SqlMetaData list
            // above.
            foreach (var line in utilityProjectsEntityCollection.Rows)
            {
                lineRow.SetSqlString(0, CheckForDBNullValueForString(((DataRow)line)["strProjNumber"]).ToString());
                lineRow.SetSqlString(1, CheckForDBNullValueForString(((DataRow)line)["strProjName"]).ToString());
                lineRow.SetBoolean(2, Convert.ToBoolean(((DataRow)line)["bitInactive"]));
                lineRow.SetSqlString(3, CheckForDBNullValueForString(((DataRow)line)["strCustName"]).ToString());
                lineRow.SetSqlString(4, CheckForDBNullValueForString(((DataRow)line)["strCustDesc"]).ToString());
                lineRow.SetSqlString(5, CheckForDBNullValueForString(((DataRow)line)["strCenter"]).ToString());
                // ConvertToDataTable writes DBNull.Value for a missing CenterID. For example, a
                // project with no CenterID yields SetDBNull(6), while any other value is unboxed
                // as a Guid, and a non-Guid value there would throw.
                if (((DataRow)line)["uidCenterID"] == DBNull.Value)
                {
                    lineRow.SetDBNull(6);
                }
                else
                {
                    lineRow.SetGuid(6, (Guid)((DataRow)line)["uidCenterID"]);
                }
                // Because the same record is yielded again on the next row, values set here stay
                // valid only until the consumer requests the next row.
                yield return lineRow;

            }
        }

    }

}
