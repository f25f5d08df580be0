/*
 * Reads and writes SQL Server data for a fiscal invoicing device setup: register configuration and
 * settings, location-to-branch mappings, per-user settings, tax code rules, submitted invoice
 * records, failed API requests and item classification codes. Most methods drive the shared
 * _dBContext inherited from BaseService in a fixed order: set ProcedureName, call
 * CreateParameters, add named parameters, then execute GetExecuteSqlCommand. Calls on one instance
 * therefore work on the same mutable context state and must not interleave. A few lookups call
 * ADONetOperations directly with a connection string and map the returned DataTable into entities.
 * Classification codes are loaded in bulk by turning entity lists into DataTables and streaming
 * them as SqlDataRecord rows into a table-valued parameter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using ZambiaEntity = Palladium.Entities.CommonEntity.ZambiaEntity;
using Palladium.Model;

namespace Palladium.BusinessService
{   
    public class ZambiaVSDCRegisterConfigService : BaseService
    {                
        public ZambiaVSDCRegisterConfigService() : base(false) { }

        /// <summary>
        /// Saves the two customer VAT settings through one procedure call and returns "Done"; any
        /// exception propagates with the scope left uncompleted.
        /// </summary>
        public string AddUpdateEFDRegisterConfig(EFDRegisterSettingsEntity eFDRegisterSettingsEntity)
        {
            try
            {
                using (TransactionScope ts = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateEFDRegisterSettings";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsZambiaCustomerVATRequired", eFDRegisterSettingsEntity.IsZambiaCustomerVATRequired);
                    _dBContext.AddParameters("ZambiaCustomerVATLength", eFDRegisterSettingsEntity.ZambiaCustomerVATLength);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete is reached only after both the execute and Save succeed; an
                    // exception before it leaves the transaction to roll back when the using block
                    // disposes the scope.
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts or updates a device register configuration from the entity's TPIN, serial
        /// number, URL, branch code, stored request/response text and default flag.
        /// </summary>
        public string AddUpdateESDRegisterConfig(ZambiaVSDCRegisterConfigEntity entity)
        {
            try
            {
                using (TransactionScope ts = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateVSDCRegisterConfig";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("VSDCTpin", entity.TPIN);
                    _dBContext.AddParameters("VSDCSerialNumber", entity.VSDCSerialNumber);
                    _dBContext.AddParameters("VSDCURL", entity.URL);
                    _dBContext.AddParameters("VSDCBranchCode", entity.BranchCode);
                    // Both null and empty strings are sent as DBNull here, so a blank request or
                    // response reaches the procedure as NULL rather than as an empty string.
                    _dBContext.AddParameters("RequestData", string.IsNullOrEmpty(entity.RequestData) ? DBNull.Value : (object)entity.RequestData);
                    _dBContext.AddParameters("ResponseData", string.IsNullOrEmpty(entity.ResponseData) ? DBNull.Value : (object)entity.ResponseData);
                    _dBContext.AddParameters("IsDefault", entity.IsDefault);                    
                    // Only a positive ID is passed on; zero or a negative ID goes as DBNull. For
                    // example, a new entity with ID 0 is sent with intID NULL, while ID 7 is sent
                    // as 7.
                    if(entity.ID > 0)
                        _dBContext.AddParameters("intID", entity.ID);
                    else
                        _dBContext.AddParameters("intID", DBNull.Value);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records one invoice document submission with its transaction type, the raw request and
        /// response, and the original invoice number and sdc id, which map to the RcptNo and
        /// StrsdcId parameters.
        /// </summary>
        public string AddEFDInvoiceDetails(EFDInvoiceEntity efdInvoiceData)
        {
            try
            {
                using (TransactionScope ts = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "AddEFDInvoiceDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvoiceDoc", efdInvoiceData.InvoiceDoc);
                    _dBContext.AddParameters("TransactionType", efdInvoiceData.TransactionType);
                    // Unlike the register config save, only null becomes DBNull here; an empty
                    // string is passed through unchanged.
                    _dBContext.AddParameters("RequestData", (object)efdInvoiceData.RequestData ?? DBNull.Value);
                    _dBContext.AddParameters("ResponseData", (object)efdInvoiceData.ResponseData ?? DBNull.Value);
                    _dBContext.AddParameters("RcptNo", (object)efdInvoiceData.orgInvcNo ?? DBNull.Value);
                    _dBContext.AddParameters("StrsdcId", (object)efdInvoiceData.orgSdcId ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first row the procedure yields, or null when it yields none; no parameters
        /// are sent.
        /// </summary>
        public ZambiaVSDCRegisterConfigEntity GetEFDRegisterConfig()
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDRegisterConfig";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ZambiaVSDCRegisterConfigEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the VAT settings written by AddUpdateEFDRegisterConfig, returning null when no row
        /// exists.
        /// </summary>
        public EFDRegisterSettingsEntity GetEFDRegisterSettings()
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDRegisterSettings";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<EFDRegisterSettingsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bypasses the procedure state on _dBContext and uses only its connection string.
        /// ADONetOperations runs the procedure with an empty parameter list, the DataTable is
        /// converted to entities, and the first entity or null is returned.
        /// </summary>
        public ZambiaVSDCRegisterConfigEntity GetDeafultVSDCRegisterConfig()
        {                      
            try
            {
                List<SqlParameter> sqlParam = new List<SqlParameter>();
                return ADONetOperations.ConvertToList<ZambiaVSDCRegisterConfigEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetDeafultVSDCRegisterConfig", sqlParam)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Looks up a configuration by the user name sent as the UserName parameter; the result is
        /// the first mapped row or null.
        /// </summary>
        public ZambiaVSDCRegisterConfigEntity GetZRASettingsDefaultLocation(string userName)
        {
            try
            {
                List<SqlParameter> sqlParam = new List<SqlParameter>();
                sqlParam.Add(new SqlParameter { ParameterName = "UserName", Value = userName });
                return ADONetOperations.ConvertToList<ZambiaVSDCRegisterConfigEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZRASettingsDefaultLocation", sqlParam)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the location name under the parameter name SQLoctionName and returns only the
        /// first matching row, or null.
        /// </summary>
        public ZambiaVSDCRegisterConfigEntity GetBranchCode(string SQLoctionName)
        {
            try
            {
                List<SqlParameter> sqlParam = new List<SqlParameter>();
                sqlParam.Add(new SqlParameter { ParameterName = "SQLoctionName", Value = SQLoctionName });
                return ADONetOperations.ConvertToList<ZambiaVSDCRegisterConfigEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetBranchCode", sqlParam)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the same call shape as GetBranchCode but uses GetZRASettings, so both map the same
        /// entity type from the same location argument.
        /// </summary>
        public ZambiaVSDCRegisterConfigEntity GetZRASettings(string SQLoctionName)
        {
            try
            {
                List<SqlParameter> sqlParam = new List<SqlParameter>();
                sqlParam.Add(new SqlParameter { ParameterName = "SQLoctionName", Value = SQLoctionName });
                return ADONetOperations.ConvertToList<ZambiaVSDCRegisterConfigEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZRASettings", sqlParam)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ToList materializes the rows inside the try block, so read errors surface here rather
        /// than when the caller enumerates.
        /// </summary>
        public IEnumerable<ZambiaVSDCRegisterConfigEntity> GetAllEFDRegisterConfig()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllVSDCRegisterConfig";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ZambiaVSDCRegisterConfigEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every row as a materialized list; an empty result gives an empty list, not null.
        /// </summary>
        public IEnumerable<InvDeviceEntity> GetInvDeviceID()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDeviceID";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvDeviceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends no filter parameters and returns all rows the procedure yields as a list.
        /// </summary>
        public IEnumerable<InvItemTaxEntity> GetInvItemTax()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvItemTax";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvItemTaxEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the stored record for one invoice document, as saved by AddEFDInvoiceDetails, or
        /// null if there is none.
        /// </summary>
        public EFDInvoiceEntity GetEFDInvoiceDoc(string invoiceDoc)
        {
            try
            {
                _dBContext.ProcedureName = "GetEFDInvoiceDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvoiceDoc", invoiceDoc);
                return _dBContext.ExecWithStoreProcedure<EFDInvoiceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps each tblTaxCode row's prefixed column names onto TaxCodeEntity properties and
        /// orders the results by TaxCode.
        /// </summary>
        public IEnumerable<TaxCodeEntity> GetAllTaxCode()
        {
            try
            {
                // Select and OrderBy are deferred, so the query runs when the caller enumerates
                // the result, after this method has returned and outside this try block.
                return _dBContext.Repository<tblTaxCode>().Table().Select(taxCode => new TaxCodeEntity
                {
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
                }).OrderBy(j => j.TaxCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the stored classification list as InvEntity rows, the same type that
        /// BulkImportClsCodes and ImportClsCodes take as input.
        /// </summary>
        public IEnumerable<InvEntity> GetAllClsCodes()
        {
            try
            {                
                _dBContext.ProcedureName = "GetAllClassificationList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Imports classification codes in batches and returns the running totals as
        /// "inserted,updated". The list becomes a DataTable and is split into tables of at most
        /// 50000 rows. Each batch is sent as one table-valued parameter to
        /// ImportZambiaClassificationsList, whose two output parameters give that batch's inserted
        /// and updated counts. reportProgress may be null; when set, it receives a start message
        /// and one line per batch. Any failure is rethrown wrapped in "Error during bulk insert",
        /// with the original as the inner exception. An empty list skips the database and returns
        /// "0,0".
        /// </summary>
        public async Task<string> BulkImportClsCodes(ObservableCollection<InvEntity> ClsEntityList, System.Action<string> reportProgress)
        {
            int totalInserted = 0;
            int totalUpdated = 0;
            int totalCount = ClsEntityList.Count;
            int processedCount = 0;

            DataTable ClsListDt = ConvertToDataTable(new ObservableCollection<InvEntity>(ClsEntityList));           
            try
            {
                reportProgress?.Invoke("Importing Classifications...");

                if (ClsListDt.Rows.Count > 0)
                {
                    // With 120000 rows this loop runs three times, for 50000, 50000 and 20000
                    // rows.
                    foreach (DataTable tempInvDt in GetTableListByCount(ClsListDt, 50000))
                    {
                        List<SqlParameter> sqlParam = new List<SqlParameter>
                        {
                             new SqlParameter("@ClassificationList", SqlDbType.Structured)
                            {
                                // The records are built from the SqlMetaData list in
                                // CreateSqlDataRecordsForZambiaClassificationListDT, so that
                                // column order and those types must match this table type.
                                TypeName = "dbo.ZambiaItemClassificationsTableType",
                                Value = CreateSqlDataRecordsForZambiaClassificationListDT(tempInvDt)
                            },
                            new SqlParameter("@InsertedCount", SqlDbType.Int){Direction = ParameterDirection.Output},
                            new SqlParameter("@UpdatedCount", SqlDbType.Int){Direction = ParameterDirection.Output}
                        };

                        // Uses SystemVariables.PL_CurrentConnectionString rather than the
                        // context's connection string. Each batch is a separate call with no
                        // enclosing scope here, so a failure on a later batch does not undo
                        // earlier batches from this method.
                        ADONetOperations.ADOExecuteNonQuery(SystemVariables.PL_CurrentConnectionString, "ImportZambiaClassificationsList", sqlParam, 900);
                       
                        // Indexes 1 and 2 are the output parameters declared after the table
                        // parameter, and they are read only after the call returns; reordering the
                        // list would read the wrong values.
                        int inserted = Convert.ToInt32(sqlParam[1].Value);
                        int updated = Convert.ToInt32(sqlParam[2].Value);

                        totalInserted += inserted;
                        totalUpdated += updated;

                        // For example, after the first of two batches for 60000 rows, the message
                        // reads "Processed 50000/60000" followed by the totals so far.
                        processedCount += tempInvDt.Rows.Count;

                        // Report progress
                        reportProgress?.Invoke($"Processed {processedCount}/{totalCount} | Inserted: {totalInserted}, Updated: {totalUpdated}");
                    }
                }

                return $"{totalInserted},{totalUpdated}";
            }
            catch (Exception ex)
            {
                throw new Exception("Error during bulk insert", ex);
            }
        }

        /// <summary>
        /// Splits a table into chunks of count rows by integer-dividing each row's index by count,
        /// so rows 0 to count-1 form the first chunk. CopyToDataTable gives each chunk its own
        /// table with the source schema. A table with no rows yields an empty array, and a count of
        /// zero makes the division throw.
        /// </summary>
        private DataTable[] GetTableListByCount(DataTable dataTable, int count)
        {
            return dataTable
            .AsEnumerable()
            .Select((row, index) => new { row, index })
            .GroupBy(x => x.index / count)
            .Select(g => g.Select(x => x.row).CopyToDataTable())
            .ToArray();
        }

        /// <summary>
        /// Builds the six-column table that the bulk import splits into batches. lngID is always 0,
        /// strTaxTyCd is always DBNull and dteRowUpdated is the local time at conversion; only
        /// code, name and level come from each entity.
        /// </summary>
        private DataTable ConvertToDataTable(ObservableCollection<InvEntity> ClsList)
        {
            DataTable dtTableCollections = new DataTable();
            dtTableCollections.Columns.Add("lngID", typeof(long));
            dtTableCollections.Columns.Add("strItemClsCd", typeof(string));
            dtTableCollections.Columns.Add("strItemClsNm", typeof(string));
            dtTableCollections.Columns.Add("intItemClsLvl", typeof(int));
            dtTableCollections.Columns.Add("strTaxTyCd", typeof(string));
            dtTableCollections.Columns.Add("dteRowUpdated", typeof(DateTime));

            foreach (InvEntity list in ClsList)
            {
                DataRow tempZambiaClsDr = dtTableCollections.NewRow();
                tempZambiaClsDr["lngID"] = 0;
                tempZambiaClsDr["strItemClsCd"] = list.strZmbClsCode;
                tempZambiaClsDr["strItemClsNm"] = list.strZmbClsName;
                tempZambiaClsDr["intItemClsLvl"] = list.intZmbClsLvl;
                tempZambiaClsDr["strTaxTyCd"] = DBNull.Value;
                tempZambiaClsDr["dteRowUpdated"] = DateTime.Now;
                dtTableCollections.Rows.Add(tempZambiaClsDr);
            }
            return dtTableCollections;
        }

        /// <summary>
        /// DBNull and null both become an empty string, since interpolating null yields ""; any
        /// other value uses its ToString, e.g. 42 becomes "42".
        /// </summary>
        string CheckForDBNullValueForString(object obj) => obj == DBNull.Value ? string.Empty : $"{obj}";


        /// <summary>
        /// Imports a single classification and returns the first string the procedure yields, or
        /// null if it yields none; it runs without a TransactionScope.
        /// </summary>
        public string ImportClsCodes(InvEntity clsEntity)
        {
            try
            {
                _dBContext.ProcedureName = "ImportZambiaClassifications";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ClsCode", clsEntity.strZmbClsCode);
                _dBContext.AddParameters("ClsName", clsEntity.strZmbClsName);
                _dBContext.AddParameters("ClsLvlType", clsEntity.intZmbClsLvl);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Changes only the order-number and reference validation fields of the tax code whose
        /// strTaxCode equals TaxCode; the loaded row's other columns keep their stored values.
        /// </summary>
        public string UpdateTransactionOrderNumberData(TaxCodeEntity taxCodeEntity)
        {
            try
            {
                // The row is loaded before the scope opens, so only the field changes, Update and
                // Save run inside the transaction.
                var taxInfo = _dBContext.Repository<tblTaxCode>().Table().Where(a => a.strTaxCode == taxCodeEntity.TaxCode).FirstOrDefault();

                using (TransactionScope ts = new System.Transactions.TransactionScope())
                {
                    taxInfo.bitRequiresOrderNumber = taxCodeEntity.IsRequiresOrderNumber;
                    taxInfo.strReferenceLabel = taxCodeEntity.ReferenceLabel;
                    taxInfo.bitValidateCharacters = taxCodeEntity.IsValidateCharacters;
                    taxInfo.intValidationCharacterType = taxCodeEntity.ValidationCharacterType;
                    taxInfo.bitSetLength = taxCodeEntity.IsSetLength;
                    taxInfo.intMaxLength = taxCodeEntity.MaxLength;
                    taxInfo.intMinLength = taxCodeEntity.MinLength;
                    _dBContext.Repository<tblTaxCode>().Update(taxInfo);
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Deletes one register configuration by id through ExecuteWithStoreProcedure, with no Save
        /// call and no TransactionScope, and returns "Delete" when no exception occurs.
        /// </summary>
        public string DeleteVSDCRegisterConfig(int VSDCRegisterConfigID)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteVSDCRegisterConfig";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IntVSDCRegisterConfigID", VSDCRegisterConfigID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Delete";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the user names the procedure yields as a materialized list of strings.
        /// </summary>
        public IEnumerable<string> GetUserListForESD()
        {
            try
            {
                _dBContext.ProcedureName = "GetUserListForESD";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns all location mappings as a list; exceptions are rethrown unchanged.
        /// </summary>
        public IEnumerable<VSDCLocationMappingEntity> GetAllVSDCLocationMappingList()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllVSDCLocationMappingList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<VSDCLocationMappingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves a location-to-branch mapping, passing mappingID as given with no zero-to-null
        /// conversion. With no try block, exceptions reach the caller directly and the uncompleted
        /// scope rolls back.
        /// </summary>
        public string AddUpdateVSDCLocationMapping(VSDCLocationMappingEntity entity)
        {
            using (TransactionScope ts = new System.Transactions.TransactionScope())
            {
                _dBContext.ProcedureName = "AddUpdateVSDCLocationMapping";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("location", entity.Location);
                _dBContext.AddParameters("BranchCode", entity.VSDCBranchCode);
                _dBContext.AddParameters("mappingID", entity.MappingID);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                ts.Complete();
                return "Done";
            }
        }

        /// <summary>
        /// Deletes one mapping by id inside a TransactionScope that is completed after Save, and
        /// returns "Delete".
        /// </summary>
        public string DeleteVSDCLocationMapping(int mappingID)
        {
            try
            {
                using (TransactionScope ts = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteVSDCLocationMapping";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("MappingID", mappingID);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Delete";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the settings tied to one user name, or null when the procedure yields no row.
        /// </summary>
        public ZambiaVSDCRegisterConfigEntity GetESDSettingsByUser(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetESDSettingsByUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("username", userName);
                return _dBContext.ExecWithStoreProcedure<ZambiaVSDCRegisterConfigEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the whole stored classification list. The delete procedure runs first, then the
        /// new list is sent as a table-valued parameter. Both steps share one TransactionScope that
        /// is completed only after both, so a failed insert leaves the scope uncompleted.
        /// </summary>
        public string AddZambiaClassificationCodeData(List<ZambiaEntity.ItemClsList> itemClsList)
        {
            try
            {
                using (TransactionScope ts = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteZambiaClassificationCodeData";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    System.Data.DataTable ZambiaClassificationListDT = ConvertToDataTable(itemClsList);
                    SqlParameter ZambiaClassificationListSqlParam = new SqlParameter();
                    ZambiaClassificationListSqlParam.ParameterName = "@zambiaClsListDT";
                    ZambiaClassificationListSqlParam.SqlDbType = SqlDbType.Structured;

                    if (ZambiaClassificationListDT != null)
                    {
                        // With no rows, the parameter value is null rather than an empty record
                        // stream.
                        ZambiaClassificationListSqlParam.Value = (ZambiaClassificationListDT.Rows.Count > 0 ? CreateSqlDataRecordsForZambiaClassificationListDT(ZambiaClassificationListDT) : null);
                        ZambiaClassificationListSqlParam.TypeName = "ZambiaItemClassificationsTableType";
                        _dBContext.CreateParameters();
                        // Interpolating the SqlParameter renders its ParameterName, so the command
                        // text becomes "AddZambiaClassificationCodeData @zambiaClsListDT".
                        _dBContext.ExecuteWithStoreProcedure($"AddZambiaClassificationCodeData {ZambiaClassificationListSqlParam}", new object[] { ZambiaClassificationListSqlParam });
                        _dBContext.Save();
                    }
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the four-column table for the replace path, with a null taxTyCd stored as DBNull.
        /// It has no lngID or dteRowUpdated columns, which works because the record builder reads
        /// only the four named columns and fills the other two itself.
        /// </summary>
        public DataTable ConvertToDataTable(List<ZambiaEntity.ItemClsList> itemClsList)
        {
            System.Data.DataTable dtTableCollections = new System.Data.DataTable();
            dtTableCollections.Columns.Add("strItemClsCd", typeof(string));
            dtTableCollections.Columns.Add("strItemClsNm", typeof(string));
            dtTableCollections.Columns.Add("intItemClsLvl", typeof(int));
            dtTableCollections.Columns.Add("strTaxTyCd", typeof(string));

            foreach (ZambiaEntity.ItemClsList list in itemClsList)
            {
                System.Data.DataRow normalRow = dtTableCollections.NewRow();
                normalRow["strItemClsCd"] = list.itemClsCd;
                normalRow["strItemClsNm"] = list.itemClsNm;
                normalRow["intItemClsLvl"] = list.itemClsLvl;
                normalRow["strTaxTyCd"] = (object)list.taxTyCd ?? System.DBNull.Value;
                dtTableCollections.Rows.Add(normalRow);
            }
            return dtTableCollections;
        }

        /// <summary>
        /// Streams one record per DataRow for a table-valued parameter. A single SqlDataRecord is
        /// overwritten and yielded for each row, so each record must be consumed before the next is
        /// requested. Buffering them, e.g. with ToList, would leave every element holding the last
        /// row's values. lngID is always 0 and dteRowUpdated is the current local time.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForZambiaClassificationListDT(System.Data.DataTable ZambiaClassificationListCollection)
        {
            SqlDataRecord lineRow = new SqlDataRecord (new[] {
                    new SqlMetaData("[lngID]",SqlDbType.BigInt),
                    new SqlMetaData("[strItemClsCd]",SqlDbType.NVarChar,-1),
                    new SqlMetaData("[strItemClsNm]",SqlDbType.NVarChar,-1),
                    new SqlMetaData("[intItemClsLvl]",SqlDbType.Int),
                    new SqlMetaData("[strTaxTyCd]",SqlDbType.NVarChar,10),
                    new SqlMetaData("[dteRowUpdated]",SqlDbType.DateTime)});
            // The metadata above uses -1 to declare code and name as nvarchar(max), while
            // strTaxTyCd is limited to 10 characters; DBNull strings below become SQL nulls.
            foreach (System.Data.DataRow ZambiaClassificationListDr in ZambiaClassificationListCollection.Rows)
            {
                // Set values for each DataRecord in the DataRecord collection
                lineRow.SetSqlInt64(0, 0);
                lineRow.SetSqlString(1, ZambiaClassificationListDr["strItemClsCd"] == System.DBNull.Value ? null : ZambiaClassificationListDr["strItemClsCd"].ToString());
                lineRow.SetSqlString(2, ZambiaClassificationListDr["strItemClsNm"] == System.DBNull.Value ? null : ZambiaClassificationListDr["strItemClsNm"].ToString());
                // Convert.ToInt32 throws on DBNull, so every row needs a level value.
                lineRow.SetSqlInt32(3, Convert.ToInt32(ZambiaClassificationListDr["intItemClsLvl"]));
                lineRow.SetSqlString(4, ZambiaClassificationListDr["strTaxTyCd"] == System.DBNull.Value ? null : ZambiaClassificationListDr["strTaxTyCd"].ToString());
                lineRow.SetSqlDateTime(5, System.DateTime.Now);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Returns failed API request rows for the date range and search text, leaving all
        /// filtering to the procedure; the list is materialized before returning.
        /// </summary>
        public IEnumerable<FailedAPIRequestsEntity> GetFailedAPIRequestsData(DateTime startDate, DateTime endDate, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetFailedAPIRequestsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                _dBContext.AddParameters("SearchText", searchText);
                return _dBContext.ExecWithStoreProcedure<FailedAPIRequestsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
