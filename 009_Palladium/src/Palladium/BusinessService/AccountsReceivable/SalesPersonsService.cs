/*
 * Reads and writes salesperson records and their related period targets, attached files,
 * commission bands and included items or customers, all through the _dBContext inherited from
 * BaseService. Most methods follow one sequence: set ProcedureName, call CreateParameters, add
 * named parameters, build the command text with GetExecuteSqlCommand, then execute and usually
 * Save. Simple lookups and deletes go through Repository<T>() with LINQ instead.
 * InsertToSalesPerson and UpdateToSalesPerson chain the main record, the optional targets, the
 * file rows and the commission rows inside one TransactionScope. Table-valued parameters are sent
 * only when the provider is SqlServer, and file rows fall back to one procedure call per row on
 * other providers.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Every method works on the shared _dBContext, whose procedure name and parameter set persist
    /// between the setup calls and GetExecuteSqlCommand, so calls on one instance depend on running
    /// one at a time.
    /// </summary>
    public class SalesPersonsService : BaseService
    {
        public SalesPersonsService() : base(false)
        {
        }

        /// <summary>
        /// Projects each tblSalesPerson row into a SalesPersonEntity and sorts by SalesName.
        /// IsActive chooses the filter: when it is false only rows whose Inactive is false are
        /// kept, and when it is true no Inactive filter is applied, so inactive people are included
        /// too. Both branches keep only rows whose technician flag equals IsWorkshopTechnician.
        /// Example: (false, true) returns active workshop technicians, while (true, false) returns
        /// every non-technician whether active or not.
        /// </summary>
        public IEnumerable<SalesPersonEntity> GetSalesPersonList(bool IsActive, bool IsWorkshopTechnician)
        {
            try
            {
                // The empty list is always replaced by one of the two branches. ToList runs the
                // query at that point, so the caller receives a materialized list that does not
                // reflect later database changes.
                IEnumerable<SalesPersonEntity> SalesPersonListData = new List<SalesPersonEntity>();

                // filter data from table based on parameter - to get active sales persons
                if (!IsActive)
                    SalesPersonListData =
                        _dBContext.Repository<tblSalesPerson>().Table().Select(salesPerson => new SalesPersonEntity
                        {
                            SalesName = salesPerson.strSalesName,
                            YTDSales = salesPerson.decYTDSales,
                            Inactive = salesPerson.bitInactive,
                            IsWorkshopTechnician = salesPerson.bitIsWorkshopTechnician,
                            ID = salesPerson.uID
                        })
                        .Where(a => a.Inactive == IsActive && a.IsWorkshopTechnician == IsWorkshopTechnician)
                        .OrderBy(a => a.SalesName).ToList();
                else
                    SalesPersonListData =
                        _dBContext.Repository<tblSalesPerson>().Table().Select(salesPerson => new SalesPersonEntity
                        {
                            SalesName = salesPerson.strSalesName,
                            YTDSales = salesPerson.decYTDSales,
                            Inactive = salesPerson.bitInactive,
                            IsWorkshopTechnician = salesPerson.bitIsWorkshopTechnician,
                            ID = salesPerson.uID
                        }).Where(a => a.IsWorkshopTechnician == IsWorkshopTechnician)
                            .OrderBy(a => a.SalesName).ToList();

                return SalesPersonListData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs GetSelesPersonsData to fetch one page of salespeople. The filters match those sent
        /// by GetSalesPersonsDataCount, so a caller can pair the two to show a page and the total
        /// row count. IsActive is sent under the name InActive, and the procedure itself applies
        /// the filters and the paging values.
        /// </summary>
        public IEnumerable<SalesPersonEntity> GetSalesPersonData(bool IsActive, int pageNumber, int pageSize, bool IsWorkshopTechnician, string SearchText)
        {
            try
            {
                // GetExecuteSqlCommand takes no arguments and builds its text from the context's
                // current state. The procedure name and parameters must therefore be set first, in
                // this order, or the command would carry whatever an earlier call left behind.
                _dBContext.ProcedureName = "GetSelesPersonsData";
                _dBContext.CreateParameters();
                // IsActive, pageNumber, pageSize and IsWorkshopTechnician are value types that are
                // boxed before ??. They are never null, so they are always sent with their own
                // value.
                _dBContext.AddParameters("InActive", (object)IsActive ?? DBNull.Value);
                _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                _dBContext.AddParameters("IsWorkshopTechnician", (object)IsWorkshopTechnician ?? DBNull.Value);
                // A null SearchText is sent as DBNull.Value so that the parameter is still present
                // in the call.
                _dBContext.AddParameters("SearchText", SearchText ?? (object)DBNull.Value);

                var sqlCommand = _dBContext.GetExecuteSqlCommand();
                var sqlPars = _dBContext.Parameters.ToArray();
                // ToList reads the whole page before Save runs, so the returned list no longer
                // depends on the command or its reader.
                var SalesPerson = _dBContext.ExecWithStoreProcedure<SalesPersonEntity>(sqlCommand, sqlPars).ToList();

                _dBContext.Save();
                return SalesPerson;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Counts the salespeople that match the same InActive, IsWorkshopTechnician and SearchText
        /// filters as GetSalesPersonData, without paging. Only the first value the procedure
        /// returns is used. FirstOrDefault gives 0 when there are no rows, and Convert.ToInt32
        /// keeps that 0.
        /// </summary>
        public int GetSalesPersonsDataCount(bool IsActive, bool IsWorkshopTechnician, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesPersonsDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)IsActive ?? DBNull.Value);
                _dBContext.AddParameters("IsWorkshopTechnician", (object)IsWorkshopTechnician ?? DBNull.Value);
                _dBContext.AddParameters("SearchText", SearchText ?? (object)DBNull.Value);

                var sqlCommand = _dBContext.GetExecuteSqlCommand();
                var sqlPars = _dBContext.Parameters.ToArray();
                var SalesPersonsCount =
                Convert.ToInt32(_dBContext.ExecWithStoreProcedure<Int32>(sqlCommand, sqlPars)
                .ToList().FirstOrDefault());

                return SalesPersonsCount;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns country display names in alphabetical order. The query is not materialized here,
        /// so it runs when the caller enumerates it, and any exception raised at that point is not
        /// caught by this try block.
        /// </summary>
        public IEnumerable<string> GetCountryList()
        {
            try
            {
                var countryDisplayList = _dBContext.Repository<tblCountry>().Table().OrderBy(a => a.strDisplayName)
                    .Select(a => a.strDisplayName);
                return countryDisplayList;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Looks up the country code whose display name matches exactly, using the same names that
        /// GetCountryList lists. FirstOrDefault returns null when no country has that name.
        /// </summary>
        public string GetCountryCode(string CountryDisplayName)
        {
            try
            {
                var CountryCode = _dBContext.Repository<tblCountry>().Table().Where(a => a.strDisplayName == CountryDisplayName)
                    .Select(a => a.strCountryCode).FirstOrDefault();
                return CountryCode;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Removes the tblSalesPersonsT rows whose strSalesName equals the given name and saves at
        /// once. No scope is opened here, so the delete runs in whatever ambient TransactionScope
        /// the caller has, if any. The returned "Done" is constant, and failures reach the caller
        /// as exceptions.
        /// </summary>
        public string DeleteTarget(string salesPersonName)
        {
            try
            {
                _dBContext.Repository<tblSalesPersonsT>().Delete(t => t.strSalesName == salesPersonName);
                _dBContext.Save();

                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same pattern as DeleteTarget, applied to the file rows in tblSalesPersonF and matched by
        /// strSalesName.
        /// </summary>
        public string DeleteFileFromTable(string salesPersonName)
        {
            try
            {
                _dBContext.Repository<tblSalesPersonF>().Delete(t => t.strSalesName == salesPersonName);
                _dBContext.Save();

                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Calls SelectSalesPerson and returns the first row mapped to SalesPersonEntity, or null
        /// when the name matches nothing. The name is passed as it is, with no DBNull mapping.
        /// </summary>
        public SalesPersonEntity GetSalesPersonDetails(string salesPersonName)
        {
            try
            {
                _dBContext.ProcedureName = "SelectSalesPerson";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strSalesName", salesPersonName);

                var sqlCommand = _dBContext.GetExecuteSqlCommand();
                var sqlPars = _dBContext.Parameters.ToArray();

                SalesPersonEntity salesPersonDetails = _dBContext.ExecWithStoreProcedure<SalesPersonEntity>(sqlCommand, sqlPars).ToList().FirstOrDefault();
                return salesPersonDetails;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads the period target row for one salesperson through SelectSalesPersonTarget and
        /// returns null when there is none. The call runs inside a new TransactionScope, which
        /// joins an ambient scope if the caller already has one.
        /// </summary>
        public SalesPersonsTEntity GetSalesPersonTargetDetails(string salesPersonName)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SelectSalesPersonTarget";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strSalesName", salesPersonName);

                    var sqlCommand = _dBContext.GetExecuteSqlCommand();
                    var sqlPars = _dBContext.Parameters.ToArray();

                    SalesPersonsTEntity salesPersonTargetDetails = _dBContext.ExecWithStoreProcedure<SalesPersonsTEntity>(sqlCommand, sqlPars).ToList().FirstOrDefault();
                    _dBContext.Save();
                    // Complete is called before the return inside the using block, so Dispose
                    // commits the scope. Leaving the block without Complete would roll it back.
                    trans.Complete();
                    return salesPersonTargetDetails;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns every file row that SelectSalesPersonFile finds for the salesperson as
        /// CustomSalesPersonFEntity items, or an empty list when there are none. It handles the
        /// scope the same way as GetSalesPersonTargetDetails.
        /// </summary>
        public IEnumerable<CustomSalesPersonFEntity> GetSalesPersonFileDetails(string salesPersonName)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SelectSalesPersonFile";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strSalesName", salesPersonName);

                    var sqlCommand = _dBContext.GetExecuteSqlCommand();
                    var sqlPars = _dBContext.Parameters.ToArray();

                    List<CustomSalesPersonFEntity> salesPersonTargetDetails = _dBContext.ExecWithStoreProcedure<CustomSalesPersonFEntity>(sqlCommand, sqlPars).ToList();
                    _dBContext.Save();
                    trans.Complete();
                    return salesPersonTargetDetails;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Calls SelectJournalDate with the salesperson name and both dates, and returns the rows
        /// as DisplayTrendsEntity items. The dates are passed unchanged, so the procedure decides
        /// how the range bounds are applied.
        /// </summary>
        public IEnumerable<DisplayTrendsEntity> SelectJournalDate(string salesPersonName, DateTime startDate, DateTime endDate)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SelectJournalDate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQSales", salesPersonName);
                    _dBContext.AddParameters("SQStart", startDate);
                    _dBContext.AddParameters("SQEnd ", endDate);

                    var sqlCommand = _dBContext.GetExecuteSqlCommand();
                    var sqlPars = _dBContext.Parameters.ToArray();

                    List<DisplayTrendsEntity> salesPersonTargetDetails = _dBContext.ExecWithStoreProcedure<DisplayTrendsEntity>(sqlCommand, sqlPars).ToList();
                    _dBContext.Save();
                    trans.Complete();
                    return salesPersonTargetDetails;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Creates a salesperson and its related data in one TransactionScope. The main row goes in
        /// first through InsertToSalesPerson, then the period targets when salesPersonsTEntity is
        /// not null, then the file rows, then the commission rows. Each step calls Save on its own,
        /// but Complete is reached only after all four succeed. If any step throws, the scope is
        /// disposed without Complete and the work enlisted in it is rolled back.
        /// CustomSalesPersonFEntityList must not be null, because UpdateSalesPersonF calls ToList
        /// on it.
        /// </summary>
        public string InsertToSalesPerson(SalesPersonEntity salesPersonEntity, SalesPersonsTEntity salesPersonsTEntity,
            IEnumerable<CustomSalesPersonFEntity> CustomSalesPersonFEntityList,
            IEnumerable<SalesPersonsCommissionEntity> SalesPersonCommissionDTList)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToSalesPerson";
                    _dBContext.CreateParameters();
                    // Null strings are sent as DBNull.Value so that every named parameter is
                    // present, while empty strings are sent as they are.
                    _dBContext.AddParameters("SQstrSalesName", salesPersonEntity.SalesName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrStreet1", salesPersonEntity.Street1 ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrStreet2", salesPersonEntity.Street2 ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrCity", salesPersonEntity.City ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrProvince", salesPersonEntity.Province ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrPostal", salesPersonEntity.Postal ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrPhone", salesPersonEntity.Phone ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrCellPhone", salesPersonEntity.CellPhone ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrFax", salesPersonEntity.Fax ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrEmail", salesPersonEntity.Email ?? (object)DBNull.Value);
                    // YTDSales, Inactive, Since, the two bool flags and ID are value fields and
                    // are sent directly, with no DBNull mapping.
                    _dBContext.AddParameters("SQdecYTDSales", salesPersonEntity.YTDSales);
                    _dBContext.AddParameters("SQbitInactive", salesPersonEntity.Inactive);
                    _dBContext.AddParameters("SQdteSince", salesPersonEntity.Since);
                    _dBContext.AddParameters("SQstrNotes", salesPersonEntity.Notes ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrCountry", salesPersonEntity.Country ?? (object)DBNull.Value);
                    // Unlike the other strings, CountryCode is sent as DBNull when it is empty as
                    // well as when it is null. A blank code and a missing code therefore reach the
                    // procedure the same way.
                    _dBContext.AddParameters("SQstrCountryCode", string.IsNullOrEmpty(salesPersonEntity.CountryCode) ? DBNull.Value : (object)salesPersonEntity.CountryCode);
                    _dBContext.AddParameters("SQstrFacebook", salesPersonEntity.Facebook ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrLinkedIn", salesPersonEntity.LinkedIn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrSkype", salesPersonEntity.Skype ?? (object)DBNull.Value);
                    // A null Picture is sent as a zero-length byte array rather than DBNull, so
                    // the procedure always receives a binary value. For example, a salesperson
                    // with no photo passes new byte[0].
                    _dBContext.AddParameters("SQimgPicture", salesPersonEntity.Picture == null ? new byte[0] : (object)salesPersonEntity.Picture);
                    _dBContext.AddParameters("SQbitGrossProfit", salesPersonEntity.IsGrossProfit);
                    _dBContext.AddParameters("SQbitPaidInvoices", salesPersonEntity.IsPaidInvoices);
                    _dBContext.AddParameters("SQIsWorkshopTechnician", salesPersonEntity.IsWorkshopTechnician);
                    _dBContext.AddParameters("SQUID", salesPersonEntity.ID);

                    string SQLCommandText = _dBContext.GetExecuteSqlCommand();
                    object[] parameters = _dBContext.Parameters.ToArray();
                    _dBContext.ExecuteWithStoreProcedure(SQLCommandText, parameters);
                    _dBContext.Save();

                    // The target row is optional, and when it is null no target procedure is
                    // called.
                    if (salesPersonsTEntity != null)
                        InsertToSalesPersonTEntity(salesPersonsTEntity);

                    // This runs inside the same scope, so the file rows commit or roll back
                    // together with the main record.
                    this.UpdateSalesPersonF(CustomSalesPersonFEntityList);

                    // On providers other than SqlServer this writes nothing, so commission rows
                    // are saved only for SqlServer.
                    this.SaveCommissionData(SalesPersonCommissionDTList);
                    trans.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        // Update Record
        public string UpdateToSalesPerson(SalesPersonEntity salesPersonEntity, SalesPersonsTEntity salesPersonsTEntity,
            IEnumerable<CustomSalesPersonFEntity> CustomSalesPersonFEntityList,
            IEnumerable<SalesPersonsCommissionEntity> SalesPersonCommissionDTList)
        {
            // Mirrors InsertToSalesPerson step for step, but calls the UpdateToSalesPerson
            // procedure and adds OldSalesName. The procedure thus receives the name the record had
            // before editing as well as the new SalesName. Period targets still go through
            // InsertToSalesPersonTEntity, and files and commissions are sent again through
            // UpdateSalesPersonF and SaveCommissionData in the same scope.
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateToSalesPerson";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrSalesName", salesPersonEntity.SalesName ?? (object)DBNull.Value);
                    // A null OldSalesName is sent as DBNull, like the other strings.
                    _dBContext.AddParameters("SQstrOldSalesName", salesPersonEntity.OldSalesName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrStreet1", salesPersonEntity.Street1 ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrStreet2", salesPersonEntity.Street2 ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrCity", salesPersonEntity.City ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrProvince", salesPersonEntity.Province ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrPostal", salesPersonEntity.Postal ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrPhone", salesPersonEntity.Phone ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrCellPhone", salesPersonEntity.CellPhone ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrFax", salesPersonEntity.Fax ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrEmail", salesPersonEntity.Email ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQdecYTDSales", salesPersonEntity.YTDSales);
                    _dBContext.AddParameters("SQbitInactive", salesPersonEntity.Inactive);
                    _dBContext.AddParameters("SQdteSince", salesPersonEntity.Since);
                    _dBContext.AddParameters("SQstrNotes", salesPersonEntity.Notes ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrCountry", salesPersonEntity.Country ?? (object)DBNull.Value);
                    // As in InsertToSalesPerson, an empty CountryCode is sent as DBNull, and a
                    // null Picture is sent as an empty byte array below.
                    _dBContext.AddParameters("SQstrCountryCode", string.IsNullOrEmpty(salesPersonEntity.CountryCode) ? DBNull.Value : (object)salesPersonEntity.CountryCode);
                    _dBContext.AddParameters("SQstrFacebook", salesPersonEntity.Facebook ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrLinkedIn", salesPersonEntity.LinkedIn ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQstrSkype", salesPersonEntity.Skype ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQimgPicture", salesPersonEntity.Picture == null ? new byte[0] : (object)salesPersonEntity.Picture);
                    _dBContext.AddParameters("SQbitGrossProfit", salesPersonEntity.IsGrossProfit);
                    _dBContext.AddParameters("SQbitPaidInvoices", salesPersonEntity.IsPaidInvoices);
                    _dBContext.AddParameters("SQIsWorkshopTechnician", salesPersonEntity.IsWorkshopTechnician);
                    _dBContext.AddParameters("SQUID", salesPersonEntity.ID);

                    string SQLCommandText = _dBContext.GetExecuteSqlCommand();
                    object[] parameters = _dBContext.Parameters.ToArray();
                    _dBContext.ExecuteWithStoreProcedure(SQLCommandText, parameters);
                    _dBContext.Save();

                    // This is the same optional target step as in InsertToSalesPerson.
                    if (salesPersonsTEntity != null)
                        InsertToSalesPersonTEntity(salesPersonsTEntity);

                    this.UpdateSalesPersonF(CustomSalesPersonFEntityList);
                    this.SaveCommissionData(SalesPersonCommissionDTList);

                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the salesperson name and its twelve period values to InsertToSalesPersonT, then
        /// saves. It opens no scope of its own. When InsertToSalesPerson or UpdateToSalesPerson
        /// calls it, it runs in their transaction; when called directly, it stands alone. A null
        /// SalesName is sent as DBNull, and the period values are sent unchanged.
        /// </summary>
        public string InsertToSalesPersonTEntity(SalesPersonsTEntity salesPersonsTEntity)
        {
            try
            {
                _dBContext.ProcedureName = "InsertToSalesPersonT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrSalesName", salesPersonsTEntity.SalesName ?? (object)DBNull.Value);

                _dBContext.AddParameters("SQPer1 ", salesPersonsTEntity.Period1);
                _dBContext.AddParameters("SQPer2 ", salesPersonsTEntity.Period2);
                _dBContext.AddParameters("SQPer3 ", salesPersonsTEntity.Period3);
                _dBContext.AddParameters("SQPer4 ", salesPersonsTEntity.Period4);
                _dBContext.AddParameters("SQPer5 ", salesPersonsTEntity.Period5);
                _dBContext.AddParameters("SQPer6 ", salesPersonsTEntity.Period6);
                _dBContext.AddParameters("SQPer7 ", salesPersonsTEntity.Period7);
                _dBContext.AddParameters("SQPer8 ", salesPersonsTEntity.Period8);
                _dBContext.AddParameters("SQPer9 ", salesPersonsTEntity.Period9);
                _dBContext.AddParameters("SQPer10", salesPersonsTEntity.Period10);
                _dBContext.AddParameters("SQPer11", salesPersonsTEntity.Period11);
                _dBContext.AddParameters("SQPer12", salesPersonsTEntity.Period12);

                var SQLCommandText = _dBContext.GetExecuteSqlCommand();
                var parameters = _dBContext.Parameters.ToArray();

                _dBContext.ExecuteWithStoreProcedure(SQLCommandText, parameters);
                _dBContext.Save();

                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Calls the UpdateTableInEditMode procedure with the edited name and the previously
        /// selected name, then saves.
        /// </summary>
        public string UpdateTableInEditMode(string selectedSalesPerson, string editSalesPerson)
        {
            try
            {
                // TransactionScopeOption.Suppress takes this call out of any ambient transaction.
                // When it runs inside another scope, its changes are therefore not rolled back if
                // that outer scope fails.
                using (TransactionScope transactionScope =
                       new TransactionScope(TransactionScopeOption.Suppress,
                           new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    _dBContext.ProcedureName = "UpdateTableInEditMode";
                    _dBContext.CreateParameters();
                    // The second argument, editSalesPerson, is the new name and is sent as
                    // SQstrSalesName. The first argument, selectedSalesPerson, is sent as
                    // SQOldName.
                    _dBContext.AddParameters("SQstrSalesName", editSalesPerson ?? (object)DBNull.Value);
                    _dBContext.AddParameters("SQOldName", selectedSalesPerson ?? (object)DBNull.Value);

                    string SQLCommandText = _dBContext.GetExecuteSqlCommand();
                    object[] parameters = _dBContext.Parameters.ToArray();
                    _dBContext.ExecuteWithStoreProcedure(SQLCommandText, parameters);
                    _dBContext.Save();
                    transactionScope.Complete();

                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Saves the salesperson file rows. With SqlServer, all rows go in one call as a structured
        /// parameter of type SalesPerosnFUpdatesTableType. With any other provider, the same
        /// procedure name is run once per row with scalar parameters. A null argument makes ToList
        /// throw ArgumentNullException in either branch, so the argument must be a list, possibly
        /// empty.
        /// </summary>
        public string UpdateSalesPersonF(IEnumerable<CustomSalesPersonFEntity> customSalesPersonFEntity)
            {
                try
                {
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        // After ToList the list is non-null, so the procedure call below runs even
                        // when the list is empty.
                        IEnumerable<CustomSalesPersonFEntity> salesPerosnFUpdateList = customSalesPersonFEntity.ToList();
                        SqlParameter tableTypePar = new SqlParameter();
                        tableTypePar.ParameterName = "@salesPerosnFUpdateTableType";
                        tableTypePar.SqlDbType = SqlDbType.Structured;
                        if (salesPerosnFUpdateList != null)
                        {
                            // With one or more rows, the value is the lazily built record
                            // sequence. With zero rows, it is null instead of a sequence that
                            // yields nothing, so the record builder is only used when there is
                            // data.
                            tableTypePar.Value = salesPerosnFUpdateList.ToList().Count > 0
                                ? CreateSqlDataRecordsForSalesPersonUpdate(salesPerosnFUpdateList)
                                : null;
                            tableTypePar.TypeName = "SalesPerosnFUpdatesTableType";
                            // The command text names the parameter directly, so ParameterName must
                            // remain @salesPerosnFUpdateTableType to match it.
                            _dBContext.ExecuteWithStoreProcedure("SalesPerosnFUpdateWithTableType @salesPerosnFUpdateTableType", tableTypePar);
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        // Each file gets its own procedure call and Save, and an empty list makes
                        // no calls at all. VendName carries the salesperson name here, as it does
                        // in the SqlServer records.
                        foreach (var salesPerFile in customSalesPersonFEntity.ToList())
                        {
                            _dBContext.ProcedureName = "SalesPerosnFUpdateWithTableType";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("strSalesName", salesPerFile.VendName ?? (object)DBNull.Value);
                            _dBContext.AddParameters("strFileName", salesPerFile.FileName ?? (object)DBNull.Value);
                            // Modified and Size feed SetDateTime and SetInt64 in the record
                            // builder, so they are non-nullable. Boxed, they are never null and
                            // are always sent with their value.
                            _dBContext.AddParameters("dteModified", (object)salesPerFile.Modified ?? DBNull.Value);
                            _dBContext.AddParameters("strType", salesPerFile.Type ?? (object)DBNull.Value);
                            _dBContext.AddParameters("intSize", (object)salesPerFile.Size ?? DBNull.Value);
                            _dBContext.AddParameters("strUserName", salesPerFile.UserName ?? (object)DBNull.Value);
                            _dBContext.AddParameters("bitEnc", (object)salesPerFile.Enc ?? DBNull.Value);
                            _dBContext.AddParameters("imgFile", salesPerFile.ImageFile ?? (object)DBNull.Value);
                            var SQLCommandText = _dBContext.GetExecuteSqlCommand();
                            var parameters = _dBContext.Parameters.ToArray();
                            _dBContext.ExecuteWithStoreProcedure(SQLCommandText, parameters);
                            _dBContext.Save();
                        }
                    }
                    return "Done";
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

        /// <summary>
        /// Turns the file rows into SqlDataRecord rows for the structured parameter. The order,
        /// types and sizes in the metadata define the row shape sent for
        /// SalesPerosnFUpdatesTableType. The ordinals in the Set calls follow that order: 0 name, 1
        /// file name, 2 modified, 3 type, 4 size, 5 user name, 6 Enc, 7 file bytes.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSalesPersonUpdate(IEnumerable<CustomSalesPersonFEntity> assetUpdateSetCustomEntity)
        {
            SqlMetaData[] metaData = {new SqlMetaData("strSalesName", SqlDbType.NVarChar, 50),
                                        new SqlMetaData("strFileName", SqlDbType.NVarChar, 400),
                                        new SqlMetaData("dteModified", SqlDbType.DateTime),
                                        new SqlMetaData("strType", SqlDbType.NVarChar, 500),
                                        new SqlMetaData("intSize", SqlDbType.BigInt),
                                        new SqlMetaData("strUserName", SqlDbType.NVarChar, 20),
                                        new SqlMetaData("bitEnc",  SqlDbType.Bit),
                                        new SqlMetaData("imgFile", SqlDbType.Image)
                                    };

            // One SqlDataRecord is created and then refilled for each item. Every yield hands out
            // the same object with new values, so a consumer must read a row before asking for the
            // next one. Example: for two files, the same record is yielded twice, first holding
            // file A's values and then overwritten with file B's.
            SqlDataRecord salesPersonFUpdate = new SqlDataRecord(metaData);
            // The iterator runs only when the command enumerates it during execution, so the items
            // are read at that moment and not when UpdateSalesPersonF assigns the value.
            foreach (var item in assetUpdateSetCustomEntity.ToList())
            {
                salesPersonFUpdate.SetSqlString(0, item.VendName);
                salesPersonFUpdate.SetSqlString(1, item.FileName);
                salesPersonFUpdate.SetDateTime(2, item.Modified);
                salesPersonFUpdate.SetSqlString(3, item.Type);
                salesPersonFUpdate.SetInt64(4, item.Size);
                salesPersonFUpdate.SetSqlString(5, item.UserName);
                salesPersonFUpdate.SetSqlBoolean(6, item.Enc);
                salesPersonFUpdate.SetSqlBinary(7, item.ImageFile);

                yield return salesPersonFUpdate;
            }
        }

        /// <summary>
        /// Deletes the tblSalesPerson rows whose name matches, inside its own TransactionScope. The
        /// related target and file rows are removed separately by DeleteTarget and
        /// DeleteFileFromTable, not here.
        /// </summary>
        public string DeleteSalesPerson(string salesPersonName)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.Repository<tblSalesPerson>().Delete(t => t.strSalesName == salesPersonName);
                    _dBContext.Save();
                    trans.Complete();

                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        // get inventory
        public IEnumerable<InvEntity> GetInventoryForSalesPerson()
        {
            // Runs GetInventoryForSalesPerson with no parameters. The result is returned without
            // ToList, unlike most reads here, so when the rows are actually read depends on
            // ExecWithStoreProcedure.
            try
            {
                _dBContext.ProcedureName = "GetInventoryForSalesPerson";
                _dBContext.CreateParameters();

                var sqlCommand = _dBContext.GetExecuteSqlCommand();
                var sqlPars = _dBContext.Parameters.ToArray();

                return _dBContext.ExecWithStoreProcedure<InvEntity>(sqlCommand, sqlPars);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        // get customers
        public IEnumerable<CustomerEntity> GetCustomerForSalesPerson()
        {
            // Runs GetCustomerForSalesPerson with no parameters and returns the result the same
            // way as GetInventoryForSalesPerson, without ToList.
            try
            {
                _dBContext.ProcedureName = "GetCustomerForSalesPerson";
                _dBContext.CreateParameters();

                var sqlCommand = _dBContext.GetExecuteSqlCommand();
                var sqlPars = _dBContext.Parameters.ToArray();

                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(sqlCommand, sqlPars);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads bitARSalesPersonLevel from the first tblCoOpt row. FirstOrDefault yields false
        /// when the table has no rows.
        /// </summary>
        public bool GetARSalesPersonLevel()
        {
            try
            {
                bool bitARSalesPersonLevel = _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitARSalesPersonLevel).FirstOrDefault();
                return bitARSalesPersonLevel;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the commission bands stored for one salesperson ID, with LineNo, ValueFrom,
        /// ValueTo and DiscPerc, as a materialized list that is empty when the ID has none. No
        /// ordering is applied, so the rows come back in whatever order the database returns them.
        /// </summary>
        public IEnumerable<SalesPersonsCommissionEntity> GetCommissionTargets(Guid ID)
        {
            try
            {
                return _dBContext.Repository<tblSalesPersonsCommission>().Table()
                    .Select(commissionData => new SalesPersonsCommissionEntity
                    {
                        UID = commissionData.uidSalesPersonID,
                        LineNo = commissionData.intLineNo,
                        ValueFrom = commissionData.decValueFrom,
                        ValueTo = commissionData.decValueTo,
                        DiscPerc = commissionData.decDiscPerc,
                    }).Where(x => x.UID == ID).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string SaveCommissionData(IEnumerable<SalesPersonsCommissionEntity> CommissionDataList)
        {
            try
            {
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    var tblCommissions = new SalesPersonsCommissionEntity();
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("SaveCommissionData @tblCommission", CommonGeneric<SalesPersonsCommissionEntity>.CreateSqlTableTypePara(CommissionDataList, tblCommissions, "@tblCommission"));
                    _dBContext.Save();
                }
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Builds the commission report through GetSalesPersonCommissionData. The three flags on
        /// sPCommissionReport go in as optSummary, optDetailChecked and blnSPLineLevel. SQStart and
        /// SQEnd pass the date range, SalesPersonNameList goes in as one strSalesName value, and
        /// isReduceRevenue is sent as ApplyOverAllDisc. The rows are materialized before returning.
        /// </summary>
        public IEnumerable<SPCommissionReport> GetSalesPersonCommissionData(SPCommissionReport sPCommissionReport, bool isReduceRevenue)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesPersonCommissionData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optSummary", sPCommissionReport.IsOptSummary);
                _dBContext.AddParameters("optDetailChecked", sPCommissionReport.IsOptDetailChecked);
                _dBContext.AddParameters("blnSPLineLevel", sPCommissionReport.IsSPLineLevel);
                _dBContext.AddParameters("SQStart", sPCommissionReport.SQStart);
                _dBContext.AddParameters("SQEnd", sPCommissionReport.SQEnd);
                _dBContext.AddParameters("strSalesName", sPCommissionReport.SalesPersonNameList);
                _dBContext.AddParameters("ApplyOverAllDisc", isReduceRevenue);

                var sqlCommand = _dBContext.GetExecuteSqlCommand();
                var sqlPars = _dBContext.Parameters.ToArray();

                return _dBContext.ExecWithStoreProcedure<SPCommissionReport>(sqlCommand, sqlPars).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes the tblSalesPersonsCommission rows for each listed part number. Only
        /// strPartNumber is matched, so rows for every salesperson are affected. All deletes share
        /// one TransactionScope and commit together on Complete, or are rolled back if one throws.
        /// A null or empty list skips the loop and still returns Done.
        /// </summary>
        public string ExcludeInvsFromAllSalesPerson(List<string> ExcludedInvs)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {

                    if (ExcludedInvs != null && ExcludedInvs.Count > 0)
                    {
                        foreach (var item in ExcludedInvs)
                        {
                            _dBContext.Repository<tblSalesPersonsCommission>().Delete(x => x.strPartNumber == item);
                            _dBContext.Save();
                        }
                    }
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        public string SaveIncludedInvs(List<InvEntity> IncludedInvs)
        {
            try
            {
                SqlParameter tableTypePara = new SqlParameter();
                tableTypePara.ParameterName = "@IncludedInvs";
                tableTypePara.SqlDbType = SqlDbType.Structured;
                if (IncludedInvs != null)
                {
                    // Count() on a List reads its Count property, so this check does not enumerate
                    // the list.
                    tableTypePara.Value = IncludedInvs.Count() > 0 ? CreateSqlDataRecordsForItemList(IncludedInvs) : null;
                    tableTypePara.TypeName = "ItemListTableType";
                }
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    _dBContext.CreateParameters();
                    // The parameter name written in the command text must match the @IncludedInvs
                    // name set above.
                    _dBContext.ExecuteWithStoreProcedure("SaveIncludedInv @IncludedInvs", tableTypePara);
                }
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Yields one row per inventory item, with its PartNumber in the single NVarChar(50) Item
        /// column, and reuses one SqlDataRecord as the file record builder does. Example: parts P1
        /// and P2 become two rows read in turn from the same record, first with Item = P1 and then
        /// with Item = P2.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForItemList(List<InvEntity> itemListTableEntities)
        {
            SqlMetaData[] metadata = {
                new SqlMetaData("Item", SqlDbType.NVarChar, 50),
            };

            var fileRow = new SqlDataRecord(metadata);

            foreach (var item in itemListTableEntities.ToList())
            {
                fileRow.SetSqlString(0, item.PartNumber);
                yield return fileRow;
            }
        }



        public string SaveIncludedCustomers(List<CustomerEntity> IncludedCustomers)
        {
            try
            {
                SqlParameter tableTypePara = new SqlParameter();
                tableTypePara.ParameterName = "@IncludedCustomers";
                tableTypePara.SqlDbType = SqlDbType.Structured;
                if (IncludedCustomers != null)
                {
                    tableTypePara.Value = IncludedCustomers.Count() > 0 ? CreateSqlDataRecordsForCustomerList(IncludedCustomers) : null;
                    tableTypePara.TypeName = "ItemListTableType";
                }
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure("SaveIncludedCustomers @IncludedCustomers", tableTypePara);
                }
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Fills the single Item column with each CustomerName and yields the same reused record
        /// once per customer, so each row has to be read before the next one overwrites it.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerList(List<CustomerEntity> itemListTableEntities)
        {
            SqlMetaData[] metadata = {
                new SqlMetaData("Item", SqlDbType.NVarChar, 50),
            };

            var fileRow = new SqlDataRecord(metadata);

            foreach (var item in itemListTableEntities.ToList())
            {
                fileRow.SetSqlString(0, item.CustomerName);
                yield return fileRow;
            }
        }

    }
}
