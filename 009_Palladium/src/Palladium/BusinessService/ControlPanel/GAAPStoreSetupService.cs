/*
 * Reads and writes a store's GAAP setup: its header row, plus four mapping sets for departments,
 * customers, tender types and suppliers. Reads go through stored procedures, or through LINQ
 * queries over the repository tables. Every call on the shared _dBContext follows the same order:
 * set ProcedureName, call CreateParameters, add the parameters, then execute. AddUpdateStore saves
 * the header inside one transaction scope and then, under SQL Server only, deletes and reinserts
 * the four mapping sets. Those sets are streamed as table-valued parameters built by the
 * CreateSqlDataRecordsFor* generators. The Store*Transaction methods run the same inserts one set
 * at a time, with no delete and no transaction scope of their own.
 */
using Palladium.Entities;
using Palladium.Entities.CommonEntity.GAAP;
using NorreLio.Obberen.Common.Tax;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Transactions;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.SqlServer.Server;
using System.Collections.ObjectModel;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// All state lives on the _dBContext inherited from BaseService. Each method overwrites that
    /// context's ProcedureName and parameter list, so the settings from one call stay on the
    /// context until the next call replaces them.
    /// </summary>
    public class GAAPStoreSetupService : BaseService
    {
        #region Constructor

        public GAAPStoreSetupService() : base(false) { }

        #endregion

        #region Public Methods

        public List<string> GetAllDepartments()
        {
            try
            {
                // Each department is flattened to its number and description joined by one space.
                // For example, intDept 12 with strDesc "Bakery" becomes "12 Bakery". The list
                // keeps the table's row order and is empty when the table has no rows.
                var departments = _dBContext.Repository<tblDepartment>().Table().Select(department => department.intDept + " " + department.strDesc).ToList();
                return departments;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetAccountDesc(string accountNumber)
        {
            try
            {
                // Matches intGLNumber against the given string exactly. When no account matches,
                // FirstOrDefault yields null rather than throwing, so callers must handle a null
                // description.
                var accountName = _dBContext.Repository<tblAccount>().Table().Where(n => n.intGLNumber == accountNumber).Select(d => d.strDesc).FirstOrDefault();
                return accountName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public GAAPStoreEntity GetGAAPStoreDetails(int storeId)
        {
            var result = new GAAPStoreEntity();
            // ProcedureName is set first and CreateParameters is called before AddParameters. This
            // order is the same for every stored-procedure call in this class, and
            // GetExecuteSqlCommand then builds the command from both.
            _dBContext.ProcedureName = "GetGAAPStoreDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("StoreId", storeId);
            // FirstOrDefault makes the result null when the procedure returns no row for the
            // store. Only the first row is used if it returns several.
            result = _dBContext.ExecWithStoreProcedure<GAAPStoreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            return result;
        }

        public List<GAAPDepartmentEntity> GetGAAPDepartments(int storeId)
        {
            List<GAAPDepartmentEntity> result = new List<GAAPDepartmentEntity>();
            _dBContext.ProcedureName = "GetGAAPDepartments";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("StoreId", storeId);
            // The procedure's rows map onto GAAPDepartmentEntity. A store with no department
            // mappings gives an empty list, not null.
            result = _dBContext.ExecWithStoreProcedure<GAAPDepartmentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            return result;
        }

        public List<GAAPCustomerEntity> GetGAAPCustomers(int storeId)
        {
            List<GAAPCustomerEntity> result = new List<GAAPCustomerEntity>();
            _dBContext.ProcedureName = "GetGAAPCustomers";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("StoreId", storeId);
            // Same pattern as the department read: one StoreId parameter, and an empty list when
            // the store has no customer mappings.
            result = _dBContext.ExecWithStoreProcedure<GAAPCustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            return result;
        }

        public List<GAAPTenderTypeEntity> GetGAAPTenderTypes(int storeId)
        {
            List<GAAPTenderTypeEntity> result = new List<GAAPTenderTypeEntity>();
            _dBContext.ProcedureName = "GetGAAPTenderTypes";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("StoreId", storeId);
            // Returns the store's tender-type mappings, or an empty list when there are none.
            result = _dBContext.ExecWithStoreProcedure<GAAPTenderTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            return result;
        }

        public List<GAAPSupplierEntity> GetGAAPSupplier(int storeId)
        {
            List<GAAPSupplierEntity> result = new List<GAAPSupplierEntity>();
            // The procedure name is plural while the method name is singular. The result is still
            // the full list of supplier mappings for the store.
            _dBContext.ProcedureName = "GetGAAPSuppliers";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("StoreId", storeId);
            result = _dBContext.ExecWithStoreProcedure<GAAPSupplierEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            return result;
        }

        /// <summary>
        /// Saves the store header, then under SQL Server replaces all four mapping sets, all inside
        /// one TransactionScope. It returns "success" only after scope.Complete. A duplicate-key
        /// SqlException is turned into a message naming the store. Any other exception leaves the
        /// scope uncompleted, so enlisted work is rolled back when the scope is disposed.
        /// </summary>
        public string AddUpdateStore(GAAPStoreEntity gAAPStoreEntity)
        {
            try
            {
                // TransactionScopeOption.Required joins an ambient transaction if the caller
                // already has one, or starts a new one otherwise. The ReadUncommitted isolation
                // level applies to the statements run inside it.
                using (var scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    var id = 0;
                    _dBContext.ProcedureName = "AddUpdateGAAPStoreSetup";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StoreId", gAAPStoreEntity.StoreId);
                    _dBContext.AddParameters("StoreName", gAAPStoreEntity.StoreName);
                    _dBContext.AddParameters("GAAPControlAccount", gAAPStoreEntity.GAAPControlAccount);
                    _dBContext.AddParameters("IsEnableEDI", gAAPStoreEntity.IsEnableEDI);
                    // EndpointURL, APIKey and StoreEDICode are each passed through
                    // EncryptionHelper.EncryptString with SystemVariables.PL_EncryptKeyOwnership
                    // before being sent. If that call returns null, DBNull is sent in its place.
                    _dBContext.AddParameters("EndpointURL", EncryptionHelper.EncryptString(gAAPStoreEntity.EndpointURL, SystemVariables.PL_EncryptKeyOwnership) ?? (object)DBNull.Value);
                    _dBContext.AddParameters("APIKey", EncryptionHelper.EncryptString(gAAPStoreEntity.APIKey, SystemVariables.PL_EncryptKeyOwnership) ?? (object)DBNull.Value);
                    _dBContext.AddParameters("StoreEDICode", EncryptionHelper.EncryptString(gAAPStoreEntity.StoreEDICode, SystemVariables.PL_EncryptKeyOwnership) ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsInactive", gAAPStoreEntity.IsInactive);
                    // SaleVATCode, PurchaseVATCode and Comment are optional. A null value is sent
                    // as DBNull so the procedure receives a database NULL.
                    _dBContext.AddParameters("SaleVATCode", gAAPStoreEntity.SaleVATCode ?? (object)DBNull.Value);
                    _dBContext.AddParameters("PurchaseVATCode", gAAPStoreEntity.PurchaseVATCode ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Comment", gAAPStoreEntity.Comment ?? (object)DBNull.Value);

                    // The store id comes from the procedure's first result value, not from
                    // gAAPStoreEntity.StoreId. Every delete and insert below uses this id, so a
                    // newly created store gets its mappings under the id the database returns. If
                    // the procedure returns no row, id stays 0.
                    id = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    // Save runs after each procedure call in this method, so every step is flushed
                    // in order within the same scope.
                    _dBContext.Save();

                    // Replace-all rather than merge: under SQL Server the four mapping sets for the
                    // store are deleted first and then reinserted from the entity, so a set passed
                    // as null or empty leaves the store with no rows of that kind once the scope
                    // completes.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                    // The four deletes run one after another, each with a fresh parameter list
                    // holding only StoreId. They must run before the inserts below, or the old
                    // rows would remain next to the new ones.
                    _dBContext.ProcedureName = "DeleteGAAPDepartmentsByStoreId";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StoreId", id);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    _dBContext.ProcedureName = "DeleteGAAPCustomersByStoreId";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StoreId", id);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    _dBContext.ProcedureName = "DeleteGAAPTenderTypesByStoreId";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StoreId", id);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _dBContext.ProcedureName = "DeleteGAAPSupplierByStoreId";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StoreId", id);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    }

                    // The table-valued inserts exist only for SQL Server; under any other provider
                    // the deletes above are skipped too, so the store keeps its existing
                    // department, customer, tender and supplier mappings after this call.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // A null or empty collection skips its insert. Because the delete above
                        // has already run, that mapping set ends up empty for the store.
                        if (gAAPStoreEntity.GAAPDepartmentEntities != null && gAAPStoreEntity.GAAPDepartmentEntities.Count > 0)
                        {
                            // The parameter name @tblData must match the name in the command text
                            // below. TypeName must name a table type on the server whose columns
                            // match, in order, the SqlMetaData built in
                            // CreateSqlDataRecordsForDepartments.
                            SqlParameter gAAPDepartments = new SqlParameter();
                            gAAPDepartments.ParameterName = "@tblData";
                            gAAPDepartments.SqlDbType = SqlDbType.Structured;
                            gAAPDepartments.Value = CreateSqlDataRecordsForDepartments(gAAPStoreEntity.GAAPDepartmentEntities, id);
                            gAAPDepartments.TypeName = "GAAPStoreDepartmentsTableType";
                            // This overload takes literal command text plus the structured
                            // parameter, instead of the ProcedureName and Parameters pair used for
                            // the other calls.
                            _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreDepartments @tblData", gAAPDepartments);
                            _dBContext.Save();
                        }

                        // Same replace step for customers, using the customers table type and the
                        // id returned by the save above.
                        if (gAAPStoreEntity.GAAPCustomerEntities != null && gAAPStoreEntity.GAAPCustomerEntities.Count > 0)
                        {
                            SqlParameter gAAPCustomers = new SqlParameter();
                            gAAPCustomers.ParameterName = "@tblData";
                            gAAPCustomers.SqlDbType = SqlDbType.Structured;
                            gAAPCustomers.Value = CreateSqlDataRecordsForCustomers(gAAPStoreEntity.GAAPCustomerEntities, id);
                            gAAPCustomers.TypeName = "GAAPStoreCustomersTableType";
                            _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreCustomers @tblData", gAAPCustomers);
                            _dBContext.Save();
                        }

                        // Same replace step for tender types. A null pay-type description is sent
                        // as an empty string by the record generator.
                        if (gAAPStoreEntity.GAAPTenderTypeEntities != null && gAAPStoreEntity.GAAPTenderTypeEntities.Count > 0)
                        {
                            SqlParameter gAAPTenderTypes = new SqlParameter();
                            gAAPTenderTypes.ParameterName = "@tblData";
                            gAAPTenderTypes.SqlDbType = SqlDbType.Structured;
                            gAAPTenderTypes.Value = CreateSqlDataRecordsForTenderTypes(gAAPStoreEntity.GAAPTenderTypeEntities, id);
                            gAAPTenderTypes.TypeName = "GAAPStoreTenderTypesTableType";
                            _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreTenderTypes @tblData", gAAPTenderTypes);
                            _dBContext.Save();
                        }
                        // Same replace step for suppliers. A null GAAPSupplier is sent as an empty
                        // string by the record generator.
                        if (gAAPStoreEntity.GAAPSupplierEntities != null && gAAPStoreEntity.GAAPSupplierEntities.Count > 0)
                        {
                            SqlParameter gAAPSuppliers = new SqlParameter();
                            gAAPSuppliers.ParameterName = "@tblData";
                            gAAPSuppliers.SqlDbType = SqlDbType.Structured;
                            gAAPSuppliers.Value = CreateSqlDataRecordsForSupplier(gAAPStoreEntity.GAAPSupplierEntities, id);
                            gAAPSuppliers.TypeName = "GAAPStoreSuppliersTableType";
                            _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreSuppliers @tblData", gAAPSuppliers);
                            _dBContext.Save();
                        }
                    }
                    // Complete marks the scope for commit. If any earlier step throws, this line
                    // is skipped and disposing the scope rolls the transaction back.
                    scope.Complete();
                }
                return "success";
            }
            catch (SqlException sqlException)
            {
                // SQL Server error 2627 is a primary key or unique constraint violation. It is
                // rethrown as a plain Exception whose message names the store.
                if (sqlException.Number == 2627)
                {
                    throw new Exception("Added " + gAAPStoreEntity.StoreName + " already exist in database.");
                }
                // A bare throw rethrows any other SqlException unchanged, keeping its number and
                // stack trace for the caller.
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lazily yields one record per department, all stamped with the same storeId. Nothing is
        /// read from the collection until the table-valued parameter is enumerated, which happens
        /// when the insert command executes.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForDepartments(ObservableCollection<GAAPDepartmentEntity> gaapDepartmentEntities, int storeId)
        {
            // The metadata fixes the column order and NVarChar sizes, and the Set* calls below
            // write by ordinal into those columns. Reordering either side without the other, or
            // without the server table type, would misplace values.
            SqlDataRecord row = new SqlDataRecord(
                 new SqlMetaData("StoreId", System.Data.SqlDbType.Int),
                 new SqlMetaData("Department", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("RevenueAccountNumber", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("RevenueAccountDesc", System.Data.SqlDbType.NVarChar, 500),
                 new SqlMetaData("PurchasesAccountNumber", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("PurchasesAccountDesc", System.Data.SqlDbType.NVarChar, 500));
            // One SqlDataRecord instance is overwritten and yielded for every item. Each row must
            // be consumed before the next iteration runs; a caller that buffered the records would
            // see only the last item's values repeated.
            foreach (GAAPDepartmentEntity dept in gaapDepartmentEntities)
            {
                row.SetInt32(0, storeId);
                // A null string passed to SetSqlString becomes SqlString.Null, so these columns
                // are sent as NULL when the entity property is null.
                row.SetSqlString(1, dept.GAAPDepartment);
                row.SetSqlString(2, dept.RevenueAccountNumber);
                row.SetSqlString(3, dept.RevenueAccountDesc);
                row.SetSqlString(4, dept.PurchasesAccountNumber);
                row.SetSqlString(5, dept.PurchaseAccountDesc);
                yield return row;
            }
        }

        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForCustomers(ObservableCollection<GAAPCustomerEntity> gaapCustomerEntities, int storeId)
        {
            SqlDataRecord row = new SqlDataRecord(
                 new SqlMetaData("StoreId", System.Data.SqlDbType.Int),
                 new SqlMetaData("GAAPAccountNumber", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("CustomerNumber", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("CustomerName", System.Data.SqlDbType.NVarChar, 500));
            foreach (GAAPCustomerEntity customer in gaapCustomerEntities)
            {
                row.SetInt32(0, storeId);
                // The GAAPAccountNumber column is filled from GAAPAccountName, because the
                // customer entity's property is written by ordinal into column 1.
                row.SetSqlString(1, customer.GAAPAccountName);
                row.SetSqlString(2, customer.CustomerNumber);
                row.SetSqlString(3, customer.CustomerName);
                yield return row;
            }
        }

        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForTenderTypes(ObservableCollection<GAAPTenderTypeEntity> gaapTenderTypeEntities, int storeId)
        {
            SqlDataRecord row = new SqlDataRecord(
                 new SqlMetaData("StoreId", System.Data.SqlDbType.Int),
                 new SqlMetaData("GAAPPayTypeDescription", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("GLAccountNumber", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("GLAccountDesc", System.Data.SqlDbType.NVarChar, 500));
            foreach (GAAPTenderTypeEntity tenderType in gaapTenderTypeEntities)
            {
                row.SetInt32(0, storeId);
                // Unlike the other string columns, a null pay-type description is sent as an empty
                // string rather than NULL.
                row.SetSqlString(1, (tenderType.GAAPPayTypeDescription ?? string.Empty));
                row.SetSqlString(2, tenderType.GLAccountNumber);
                row.SetSqlString(3, tenderType.GLAccountDesc);
                yield return row;
            }
        }

        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForSupplier(ObservableCollection<GAAPSupplierEntity> gaapSupplierEntities, int storeId)
        {
            SqlDataRecord row = new SqlDataRecord(
                 new SqlMetaData("StoreId", System.Data.SqlDbType.Int),
                 new SqlMetaData("GAAPSupplier", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("SupplierNumber", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("SupplierName", System.Data.SqlDbType.NVarChar, 500)
                 );
            foreach (GAAPSupplierEntity suppl in gaapSupplierEntities)
            {
                row.SetInt32(0, storeId);
                // A null GAAPSupplier is likewise sent as an empty string, while SupplierNumber
                // and SupplierName stay NULL when null.
                row.SetSqlString(1, (suppl.GAAPSupplier ?? string.Empty));
                row.SetSqlString(2, suppl.SupplierNumber);
                row.SetSqlString(3, suppl.SupplierName);
                yield return row;
            }
        }

        public IEnumerable<TaxCodeEntity> GetInclTaxCodes(modTxFunctions.PL_TaxType taxType)
        {
            try
            {
                // Joins tax codes to their extension rows on strTaxCode and keeps only codes
                // marked bitIncluded. A code whose intAllowedJournals equals the tax type's
                // integer value, or is 0, is kept, so a code with 0 appears for every tax type.
                // The query is deferred and runs only when the caller enumerates the result.
                return from taxCode in _dBContext.Repository<tblTaxCode>().Table()
                       join taxCodeExt in _dBContext.Repository<tblTaxCodeExt>().Table()
                       on taxCode.strTaxCode equals taxCodeExt.strTaxCode
                       where (taxCode.intAllowedJournals == ((int)taxType) || taxCode.intAllowedJournals == 0) && taxCodeExt.bitIncluded == true
                       select new TaxCodeEntity
                       {
                           // Projects one TaxCodeEntity per joined row. If a tax code has several
                           // matching extension rows, it appears once for each of them.
                           TaxCode = taxCode.strTaxCode,
                           Description = taxCode.strDescription,
                           AllowedJournalsCode = taxCode.intAllowedJournals,
                           IsDefVendor = taxCode.bitDefVendors,
                           IsDefCustomer = taxCode.bitDefCustomers,
                           IsDefPayment = taxCode.bitDefCBPayments,
                           IsDefReceipt = taxCode.bitDefCBReceipts,
                           IsRequiresOrderNumber = taxCode.bitRequiresOrderNumber,
                           ReferenceLabel = taxCode.strReferenceLabel,
                           IsValidateCharacters = taxCode.bitValidateCharacters,
                           IsSetLength = taxCode.bitSetLength,
                           MinLength = taxCode.intMinLength,
                           MaxLength = taxCode.intMaxLength,
                           ValidationCharacterType = taxCode.intValidationCharacterType
                       };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts department mappings for storeId without deleting existing rows first. Under any
        /// other provider, or with a null or empty collection, nothing is written and "success" is
        /// still returned.
        /// </summary>
        public string StoreDepartmentTransaction(ObservableCollection<GAAPDepartmentEntity> GAAPDepartmentEntities, int storeId)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    if (GAAPDepartmentEntities != null && GAAPDepartmentEntities.Count > 0)
                    {
                        SqlParameter gAAPDepartments = new SqlParameter();
                        gAAPDepartments.ParameterName = "@tblData";
                        gAAPDepartments.SqlDbType = SqlDbType.Structured;
                        gAAPDepartments.Value = CreateSqlDataRecordsForDepartments(GAAPDepartmentEntities, storeId);
                        gAAPDepartments.TypeName = "GAAPStoreDepartmentsTableType";
                        _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreDepartments @tblData", gAAPDepartments);
                        _dBContext.Save();
                    }
                }
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Customer counterpart of the department insert, with the same provider check and the same
        /// skip on a null or empty collection.
        /// </summary>
        public string StoreCustomerTransaction(ObservableCollection<GAAPCustomerEntity> GAAPCustomerEntities, int storeId)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    if (GAAPCustomerEntities != null && GAAPCustomerEntities.Count > 0)
                    {
                        SqlParameter gAAPCustomers = new SqlParameter();
                        gAAPCustomers.ParameterName = "@tblData";
                        gAAPCustomers.SqlDbType = SqlDbType.Structured;
                        gAAPCustomers.Value = CreateSqlDataRecordsForCustomers(GAAPCustomerEntities, storeId);
                        gAAPCustomers.TypeName = "GAAPStoreCustomersTableType";
                        _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreCustomers @tblData", gAAPCustomers);
                        _dBContext.Save();
                    }
                }
                return "sucess";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Tender-type counterpart of the department insert. It uses the same record generator as
        /// AddUpdateStore, so null descriptions are again sent as empty strings.
        /// </summary>
        public string StoreTenderTypeTransaction(ObservableCollection<GAAPTenderTypeEntity> GAAPTenderTypeEntities, int storeId)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    if (GAAPTenderTypeEntities != null && GAAPTenderTypeEntities.Count > 0)
                    {
                        SqlParameter gAAPTenderTypes = new SqlParameter();
                        gAAPTenderTypes.ParameterName = "@tblData";
                        gAAPTenderTypes.SqlDbType = SqlDbType.Structured;
                        gAAPTenderTypes.Value = CreateSqlDataRecordsForTenderTypes(GAAPTenderTypeEntities, storeId);
                        gAAPTenderTypes.TypeName = "GAAPStoreTenderTypesTableType";
                        _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreTenderTypes @tblData", gAAPTenderTypes);
                        _dBContext.Save();
                    }
                }
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Supplier counterpart of the department insert. Like the other three, it runs outside any
        /// TransactionScope opened here and issues no delete first.
        /// </summary>
        public string StoreSupplierTransaction(ObservableCollection<GAAPSupplierEntity> GAAPSupplierEntities, int storeId)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    if (GAAPSupplierEntities != null && GAAPSupplierEntities.Count > 0)
                    {
                        SqlParameter gAAPSuppliers = new SqlParameter();
                        gAAPSuppliers.ParameterName = "@tblData";
                        gAAPSuppliers.SqlDbType = SqlDbType.Structured;
                        gAAPSuppliers.Value = CreateSqlDataRecordsForSupplier(GAAPSupplierEntities, storeId);
                        gAAPSuppliers.TypeName = "GAAPStoreSuppliersTableType";
                        _dBContext.ExecuteWithStoreProcedure("InsertGAAPStoreSuppliers @tblData", gAAPSuppliers);
                        _dBContext.Save();
                    }
                }

                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs the UpdateLastImportDate procedure for the store and saves. There is no transaction
        /// scope and no exception handling, so any failure propagates directly to the caller.
        /// </summary>
        public string UpdateLastImportDate(int storeId)
        {

            _dBContext.ProcedureName = "UpdateLastImportDate";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("StoreId", storeId);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "success";

        }
        #endregion

    }
}
