/*
 * Reads, saves and deletes customer records together with their locations, contacts, files,
 * trading times and linked general-ledger accounts. It also keeps the bookkeeping rows that link
 * customers, locations and contacts to Zaltetro, and the single activation-key row. Most methods
 * use the inherited _dBContext in one of two ways: LINQ over repository tables, or setting the
 * context's ProcedureName, filling its shared parameter list and executing the command it builds.
 * Because that procedure state lives on the context, calls on one instance must run one at a time.
 * Writes are usually wrapped in a TransactionScope that is completed only after every step
 * succeeds. Three static iterators turn entity lists into SqlDataRecord rows for table-valued
 * parameters.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Data.Entity;
using Palladium.Model.Zaltetro;
using Newtonsoft.Json;
using System.Net.Mail;
using System.Security.Cryptography;
using NorreLio.Obberen.Common.Settings;
using System;
using Palladium.Model;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;
using Palladium.BusinessService.HelperService;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.PointOfSale;
using Palladium.Common.Enums;

namespace Palladium.BusinessService
{
    public partial class CustomerService : BaseService
    {
        /// <summary>
        /// Holds the connection string given to the second constructor and stays empty with the
        /// parameterless one. SaveAddEditCustomerDetails checks it to pick which AuthorizeTracking
        /// constructor to call, so helper services use the same database as this instance.
        /// </summary>
        string _connectionString = string.Empty;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerService() : base(false) { }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="connectionString"></param> 

        public CustomerService(string connectionString) : base(false)
        {
            // The string is stored before the context is built so that later calls can hand the
            // same connection to helper services.
            _connectionString = connectionString;
            // A null or empty string leaves _dBContext as the base constructor set it, so this
            // constructor then behaves like the parameterless one apart from the stored field.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }


        #endregion Constructor

        #region Methods
        /// <summary>
        /// Looks up a customer's uID by exact strCustName. FirstOrDefault over a Guid sequence
        /// returns new Guid() when no customer matches, and exceptions are not caught here.
        /// </summary>
        public Guid GetCustomerUid(string name)
        {
            // The query is tracked, unlike the AsNoTracking reads that follow, but only the uID
            // column is selected, so no entity is attached.
            return (from c in _dBContext.Repository<Model.tblCustomer>().Table() where c.strCustName == name select c.uID).FirstOrDefault<Guid>();
        }

        /// <summary>
        /// Returns the Zaltetro DTO for the customer with this uID, or null when none exists. Any
        /// exception during the query or the mapping also yields null, so a null result covers both
        /// cases.
        /// </summary>
        public CustomerForZaltetroDTO GetCustomerByUid(Guid id)
        {
            try
            {
                // AsNoTracking reads the row without attaching it to the context, so a later Save
                // on the shared context does not write this entity back.
                tblCustomer tblCustomer = (from c in _dBContext.Repository<Model.tblCustomer>().Table().AsNoTracking<tblCustomer>() where c.uID == id select c).FirstOrDefault<tblCustomer>();
                return tblCustomer == null ? null : CustomerForZaltetroDTO.FromEntity(tblCustomer);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Despite the parameter name, id is matched against strCustName and the method returns
        /// that customer's strCustDesc. No match gives the text "Unknown", while a failure gives
        /// null, so callers can tell the two apart.
        /// </summary>
        public string GetName(string id)
        {
            try
            {
                tblCustomer tblCustomer = (from c in _dBContext.Repository<Model.tblCustomer>().Table().AsNoTracking<tblCustomer>() where c.strCustName == id select c).FirstOrDefault<tblCustomer>();
                return tblCustomer == null ? "Unknown" : tblCustomer.strCustDesc;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Resolves a customer name to its Zaltetro id in two steps: name to uID through
        /// tblCustomer, then uID to ZaltetroId through tblZaltetroCustomerSync.
        /// </summary>
        public Guid GetZaltetroGroupIDByCustID(string id)
        {
            try
            {
                // If no customer has this name, FirstOrDefault returns null and reading uID
                // throws. The next line throws the same way when the customer has no sync row, and
                // the catch turns both cases into the return value below.
                Guid guid = (from c in _dBContext.Repository<Model.tblCustomer>().Table().AsNoTracking<tblCustomer>() where c.strCustName == id select c).FirstOrDefault<tblCustomer>().uID;
                return (from c in _dBContext.Repository<tblZaltetroCustomerSync>().Table().AsNoTracking<tblZaltetroCustomerSync>() where c.PalladiumId == guid select c).FirstOrDefault<tblZaltetroCustomerSync>().ZaltetroId;
            }
            catch (Exception ex)
            {
                // new Guid() is the value returned for every failure path above, including a
                // missing customer or a missing sync row.
                return new Guid();
            }
        }

        /// <summary>
        /// Builds DTOs only for customers whose strCurrency equals the home currency, which is the
        /// strCurrency of the tblCurrency row flagged bitHome.
        /// </summary>
        public List<CustomerForZaltetroDTO> GetCustomerForZaltetroDTOs()
        {
            try
            {
                // If no currency row is flagged bitHome this is null, and the method returns an
                // empty list without querying customers at all.
                string homeCurrency = (from c in _dBContext.Repository<Model.tblCurrency>().Table().AsNoTracking<tblCurrency>() where c.bitHome select c.strCurrency).FirstOrDefault<string>();
                // The inner ToList runs the filtered customer query first; FromEntity then maps
                // each entity in memory, after the database call has finished.
                return homeCurrency == null ? new List<CustomerForZaltetroDTO>() : (from cust in (IEnumerable<tblCustomer>) (from cust in _dBContext.Repository<Model.tblCustomer>().Table().AsNoTracking<tblCustomer>() where cust.strCurrency == homeCurrency select cust).ToList<tblCustomer>() select CustomerForZaltetroDTO.FromEntity(cust)).ToList<CustomerForZaltetroDTO>();
            }
            catch (SqlException ex)
            {
                throw new Exception(string.Join(Environment.NewLine, ex.Errors.Cast<SqlError>().Select<SqlError, string>(e => string.Format("SQL {0} (State {1}, Class {2}) at line {3}: {4}", e.Number, e.State, e.Class, e.LineNumber, e.Message))), ex);
            }
        }


        /// <summary>
        /// Returns the sync row for a customer uID, or null. Unlike GetCustomerSyncRecordById
        /// below, this query is tracked and exceptions propagate to the caller.
        /// </summary>
        public tblZaltetroCustomerSync GetCustsomerSyncByGuid(Guid PalladiumId)
        {
            // Because the row is tracked, changes a caller makes to it are written by the next
            // Save on this context.
            return (from c in _dBContext.Repository<tblZaltetroCustomerSync>().Table() where c.PalladiumId == PalladiumId select c).FirstOrDefault<tblZaltetroCustomerSync>();
        }

        /// <summary>
        /// Retrieves the unsynced locations for a given customer by their Palladium Id
        /// </summary>
        /// <param name="palladiumId">The customer Guid</param>
        /// <returns></returns>
        public List<tblCustomerLoc> GetUnsyncedLocations(Guid palladiumId)
        {
            // An unknown uID yields no name, and the method returns an empty list rather than
            // failing.
            string customerName = (from c in _dBContext.Repository<Model.tblCustomer>().Table() where c.uID == palladiumId select c.strCustName).FirstOrDefault<string>();
            if (string.IsNullOrEmpty(customerName))
                return new List<tblCustomerLoc>();
            tblZaltetroCustomerSync zaltetroCustomerSync = (from c in _dBContext.Repository<tblZaltetroCustomerSync>().Table() where c.PalladiumId == palladiumId select c).FirstOrDefault<tblZaltetroCustomerSync>();
            // A customer with no sync row has never been synced, so every one of its South Africa
            // locations counts as unsynced.
            if (zaltetroCustomerSync == null)
                return (from loc in _dBContext.Repository<tblCustomerLoc>().Table() where loc.strCustName == customerName && loc.strCountry == "South Africa" select loc).ToList<tblCustomerLoc>();
            // Collects the LocId of every location already linked to this customer's sync record
            // through tblZaltetroLocationSync, the rows SaveClientLocSyncToDB inserts.
            List<Guid> syncedLocationIds = (from locSync in _dBContext.Repository<tblZaltetroLocationSync>().Table() where (Guid?) locSync.ZaltetroCustomerSyncId == zaltetroCustomerSync.Id select locSync.LocId).ToList<Guid>();
            // The id list is already in memory and is sent back into the query, where Contains
            // becomes an IN list. Example: locations L1, L2 and L3 with only L2 synced return L1
            // and L3. Both branches keep only rows whose strCountry is exactly "South Africa".
            return (from loc in _dBContext.Repository<tblCustomerLoc>().Table() where loc.strCustName == customerName && loc.strCountry == "South Africa" && !syncedLocationIds.Contains(loc.id) select loc).ToList<tblCustomerLoc>();
        }

        /// <summary>
        /// Keeps the first tblZaltetroKey row current: inserts one when the table is empty,
        /// otherwise overwrites that row's key.
        /// </summary>
        public void SaveAPIActivationKeyToDatabase(string activationKey)
        {
            // No ordering is applied, so "first" is whichever row the database returns first; the
            // other key methods select the same way.
            tblZaltetroKey order = (from m in (IQueryable<Model.tblZaltetroKey>) _dBContext.Repository<Model.tblZaltetroKey>().Table() select m).FirstOrDefault<tblZaltetroKey>();
            if (order == null)
            {
                // A new row gets a fresh Guid and starts with Active set to true.
                order = new tblZaltetroKey();
                order.Id = Guid.NewGuid();
                order.ActivationKey = activationKey;
                order.Active = true;
                _dBContext.Repository<Model.tblZaltetroKey>().Insert(order);
            }
            else
            {
                // Updating an existing row changes only the key; Active keeps whatever value
                // DisableZaltetro or ActivateZaltetro last left.
                order.ActivationKey = activationKey;
                _dBContext.Repository<Model.tblZaltetroKey>().Update(order);
            }
            // One Save covers both the insert and the update branch.
            _dBContext.Save();
        }

        /// <summary>
        /// Returns null when there is no row or when the stored key is null or empty, so callers
        /// only ever receive a row with a usable key.
        /// </summary>
        public tblZaltetroKey TryLoadActivationKeyFromDatabase()
        {
            tblZaltetroKey tempOrder = (from m in (IQueryable<Model.tblZaltetroKey>) _dBContext.Repository<Model.tblZaltetroKey>().Table() select m).FirstOrDefault<tblZaltetroKey>();
            // A row that exists but has an empty key is treated the same as no row.
            return tempOrder == null || string.IsNullOrEmpty(tempOrder.ActivationKey) ? (tblZaltetroKey) null : tempOrder;
        }

        public void DeactivateKlipbaord()
        {
            tblZaltetroKey order = (from m in (IQueryable<Model.tblZaltetroKey>) _dBContext.Repository<Model.tblZaltetroKey>().Table() select m).FirstOrDefault<tblZaltetroKey>();
            // With no key row there is nothing to delete, and the method returns without calling
            // Save.
            if (order == null)
                return;
            // This deletes the row outright, unlike DisableZaltetro, which only clears Active.
            _dBContext.Repository<Model.tblZaltetroKey>().Delete(order);
            _dBContext.Save();
        }

        /// <summary>
        /// Looks only among rows with Active set, so a key that is already inactive is left alone
        /// and no Save is made.
        /// </summary>
        public void DisableZaltetro()
        {
            tblZaltetroKey tblZaltetroKey = (from m in (IQueryable<Model.tblZaltetroKey>) _dBContext.Repository<Model.tblZaltetroKey>().Table() where m.Active select m).FirstOrDefault<tblZaltetroKey>();
            if (tblZaltetroKey == null)
                return;
            // The entity is tracked, so changing Active and calling Save persists it without an
            // explicit Update call.
            tblZaltetroKey.Active = false;
            _dBContext.Save();
        }

        /// <summary>
        /// Unlike DisableZaltetro this takes the first row whatever its Active flag, so it also
        /// switches a disabled key back on.
        /// </summary>
        public void ActivateZaltetro()
        {
            tblZaltetroKey tblZaltetroKey = (from m in (IQueryable<Model.tblZaltetroKey>) _dBContext.Repository<Model.tblZaltetroKey>().Table() select m).FirstOrDefault<tblZaltetroKey>();
            if (tblZaltetroKey == null)
                return;
            // As in DisableZaltetro, the tracked entity is changed in place and Save writes it.
            tblZaltetroKey.Active = true;
            _dBContext.Save();
        }

        /// <summary>
        /// Inserts and saves at once; the caller builds the sync row, including its ids.
        /// </summary>
        public void SaveClientSyncToDB(tblZaltetroCustomerSync sync)
        {
            _dBContext.Repository<Model.tblZaltetroCustomerSync>().Insert(sync);
            _dBContext.Save();
        }

        /// <summary>
        /// Same insert-and-save pattern for a location sync row. GetUnsyncedLocations reads these
        /// rows by ZaltetroCustomerSyncId to leave synced locations out.
        /// </summary>
        public void SaveClientLocSyncToDB(tblZaltetroLocationSync sync)
        {
            _dBContext.Repository<Model.tblZaltetroLocationSync>().Insert(sync);
            _dBContext.Save();
        }

        /// <summary>
        /// Same pattern for contact sync rows, which GetContactSyncRecord looks up by customer sync
        /// id and contact id.
        /// </summary>
        public void SaveContactSyncToDB(tblZaltetroContactSync sync)
        {
            _dBContext.Repository<Model.tblZaltetroContactSync>().Insert(sync);
            _dBContext.Save();
        }

        /// <summary>
        /// Both the customer sync id and the Palladium contact id must match; a null result means
        /// this contact has no sync record yet.
        /// </summary>
        public tblZaltetroContactSync GetContactSyncRecord(Guid zaltetroCustomerSyncId, long palladiumContactId)
        {
            return (from c in _dBContext.Repository<tblZaltetroContactSync>().Table() where (Guid?) c.ZaltetroCustomerSyncId == zaltetroCustomerSyncId && c.PalladiumContactId == palladiumContactId select c).FirstOrDefault<tblZaltetroContactSync>();
        }

        /// <summary>
        /// Maps the uID to a customer name and reuses GetCustomerContacts. An unknown uID gives an
        /// empty sequence without running the procedure.
        /// </summary>
        public IEnumerable<Entities.CustomerContactsEntity> GetContactsByCustomerGuid(Guid palladiumId)
        {
            string customerName = (from c in _dBContext.Repository<Model.tblCustomer>().Table() where c.uID == palladiumId select c.strCustName).FirstOrDefault<string>();
            return string.IsNullOrEmpty(customerName) ? Enumerable.Empty<Entities.CustomerContactsEntity>() : GetCustomerContacts(customerName);
        }

        /// <summary>
        /// Loads every sync row. Any failure returns an empty list, so callers cannot tell an error
        /// from an empty table.
        /// </summary>
        public List<tblZaltetroCustomerSync> LoadSyncRecordsFromDatabase()
        {
            try
            {
                return _dBContext.Repository<Model.tblZaltetroCustomerSync>().Table().ToList<tblZaltetroCustomerSync>() ?? new List<tblZaltetroCustomerSync>();
            }
            catch (Exception ex)
            {
                return new List<tblZaltetroCustomerSync>();
            }
        }

        /// <summary>
        /// Looks up a sync row by PalladiumId, whatever the parameter name suggests. It returns
        /// null both when none exists and when the query throws.
        /// </summary>
        public tblZaltetroCustomerSync GetCustomerSyncRecordById(Guid id)
        {
            try
            {
                return (from r in _dBContext.Repository<tblZaltetroCustomerSync>().Table() where r.PalladiumId == id select r).FirstOrDefault<tblZaltetroCustomerSync>();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the number of customers minus the number of sync rows. Example: 120 customers
        /// and 45 sync rows give 75. It is a plain difference of two counts, not a per-customer
        /// match, and 0 is also returned on any error.
        /// </summary>
        public int getCustomersToSync()
        {
            try
            {
                int syncRecordCount = _dBContext.Repository<Model.tblZaltetroCustomerSync>().Table().Count<tblZaltetroCustomerSync>();
                return _dBContext.Repository<Model.tblCustomer>().Table().Count<tblCustomer>() - syncRecordCount;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Get Customer List
        /// </summary>
        /// <param name="getCustomerPickerFormDataSetEntity"></param>
        /// <returns></returns>
        public IEnumerable<CustomerPickEntity> GetCustomerList(GetCustomerPickerFormDataSetEntity getCustomerPickerFormDataSetEntity)
        {
            // Builds the GetCustomersData procedure call from the picker request; each nullable
            // filter that is null is sent as DBNull.
            try
            {
                // Starts as an empty string so that GridAccount is sent as "" when there are no
                // grid accounts.
                string shortCodeId = "";
                // ProcedureName and the parameter list live on the shared context, so they are set
                // here in order: name, CreateParameters, each AddParameters, then
                // GetExecuteSqlCommand.
                _dBContext.ProcedureName = "GetCustomersData";
                _dBContext.CreateParameters();
                // Nullable filters are boxed and, when null, replaced by DBNull.Value so the
                // procedure receives SQL NULL.
                _dBContext.AddParameters("IsActive", (object)getCustomerPickerFormDataSetEntity.IsActive ?? DBNull.Value);
                _dBContext.AddParameters("IsInvoice", (object)getCustomerPickerFormDataSetEntity.IsInvoice ?? DBNull.Value);
                _dBContext.AddParameters("HomeCurrencyCode", (object)getCustomerPickerFormDataSetEntity.HomeCurrencyCode ?? DBNull.Value);
                _dBContext.AddParameters("Currency", (object)getCustomerPickerFormDataSetEntity.SQCurrency ?? DBNull.Value);
                // CheckNationalAcc and the Consolidated parameter below are both sent the same
                // Consolidated value.
                _dBContext.AddParameters("CheckNationalAcc", (object)getCustomerPickerFormDataSetEntity.Consolidated ?? DBNull.Value);
                _dBContext.AddParameters("Option", (object)getCustomerPickerFormDataSetEntity.Option ?? DBNull.Value);
                _dBContext.AddParameters("UserName", (object)getCustomerPickerFormDataSetEntity.SQUserName ?? DBNull.Value);
                _dBContext.AddParameters("Consolidated", (object)getCustomerPickerFormDataSetEntity.Consolidated ?? DBNull.Value);
                // Paging values are passed as given; PageNum carries PageIndex.
                _dBContext.AddParameters("PageSize", getCustomerPickerFormDataSetEntity.PageSize);
                _dBContext.AddParameters("PageNum", getCustomerPickerFormDataSetEntity.PageIndex);
                _dBContext.AddParameters("IsExactMatch", getCustomerPickerFormDataSetEntity.IsExactMatch);
                // An empty search string is treated like a missing one and sent as DBNull.
                _dBContext.AddParameters("SearchText", (string.IsNullOrEmpty(getCustomerPickerFormDataSetEntity.SearchText) ? (DBNull.Value) : ((object)getCustomerPickerFormDataSetEntity.SearchText)));
              
                // Joins the grid account entries into one comma-separated string. Example: ["A1",
                // "B2", "C3"] becomes "A1,B2,C3"; only the last item gets no trailing comma.
                if (getCustomerPickerFormDataSetEntity.lstGridAccount!=null && getCustomerPickerFormDataSetEntity.lstGridAccount.Count !=0)
                {
                    for(int i=0;  i<= getCustomerPickerFormDataSetEntity.lstGridAccount.Count-1;  i++)
                    {
                        if (i == getCustomerPickerFormDataSetEntity.lstGridAccount.Count - 1)
                        {
                            shortCodeId = shortCodeId + getCustomerPickerFormDataSetEntity.lstGridAccount[i];
                        }
                        else
                        {
                            shortCodeId = shortCodeId + getCustomerPickerFormDataSetEntity.lstGridAccount[i] + ",";
                        }
                    }
                }
               

                // shortCodeId is never null at this point, so the procedure receives an empty
                // string rather than NULL when no accounts were given.
                _dBContext.AddParameters("GridAccount", (object)shortCodeId ?? DBNull.Value);
                _dBContext.AddParameters("IsForeignCurrencyRevaluation", (object)getCustomerPickerFormDataSetEntity.IsForeignCurrencyRevaluation ?? DBNull.Value);

                // RevaluationDate is added only when it has a value, so the parameter is left out,
                // not sent as NULL, otherwise.
                if (getCustomerPickerFormDataSetEntity.RevaluationDate.HasValue)
                {
                    // The date is sent as a yyyy-MM-dd string with its time part fixed at
                    // 23:58:59, not as a DateTime value. The round trip through ToString and
                    // Convert.ToDateTime uses the current culture both ways.
                    _dBContext.AddParameters("RevaluationDate", Convert.ToDateTime(getCustomerPickerFormDataSetEntity.RevaluationDate.ToString()).ToString("yyyy-MM-dd 23:58:59"));
                }
                // ToList runs the procedure inside the try and fully materialises the rows before
                // returning.
                return _dBContext.ExecWithStoreProcedure<CustomerPickEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object; its type and message reach the caller
                // unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Inquiry Data
        /// </summary>
        /// <param name="PageNumber"></param>
        /// <param name="PageSize"></param>
        /// <param name="SearchText"></param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetCustomerGridData(GetCustomerDataSetEntity getCustomerDataSetEntity, int PageNumber, int PageSize, string SearchText, int sortIndex)
        {
            try
            {
                // The request object passed in is modified: its paging, search and sort fields are
                // overwritten with the separate arguments before they are sent.
                getCustomerDataSetEntity.PageIndex = PageNumber;
                getCustomerDataSetEntity.PageSize = PageSize;
                getCustomerDataSetEntity.SearchText = SearchText;
                getCustomerDataSetEntity.SortIndex = sortIndex;

                // The read runs inside a TransactionScope. Save and Complete follow the read, and
                // leaving the block early through an exception disposes the scope without
                // completing it.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCustomersGridData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)getCustomerDataSetEntity.InActive ?? DBNull.Value);
                    _dBContext.AddParameters("BPToolsMode", (object)getCustomerDataSetEntity.BPToolsMode ?? DBNull.Value);
                    _dBContext.AddParameters("UserName", (object)getCustomerDataSetEntity.UserName ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)getCustomerDataSetEntity.PageIndex ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)getCustomerDataSetEntity.PageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", (object)getCustomerDataSetEntity.SearchText ?? DBNull.Value);
                    _dBContext.AddParameters("sortIndex", (object)getCustomerDataSetEntity.SortIndex ?? DBNull.Value);
                    // ToList materialises the rows before the scope completes and is disposed, so
                    // the returned list no longer needs the connection.
                    List<CustomerEntity> customerEntities = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return customerEntities;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Get Customer Count
        /// </summary>
        /// <param name="SearchText"></param>
        /// <returns></returns>
        public int GetCustomerDataCount(GetCustomerDataSetEntity getCustomerDataSetEntity, string SearchText)
        {
            try
            {
                // Uses the same filters as GetCustomerGridData without paging or sort. The
                // SearchText argument is sent directly; the entity's own SearchText is not read.
                _dBContext.ProcedureName = "GetCustomerDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)getCustomerDataSetEntity.InActive ?? DBNull.Value);
                _dBContext.AddParameters("BPToolsMode", (object)getCustomerDataSetEntity.BPToolsMode ?? DBNull.Value);
                _dBContext.AddParameters("UserName", (object)getCustomerDataSetEntity.UserName ?? DBNull.Value);
                _dBContext.AddParameters("Search", (object)SearchText ?? DBNull.Value);
                // The procedure's first int is the count; FirstOrDefault gives 0 when it returns
                // no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault<int>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        

        public IEnumerable<CustomerEntity> FetchCustomerDetails(GetCustomerDataSetEntity getCustomerDataSetEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Same scope pattern as GetCustomerGridData, with a single filter.
                    _dBContext.ProcedureName = "FetchCustomerDetails";
                    _dBContext.CreateParameters();
                    // CustNameInDB is the only input; a null name is sent as DBNull.
                    _dBContext.AddParameters("CustNameInDB", (object)getCustomerDataSetEntity.CustNameInDB ?? DBNull.Value);
                    List<CustomerEntity> customerEntities = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return customerEntities;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete Customer
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public string DeleteCustomer(string customerName)
        {
            try
            {
                // Counts POS drawers whose status is ecsReadyToPost or ecsIsOpen and that have an
                // offline terminal id; any such drawer blocks the delete.
                int posDrawerOpen = 0;
                // The count runs in its own scope, which completes before the delete scope opens.
                using (TransactionScope ts = new TransactionScope())
                {
                    posDrawerOpen = _dBContext.Repository<tblPOSDr1>().Table().Where(a => (a.intStatus == (int)WorkflowStatusEnum.ecsReadyToPost || a.intStatus == (int)WorkflowStatusEnum.ecsIsOpen) && a.intOfflineTerminalId != null).Count();
                    _dBContext.Save();
                    ts.Complete();
                }

                // Example: two open offline drawers give posDrawerOpen 2, and the user gets the
                // cash-up message without anything being deleted; the catch below passes it on.
                if (posDrawerOpen > 0)
                {
                    throw new InvalidUserOperationException("Cannot remove Customer (" + customerName + ") whilst POS Drawers are Open. Please Cashup the Drawers and then try again.");
                }

                using (TransactionScope ts = new TransactionScope())
                {
                    // The delete procedure takes the customer name under the parameter name
                    // DocNumber.
                    _dBContext.ProcedureName = "CustomersDelete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", customerName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    // "Done" is the success value this method and the other save methods return;
                    // failures surface as exceptions instead.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string RemoveCenterAllocation(long journalId, bool isCurrentYearAdjust)
        {
            try
            {
                // The flag picks the table: tblCenterEnt when isCurrentYearAdjust is true,
                // tblCenterEntLY otherwise. Either way every row with this journal id is deleted.
                if (isCurrentYearAdjust)
                {
                    _dBContext.Repository<tblCenterEnt>().Delete(c => c.lngJourID == journalId);
                }
                else
                {
                    _dBContext.Repository<tblCenterEntLY>().Delete(c => c.lngJourID == journalId);
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customers
        /// </summary>
        /// <param name="customerEntity"></param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetCustomers(CustomerEntity customerEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // GetLinkedCustomers is called with only the customer name; null is sent as
                    // DBNull.
                    _dBContext.ProcedureName = "GetLinkedCustomers";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CustName", (object)customerEntity.CustomerName ?? DBNull.Value);
                    List<CustomerEntity> customerEntities = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return customerEntities;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customers For Picker
        /// </summary>
        /// <param name="getCustomerDataSetEntity"></param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetLinkedCustomersForPicker(GetCustomerDataSetEntity getCustomerDataSetEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetLinkedCustomersForPicker";
                    _dBContext.CreateParameters();
                    // Unlike most methods here, null values become empty strings rather than
                    // DBNull, so the procedure never receives NULL for these two inputs.
                    _dBContext.AddParameters("CustomerNumber", (object)getCustomerDataSetEntity.CustomerNumber ?? string.Empty);
                    _dBContext.AddParameters("Childrens", (object)getCustomerDataSetEntity.Childrens ?? string.Empty);
                    List<CustomerEntity> customerEntities = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return customerEntities;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Environment Integration Status
        /// </summary>
        /// <param name="delMethodCode"></param>
        /// <returns></returns>
        public bool GetEnvironmentIntegration(string delMethodCode)
        {
            try
            {
                // Returns bitEnableEnviron of the delivery method with this code. An unknown code
                // gives false, the default from FirstOrDefault.
                return _dBContext.Repository<tblDeliveryMethod>().Table()
                    .Where(x => x.strDelMethodCode == delMethodCode)
                    .Select(x => x.bitEnableEnviron).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Name
        /// </summary>
        /// <param name="isStartWith"></param>
        /// <param name="StartWith"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string GetCustomerName(bool isStartWith, string StartWith, int length)
        {
            try
            {
                // Picks the alphabetically first customer name of exactly the given length that
                // starts with StartWith, or ends with it when isStartWith is false. Example: "ab"
                // with length 5 can return "ABC01". Stored names are lowercased before the
                // comparison, while the argument is used as passed. No match returns null.
                if (isStartWith)
                {
                    return
                        _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName.ToLower().StartsWith(StartWith) && x.strCustName.Length == length)
                        .OrderBy(x => x.strCustName).Select(x => x.strCustName).FirstOrDefault();
                }
                else
                {
                    return
                        _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName.ToLower().EndsWith(StartWith) && x.strCustName.Length == length)
                        .OrderBy(x => x.strCustName).Select(x => x.strCustName).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Add and Edit Customer Locations
        /// </summary>
        /// <param name="loc"></param>
        /// <returns></returns>
        public string InsertUpdateShippingLocation(CustomerLocEntity loc)
        {
            try
            {
                // When called from SaveCustomerDetailsForMobileApps this scope joins the caller's
                // ambient transaction, so its Complete alone does not commit.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertUpdateShippingLocations";
                    _dBContext.CreateParameters();
                    // CustomerName has no null substitute, unlike the address fields after it.
                    _dBContext.AddParameters("strCustName", loc.CustomerName);
                    // Most text fields are sent as empty strings when null, so the procedure
                    // receives '' rather than NULL.
                    _dBContext.AddParameters("strNumber", (object.Equals(loc.Number, null) ? string.Empty : loc.Number));
                    _dBContext.AddParameters("strStreet1", (object.Equals(loc.Street1, null) ? string.Empty : loc.Street1));
                    _dBContext.AddParameters("strStreet2", (object.Equals(loc.Street2, null) ? string.Empty : loc.Street2));
                    _dBContext.AddParameters("strCity", (object.Equals(loc.City, null) ? string.Empty : loc.City));
                    // A null or empty province is sent as the four-letter text "null", not as SQL
                    // NULL.
                    _dBContext.AddParameters("strProvince", (string.IsNullOrEmpty(loc.Province) ? "null" : loc.Province));
                    _dBContext.AddParameters("strCountry", (object.Equals(loc.Country, null) ? string.Empty : loc.Country));
                    // Country code, sales name, delivery method and route codes keep NULL
                    // semantics and go through as DBNull.
                    _dBContext.AddParameters("strCountryCode", (object)loc.CountryCode ?? DBNull.Value);
                    _dBContext.AddParameters("strSalesName", (object)loc.SalesName ?? DBNull.Value);
                    _dBContext.AddParameters("strPostal", (object.Equals(loc.Postal, null) ? string.Empty : loc.Postal));
                    _dBContext.AddParameters("strDelMethodCode", (object)loc.DelMethodCode ?? DBNull.Value);
                    _dBContext.AddParameters("strDelRouteCode", (object)loc.DelRouteCode ?? DBNull.Value);
                    // A missing distance is sent as 0.00.
                    _dBContext.AddParameters("decDistance", (!loc.Distance.HasValue ? 0.00m : loc.Distance.Value));
                    _dBContext.AddParameters("strLocName", (object.Equals(loc.LocationName, null) ? string.Empty : loc.LocationName));
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                                         _dBContext.Parameters.ToArray());
                    // Complete marks the scope for commit once the procedure has run; disposal at
                    // the end of the using block then commits or joins the outer transaction.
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
        /// Add and Edit Customer Contacts
        /// </summary>
        /// <param name="customerContactsEntity"></param>
        /// <returns></returns>
        public string InsertUpdateCustomerContacts(CustomerContactsEntity customerContactsEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertUpdateCustomerContacts";
                    _dBContext.CreateParameters();
                    // ID and IsEdit may be null and go as DBNull; every other text field is sent
                    // as an empty string when null.
                    _dBContext.AddParameters("ID", (object)customerContactsEntity.ID ?? DBNull.Value);
                    _dBContext.AddParameters("Name", customerContactsEntity.Name ?? "");
                    _dBContext.AddParameters("CustomerName", customerContactsEntity.CustomerName ?? "");
                    _dBContext.AddParameters("JobTitle", customerContactsEntity.JobTitle ?? "");
                    _dBContext.AddParameters("Email", customerContactsEntity.Email ?? "");
                    _dBContext.AddParameters("Telephone", customerContactsEntity.Telephone ?? "");
                    _dBContext.AddParameters("Fax", customerContactsEntity.Fax ?? "");
                    _dBContext.AddParameters("CellPhone", customerContactsEntity.CellPhone ?? "");
                    _dBContext.AddParameters("Street1", customerContactsEntity.Street1 ?? "");
                    _dBContext.AddParameters("Street2", customerContactsEntity.Street2 ?? "");
                    _dBContext.AddParameters("City", customerContactsEntity.City ?? "");
                    _dBContext.AddParameters("Province", customerContactsEntity.Province ?? "");
                    _dBContext.AddParameters("Postal", customerContactsEntity.Postal ?? "");
                    _dBContext.AddParameters("Notes", customerContactsEntity.Notes ?? "");
                    _dBContext.AddParameters("Facebook", customerContactsEntity.Facebook ?? "");
                    _dBContext.AddParameters("LinkedIn", customerContactsEntity.LinkedIn ?? "");
                    _dBContext.AddParameters("Skype", customerContactsEntity.Skype ?? "");
                    // A missing picture is sent as a zero-length byte array rather than NULL.
                    _dBContext.AddParameters("Picture", customerContactsEntity.Picture == null ? new byte[0] : customerContactsEntity.Picture);
                    _dBContext.AddParameters("IsEdit", (object)customerContactsEntity.IsEdit ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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
        /// Get Customer Files
        /// </summary>
        /// <param name="CustomerName"></param>
        /// <returns></returns>
        public IEnumerable<CustomSalesPersonFEntity> GetCustomerFilesList(string CustomerName)
        {
            try
            {
                // The projection comes before the filter, so the Where on VendName is applied to
                // strCustName in the generated SQL. The query is deferred and runs only when the
                // caller enumerates it, after this method has returned.
                return _dBContext.Repository<tblCustomerF>().Table().Select(file => new CustomSalesPersonFEntity
                {
                    VendName = file.strCustName,
                    FileName = file.strFileName,
                    Modified = file.dteModified,
                    Type = file.strType,
                    Size = file.intSize,
                    UserName = file.strUserName,
                    Enc = file.bitEnc,
                    ImageFile = file.imgFile
                }).Where(x => x.VendName == CustomerName);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Child Customers
        /// </summary>
        /// <param name="ParentCustomer"></param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetChildCustomers(string ParentCustomer)
        {
            try
            {
                // Deferred query for customers whose strParentCust equals the given name; only
                // CustomerName is filled on each result.
                return _dBContext.Repository<tblCustomer>().Table().Where(customer => customer.strParentCust == ParentCustomer).Select(customer => new CustomerEntity
                {
                    CustomerName = customer.strCustName
                });
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Single Customer
        /// </summary>
        /// <param name="CustomerName"></param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetSingleCustomer(string CustomerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetSingleCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", CustomerName);
                // ToList runs the procedure before returning, so errors surface inside this
                // method.
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(
                        _dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()
                    ).ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Add and Edit Customer Details
        /// </summary>
        /// <param name="customerDetailEntity"></param>
        /// <returns></returns>
        public string SaveAddEditCustomerDetails(CustomerDetailEntity customerDetailEntity)
        {
            try
            {
                #region Check Duplicate data

                // Rejects the whole save when any new invoice copy carries a document number
                // already present in the old list; this runs before any transaction or database
                // call.
                if (customerDetailEntity.CustomerInvoiceCopy != null)
                {
                    var strDocNumbers = customerDetailEntity.CustomerInvoiceCopy;
                    // A HashSet of the new numbers gives fast lookups. Example: new {"INV1",
                    // "INV2"} against old {"INV2"} finds one match and throws.
                    // OldCustomerInvoiceCopy must be non-null whenever CustomerInvoiceCopy is.
                    var hash = new HashSet<string>(strDocNumbers.Select(x => x.InvoiceDocNumber));
                    var itemExistInDB = customerDetailEntity.OldCustomerInvoiceCopy.Where(r => hash.Contains(r.InvoiceDocNumber)).ToList();

                    if (itemExistInDB.Count > 0)
                    {
                        throw new Exception("Added item already exist in database.");
                    }
                }

                #endregion Check Duplicate data

                // Everything from the main save to the Kenya submission runs in this scope and is
                // committed only if Complete is reached.
                using (var ts = new TransactionScope())
                {
                    // These empty instances are passed alongside each list to
                    // CreateSqlTableTypePara when its table-valued parameter is built.
                    var customerExCustomEntities = new CustomerExCustomEntity();
                    var customerLocEntities = new CustomerLocEntity();
                    var customersEntitytables = new CustomersTEntity();
                    var invcustomerEntities = new InvCustomerEntity();
                    var fileEntities = new CustomSalesPersonFEntity();


                    // The three structured parameters are built by hand from the static iterators
                    // below, each naming the SQL table type it must match.
                    SqlParameter paramter1 = new SqlParameter();
                    paramter1.ParameterName = "@tblInvoiceDoc";
                    paramter1.SqlDbType = System.Data.SqlDbType.Structured;
                    // A null or empty list gives a null Value instead of an empty sequence.
                    paramter1.Value = customerDetailEntity.InvoiceDocListCopy != null && customerDetailEntity.InvoiceDocListCopy.Count() > 0
                                         ? CreateSqlDataRecordsForInvoiceDocList(customerDetailEntity.InvoiceDocListCopy)
                                         : null;
                    paramter1.TypeName = "InvoiceDocType";

                    SqlParameter paramter2 = new SqlParameter();
                    paramter2.ParameterName = "@tblCustTrans";
                    paramter2.SqlDbType = System.Data.SqlDbType.Structured;
                    paramter2.Value = customerDetailEntity.CustomerTransactionsList != null && customerDetailEntity.CustomerTransactionsList.Count() > 0
                                         ? CreateSqlDataRecordsForCustomerTransactionsList(customerDetailEntity.CustomerTransactionsList)
                                         : null;
                    paramter2.TypeName = "CustomerTransactionTableType";

                    SqlParameter paramter3 = new SqlParameter();
                    paramter3.ParameterName = "@tblCustTransDT";
                    paramter3.SqlDbType = System.Data.SqlDbType.Structured;
                    paramter3.Value = customerDetailEntity.CustomerTransactionsDTList != null && customerDetailEntity.CustomerTransactionsDTList.Count() > 0
                                         ? CreateSqlDataRecordsForCustomerTransactionsDTList(customerDetailEntity.CustomerTransactionsDTList)
                                         : null;
                    paramter3.TypeName = "CustomerTransactionDTTableType";

                    // In the array below, DateTime values earlier than SQL Server's datetime
                    // minimum, such as an unset DateTime, are sent as DBNull; most text fields go
                    // as empty strings when null, while codes and categories go as DBNull.
                    _dBContext.CreateParameters();
                    // Every @name in this command text must have a SqlParameter of the same name
                    // in the array. The customer name is upper-cased, DocPassword is encrypted
                    // with SystemVariables.PL_EncryptKeyOwnership before sending, WebstoreEmail is
                    // sent only when IsSynctoWebstore is set and the email is not blank,
                    // imgPicture is always DBNull, a missing CenterID is sent as SqlGuid.Null, and
                    // an empty CustomerType becomes DBNull.
                    _dBContext.ExecuteWithStoreProcedure("CustomersSave @strCustName, @strStreet1, @strStreet2, @strCity, @strProvince, @strPostal, @strPhone, @strCellPhone, @strFax, @strEmail, @strVAT, @strCK, " +
                                                         "@decBalDue, @decYTDPurch, @decOpenOrders, @intDelMethod, @bitCreditCtrl, @decCreditLimit, @bitCreditHold, @bitInactive, @strContact, @strField1, " +
                                                         "@strField2, @strField3, @strField4, @strField5, @strField6, @strTaxCode, @dteSince, @strNotes, @strPricelist, @decIntRate, @strCustDesc, " +
                                                         "@strCountry, @strTerm, @intDept, @strCurrency, @decBalDueF, @decYTDPurchF, @decOpenOrdersF, @strField7, @strField8, @strField9, " +
                                                         "@strField10, @strField11, @strField12, @strEmailInv, @strEmailStat, @strCustCategory, @strCountryCode, @strTenderType, @decTradeDiscPerc, " +
                                                         "@decCreditLimitOverride, @dteCreditLimitExpiryDate, @intPartialBackorders, @bitWithholdTax, @strWithholdTaxCode, @strINVFormDocName, " +
                                                         "@strORDFormDocName, @bitMatrixType, @strMatrixType, @strParentCust, @strValueBased, @bitInvWorkflowNew, @bitInvWorkflowDA, @bitInvWorkflowSO, " +
                                                         "@strWebsite, @strRSTTerminalSync, @strContact2, @strSuburb, @strEmailOso, @intNAPrintMethod, @strDelMethodCode,@strCustType, @strMultipleCustName, @strOldCust, " +
                                                         "@PL_HistoryOn, @PL_HomeCurrencyCode, @CurrentYrStarts, @strSalesName, @uidCenterID, @strOldName, @strProfitCenters, @bitExclCommission, @tblCustomerEx, @tblCustomerExWT, " +
                                                         "@tblCustomerLoc, @tblCustomersT, @tblCustomerF, @tblInvoiceDoc, @tblCustTrans, @tblCustTransDT, @tblInvCustomer 	, @strField13 " +
                                                         ", @strField14 , @strField15 , @strField16 , @strField17, @strField18 , @strFaceBook, @strLinkedIn, @strGLNumberAR, @strGLNumberDeposit, @imgPicture, @blnIsSynctwebstore " +
                                                         ", @strWebstoreEmail, @strDocPassword, @TPIN, @TransactionType, @KenyaCustPin",
                                                          new[] {
                                                                new SqlParameter("strCustName", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.CustomerName == null ? string.Empty :  customerDetailEntity.CustomerName.ToUpper())},
                                                                new SqlParameter("strStreet1", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Street1 == null ? string.Empty :  customerDetailEntity.Street1)},
                                                                new SqlParameter("strStreet2", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Street2 == null ? string.Empty :  customerDetailEntity.Street2)},
                                                                new SqlParameter("strCity", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.City == null ? string.Empty :  customerDetailEntity.City)},
                                                                new SqlParameter("strProvince", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.Province == null ? string.Empty :  customerDetailEntity.Province)},
                                                                new SqlParameter("strPostal", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.Postal == null ? string.Empty :  customerDetailEntity.Postal)},
                                                                new SqlParameter("strPhone", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.Phone == null ? string.Empty :  customerDetailEntity.Phone)},
                                                                new SqlParameter("strCellPhone", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.CellPhone == null ? string.Empty :  customerDetailEntity.CellPhone)},
                                                                new SqlParameter("strFax", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.Fax == null ? string.Empty :  customerDetailEntity.Fax)},
                                                                new SqlParameter("strEmail", SqlDbType.NVarChar, 250) {Value = (customerDetailEntity.Email == null ? string.Empty :  customerDetailEntity.Email)},
                                                                new SqlParameter("strVAT", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.VAT == null ? string.Empty :  customerDetailEntity.VAT)},
                                                                new SqlParameter("strCK", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.CK == null ? string.Empty :  customerDetailEntity.CK)},
                                                                new SqlParameter("decBalDue", SqlDbType.Money) {Value = customerDetailEntity.BalDue},
                                                                new SqlParameter("decYTDPurch", SqlDbType.Money) {Value = customerDetailEntity.YTDPurch},
                                                                new SqlParameter("decOpenOrders", SqlDbType.Money) {Value = customerDetailEntity.OpenOrders},
                                                                new SqlParameter("intDelMethod", SqlDbType.Int) {Value = customerDetailEntity.DelMethod},
                                                                new SqlParameter("bitCreditCtrl", SqlDbType.Bit) {Value = customerDetailEntity.IsCreditCtrl},
                                                                new SqlParameter("decCreditLimit", SqlDbType.Money) {Value = customerDetailEntity.CreditLimit},
                                                                new SqlParameter("bitCreditHold", SqlDbType.Bit) {Value = customerDetailEntity.IsCreditHold},
                                                                new SqlParameter("bitInactive", SqlDbType.Bit) {Value = customerDetailEntity.IsInactive},
                                                                new SqlParameter("strContact", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Contact == null ? string.Empty :  customerDetailEntity.Contact)},
                                                                new SqlParameter("strField1", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field1 == null ? string.Empty :  customerDetailEntity.Field1)},
                                                                new SqlParameter("strField2", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field2 == null ? string.Empty :  customerDetailEntity.Field2)},
                                                                new SqlParameter("strField3", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field3 == null ? string.Empty :  customerDetailEntity.Field3)},
                                                                new SqlParameter("strField4", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field4 == null ? string.Empty :  customerDetailEntity.Field4)},
                                                                new SqlParameter("strField5", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field5 == null ? string.Empty :  customerDetailEntity.Field5)},
                                                                new SqlParameter("strField6", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field6 == null ? string.Empty :  customerDetailEntity.Field6)},
                                                                new SqlParameter("strTaxCode", SqlDbType.NVarChar, 2) {Value = (object)(customerDetailEntity.TaxCode) ?? DBNull.Value},
                                                                new SqlParameter("dteSince", SqlDbType.DateTime) {Value = (customerDetailEntity.Since < Convert.ToDateTime("01/01/1753")) ? DBNull.Value : (object) customerDetailEntity.Since},
                                                                new SqlParameter("strNotes", SqlDbType.NVarChar) {Value = (customerDetailEntity.Notes == null ? string.Empty :  customerDetailEntity.Notes)},
                                                                new SqlParameter("strPricelist", SqlDbType.NVarChar, 20) {Value = (customerDetailEntity.Pricelist == null ? string.Empty :  customerDetailEntity.Pricelist)},
                                                                new SqlParameter("decIntRate", SqlDbType.Money) {Value = (customerDetailEntity.IntRate)},
                                                                new SqlParameter("strCustDesc", SqlDbType.VarChar, 200) {Value = (customerDetailEntity.Description == null ? string.Empty :  customerDetailEntity.Description)},
                                                                new SqlParameter("strCountry", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.Country == null ? string.Empty :  customerDetailEntity.Country)},
                                                                new SqlParameter("strTerm", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.Term == null ? string.Empty :  customerDetailEntity.Term)},
                                                                new SqlParameter("intDept", SqlDbType.Int) {Value = (object)customerDetailEntity.Department ?? DBNull.Value},
                                                                new SqlParameter("strCurrency", SqlDbType.NVarChar, 3) {Value = (customerDetailEntity.Currency == null ? string.Empty :  customerDetailEntity.Currency)},
                                                                new SqlParameter("decBalDueF", SqlDbType.Money) {Value = customerDetailEntity.BalDueF},
                                                                new SqlParameter("decYTDPurchF", SqlDbType.Money) {Value = customerDetailEntity.YTDPurchF},
                                                                new SqlParameter("decOpenOrdersF", SqlDbType.Money) {Value = customerDetailEntity.OpenOrdersF},
                                                                new SqlParameter("strField7", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field7 == null ? string.Empty :  customerDetailEntity.Field7)},
                                                                new SqlParameter("strField8", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field8 == null ? string.Empty :  customerDetailEntity.Field8)},
                                                                new SqlParameter("strField9", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field9 == null ? string.Empty :  customerDetailEntity.Field9)},
                                                                new SqlParameter("strField10", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field10 == null ? string.Empty :  customerDetailEntity.Field10)},
                                                                new SqlParameter("strField11", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field11 == null ? string.Empty :  customerDetailEntity.Field11)},
                                                                new SqlParameter("strField12", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Field12 == null ? string.Empty :  customerDetailEntity.Field12)},
                                                                new SqlParameter("strEmailInv", SqlDbType.NVarChar, 250) {Value = (customerDetailEntity.EmailInv == null ? string.Empty :  customerDetailEntity.EmailInv)},
                                                                new SqlParameter("strEmailStat", SqlDbType.NVarChar, 250) {Value = (customerDetailEntity.EmailStat == null ? string.Empty :  customerDetailEntity.EmailStat)},
                                                                new SqlParameter("strCustCategory", SqlDbType.NVarChar, 40) {Value = (object)(customerDetailEntity.Category)??DBNull.Value},
                                                                new SqlParameter("strCountryCode", SqlDbType.NVarChar, 10) {Value = (object)(customerDetailEntity.CountryCode)??DBNull.Value},
                                                                new SqlParameter("strTenderType", SqlDbType.NVarChar, 20) {Value = (customerDetailEntity.TenderType == null ? string.Empty :  customerDetailEntity.TenderType)},
                                                                new SqlParameter("decTradeDiscPerc", SqlDbType.Money) {Value = customerDetailEntity.TradeDiscPerc},
                                                                new SqlParameter("decCreditLimitOverride", SqlDbType.Decimal) {Value = customerDetailEntity.CreditLimitOverride},
                                                                new SqlParameter("dteCreditLimitExpiryDate", SqlDbType.DateTime) {Value = (customerDetailEntity.CreditLimitExpiryDate == null || customerDetailEntity.CreditLimitExpiryDate < Convert.ToDateTime("01/01/1753")) ? DBNull.Value : (object) customerDetailEntity.CreditLimitExpiryDate},
                                                                new SqlParameter("intPartialBackorders", SqlDbType.Int) {Value = customerDetailEntity.PartialBackorders},
                                                                new SqlParameter("bitWithholdTax", SqlDbType.Bit) {Value = customerDetailEntity.IsWithholdTax},
                                                                new SqlParameter("strWithholdTaxCode", SqlDbType.NVarChar, 2) {Value = (object)(customerDetailEntity.WithholdTaxCode)??DBNull.Value},
                                                                new SqlParameter("strINVFormDocName", SqlDbType.NVarChar, 50) {Value = (object)(customerDetailEntity.INVFormDocName)??DBNull.Value},
                                                                new SqlParameter("strORDFormDocName", SqlDbType.NVarChar, 50) {Value = (object)(customerDetailEntity.ORDFormDocName)??DBNull.Value},
                                                                new SqlParameter("bitMatrixType", SqlDbType.Bit) {Value = customerDetailEntity.IsMatrixType},
                                                                new SqlParameter("strMatrixType", SqlDbType.NVarChar, 20) {Value = (customerDetailEntity.MatrixType == null ? string.Empty :  customerDetailEntity.MatrixType)},
                                                                new SqlParameter("strParentCust", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.OldName == null ? string.Empty : customerDetailEntity.OldName)},
                                                                new SqlParameter("strValueBased", SqlDbType.NVarChar, 20) {Value = (object)(customerDetailEntity.ValueBased)??DBNull.Value},
                                                                new SqlParameter("bitInvWorkflowNew", SqlDbType.Bit) {Value = customerDetailEntity.IsInvWorkflowNew},
                                                                new SqlParameter("bitInvWorkflowDA", SqlDbType.Bit) {Value = customerDetailEntity.IsInvWorkflowDA},
                                                                new SqlParameter("bitInvWorkflowSO", SqlDbType.Bit) {Value = customerDetailEntity.IsInvWorkflowSO},
                                                                new SqlParameter("strWebsite", SqlDbType.NVarChar, 200) {Value = (customerDetailEntity.Website == null ? string.Empty :  customerDetailEntity.Website)},
                                                                new SqlParameter("strRSTTerminalSync", SqlDbType.NVarChar) {Value = (customerDetailEntity.RSTTerminalSync == null ? string.Empty :  customerDetailEntity.RSTTerminalSync)},
                                                                new SqlParameter("strContact2", SqlDbType.NVarChar, 50) {Value = (object)(customerDetailEntity.Contact2) ?? DBNull.Value},
                                                                new SqlParameter("strSuburb", SqlDbType.NVarChar, 50) {Value = (object)(customerDetailEntity.Suburb) ?? DBNull.Value},
                                                                new SqlParameter("strEmailOso", SqlDbType.NVarChar, 250) {Value = (customerDetailEntity.EmailOso == null ? string.Empty :  customerDetailEntity.EmailOso)},
                                                                new SqlParameter("intNAPrintMethod", SqlDbType.Int) {Value = customerDetailEntity.NAPrintMethod},
                                                                new SqlParameter("strDelMethodCode", SqlDbType.NVarChar, 50) {Value = (object)(customerDetailEntity.DelMethodCode) ?? DBNull.Value},
                                                                new SqlParameter("strCustType", SqlDbType.NVarChar, 50) {Value = !string.IsNullOrEmpty(customerDetailEntity.CustomerType) ? (object)(customerDetailEntity.CustomerType) : DBNull.Value},
                                                                new SqlParameter("strMultipleCustName", SqlDbType.NVarChar) {Value = (customerDetailEntity.CustomerChildrens == null ? string.Empty :  customerDetailEntity.CustomerChildrens)},
                                                                new SqlParameter("strOldCust", SqlDbType.NVarChar, 50) {Value = (object)(customerDetailEntity.OldCustNameForCustomerContactTable)??DBNull.Value},
                                                                new SqlParameter("PL_HistoryOn", SqlDbType.Bit) {Value = (object)customerDetailEntity.PL_HistoryOn??DBNull.Value},
                                                                new SqlParameter("PL_HomeCurrencyCode", SqlDbType.NVarChar, 3) {Value = customerDetailEntity.Currency},
                                                                new SqlParameter("CurrentYrStarts", SqlDbType.SmallDateTime) {Value = customerDetailEntity.CurrentYrStarts < Convert.ToDateTime("01/01/1753") ? DBNull.Value : (object) customerDetailEntity.CurrentYrStarts},
                                                                new SqlParameter("strSalesName", SqlDbType.NVarChar, 100) {Value = (object)(customerDetailEntity.SalesName)??DBNull.Value},
                                                                new SqlParameter("uidCenterID", SqlDbType.UniqueIdentifier) {Value = (object)customerDetailEntity.CenterID ?? SqlGuid.Null},
                                                                new SqlParameter("strOldName", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.OldName == null ? string.Empty : customerDetailEntity.OldName)},
                                                                new SqlParameter("strProfitCenters", SqlDbType.NVarChar, 50) {Value = (customerDetailEntity.ProfitCenters == null ? string.Empty : customerDetailEntity.ProfitCenters)},
                                                                new SqlParameter("bitExclCommission", SqlDbType.Bit) {Value = (object)customerDetailEntity.IsExcludeFromCommission??DBNull.Value},
                                                                Common.Helpers.CommonGeneric<CustomerExCustomEntity>.CreateSqlTableTypePara(customerDetailEntity.CustomerExList, customerExCustomEntities, "@tblCustomerEx"),
                                                                Common.Helpers.CommonGeneric<CustomerExCustomEntity>.CreateSqlTableTypePara(customerDetailEntity.CustomerExWTList, customerExCustomEntities, "@tblCustomerExWT"),
                                                                Common.Helpers.CommonGeneric<CustomerLocEntity>.CreateSqlTableTypePara(customerDetailEntity.CustomerLocList, customerLocEntities, "@tblCustomerLoc"),
                                                                Common.Helpers.CommonGeneric<CustomersTEntity>.CreateSqlTableTypePara(customerDetailEntity.CustomersTList, customersEntitytables, "@tblCustomersT"),
                                                                Common.Helpers.CommonGeneric<CustomSalesPersonFEntity>.CreateSqlTableTypePara(customerDetailEntity.FilesList, fileEntities, "@tblCustomerF"),
                                                                paramter1,
                                                                paramter2,
                                                                paramter3,
                                                                Common.Helpers.CommonGeneric<InvCustomerEntity>.CreateSqlTableTypePara(customerDetailEntity.CustomerItemsData, invcustomerEntities, "@tblInvCustomer"),
                                                                new SqlParameter("strField13", SqlDbType.Bit, 100) {Value = (object)customerDetailEntity.Field13??DBNull.Value},
                                                                new SqlParameter("strField14", SqlDbType.Bit, 100) {Value = (object)customerDetailEntity.Field14??DBNull.Value},
                                                                new SqlParameter("strField15", SqlDbType.Bit, 100) {Value = (object)customerDetailEntity.Field15??DBNull.Value},
                                                                new SqlParameter("strField16", SqlDbType.Bit, 100) {Value = (object)customerDetailEntity.Field16??DBNull.Value},
                                                                new SqlParameter("strField17", SqlDbType.Bit, 100) {Value = (object)customerDetailEntity.Field17??DBNull.Value},
                                                                new SqlParameter("strField18", SqlDbType.Bit, 100) {Value = (object)customerDetailEntity.Field18??DBNull.Value},
                                                                new SqlParameter("strFaceBook", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.Facebook == null ? string.Empty :  customerDetailEntity.Facebook)},
                                                                new SqlParameter("strLinkedIn", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.LinkedIn == null ? string.Empty :  customerDetailEntity.LinkedIn)},
                                                                new SqlParameter("strGLNumberAR", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.GLNumberAR == null ? string.Empty :  customerDetailEntity.GLNumberAR)},
                                                                new SqlParameter("strGLNumberDeposit", SqlDbType.NVarChar, 100) {Value = (customerDetailEntity.GLNumberDeposit == null ? string.Empty :  customerDetailEntity.GLNumberDeposit)},
                                                                new SqlParameter("imgPicture", SqlDbType.Image, 100) {Value = DBNull.Value},
                                                                new SqlParameter("blnIsSynctwebstore", SqlDbType.Bit, 100) {Value = customerDetailEntity.IsSynctoWebstore},
                                                                new SqlParameter("strWebstoreEmail", SqlDbType.NVarChar, 250) {Value = customerDetailEntity.IsSynctoWebstore && !string.IsNullOrWhiteSpace(customerDetailEntity.WebstoreEmail) ? (object)customerDetailEntity.WebstoreEmail : DBNull.Value},
                                                                new SqlParameter("strDocPassword", SqlDbType.NVarChar) {Value = (!string.IsNullOrEmpty(customerDetailEntity.DocPassword) ? (object)EncryptionHelper.EncryptString(customerDetailEntity.DocPassword, SystemVariables.PL_EncryptKeyOwnership) : DBNull.Value)},
                                                                new SqlParameter("TPIN", SqlDbType.NVarChar, 10) {Value = (object)(customerDetailEntity.CustTPIN)??DBNull.Value},
                                                                new SqlParameter("TransactionType", SqlDbType.NVarChar, 400) {Value = (object)(customerDetailEntity.TransactionType)??DBNull.Value},
                                                                new SqlParameter("KenyaCustPin", SqlDbType.NVarChar, 10) {Value = (object)(customerDetailEntity.KenyaCustPin)??DBNull.Value}
                                                          }
                                                        );
                    // Flushes pending context changes after the main procedure and before the
                    // history call.
                    _dBContext.Save();
                    // The history call reuses paramter1. Its Value is an iterator, so the invoice
                    // list is enumerated again from the start for this second command.
                    _dBContext.ExecuteWithStoreProcedure("CustomersSaveHistory @tblInvoiceDoc", new[] { paramter1 });

                    #region Authorise Tracking

                    // Save Sales Person Authorize 
                    if (customerDetailEntity.AuthorizeTrackingList != null)
                    {
                        // With a stored connection string AuthorizeTracking uses that connection;
                        // otherwise its parameterless constructor is used, matching this class's
                        // own constructors.
                        AuthorizeTracking authorizeTracking = !string.IsNullOrEmpty(_connectionString) ? new AuthorizeTracking(_connectionString) : new AuthorizeTracking();
                        authorizeTracking.Save("", customerDetailEntity.AuthorizeTrackingList);
                    }

                    #endregion Authorise Tracking

                    #region Account Entries

                    // Save Account Entries of AR Account and Deposit Account changes
                    if (customerDetailEntity.IsAllowControlAccAR)
                    {
                        // An AR adjustment is posted only when the new account number differs from
                        // OldARAcc, the balance is non-zero and IsARAccountChange is set.
                        if (mSysFunctions.GetAccountNumber(customerDetailEntity.AcctARc) != customerDetailEntity.OldARAcc && customerDetailEntity.AcctBal != 0 && customerDetailEntity.IsARAccountChange)
                        {
                            // The journal is dated JourDateAR, uses the home currency with a rate
                            // of 1, and is tagged as a general journal from the Customers source.
                            GLEntry gl = new GLEntry(customerDetailEntity.JourDateAR, SystemVariables.PL_HomeCurrencyCode, 1, false, customerDetailEntity.UserName)
                                             {
                                                 CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                                        BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                                        BankReconType = GLEntry.BankReconTransModuleTypes.General,
                                        CustVendGenInvID = "0",
                                        EntryType = GLEntry.JournalEntryType.aecjet_General,
                                        PayType = GLEntry.JournalEntryPayType.Unclassifed,
                                        Comment = "Customer AR Account Change: " + customerDetailEntity.CustomerName,
                                        Source = "Customers"
                                    };
                            // Both lines carry the absolute balance, and the sign decides which
                            // account takes the true flag. Example: AcctBal -500 posts 500 with
                            // true to the new account and 500 with false to OldARAcc; AcctBal 500
                            // posts 500 with true to OldARAcc and false to the new account. The
                            // two lines always have equal amounts.
                            gl.AddEntry((customerDetailEntity.AcctBal < 0 ? mSysFunctions.GetAccountNumber(customerDetailEntity.AcctARc) : customerDetailEntity.OldARAcc), (customerDetailEntity.AcctBal < 0 ? customerDetailEntity.AcctBal * -1 : customerDetailEntity.AcctBal), true, 
                                                        "Customer AR Account Change: " + customerDetailEntity.CustomerName, 0, 0, "", false, "", 0, false, false, false, "");
                            gl.AddEntry((customerDetailEntity.AcctBal < 0 ? customerDetailEntity.OldARAcc : mSysFunctions.GetAccountNumber(customerDetailEntity.AcctARc)),(customerDetailEntity.AcctBal < 0 ? customerDetailEntity.AcctBal * -1 : customerDetailEntity.AcctBal), false,
                            "Customer AR Account Change: " + customerDetailEntity.CustomerName, 0, 0, "", false, "", 0, false, false, false, "");
                            GLEntryHelperEntity glSummaryEntityClass = new GLEntryHelperEntity();
                            // uCommit writes the journal; its summary goes into a fresh
                            // GLEntryHelperEntity that nothing here reads afterwards.
                            gl.uCommit(glSummaryEntityClass, false);
                        }

                        // The deposit adjustment uses the same three conditions with the deposit
                        // fields and JourDateDeposit.
                        if ((mSysFunctions.GetAccountNumber(customerDetailEntity.AcctDepositc) != customerDetailEntity.OldDeposit) && customerDetailEntity.DepositAccountBalance != 0 && customerDetailEntity.IsDepositAccountChange)
                        {
                            GLEntry gl = new GLEntry(customerDetailEntity.JourDateDeposit, SystemVariables.PL_HomeCurrencyCode, 1, false, customerDetailEntity.UserName);
                            gl.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                            gl.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                            gl.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                            gl.CustVendGenInvID = "0";
                            gl.EntryType = GLEntry.JournalEntryType.aecjet_General;
                            gl.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                            gl.Comment = "Customer Deposit Account Change: " + customerDetailEntity.CustomerName;
                            gl.Source = "Customers";
                            // Same sign rule as the AR journal: DepositAccountBalance -300 gives
                            // the old deposit account 300 with false and the new one 300 with
                            // true; 300 swaps the flags.
                            if (customerDetailEntity.DepositAccountBalance < 0)
                            {
                                gl.AddEntry(customerDetailEntity.OldDeposit, (customerDetailEntity.DepositAccountBalance * -1), false, "Customer Deposit Account Change: " + customerDetailEntity.CustomerName, 0, 0, "", false, "", 0, false,false,false, "");
                                gl.AddEntry(mSysFunctions.GetAccountNumber(customerDetailEntity.AcctDepositc), (customerDetailEntity.DepositAccountBalance * -1), true, "Customer AR Account Change: " + customerDetailEntity.CustomerName, 0, 0, "", false, "", 0, false, false, false, ""); 
                            }
                            else
                            {
                                gl.AddEntry(customerDetailEntity.OldDeposit, customerDetailEntity.DepositAccountBalance, true, "Customer Deposit Account Change: " + customerDetailEntity.CustomerName, 0,0, "", false, "", 0,false, false,false,"");
                                gl.AddEntry(mSysFunctions.GetAccountNumber(customerDetailEntity.AcctDepositc), customerDetailEntity.DepositAccountBalance, false, "Customer AR Account Change: " + customerDetailEntity.CustomerName, 0, 0, "", false, "", 0, false,false,false, "");
                            }
                            GLEntryHelperEntity glSummaryEntityClass = new GLEntryHelperEntity();
                            gl.uCommit(glSummaryEntityClass, false);
                        }
                    }

                    #endregion Account Entries

                    #region Update Numbers Of Account Detail Changes

                    // Counts customers on the new AR and deposit accounts (price) and on the old
                    // ones (pricenot) through GetCountOfCustomersByAccount; each tuple holds the
                    // AR count first and the deposit count second.
                    var price = GetCountOfCustomersByAccount(customerDetailEntity.AcctARc, customerDetailEntity.AcctDepositc);
                    var pricenot = GetCountOfCustomersByAccount(customerDetailEntity.OldARAcc, customerDetailEntity.OldDeposit);
                    // The flag procedure receives both pairs of counts with the account numbers;
                    // null account numbers are sent as empty strings.
                    _dBContext.ProcedureName = "UpdateAccountsFlagsARDeposit";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ARAccCntTrue", price.Item1);
                    _dBContext.AddParameters("DepositAccCntTrue", price.Item2);
                    _dBContext.AddParameters("NewARAccount", customerDetailEntity.AcctARc == null ? string.Empty : customerDetailEntity.AcctARc);
                    _dBContext.AddParameters("NewDepositAccount", customerDetailEntity.AcctDepositc == null ? string.Empty : customerDetailEntity.AcctDepositc);
                    _dBContext.AddParameters("ARAccCntFalse", pricenot.Item1);
                    _dBContext.AddParameters("DepositAccCntFalse", pricenot.Item2);
                    _dBContext.AddParameters("OldARAccount", (customerDetailEntity.OldARAcc == null ? string.Empty : customerDetailEntity.OldARAcc));
                    _dBContext.AddParameters("OldDepositAccount", (customerDetailEntity.OldDeposit == null ? string.Empty : customerDetailEntity.OldDeposit));
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    #endregion Update Numbers Of Account Detail Changes

                    #region Kenya Tax Integration
                    // Send Customer details to KRA
                    var helper = new KenyaTaxHelper();
                    // The customer is sent to the tax authority only when ESD is enabled, the ESD
                    // country is Kenya, and the loaded settings have KenyaConfigurationType 2. In
                    // every other case the call is skipped without error.
                    if (customerDetailEntity.IsESDEnabled)
                    {
                        if (customerDetailEntity.ESDCountry == CountryTeleCodesEnum.Kenya.ToString() && helper != null && helper.kenyaESDSettings != null && helper.kenyaESDSettings.KenyaConfigurationType == 2)
                        {
                            // The request uses the customer name as both number and name, joins
                            // the street lines and city with single spaces, and fills the
                            // registrant and modifier fields with the fixed text "Admin".
                            var request = new KenyaSendCustomerRequestEntity();
                            request.custNo = customerDetailEntity.CustomerName;
                            request.custNm = customerDetailEntity.CustomerName;
                            request.custTin = customerDetailEntity.KenyaCustPin;
                            request.adrs = customerDetailEntity.Street1 + " " + customerDetailEntity.Street2 + " " + customerDetailEntity.City;
                            request.telNo = customerDetailEntity.Phone;
                            request.email = customerDetailEntity.Email;
                            request.faxNo = customerDetailEntity.Fax;
                            request.useYn = "Y";
                            request.remark = "Admin";
                            request.regrNm = "Admin";
                            request.regrId = "Admin";
                            request.modrNm = "Admin";
                            request.modrId = "Admin";

                            try
                            {
                                // A failure here leaves the scope before Complete, so work
                                // enlisted in the ambient transaction, such as the customer save
                                // above, is rolled back.
                                helper.KenyaSendCustomerDetails(request);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                    }
                    #endregion Kenya Intergration

                    // Complete is reached only when every step above succeeded; disposing the
                    // scope then commits the ambient transaction.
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
        /// Inserts or updates a customer from a mobile payload, matched on OldName, then rebuilds
        /// its tax exemptions, withholding exemptions, locations, contacts, trading times and sales
        /// link. A rename works by matching OldName and writing Name.
        /// </summary>
        public string SaveCustomerDetailsForMobileApps(Entities.CommonEntity.Customer CustomerData) {
            try
            {
                using (var ts = new TransactionScope())
                {


                    // When no customer is named OldName, a new customer is inserted under Name;
                    // otherwise the existing row is updated.
                    if (!_dBContext.Repository<tblCustomer>().Table().Any(c => c.strCustName == CustomerData.OldName))
                    {
                        // Insert-only defaults: dteSince and dteUpdated get the current UTC time,
                        // strParentCust and strNotes are empty, a missing credit limit expiry
                        // becomes seven days from now, and an empty DelMethodCode is stored as
                        // null.
                        var model = new tblCustomer
                        {
                            strCustName = CustomerData.Name,
                            strCustDesc = CustomerData.Description,
                            strContact = CustomerData.Contact,
                            strContact2 = CustomerData.Contact2,
                            strStreet1 = CustomerData.Street1,
                            strStreet2 = CustomerData.Street2,
                            strSuburb = CustomerData.Suburb,
                            strCity = CustomerData.City,
                            strProvince = CustomerData.Province,
                            strPostal = CustomerData.Postal,
                            strCountry = CustomerData.Country,
                            strVAT = CustomerData.VAT,
                            strCK = CustomerData.CK,
                            strWebsite = CustomerData.Website,
                            strPhone = CustomerData.Phone,
                            strCellPhone = CustomerData.CellPhone,
                            strFax = CustomerData.Fax,
                            strFaceBook = CustomerData.Facebook,
                            strLinkedIn = CustomerData.LinkedIn,
                            strCustTPIN = CustomerData.CustTPIN,
                            strKenyaCustPin = CustomerData.KenyaCustPin,
                            strEmail = CustomerData.Email,
                            strEmailInv = CustomerData.EmailInv,
                            strEmailOso = CustomerData.EmailOso,
                            strEmailStat = CustomerData.EmailStat,
                            intNAPrintMethod = CustomerData.NAPrintMethod,
                            dteSince = DateTime.UtcNow,
                            bitInactive = CustomerData.IsInactive,
                            strParentCust = string.Empty,
                            strField1 = CustomerData.Field1,
                            strField2 = CustomerData.Field2,
                            strField3 = CustomerData.Field3,
                            strField4 = CustomerData.Field4,
                            strField5 = CustomerData.Field5,
                            strField6 = CustomerData.Field6,
                            strField7 = CustomerData.Field7,
                            strField8 = CustomerData.Field8,
                            strField9 = CustomerData.Field9,
                            strField10 = CustomerData.Field10,
                            strField11 = CustomerData.Field11,
                            strField12 = CustomerData.Field12,
                            strField13 = CustomerData.Field13,
                            strField14 = CustomerData.Field14,
                            strField15 = CustomerData.Field15,
                            strField16 = CustomerData.Field16,
                            strField17 = CustomerData.Field17,
                            strField18 = CustomerData.Field18,
                            strTaxCode = CustomerData.TaxCode,
                            strNotes = string.Empty,
                            strPricelist = CustomerData.Pricelist,
                            decIntRate = CustomerData.IntRate,
                            strTerm = CustomerData.Term,
                            intDept = CustomerData.Department,
                            strCurrency = CustomerData.Currency,
                            intDelMethod = CustomerData.DistributionMethod,
                            bitCreditCtrl = CustomerData.IsCreditCtrl,
                            decCreditLimit = CustomerData.CreditLimit,
                            bitCreditHold = CustomerData.IsCreditHold,
                            dteUpdated = DateTime.UtcNow,
                            strTenderType = CustomerData.TenderType,
                            strDelMethodCode = string.IsNullOrEmpty(CustomerData.DelMethodCode) ? null : CustomerData.DelMethodCode,
                            strCustCategory = CustomerData.Category,
                            strCountryCode = CustomerData.CountryCode,
                            decCreditLimitOverride = CustomerData.CreditLimitOverride,
                            dteCreditLimitExpiryDate = CustomerData.CreditLimitExpiryDate ?? DateTime.UtcNow.AddDays(7),
                            intPartialBackorders = CustomerData.PartialBackorders,
                            bitWithholdTax = CustomerData.IsWithholdTax,
                            strWithholdTaxCode = CustomerData.WithholdTaxCode,
                            strINVFormDocName = CustomerData.INVFormDocName,
                            strORDFormDocName = CustomerData.ORDFormDocName,
                            bitMatrixType = CustomerData.IsMatrixTypeChecked,
                            decTradeDiscPerc = CustomerData.TradeDiscPerc,
                            strMatrixType = CustomerData.MatrixType,
                            strValueBased = CustomerData.ValueBased,
                            bitInvWorkflowNew = CustomerData.IsInvWorkflowNew,
                            bitInvWorkflowDA = CustomerData.IsInvWorkflowDA,
                            bitInvWorkflowSO = CustomerData.IsInvWorkflowSO,
                            strRSTTerminalSync = CustomerData.RSTTerminalSync,
                            bitExclCommission = CustomerData.IsExcludeFromCommission
                        };


                        // The new row is saved at once, before the child rows keyed by customer
                        // name are rebuilt.
                        _dBContext.Repository<tblCustomer>().Insert(model);
                        _dBContext.Save();
                    }
                    else
                    {
                        // The row found by OldName is renamed to Name and overwritten field by
                        // field; bitExclCommission and strParentCust are not touched in this
                        // branch.
                        var model = _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(c => c.strCustName == CustomerData.OldName);
                        model.strCustName = CustomerData.Name;
                        model.strCustDesc = CustomerData.Description;
                        model.strContact = CustomerData.Contact;
                        model.strContact2 = CustomerData.Contact2;
                        model.strStreet1 = CustomerData.Street1;
                        model.strStreet2 = CustomerData.Street2;
                        model.strSuburb = CustomerData.Suburb;
                        model.strCity = CustomerData.City;
                        model.strProvince = CustomerData.Province;
                        model.strPostal = CustomerData.Postal;
                        model.strCountry = CustomerData.Country;
                        model.strVAT = CustomerData.VAT;
                        model.strCK = CustomerData.CK;
                        model.strWebsite = CustomerData.Website;
                        model.strPhone = CustomerData.Phone;
                        model.strCellPhone = CustomerData.CellPhone;
                        model.strFax = CustomerData.Fax;
                        model.strFaceBook = CustomerData.Facebook;
                        model.strLinkedIn = CustomerData.LinkedIn;
                        model.strCustTPIN = CustomerData.CustTPIN;
                        model.strKenyaCustPin = CustomerData.KenyaCustPin;
                        model.strEmail = CustomerData.Email;
                        model.strEmailInv = CustomerData.EmailInv;
                        model.strEmailOso = CustomerData.EmailOso;
                        model.strEmailStat = CustomerData.EmailStat;
                        model.intNAPrintMethod = CustomerData.NAPrintMethod;
                        // The update takes Since from the payload, whereas the insert uses the
                        // current time.
                        model.dteSince = CustomerData.Since;
                        model.bitInactive = CustomerData.IsInactive;
                        model.strField1 = CustomerData.Field1;
                        model.strField2 = CustomerData.Field2;
                        model.strField3 = CustomerData.Field3;
                        model.strField4 = CustomerData.Field4;
                        model.strField5 = CustomerData.Field5;
                        model.strField6 = CustomerData.Field6;
                        model.strField7 = CustomerData.Field7;
                        model.strField8 = CustomerData.Field8;
                        model.strField9 = CustomerData.Field9;
                        model.strField10 = CustomerData.Field10;
                        model.strField11 = CustomerData.Field11;
                        model.strField12 = CustomerData.Field12;
                        model.strField13 = CustomerData.Field13;
                        model.strField14 = CustomerData.Field14;
                        model.strField15 = CustomerData.Field15;
                        model.strField16 = CustomerData.Field16;
                        model.strField17 = CustomerData.Field17;
                        model.strField18 = CustomerData.Field18;
                        model.strTaxCode = CustomerData.TaxCode;
                        model.strNotes = string.Empty;
                        model.strPricelist = CustomerData.Pricelist;
                        model.decIntRate = CustomerData.IntRate;
                        model.strTerm = CustomerData.Term;
                        model.intDept = CustomerData.Department;
                        model.strCurrency = CustomerData.Currency;
                        model.intDelMethod = CustomerData.DistributionMethod;
                        model.bitCreditCtrl = CustomerData.IsCreditCtrl;
                        model.decCreditLimit = CustomerData.CreditLimit;
                        model.bitCreditHold = CustomerData.IsCreditHold;
                        model.dteUpdated = DateTime.UtcNow;
                        model.strTenderType = CustomerData.TenderType;
                        // Here an empty DelMethodCode is stored as given; only the insert branch
                        // turns it into null.
                        model.strDelMethodCode = CustomerData.DelMethodCode;
                        model.strCustCategory = CustomerData.Category;
                        model.strCountryCode = CustomerData.CountryCode;
                        model.decCreditLimitOverride = CustomerData.CreditLimitOverride;
                        // The cast requires CreditLimitExpiryDate to have a value; a null throws
                        // InvalidOperationException, which the general catch logs and rethrows.
                        model.dteCreditLimitExpiryDate = (DateTime)CustomerData.CreditLimitExpiryDate;
                        model.intPartialBackorders = CustomerData.PartialBackorders;
                        model.bitWithholdTax = CustomerData.IsWithholdTax;
                        model.strWithholdTaxCode = CustomerData.WithholdTaxCode;
                        model.strINVFormDocName = CustomerData.INVFormDocName;
                        model.strORDFormDocName = CustomerData.ORDFormDocName;
                        model.bitMatrixType = CustomerData.IsMatrixTypeChecked;
                        model.decTradeDiscPerc = CustomerData.TradeDiscPerc;
                        model.strMatrixType = CustomerData.MatrixType;
                        model.strValueBased = CustomerData.ValueBased;
                        model.bitInvWorkflowNew = CustomerData.IsInvWorkflowNew;
                        model.bitInvWorkflowDA = CustomerData.IsInvWorkflowDA;
                        model.bitInvWorkflowSO = CustomerData.IsInvWorkflowSO;
                        model.strRSTTerminalSync = CustomerData.RSTTerminalSync;
                        _dBContext.Repository<tblCustomer>().Update(model);
                        _dBContext.Save();
                    }
                    // Child rows are removed under the old name and rebuilt under the new one.
                    // Example: OldName "C001" and Name "C002" delete C001's exemptions, contacts,
                    // locations and sales rows, then insert the payload's rows for C002.
                    _dBContext.Repository<tblCustomerEx>().Delete(c => c.strCustName == CustomerData.OldName);
                    _dBContext.Repository<tblCustomerExWT>().Delete(c => c.strCustName == CustomerData.OldName);
                    _dBContext.Repository<tblCustomerContact>().Delete(c => c.strCustName == CustomerData.OldName);
                    _dBContext.Repository<tblCustomerLoc>().Delete(c => c.strCustName == CustomerData.OldName);
                    _dBContext.Repository<tblCustomerSale>().Delete(c => c.strCustName == CustomerData.OldName);
                    // This Save writes the deletions before the inserts start, all inside the same
                    // scope.
                    _dBContext.Save();
                    // Each exemption name becomes one tblCustomerEx row; a null or empty list
                    // leaves the customer with none after the delete above.
                    if (CustomerData.TaxExemptions != null && CustomerData.TaxExemptions.Count() > 0)
                    {
                        foreach (var te in CustomerData.TaxExemptions)
                        {
                            _dBContext.Repository<tblCustomerEx>().Insert(new tblCustomerEx
                            {
                                strCustName = CustomerData.Name,
                                strTaxName = te
                            });
                        }
                    }
                    // Withholding exemptions follow the same rule into tblCustomerExWT.
                    if (CustomerData.TaxWTExemptions != null && CustomerData.TaxWTExemptions.Count() > 0)
                    {
                        foreach (var te in CustomerData.TaxWTExemptions)
                        {
                            _dBContext.Repository<tblCustomerExWT>().Insert(new tblCustomerExWT
                            {
                                strCustName = CustomerData.Name,
                                strTaxName = te
                            });
                        }
                    }
                    // Each location is stamped with the new customer name and sent through
                    // InsertUpdateShippingLocation, whose nested scope joins this transaction.
                    if (CustomerData.ShippingLocations != null && CustomerData.ShippingLocations.Count() > 0)
                    {
                        foreach (var te in CustomerData.ShippingLocations)
                        {
                            te.CustomerName = CustomerData.Name;
                            InsertUpdateShippingLocation(te);
                        }
                    }
                    // Contacts follow the same route through InsertUpdateCustomerContacts, each
                    // stamped with the new name first.
                    if (CustomerData.Contacts != null && CustomerData.Contacts.Count() > 0)
                    {
                        foreach (var te in CustomerData.Contacts)
                        {
                            te.CustomerName= CustomerData.Name;
                            InsertUpdateCustomerContacts(te);
                        }
                    }
                    if (CustomerData.TradingTimes != null && CustomerData.TradingTimes.Count() > 0)
                    {
                        // The Select sets CustName on each entity as a side effect; ToList forces
                        // it to run before the list is handed on.
                        List<CustomerTradingTimesEntity> customerTradingTimesEntities = CustomerData.TradingTimes.Select(c => { c.CustName = CustomerData.Name; return c; }).ToList();
                        // The trading-times service is created with its parameterless constructor,
                        // so it does not receive this instance's connection string.
                        CustomerTradingTimesService customerTradingTimesService = new CustomerTradingTimesService();
                        // Existing trading times are removed under OldName and the new set added,
                        // but only when the payload carries trading times.
                        customerTradingTimesService.DeleteCustomerTradingTimes(CustomerData.OldName);
                        customerTradingTimesService.AddCustomerTradingTimes(customerTradingTimesEntities);
                    }
                    // One tblCustomerSale row is added when a sales name is given; the earlier
                    // delete has already removed the old link.
                    if(!string.IsNullOrEmpty(CustomerData.SalesName))
                    {
                        _dBContext.Repository<tblCustomerSale>().Insert(new tblCustomerSale
                        {
                            strCustName = CustomerData.Name,
                            strSalesName = CustomerData.SalesName
                        });
                    }
                    // This Save writes the queued inserts; Complete then lets the scope commit
                    // everything from the customer row onward.
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // Each entity's state line and each property error are appended both to the API
                // error log and to a second fixed file.
                foreach (var validationErrors in dbEx.EntityValidationErrors)
                {
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(GenerateAPIErrorLogPath(), true))
                    {
                        writer.WriteLine(string.Format("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:", validationErrors.Entry.Entity.GetType().Name, validationErrors.Entry.State));
                    }
                    System.IO.File.AppendAllText(@"D:\test.txt", string.Format("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:", validationErrors.Entry.Entity.GetType().Name, validationErrors.Entry.State));
                    foreach (var validationError in validationErrors.ValidationErrors)
                    {
                        using (System.IO.StreamWriter writer = new System.IO.StreamWriter(GenerateAPIErrorLogPath(), true))
                        {
                            writer.WriteLine(string.Format("- Property: \"{0}\", Error: \"{1}\"",  validationError.PropertyName, validationError.ErrorMessage));
                        }
                        System.IO.File.AppendAllText(@"D:\test.txt", string.Format("- Property: \"{0}\", Error: \"{1}\"", validationError.PropertyName, validationError.ErrorMessage));
                    }
                }
                // throw without an operand rethrows the validation exception with its original
                // stack trace.
                throw;
            }
            catch (Exception ex)
            {
                // Other failures log the message and the full inner exception text before
                // rethrowing; the scope was left without Complete, so enlisted work is rolled
                // back.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(GenerateAPIErrorLogPath(), true))
                {
                    writer.WriteLine(ex.Message + ">>" + (ex.InnerException != null ? ex.InnerException.ToString() : ""));
                }
                throw ex;
            }
        }

        //CreateSqlDataRecords Call For Customer
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocList(List<InvoiceDocEntity> InvoiceDocList)
        {
            // The metadata order must match the InvoiceDocType column order, because table-valued
            // parameter rows are bound by position; the Set calls below use the same indices, 0 to
            // 72.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("strInvDocID", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("lngInvTrackID", SqlDbType.BigInt),
                                                    new SqlMetaData("lngJourID", SqlDbType.BigInt),
                                                    new SqlMetaData("dteSystemDate", SqlDbType.SmallDateTime),
                                                    new SqlMetaData("dteJournalDate", SqlDbType.SmallDateTime),
                                                    new SqlMetaData("dteRequired", SqlDbType.SmallDateTime),
                                                    new SqlMetaData("strUserName", SqlDbType.NVarChar, 20),
                                                    new SqlMetaData("strCustName", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strSoldTo", SqlDbType.NVarChar, 500),
                                                    new SqlMetaData("strShipTo", SqlDbType.NVarChar, 500),
                                                    new SqlMetaData("strReference", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("decSubTotal", SqlDbType.Money),
                                                    new SqlMetaData("decVAT", SqlDbType.Money),
                                                    new SqlMetaData("decTotal", SqlDbType.Money),
                                                    new SqlMetaData("bitFromSO", SqlDbType.Bit),
                                                    new SqlMetaData("strOrdDocID", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("bitHistoryTrans", SqlDbType.Bit),
                                                    new SqlMetaData("strNotes", SqlDbType.NVarChar, -1),
                                                    new SqlMetaData("bitPrinted", SqlDbType.Bit),
                                                    new SqlMetaData("bitEmailed", SqlDbType.Bit),
                                                    new SqlMetaData("intPaidBy", SqlDbType.Int),
                                                    new SqlMetaData("intAccount", SqlDbType.NVarChar, 30),
                                                    new SqlMetaData("strSalesName", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strAddInfo", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("bitReserved", SqlDbType.Bit),
                                                    new SqlMetaData("strCurrency", SqlDbType.NVarChar, 3),
                                                    new SqlMetaData("bitIsForeign", SqlDbType.Bit),
                                                    new SqlMetaData("decSubTotalF", SqlDbType.Money),
                                                    new SqlMetaData("decVATF", SqlDbType.Money),
                                                    new SqlMetaData("decTotalF", SqlDbType.Money),
                                                    new SqlMetaData("decExchange", SqlDbType.Decimal, 18, 6),
                                                    new SqlMetaData("strTerm", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("intDept", SqlDbType.Int),
                                                    new SqlMetaData("strField1", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField2", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField3", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField4", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField5", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField6", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField7", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField8", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField9", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField10", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField11", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strField12", SqlDbType.NVarChar, 100),
                                                    new SqlMetaData("strSubFormated", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strVATFormatted", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strTotFormatted", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("dteField13", SqlDbType.DateTime),
                                                    new SqlMetaData("dteField14", SqlDbType.DateTime),
                                                    new SqlMetaData("decDiscPerc", SqlDbType.Money),
                                                    new SqlMetaData("decDiscAmt", SqlDbType.Money),
                                                    new SqlMetaData("decDiscAmtF", SqlDbType.Money),
                                                    new SqlMetaData("strDiscFormatted", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strOrdFQDocID", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strStatusTypeCode", SqlDbType.NVarChar, 20),
                                                    new SqlMetaData("strCNReasonCode", SqlDbType.NVarChar, 20),
                                                    new SqlMetaData("bitBookmark", SqlDbType.Bit),
                                                    new SqlMetaData("dteSystemDateTime", SqlDbType.DateTime),
                                                    new SqlMetaData("strPaidBy", SqlDbType.NVarChar, 20),
                                                    new SqlMetaData("intSentDoc", SqlDbType.Int),
                                                    new SqlMetaData("strVAT", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strDelMethodCode", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("decTotalWeight", SqlDbType.Money),
                                                    new SqlMetaData("decTotalVolWeight", SqlDbType.Money),
                                                    new SqlMetaData("decDeliveryCost", SqlDbType.Money),
                                                    new SqlMetaData("decDeliveryCostF", SqlDbType.Money),
                                                    new SqlMetaData("strDeliveryCostFormatted", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("bitShipmentsAuditTrail", SqlDbType.Bit),
                                                    new SqlMetaData("intRevisionNumber", SqlDbType.Int),
                                                    new SqlMetaData("strStoreNumber", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("strEDI", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("bitIsFromWorkshop", SqlDbType.Bit));

            // One SqlDataRecord is refilled and yielded for each invoice, so every field is
            // overwritten on each pass. The iterator runs lazily, when the parameter is sent.
            foreach (InvoiceDocEntity line in InvoiceDocList)
            {
                lineRow.SetSqlString(0, line.InvDocID);
                // InvTrackID and JourID are converted to Int64 for the BigInt columns.
                lineRow.SetSqlInt64(1, Convert.ToInt64(line.InvTrackID));
                lineRow.SetSqlInt64(2, Convert.ToInt64(line.JourID));
                lineRow.SetSqlDateTime(3, line.SystemDate);
                lineRow.SetSqlDateTime(4, line.JournalDate);
                lineRow.SetSqlDateTime(5, line.Required);
                lineRow.SetSqlString(6, line.UserName);
                lineRow.SetSqlString(7, line.CustName);
                lineRow.SetSqlString(8, line.SoldTo);
                lineRow.SetSqlString(9, line.ShipTo);
                lineRow.SetSqlString(10, line.Reference);
                lineRow.SetSqlMoney(11, line.SubTotal);
                lineRow.SetSqlMoney(12, line.VAT);
                lineRow.SetSqlMoney(13, line.Total);
                lineRow.SetSqlBoolean(14, line.FromSO);
                lineRow.SetSqlString(15, line.OrdDocID);
                lineRow.SetSqlBoolean(16, line.HistoryTrans);
                lineRow.SetSqlString(17, line.Notes);
                lineRow.SetSqlBoolean(18, line.Printed);
                lineRow.SetSqlBoolean(19, line.Emailed);
                lineRow.SetSqlInt32(20, line.PaidBy);
                lineRow.SetSqlString(21, line.Account);
                lineRow.SetSqlString(22, line.SalesName);
                lineRow.SetSqlString(23, line.AddInfo);
                lineRow.SetSqlBoolean(24, line.Reserved);
                lineRow.SetSqlString(25, line.Currency);
                lineRow.SetSqlBoolean(26, line.IsForeign);
                lineRow.SetSqlMoney(27, line.SubTotalF);
                lineRow.SetSqlMoney(28, line.VATF);
                lineRow.SetSqlMoney(29, line.TotalF);
                lineRow.SetSqlDecimal(30, line.Exchange);
                lineRow.SetSqlString(31, line.Term);
                // A missing department is written as SQL NULL.
                lineRow.SetSqlInt32(32, line.Dept.HasValue ? Convert.ToInt32(line.Dept) : SqlInt32.Null);
                lineRow.SetSqlString(33, line.Field1);
                lineRow.SetSqlString(34, line.Field2);
                lineRow.SetSqlString(35, line.Field3);
                lineRow.SetSqlString(36, line.Field4);
                lineRow.SetSqlString(37, line.Field5);
                lineRow.SetSqlString(38, line.Field6);
                lineRow.SetSqlString(39, line.Field7);
                lineRow.SetSqlString(40, line.Field8);
                lineRow.SetSqlString(41, line.Field9);
                lineRow.SetSqlString(42, line.Field10);
                lineRow.SetSqlString(43, line.Field11);
                lineRow.SetSqlString(44, line.Field12);
                lineRow.SetSqlString(45, line.SubFormated);
                lineRow.SetSqlString(46, line.VATFormatted);
                lineRow.SetSqlString(47, line.TotFormatted);
                lineRow.SetSqlDateTime(48, line.Field13);
                lineRow.SetSqlDateTime(49, line.Field14);
                lineRow.SetSqlMoney(50, line.DiscPerc);
                lineRow.SetSqlMoney(51, line.DiscAmt);
                lineRow.SetSqlMoney(52, line.DiscAmtF);
                lineRow.SetSqlString(53, line.DiscFormatted);
                lineRow.SetSqlString(54, line.OrdFQDocID);
                lineRow.SetSqlString(55, line.StatusTypeCode);
                lineRow.SetSqlString(56, line.CNReasonCode);
                lineRow.SetSqlBoolean(57, line.Bookmark);
                // System date-times earlier than the SQL datetime minimum, for example an unset
                // DateTime, are raised to that minimum instead of being sent.
                var nn = (line.SystemDateTime < Convert.ToDateTime("01/01/1753") ? Convert.ToDateTime("01/01/1753") : line.SystemDateTime);
                lineRow.SetSqlDateTime(58, nn);
                lineRow.SetSqlString(59, line.PaidByText);
                lineRow.SetSqlInt32(60, line.SentDoc);
                lineRow.SetSqlString(61, line.VATText);
                lineRow.SetSqlString(62, line.DelMethodCode);
                lineRow.SetSqlMoney(63, line.TotalWeight);
                lineRow.SetSqlMoney(64, line.TotalVolWeight);
                lineRow.SetSqlMoney(65, line.DeliveryCost);
                lineRow.SetSqlMoney(66, line.DeliveryCostF);
                lineRow.SetSqlString(67, line.DeliveryCostFormatted);
                lineRow.SetSqlBoolean(68, line.ShipmentsAuditTrail);
                // The last four columns are not taken from the entity: three are sent as NULL and
                // bitIsFromWorkshop is always false.
                lineRow.SetSqlInt32(69, System.Data.SqlTypes.SqlInt32.Null);
                lineRow.SetSqlString(70, System.Data.SqlTypes.SqlString.Null);
                lineRow.SetSqlString(71, System.Data.SqlTypes.SqlString.Null);
                lineRow.SetSqlBoolean(72, false);
                yield return lineRow;
            }
        }

        //CreateSqlDataRecords Call For Customer
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionsList(List<CustomerTransactionEntity> customerTransactionsList)
        {
            // Column order matches CustomerTransactionTableType, and the record is reused for each
            // transaction as in the invoice iterator.
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData("CustTrID", SqlDbType.BigInt),
                                                    new SqlMetaData("CustName", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("SystemDate", SqlDbType.DateTime),
                                                    new SqlMetaData("JournalDate", SqlDbType.DateTime),
                                                    new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                                                    new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("InvDepNumber", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("SoNumber", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("TransType", SqlDbType.TinyInt),
                                                    new SqlMetaData("InvAmount", SqlDbType.Money),
                                                    new SqlMetaData("InvAmountF", SqlDbType.Money),
                                                    new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                                                    new SqlMetaData("IsForeign", SqlDbType.Bit),
                                                    new SqlMetaData("Exchange", SqlDbType.Decimal, 18, 6),
                                                    new SqlMetaData("IsDocReRated", SqlDbType.Bit),
                                                    new SqlMetaData("ReRated", SqlDbType.DateTime),
                                                    new SqlMetaData("ReRateCumltveValue", SqlDbType.Money),
                                                    new SqlMetaData("bitSettled", SqlDbType.Bit),
                                                    new SqlMetaData("DiscAvail", SqlDbType.Money),
                                                    new SqlMetaData("DiscAvailF", SqlDbType.Money),
                                                    new SqlMetaData("DiscExpires", SqlDbType.DateTime),
                                                    new SqlMetaData("DueDate", SqlDbType.DateTime),
                                                    new SqlMetaData("JEDocID", SqlDbType.NVarChar, 50),
                                                    new SqlMetaData("OrdDocID", SqlDbType.NVarChar, 50));
            foreach (CustomerTransactionEntity line in customerTransactionsList)
            {
                fileRow.SetSqlInt64(0, line.CustTrID);
                fileRow.SetSqlString(1, line.CustName);
                fileRow.SetSqlDateTime(2, line.SystemDate);
                fileRow.SetSqlDateTime(3, line.JournalDate);
                fileRow.SetSqlString(4, line.UserName);
                fileRow.SetSqlString(5, line.InvDocID);
                fileRow.SetSqlString(6, line.InvDepNumber);
                fileRow.SetSqlString(7, line.SoNumber);
                // TransType goes into a TinyInt column; Convert.ToByte throws OverflowException
                // for values outside 0 to 255.
                fileRow.SetSqlByte(8, Convert.ToByte(line.TransType));
                fileRow.SetSqlMoney(9, line.InvAmount);
                fileRow.SetSqlMoney(10, line.InvAmountF);
                fileRow.SetSqlString(11, line.Currency);
                fileRow.SetSqlBoolean(12, line.IsForeign);
                fileRow.SetSqlDecimal(13, line.Exchange);
                fileRow.SetSqlBoolean(14, line.IsDocReRated);
                // A missing re-rate date is sent as SQL NULL.
                fileRow.SetSqlDateTime(15, line.ReRated.HasValue ? line.ReRated.GetValueOrDefault() : SqlDateTime.Null);
                fileRow.SetSqlMoney(16, line.ReRateCumltveValue);
                fileRow.SetSqlBoolean(17, line.IsSettled);
                fileRow.SetSqlMoney(18, line.DiscAvail);
                fileRow.SetSqlMoney(19, line.DiscAvailF);
                fileRow.SetSqlDateTime(20, line.DiscExpires);
                fileRow.SetSqlDateTime(21, line.DueDate);
                fileRow.SetSqlString(22, line.JEDocID);
                fileRow.SetSqlString(23, line.OrdDocID);
                yield return fileRow;
            }
        }

        //CreateSqlDataRecords Call For Customer
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionsDTList(List<CustomerTransactionDTEntity> customerTransactionsDTList)
        {
            // Twelve columns in the order of CustomerTransactionDTTableType, filled by index
            // below.
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData("ID", SqlDbType.BigInt),
                                                    new SqlMetaData("JournalDate", SqlDbType.SmallDateTime),
                                                    new SqlMetaData("CustTrID", SqlDbType.BigInt),
                                                    new SqlMetaData("CustPayID", SqlDbType.BigInt),
                                                    new SqlMetaData("Amount", SqlDbType.Money),
                                                    new SqlMetaData("TransType", SqlDbType.TinyInt),
                                                    new SqlMetaData("AmtOwingAtTime", SqlDbType.Money),
                                                    new SqlMetaData("IsReversed", SqlDbType.Bit),
                                                    new SqlMetaData("IntDate", SqlDbType.SmallDateTime),
                                                    new SqlMetaData("AmountF", SqlDbType.Money),
                                                    new SqlMetaData("AmtOwingAtTimeF", SqlDbType.Money),
                                                    new SqlMetaData("IsForeign", SqlDbType.Bit));

            foreach (CustomerTransactionDTEntity line in customerTransactionsDTList)
            {
                fileRow.SetSqlInt64(0, line.ID);
                fileRow.SetSqlDateTime(1, line.JournalDate);
                // The nullable ids and IntDate use SetDBNull when empty; every other field is
                // always written.
                if (line.CustTrID.HasValue) fileRow.SetSqlInt64(2, line.CustTrID.GetValueOrDefault()); else fileRow.SetDBNull(2);
                if (line.CustPayID.HasValue) fileRow.SetSqlInt64(3, line.CustPayID.GetValueOrDefault()); else fileRow.SetDBNull(3);
                fileRow.SetSqlMoney(4, line.Amount);
                // As in the transaction iterator, TransType must fit in a byte.
                fileRow.SetSqlByte(5, Convert.ToByte(line.TransType));
                fileRow.SetSqlMoney(6, line.AmtOwingAtTime);
                fileRow.SetSqlBoolean(7, line.Reversed);
                if (line.IntDate.HasValue) fileRow.SetSqlDateTime(8, Convert.ToDateTime(line.IntDate)); else fileRow.SetDBNull(8);
                fileRow.SetSqlMoney(9, line.AmountF);
                fileRow.SetSqlMoney(10, line.AmtOwingAtTimeF);
                fileRow.SetSqlBoolean(11, line.IsForeign);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Get Customer Transaction ID
        /// </summary>
        /// <param name="CustomerName"></param>
        public int GetCustTransationID(string CustomerName)
        {
            try
            {
                // Counts the customer's rows in tblCustTran; the Select before Count does not
                // change the number.
                return _dBContext.Repository<tblCustTran>().Table().Where(a => a.strCustName == CustomerName)
                    .Select(a => a.lngCustTrID).Count();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Customer Centres
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public CustomerCenterEntity GetCustomeCenters(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerCenters";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                // FirstOrDefault returns null when the procedure returns no row.
                return _dBContext.ExecWithStoreProcedure<CustomerCenterEntity>(
                        _dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()
                    ).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Exclude Customer From Commission
        /// </summary>
        /// <param name="customerName"></param>
        /// <param name="isExcludeFromCommission"></param>
        /// <returns></returns>
        public string ExcludeCustomerFromCommission(string customerName, bool isExcludeFromCommission)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ExcludeCustomerFromCommission";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CustomerName", customerName ?? "");
                    // isExcludeFromCommission is a bool, so boxing never gives null and the value
                    // is always sent.
                    _dBContext.AddParameters("IsExclCommission", (object)isExcludeFromCommission ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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
        /// Gets all Customers with the same name as specified
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public int GetCustomersCount(string customerName)
        {
            try
            {
                // Counts exact-name matches; any value above 0 means the name already exists.
                return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete Customer Item
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public bool DeleteCustomerItem(long itemId)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    bool result = false;
                    // GetByID checks existence first, so an unknown id returns false without a
                    // delete; Complete is called in both cases.
                    if (_dBContext.Repository<tblInvCustomer>().GetByID(itemId) != null)
                    {
                       
                        _dBContext.Repository<tblInvCustomer>().Delete(itemId);
                        result = true;
                        _dBContext.Save();
                    }
                    ts.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Get Customers Import Items
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public IEnumerable<InvCustomerEntity> GetCustomersImportItems(string customerName)
        {
            try
            {
                // Returns the procedure's rows for one customer, materialised before returning.
                _dBContext.ProcedureName = "GetCustomersImportItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                return _dBContext.ExecWithStoreProcedure<InvCustomerEntity>(
                        _dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()
                    ).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save Offline Customer Data
        /// </summary>
        /// <param name="customerDetailEntity"></param>
        /// <returns></returns>
        public string SaveOfflineCustomerData(string customerDetailEntity)
        {
            try
            {
                _dBContext.ProcedureName = "InsertOfflineCustomerData";
                _dBContext.CreateParameters();
                // The whole customer payload string goes into one parameter, named like the
                // procedure.
                _dBContext.AddParameters("InsertOfflineCustomerData", customerDetailEntity);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Customer Contacts
        /// </summary>
        public IEnumerable<CustomerContactsEntity> GetCustomerContacts(string customerName)
        {
            // There is no try block here, and the procedure result is returned as
            // ExecWithStoreProcedure gives it, without ToList.
            _dBContext.ProcedureName = "GetCustomerContacts";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustomerNumber", customerName);
            return _dBContext.ExecWithStoreProcedure<CustomerContactsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }
        /// <summary>
        /// Get Customer Shipping Locations
        /// </summary>
        /// <param name="CustomerName"></param>
        /// <returns></returns>
        public IEnumerable<CustomerLocEntity> GetCustomerShippingLocations(string CustomerName)
        {
            try
            {
                // Deferred query; only rows whose strCustName equals the argument are projected
                // into location entities.
                return _dBContext.Repository<tblCustomerLoc>().Table().Where(customer => customer.strCustName == CustomerName).Select(customer => new CustomerLocEntity
                {
                    CustomerName = customer.strCustName,
                    LocationName = customer.strLocName,
                    Street1 = customer.strStreet1,
                    Street2 = customer.strStreet2,
                    City = customer.strCity,
                    Province = customer.strProvince,
                    Postal = customer.strPostal,
                    Country = customer.strCountry,
                    CountryCode = customer.strCountryCode,
                    DelRouteCode = customer.strDelRouteCode,
                    SalesName = customer.strSalesName,
                    DelMethodCode = customer.strDelMethodCode,
                    Number = customer.strNumber,
                    Distance = customer.decDistance
                });
            }
            catch (Exception)
            {
                throw;
            }
        }
        public DataSet GetMobileCustomerDropdown(string customerName)
        {
            try
            {
                // Unlike the other calls, this passes the procedure name and the Parameters
                // collection straight to ExecWithStoreProcedureDataset to get a DataSet.
                _dBContext.ProcedureName = "GetMobileCustomerDropdownList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCustomerName", customerName);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Offline Customer Data
        /// </summary>
        /// <returns></returns>
        public List<OfflineCustomerDTEntity> GetOfflineCustomerData()
        {
            try
            {
                // The procedure takes no inputs, so CreateParameters is followed directly by the
                // call.
                _dBContext.ProcedureName = "GetOfflineCustomerData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<OfflineCustomerDTEntity>(
                        _dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()
                    ).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Delivery Methods
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetCustomerDeliveryMethods()
        {
            try
            {
                // Returns active delivery method codes only, ordered by code; the query is
                // deferred like the other LINQ reads.
                return _dBContext.Repository<tblDeliveryMethod>().Table().Where(a => a.bitInactive == false).OrderBy(a => a.strDelMethodCode).Select(a => a.strDelMethodCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Palladium.Entities.CommonEntity.CustomerDropDownListEntity GetMobileCustomerDropdownList(string customerName)
        {
            try
            {
                // The object is returned even when the DataSet is null or has a different table
                // count; in that case none of its collections is filled here.
                Palladium.Entities.CommonEntity.CustomerDropDownListEntity obj = new Palladium.Entities.CommonEntity.CustomerDropDownListEntity();
                DataSet dataSet = GetMobileCustomerDropdown(customerName);
                if (dataSet != null)
                {
                    // The procedure must return exactly 19 result sets. Each is read by position,
                    // 0 to 18, so a change in their order would fill the wrong lists.
                    if(dataSet.Tables.Count==19)
                    {
                        //currencies
                        ObservableCollection<Palladium.Entities.CurrencyEntity> currencyEntities = new ObservableCollection<Entities.CurrencyEntity>(CommonFunctions.ToListof<CurrencyEntity>(dataSet.Tables[0]));
                        obj.Currencies = currencyEntities;
                        //sales persons
                        ObservableCollection<string> SalesPersons = new ObservableCollection<string>(dataSet.Tables[1].AsEnumerable().Select(r => r.Field<string>("strSalesName")).ToList<string>());
                        // Tables 1, 2, 4, 17 and 18 are each read as one named string column
                        // (strSalesName, strDelMethodCode, DepartmentName, strTaxName); the others
                        // are mapped whole by CommonFunctions.ToListof.
                        obj.SalesPersons = SalesPersons;
                        //delivery methods
                        ObservableCollection<string> DeliveryMethods = new ObservableCollection<string>(dataSet.Tables[2].AsEnumerable().Select(r => r.Field<string>("strDelMethodCode")).ToList<string>());
                        obj.DeliveryMethods = DeliveryMethods;
                        //trade discount matrix
                        ObservableCollection<Palladium.Entities.TradeDiscountMatrixEntity> TradeDiscountMatrix = new ObservableCollection<Palladium.Entities.TradeDiscountMatrixEntity>(CommonFunctions.ToListof<TradeDiscountMatrixEntity>(dataSet.Tables[3]));
                        obj.TradeDiscountMatrix = TradeDiscountMatrix;
                        //Departments
                        ObservableCollection<string> Departments = new ObservableCollection<string>(dataSet.Tables[4].AsEnumerable().Select(r => r.Field<string>("DepartmentName")).ToList<string>());
                        obj.Departments = Departments;
                        //Terms
                        ObservableCollection<TermEntity> Terms = new ObservableCollection<TermEntity>(CommonFunctions.ToListof<TermEntity>(dataSet.Tables[5]));
                        obj.Terms = Terms;
                        //TenderTypes
                        ObservableCollection<TenderTypesEntity> TenderTypes = new ObservableCollection<TenderTypesEntity>(CommonFunctions.ToListof<TenderTypesEntity>(dataSet.Tables[6]));
                        obj.TenderTypes = TenderTypes;
                        //PriceData
                        ObservableCollection<PriceDataEntity> Pricelists = new ObservableCollection<PriceDataEntity>(CommonFunctions.ToListof<PriceDataEntity>(dataSet.Tables[7]));
                        obj.Pricelists = Pricelists;
                        //Categories
                        ObservableCollection<CustomerCategoriesEntity> Categories = new ObservableCollection<CustomerCategoriesEntity>(CommonFunctions.ToListof<CustomerCategoriesEntity>(dataSet.Tables[8]));
                        obj.Categories = Categories;
                        // ValueBasedEntity
                        ObservableCollection<ValueBasedEntity> ValueBasedEntities = new ObservableCollection<ValueBasedEntity>(CommonFunctions.ToListof<ValueBasedEntity>(dataSet.Tables[9]));
                        obj.ValueBasedEntities = ValueBasedEntities;
                        //FormDocsEntity
                        ObservableCollection<FormDocsEntity> FormDocsEntities = new ObservableCollection<FormDocsEntity>(CommonFunctions.ToListof<FormDocsEntity>(dataSet.Tables[10]));
                        obj.FormDocsEntities = FormDocsEntities;
                        //DeliveryRoutes
                        ObservableCollection<DeliveryRoutesEntity> DeliveryRoutes = new ObservableCollection<DeliveryRoutesEntity>(CommonFunctions.ToListof<DeliveryRoutesEntity>(dataSet.Tables[11]));
                        obj.DeliveryRoutes = DeliveryRoutes;
                        //Provinces
                        ObservableCollection<ProvinceEntity> Provinces = new ObservableCollection<ProvinceEntity>(CommonFunctions.ToListof<ProvinceEntity>(dataSet.Tables[12]));
                        obj.Provinces = Provinces;
                        //Countries
                        ObservableCollection<CountryEntity> Countries = new ObservableCollection<CountryEntity>(CommonFunctions.ToListof<CountryEntity>(dataSet.Tables[13]));
                        obj.Countries = Countries;
                        //JobTitles
                        ObservableCollection<JobTitleEntity> JobTitles = new ObservableCollection<JobTitleEntity>(CommonFunctions.ToListof<JobTitleEntity>(dataSet.Tables[14]));
                        obj.JobTitles = JobTitles;
                        // TaxCodes
                        ObservableCollection<TaxCodeEntity> TaxCodes = new ObservableCollection<TaxCodeEntity>(CommonFunctions.ToListof<TaxCodeEntity>(dataSet.Tables[15]));
                        obj.TaxCodes = TaxCodes;
                        //TaxDefEntity
                        ObservableCollection<TaxDefEntity> TaxAuthorities = new ObservableCollection<TaxDefEntity>(CommonFunctions.ToListof<TaxDefEntity>(dataSet.Tables[16]));
                        obj.TaxAuthorities = TaxAuthorities;
                        //TaxExemptions
                        ObservableCollection<string> TaxExemptions = new ObservableCollection<string>(dataSet.Tables[17].AsEnumerable().Select(r => r.Field<string>("strTaxName")).ToList<string>());
                        obj.TaxExemptions = TaxExemptions;
                        //TaxWTExemptions
                        ObservableCollection<string> TaxWTExemptions = new ObservableCollection<string>(dataSet.Tables[18].AsEnumerable().Select(r => r.Field<string>("strTaxName")).ToList<string>());
                        obj.TaxWTExemptions = TaxWTExemptions;
                    }
                }
                return obj;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public decimal GetAmountLinkedToCustomer(string customerName)
        {
            try
            {
                // Returns the procedure's first decimal, or 0 when it returns no row.
                _dBContext.ProcedureName = "GetAmountLinkedToCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                var result = _dBContext.ExecWithStoreProcedure<decimal>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Last Transaction Date
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public DateTime GetLastTransactionDate(string customerName)
        {
            try
            {
                // When the procedure returns no row, FirstOrDefault gives default(DateTime), the
                // minimum DateTime value, not null.
                _dBContext.ProcedureName = "GetLastTransactionDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                return _dBContext.ExecWithStoreProcedure<DateTime>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Deposit Amount Linked To Customer
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public decimal GetDepositAmountLinkedToCustomer(string customerName)
        {
            try
            {
                // Same pattern as GetAmountLinkedToCustomer for the deposit side: first decimal,
                // or 0 when there is none.
                _dBContext.ProcedureName = "GetDepositAmountLinkedToCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                var result = _dBContext.ExecWithStoreProcedure<decimal>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Deposit Last Transaction Date
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        public DateTime GetDepositLastTransactionDate(string customerName)
        {
            try
            {
                // Same as GetLastTransactionDate for deposits; no row gives the minimum DateTime
                // value.
                _dBContext.ProcedureName = "GetDepositLastTransactionDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                return _dBContext.ExecWithStoreProcedure<DateTime>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Default AR Account
        /// </summary>
        /// <returns></returns>
        public string GetDefaultARAccount()
        {
            try
            {
                // Returns the first GL number string from the procedure, or null when it returns
                // none.
                _dBContext.ProcedureName = "GetGLNumberFromAccountBasedOnLinkAR";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Default Deposit Account
        /// </summary>
        /// <returns></returns>
        public string GetDefaultDepositAccount()
        {
            try
            {
                // Deposit counterpart of GetDefaultARAccount: first string or null.
                _dBContext.ProcedureName = "GetGLNumberFromAccountBasedOnLinkDeposit";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Default Accouts
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AccountEntity> GetDefaultAccounts()
        {
            try
            {
                // Selects accounts flagged for AR or deposit linking that also have
                // bitIsLinkedAccount set, each mapped to its GL number, description and both link
                // flags.
                return _dBContext.Repository<tblAccount>().Table().Where(x => x.bitLinkAR == true || x.bitLinkDeposit == true).Where(x => x.bitIsLinkedAccount == true).Select(x => new AccountEntity
                {
                    GLNumber = x.intGLNumber,
                    Description = x.strDesc,
                    LinkAR = x.bitLinkAR,
                    LinkDeposit = x.bitLinkDeposit
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Count Of Customers By Account
        /// </summary>
        /// <param name="strARAccount"></param>
        /// <param name="strDepositAccount"></param>
        /// <returns></returns>
        public Tuple<int, int> GetCountOfCustomersByAccount(string strARAccount, string strDepositAccount)
        {
            // Counts customers whose AR GL number equals strARAccount and whose joined account is
            // not flagged bitLinkAR. Example: three customers on an account without bitLinkAR give
            // 3; if that account had bitLinkAR the count would be 0. The inner join also drops
            // customers whose number matches no account.
            var IsARAccCntTrue = _dBContext.Repository<tblCustomer>().Table().Join(_dBContext.Repository<tblAccount>().Table(), customer => customer.intGLNumberAR, account => account.intGLNumber, (customer, account) => new { customer, account })
                     .Where(a => a.account.bitLinkAR == false && a.customer.intGLNumberAR == strARAccount).
                     Select(a => a.customer.strCustName).Count();
            // Same rule for deposit accounts using bitLinkDeposit; the tuple returns the AR count
            // first and the deposit count second.
            var IsDepositAccCntTrue = _dBContext.Repository<tblCustomer>().Table().Join(_dBContext.Repository<tblAccount>().Table(), customer => customer.intGLNumberDeposit, account => account.intGLNumber, (customer, account) => new { customer, account })
                     .Where(a => a.account.bitLinkDeposit == false && a.customer.intGLNumberDeposit == strDepositAccount).
                     Select(a => a.customer.strCustName).Count();

            return new Tuple<int, int>(IsARAccCntTrue, IsDepositAccCntTrue);
        }

        /// <summary>
        /// Check on Customers
        /// </summary>
        /// <param name="getCustomerPickerFormDataSetEntity"></param>
        /// <returns></returns>
        public int GetCustomersDataCount(GetCustomerPickerFormDataSetEntity getCustomerPickerFormDataSetEntity)
        {
            try
            {
                // Same filters as GetCustomerList without paging, grid accounts or revaluation;
                // the currency and user parameters are named SQCurrency and SQUserName here.
                _dBContext.ProcedureName = "GetCustomersDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsActive", (object)getCustomerPickerFormDataSetEntity.IsActive ?? DBNull.Value);
                _dBContext.AddParameters("IsInvoice", (object)getCustomerPickerFormDataSetEntity.IsInvoice ?? DBNull.Value);
                _dBContext.AddParameters("HomeCurrencyCode", (object)getCustomerPickerFormDataSetEntity.HomeCurrencyCode ?? DBNull.Value);
                _dBContext.AddParameters("SQCurrency", (object)getCustomerPickerFormDataSetEntity.SQCurrency ?? DBNull.Value);
                _dBContext.AddParameters("Option", (object)getCustomerPickerFormDataSetEntity.Option ?? DBNull.Value);
                _dBContext.AddParameters("SQUserName", (object)getCustomerPickerFormDataSetEntity.SQUserName ?? DBNull.Value);
                _dBContext.AddParameters("Consolidated", (object)getCustomerPickerFormDataSetEntity.Consolidated ?? DBNull.Value);
                _dBContext.AddParameters("IsExactMatch", getCustomerPickerFormDataSetEntity.IsExactMatch);
                _dBContext.AddParameters("SearchText", (string.IsNullOrEmpty(getCustomerPickerFormDataSetEntity.SearchText) ? (DBNull.Value) : ((object)getCustomerPickerFormDataSetEntity.SearchText)));

                // The first int from the procedure is the count, or 0 when it returns no row.
                return _dBContext.ExecWithStoreProcedure<int>(
                   _dBContext.GetExecuteSqlCommand(),
                   _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get Generated Cust Number
        /// </summary>
        /// <param name="startText"></param>
        /// <param name="custNameSeg1Type"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public string GeneratedCustNumber(string startText, string custNameSeg1Type, string format)
        {
            try
            {
                // The three inputs are passed as given; the procedure's first string is returned,
                // or null when it returns none.
                _dBContext.ProcedureName = "GeneratedCustNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartText", startText);
                _dBContext.AddParameters("CustNameSeg1Type", custNameSeg1Type);
                _dBContext.AddParameters("Format", format);
                return _dBContext.ExecWithStoreProcedure<string>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Check Email Count
        /// </summary>
        /// <param name="webStoreEmail"></param>
        /// <param name="CustomerNumber"></param>
        /// <returns></returns>
        public int CheckEmailCount(string webStoreEmail, string CustomerNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CheckEmailCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WebStoreEmail", webStoreEmail);
                // A blank customer number is sent as NULL, and the int that ExecuteWithStoreProc
                // returns is passed back unchanged.
                _dBContext.AddParameters("CustomerNumber", !string.IsNullOrWhiteSpace(CustomerNumber) ? (object)CustomerNumber : DBNull.Value);
                return _dBContext.ExecuteWithStoreProc(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get CustomerTransactionType
        /// </summary>
        /// <param name="CustomerNumber"></param>
        /// <returns></returns>
        public string GetCustomerTransactionType(string CustomerNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerTransactionType";
                _dBContext.CreateParameters();
                // A blank customer number is sent as NULL; the result is the procedure's first
                // string, or null when there is none.
                _dBContext.AddParameters("CustomerNumber", !string.IsNullOrWhiteSpace(CustomerNumber) ? (object)CustomerNumber : DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<string>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Methods
    }
}
