/*
 * Reads and writes buyer records, their attached file rows, and the country and province lookup
 * lists, mostly by naming a stored procedure on the shared _dBContext, adding its parameters and
 * executing it. Each procedure call follows the same order on that context: set ProcedureName,
 * call CreateParameters, add each parameter, then execute with GetExecuteSqlCommand and the
 * collected Parameters, usually followed by Save. The procedure name and parameters live on the
 * context rather than in locals, so one call's setup must finish before another begins on the same
 * instance. Insert and update write the buyer row first and then hand the file rows to
 * UpdateBuyersF. That method sends them as one SQL Server table-valued parameter or, on other
 * providers, as one procedure call per row.
 */
using Palladium.Entities.AccountsPayable;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// Every public method runs against the _dBContext inherited from BaseService and rethrows any
    /// exception it catches, so callers see database errors directly.
    /// </summary>
    public class BuyersService : BaseService
    {
        public BuyersService() : base(false)
        {
        }

        #region Public Methods

        /// <summary>
        /// Created for: Get the list of buyers.
        /// </summary>
        /// <param name="IsActive"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="searchText"></param>
        public IEnumerable<BuyersEntity> GetBuyersList(bool IsActive, int pageNumber = 0, int pageSize = 0, string searchText = null)
        {
            // Sets up SelectBuyers with the flag, paging values and search text. pageNumber and
            // pageSize default to 0 and are passed through unchanged, so any meaning of 0 is
            // decided by the procedure.
            _dBContext.ProcedureName = "SelectBuyers";
            _dBContext.CreateParameters();
            // The IsActive argument is sent under the parameter name InActive, and the same value
            // is later compared with each row's Inactive field.
            _dBContext.AddParameters("InActive", IsActive);
            _dBContext.AddParameters("PageNumber", pageNumber);
            _dBContext.AddParameters("PageSize", pageSize);
            // A null search text is turned into DBNull so the procedure receives SQL NULL instead
            // of treating the parameter as not supplied.
            _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
            var buyersList = _dBContext.ExecWithStoreProcedure<BuyersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            // When the flag is false, the same command and parameter array run a second time and
            // that result replaces the first list. Only rows whose Inactive equals false are kept,
            // sorted by BuyerName. When the flag is true, the first unfiltered result is returned
            // in the order the procedure gave it.
            if (!IsActive)
                buyersList = _dBContext.ExecWithStoreProcedure<BuyersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).Where(a => a.Inactive == IsActive).OrderBy(a => a.BuyerName);
            return buyersList;
        }

        /// <summary>
        /// Created for: Get the list of countries.
        /// </summary>
        public IEnumerable<string> GetCountryList()
        {
            try
            {
                // Queries tblCountry directly through the repository rather than through a
                // procedure and returns display names sorted alphabetically. GetCountryCode looks
                // codes up by these same names.
                return _dBContext.Repository<tblCountry>().Table().OrderBy(a => a.strDisplayName).Select(a => a.strDisplayName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for: Get the list of provinces.
        /// </summary>
        public IEnumerable<ProvinceEntity> GetProvinceList()
        {
            try
            {
                // Maps each tblProvince row into a ProvinceEntity, copying strProvince into both
                // Province and ProvinceOld and lngID into ProvinceId, then sorts by Province.
                return _dBContext.Repository<tblProvince>().Table().Select(country => new ProvinceEntity { Province = country.strProvince, ProvinceId = country.lngID, ProvinceOld = country.strProvince }).OrderBy(j => j.Province);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Created for: Get the country code for a country display name.
        /// </summary>
        /// <param name="CountryDisplayName"></param>
        public string GetCountryCode(string CountryDisplayName)
        {
            try
            {
                // Matches the display name exactly and returns the first country code found, or
                // null when no row has that name.
                return _dBContext.Repository<tblCountry>().Table().Where(a => a.strDisplayName == CountryDisplayName).Select(a => a.strCountryCode).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for: Get the buyers details by name.
        /// </summary>
        /// <param name="buyersName"></param>
        public BuyersEntity GetBuyersDetails(string buyersName)
        {
            try
            {
                // Returns only the first row SelectActiveBuyers yields for the name, or null when
                // there is none. Unlike the list and file reads, no Save follows.
                _dBContext.ProcedureName = "SelectActiveBuyers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strBuyerName", buyersName);
                return _dBContext.ExecWithStoreProcedure<BuyersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for: Get the buyers file details by name.
        /// </summary>
        /// <param name="buyersName"></param>
        public IEnumerable<BuyersFEntity> GetBuyersFileDetails(string buyersName)
        {
            try
            {
                _dBContext.ProcedureName = "SelectBuyersFile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strBuyerName", buyersName);
                // ToList runs the procedure and buffers all file rows before Save is called on the
                // context.
                var buyerList = _dBContext.ExecWithStoreProcedure<BuyersFEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return buyerList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for insert buyers details.
        /// </summary>
        /// <param name="buyersEntity"></param>
        /// <param name="BuyersFEntityList"></param>
        public string InsertToBuyers(BuyersEntity buyersEntity, IEnumerable<BuyersFEntity> BuyersFEntityList)
        {
            try
            {
                // The scope covers both the buyer insert and the file update, so work enlisted in
                // the ambient transaction is rolled back if an exception skips Complete.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToBuyers";
                    _dBContext.CreateParameters();
                    // Null reference fields become DBNull so each procedure parameter receives SQL
                    // NULL.
                    _dBContext.AddParameters("BuyersName", buyersEntity.BuyerName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Street1", buyersEntity.Street1 ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Street2", buyersEntity.Street2 ?? (object)DBNull.Value);
                    _dBContext.AddParameters("City", buyersEntity.City ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Province", buyersEntity.Province ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Postal", buyersEntity.Postal ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Phone", buyersEntity.Phone ?? (object)DBNull.Value);
                    _dBContext.AddParameters("CellPhone", buyersEntity.CellPhone ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Fax", buyersEntity.Fax ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Email", buyersEntity.Email ?? (object)DBNull.Value);
                    // The YTDPurchases value is sent under the parameter name YTDSales here, while
                    // UpdateToBuyers sends it as YTDPurchases, so each name has to match its own
                    // procedure.
                    _dBContext.AddParameters("YTDSales", (object)buyersEntity.YTDPurchases ?? DBNull.Value);
                    _dBContext.AddParameters("Inactive", (object)buyersEntity.Inactive ?? DBNull.Value);
                    _dBContext.AddParameters("Since", (object)buyersEntity.Since ?? DBNull.Value);
                    _dBContext.AddParameters("Notes", buyersEntity.Notes ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Country", buyersEntity.Country ?? (object)DBNull.Value);
                    // CountryCode uses IsNullOrEmpty rather than ??, so an empty string is also
                    // sent as NULL, while a non-empty code is passed as it is.
                    _dBContext.AddParameters("CountryCode", !string.IsNullOrEmpty(buyersEntity.CountryCode) ? buyersEntity.CountryCode : (object)DBNull.Value);
                    _dBContext.AddParameters("Facebook", buyersEntity.Facebook ?? (object)DBNull.Value);
                    _dBContext.AddParameters("LinkedIn", buyersEntity.LinkedIn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Skype", buyersEntity.Skype ?? (object)DBNull.Value);
                    // A missing picture is sent as an empty byte array, not DBNull, so the Picture
                    // parameter carries zero bytes rather than NULL.
                    _dBContext.AddParameters("Picture", buyersEntity.Picture == null ? new byte[0] : buyersEntity.Picture);
                    _dBContext.AddParameters("UID", (object)buyersEntity.ID ?? DBNull.Value);

                    // The buyer row is written and saved before the file rows, so UpdateBuyersF
                    // runs after the buyer procedure has completed.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    UpdateBuyersF(BuyersFEntityList);

                    // Complete is reached only after both writes succeed. Returning from inside
                    // the using block then commits when the scope is disposed.
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for update buyers details.
        /// </summary>
        /// <param name="buyersEntity"></param>
        /// <param name="BuyersFEntityList"></param>
        public string UpdateToBuyers(BuyersEntity buyersEntity, IEnumerable<BuyersFEntity> BuyersFEntityList)
        {
            try
            {
                // Uses the same parameter set as the insert, plus OldBuyerName next to BuyerName,
                // so both the previous and the new name reach the procedure.
                _dBContext.ProcedureName = "UpdateToBuyers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BuyerName", buyersEntity.BuyerName ?? (object)DBNull.Value);
                _dBContext.AddParameters("OldBuyerName", buyersEntity.OldBuyerName ?? (object)DBNull.Value);
                _dBContext.AddParameters("Street1", buyersEntity.Street1 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Street2", buyersEntity.Street2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("City", buyersEntity.City ?? (object)DBNull.Value);
                _dBContext.AddParameters("Province", buyersEntity.Province ?? (object)DBNull.Value);
                _dBContext.AddParameters("Postal", buyersEntity.Postal ?? (object)DBNull.Value);
                _dBContext.AddParameters("Phone", buyersEntity.Phone ?? (object)DBNull.Value);
                _dBContext.AddParameters("CellPhone", buyersEntity.CellPhone ?? (object)DBNull.Value);
                _dBContext.AddParameters("Fax", buyersEntity.Fax ?? (object)DBNull.Value);
                _dBContext.AddParameters("Email", buyersEntity.Email ?? (object)DBNull.Value);
                _dBContext.AddParameters("YTDPurchases", (object)buyersEntity.YTDPurchases ?? DBNull.Value);
                _dBContext.AddParameters("Inactive", (object)buyersEntity.Inactive ?? DBNull.Value);
                _dBContext.AddParameters("Since", (object)buyersEntity.Since ?? DBNull.Value);
                _dBContext.AddParameters("Notes", buyersEntity.Notes ?? (object)DBNull.Value);
                _dBContext.AddParameters("Country", buyersEntity.Country ?? (object)DBNull.Value);
                _dBContext.AddParameters("CountryCode", !string.IsNullOrEmpty(buyersEntity.CountryCode) ? buyersEntity.CountryCode : (object)DBNull.Value);
                _dBContext.AddParameters("Facebook", buyersEntity.Facebook ?? (object)DBNull.Value);
                _dBContext.AddParameters("LinkedIn", buyersEntity.LinkedIn ?? (object)DBNull.Value);
                _dBContext.AddParameters("Skype", buyersEntity.Skype ?? (object)DBNull.Value);
                _dBContext.AddParameters("Picture", buyersEntity.Picture == null ? new byte[0] : buyersEntity.Picture);
                _dBContext.AddParameters("UID", (object)buyersEntity.ID ?? DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // There is no TransactionScope here, so the buyer update is already saved when the
                // file step runs. An exception from UpdateBuyersF leaves that saved change in
                // place unless the caller supplies a transaction.
                UpdateBuyersF(BuyersFEntityList);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for update buyers file details.
        /// </summary>
        /// <param name="buyersFEntity"></param>
        public string UpdateBuyersF(IEnumerable<BuyersFEntity> buyersFEntity)
        {
            try
            {
                // The provider type picks the write path. SQL Server gets a single call with all
                // file rows in a structured parameter; any other provider gets one call per row.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // ToList buffers the rows so the count check and the record enumeration read
                    // the same data. A null list throws here, as it does in the other branch.
                    var buyersFUpdateData = buyersFEntity.ToList();
                    SqlParameter buyersFUpdateParam = new SqlParameter();
                    buyersFUpdateParam.ParameterName = "@buyersFUpdateTableType";
                    buyersFUpdateParam.SqlDbType = System.Data.SqlDbType.Structured;
                    if (buyersFUpdateData != null)
                    {
                        // An empty list sends a null value instead of a record enumeration with no
                        // rows. Otherwise the iterator below supplies the rows while the command
                        // executes.
                        buyersFUpdateParam.Value = buyersFUpdateData.ToList().Count > 0 ? CreateSqlDataRecordsForBuyersUpdate(buyersFUpdateData) : null;
                        buyersFUpdateParam.TypeName = "SalesPerosnFUpdatesTableType";
                        // The command text is the procedure name followed by the parameter name,
                        // so it must stay identical to ParameterName set above.
                        _dBContext.ExecuteWithStoreProcedure("BuyersFUpdateWithTableType" + " " + "@buyersFUpdateTableType", buyersFUpdateParam);
                        _dBContext.Save();
                    }
                }
                else
                {
                    var buyersFUpdateList = buyersFEntity.ToList();
                    // Each row gets its own execute and Save, so three files mean three calls and
                    // three saves. A failure partway leaves the earlier rows written.
                    foreach (var buyersFUpdate in buyersFUpdateList)
                    {
                        // The procedure name and parameters are set again on every pass because
                        // the context holds one ProcedureName at a time.
                        _dBContext.ProcedureName = "BuyersFUpdateWithTableType";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("strBuyerName", buyersFUpdate.BuyerName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("strFileName", buyersFUpdate.FileName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("dteModified", (object)buyersFUpdate.Modified ?? DBNull.Value);
                        _dBContext.AddParameters("strType", buyersFUpdate.Type ?? (object)DBNull.Value);
                        _dBContext.AddParameters("intSize", (object)buyersFUpdate.Size ?? DBNull.Value);
                        _dBContext.AddParameters("strUserName", buyersFUpdate.UserName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("bitEnc", (object)buyersFUpdate.Enc ?? DBNull.Value);
                        _dBContext.AddParameters("imgFile", buyersFUpdate.ImageFile ?? (object)DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for building the buyers file table type records.
        /// </summary>
        /// <param name="assetUpdateSetCustomEntity"></param>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForBuyersUpdate(IEnumerable<BuyersFEntity> assetUpdateSetCustomEntity)
        {
            // One SqlDataRecord with eight columns is created. The column order, types and lengths
            // must line up with the table type the procedure expects, since the Set calls below
            // address columns by index 0 to 7.
            Microsoft.SqlServer.Server.SqlDataRecord buyersFUpdate = new Microsoft.SqlServer.Server.SqlDataRecord(new Microsoft.SqlServer.Server.SqlMetaData("strBuyerName", System.Data.SqlDbType.NVarChar, 50), new Microsoft.SqlServer.Server.SqlMetaData("strFileName", System.Data.SqlDbType.NVarChar, 400),
            new Microsoft.SqlServer.Server.SqlMetaData("dteModified", System.Data.SqlDbType.DateTime), new Microsoft.SqlServer.Server.SqlMetaData("strType", System.Data.SqlDbType.NVarChar, 500), new Microsoft.SqlServer.Server.SqlMetaData("intSize", System.Data.SqlDbType.BigInt), new Microsoft.SqlServer.Server.SqlMetaData("strUserName", System.Data.SqlDbType.NVarChar, 20), new Microsoft.SqlServer.Server.SqlMetaData("bitEnc", System.Data.SqlDbType.Bit), new Microsoft.SqlServer.Server.SqlMetaData("imgFile", System.Data.SqlDbType.Image));
            // The same record instance is overwritten and yielded for every entity, so each row
            // must be consumed before the next is produced. Collecting the yielded records into a
            // list would leave every entry holding the last entity's values.
            foreach (BuyersFEntity assetUpdateSetCustom in assetUpdateSetCustomEntity.ToList())
            {
                buyersFUpdate.SetSqlString(0, new SqlString(assetUpdateSetCustom.BuyerName));
                buyersFUpdate.SetSqlString(1, new SqlString(assetUpdateSetCustom.FileName));
                buyersFUpdate.SetDateTime(2, assetUpdateSetCustom.Modified);
                buyersFUpdate.SetSqlString(3, new SqlString(assetUpdateSetCustom.Type));
                buyersFUpdate.SetInt64(4, assetUpdateSetCustom.Size);
                buyersFUpdate.SetSqlString(5, new SqlString(assetUpdateSetCustom.UserName));
                buyersFUpdate.SetSqlBoolean(6, new SqlBoolean(assetUpdateSetCustom.Enc));
                buyersFUpdate.SetSqlBinary(7, new SqlBinary(assetUpdateSetCustom.ImageFile));
                // yield return makes this method lazy: no entity is read until SqlClient
                // enumerates the parameter value during execution.
                yield return buyersFUpdate;
            }
        }

        /// <summary>
        /// Created for delete buyers for given name.
        /// </summary>
        /// <param name="buyersName"></param>
        public string DeleteBuyers(string buyersName)
        {
            try
            {
                // Removes the buyer named by strBuyerName through DeleteFromBuyers. The only
                // returned value is Done, and failures surface as exceptions.
                _dBContext.ProcedureName = "DeleteFromBuyers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strBuyerName", buyersName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created to delete buyers f data the for given buyers name.
        /// </summary>
        /// <param name="buyersName"></param>
        public string DeleteFileFromTable(string buyersName)
        {
            try
            {
                // Removes the file rows stored for the buyer through a separate procedure from
                // DeleteBuyers, so a caller clearing both must call each method.
                _dBContext.ProcedureName = "DeleteFileFromBuyers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strBuyerName", buyersName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Created for: Get the buyers count for pagination.
        /// </summary>
        /// <param name="isActive"></param>
        /// <param name="SearchText"></param>
        public int GetBuyersDataCount(bool isActive, string SearchText)
        {
            try
            {
                // Uses the same InActive and Search values as GetBuyersList, so the count reflects
                // the same filter that the paged list uses.
                _dBContext.ProcedureName = "GetBuyersDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // Returns the first integer the procedure yields, or 0 when it returns no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
