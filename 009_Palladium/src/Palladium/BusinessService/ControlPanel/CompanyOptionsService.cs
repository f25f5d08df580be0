/*
 * Reads and replaces the company-wide option tables and answers the counts and lists the options
 * screen needs. Table reads go through Rows, which loads a whole table and copies each row into an
 * entity with Copy. Copy pairs properties by FieldKey, so a column such as strLocName and a
 * property LocName meet on one key. Stored procedures go through Procedure, for results, or
 * Execute, which also saves. Both first call SetProcedure to put the name and parameters on the
 * shared _dBContext, so each call's setup and its execution must follow each other directly. Every
 * Delete and every Add saves on its own.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// The company-wide option tables (tblCoOpt, tblCoOptsN, tblPOSOpt, tblSMSControl, tblLastIDs,
    /// tblOptFields, tblOptLineField(List), tblDepositSlipsD) and the counts the options screen
    /// shows. The option sets are saved as delete-all, then one Add per row.
    /// </summary>
    public class CompanyOptionsService : BaseService
    {
        public CompanyOptionsService() : base(false) { }

        #region Gets
        public IEnumerable<CoOptEntity> GetCompanyOptions()
        {
            return Rows<tblCoOpt, CoOptEntity>();
        }

        /// <summary>
        /// Same query and mapping as GetCompanyOptions: every tblCoOpt row, copied by FieldKey.
        /// </summary>
        public IEnumerable<CoOptEntity> GetAllCompanyOptionDetails()
        {
            return Rows<tblCoOpt, CoOptEntity>();
        }

        /// <summary>The tblCoOpt fields that the inventory transfer reads (Promtek, company code), as CoOptsNEntity.</summary>
        public IEnumerable<CoOptsNEntity> GetAllCompanyOptions()
        {
            // Copy fills only the CoOptsNEntity properties whose key matches a tblCoOpt column;
            // the rest keep their defaults.
            return Rows<tblCoOpt, CoOptsNEntity>();
        }

        public IEnumerable<CoOptEntity> GetCompanyMobiSales()
        {
            // The anonymous projection keeps the SQL to the two Mobisales columns; the entities
            // are built in memory after ToList, and their other properties stay at default.
            return _dBContext.Repository<tblCoOpt>().Table().Select(x => new { x.strMobisalesKey, x.strMobisalesPassword }).ToList()
                .Select(x => new CoOptEntity { UserTrackingMobisalesKey = x.strMobisalesKey, MobisalesActivationPassword = x.strMobisalesPassword }).ToList();
        }

        public IEnumerable<CRMNotificationEntiry> GetAllCRMNotificationFieldLists()
        {
            return Procedure<CRMNotificationEntiry>("GetAllCRMNotificationFieldLists");
        }

        public IEnumerable<string> GetCountryCodeList()
        {
            return _dBContext.Repository<tblCountry>().Table().Select(x => x.strCountryCode).ToList();
        }

        public long CheckOptFieldIsInUse(string fieldName, int module, string value)
        {
            // Parameters go as name/value pairs; FirstOrDefault gives 0 when the procedure returns
            // no row.
            return Procedure<long>("CheckOptFieldIsInUse", "FieldName", fieldName, "Module", module, "Value", value).FirstOrDefault();
        }

        /// <summary>Stock rows (item and location) with a negative quantity on hand or value.</summary>
        public int GetNegativeInventoryCount()
        {
            // A row negative in both quantity and value counts once, e.g. on hand -2 and value -30
            // adds 1.
            return _dBContext.Repository<tblInvExt>().Table().Count(x => x.decOnHand < 0 || x.decValue < 0);
        }

        public int GetLinkedAccountCount()
        {
            // As with the other counts, a procedure that returns no row yields 0.
            return Procedure<int>("GetLinkedAccountCount").FirstOrDefault();
        }

        public int GetPOSActiveDrCount()
        {
            return Procedure<int>("GetPOSActiveDrCount").FirstOrDefault();
        }

        public int GetDepatmentsCount()
        {
            return Procedure<int>("GetDepartmentCount").FirstOrDefault();
        }

        public int GetCreditNoteReasonCount()
        {
            return _dBContext.Repository<tblCreditNoteReason>().Table().Count();
        }

        public int GetAuthorizationReasonCount()
        {
            return _dBContext.Repository<tblAuthorizeReason>().Table().Count();
        }

        /// <summary>Named sales persons, workshop technicians left out.</summary>
        public int GetSalesPersonsCount()
        {
            return _dBContext.Repository<tblSalesPerson>().Table().Count(x => x.bitIsWorkshopTechnician == false && x.strSalesName != null);
        }

        public IEnumerable<PriceDataEntity> GetAllPriceLists()
        {
            return Procedure<PriceDataEntity>("GetAllPriceList");
        }

        public IEnumerable<LastIDEntity> GetAllFormNumbers()
        {
            return Rows<tblLastID, LastIDEntity>();
        }

        public IEnumerable<SMSControlEntity> GetAllSMSControl()
        {
            return Rows<tblSMSControl, SMSControlEntity>();
        }

        public IEnumerable<CoOptsNEntity> GetAllCompanyOptionsN()
        {
            return Rows<tblCoOptsN, CoOptsNEntity>();
        }

        public IEnumerable<POSOptEntity> GetAllPOSOptions()
        {
            return Rows<tblPOSOpt, POSOptEntity>();
        }

        public IEnumerable<OptFieldsEntity> GetAllOptionFields()
        {
            return Rows<tblOptField, OptFieldsEntity>();
        }

        public IEnumerable<DepositSlipsDEntity> GetAllDepositSlipsD()
        {
            // Sorted in memory after the copy, so the order is that of the entity's Demon value.
            return Rows<tblDepositSlipsD, DepositSlipsDEntity>().OrderBy(x => x.Demon).ToList();
        }

        public IEnumerable<OptLineFieldEntity> GetAllOptLineFields()
        {
            return Rows<tblOptLineField, OptLineFieldEntity>();
        }

        public IEnumerable<OptLineFieldListEntity> GetAllOptLineFieldLists()
        {
            return Rows<tblOptLineFieldList, OptLineFieldListEntity>();
        }

        public IEnumerable<OptLineFieldListEntity> GetOptLineFieldsByModuleField(int moduleID, string sFieldNo)
        {
            // Module and field are filtered in SQL; ToList must come before the Select, since Copy
            // works by reflection and can't be turned into SQL.
            return _dBContext.Repository<tblOptLineFieldList>().Table().Where(x => x.intModule == moduleID && x.strField == sFieldNo).ToList()
                .Select(x => Copy(x, new OptLineFieldListEntity())).ToList();
        }

        public string GetAllCRMNotificationFieldUpdate(CRMNotificationEntiry crm)
        {
            // Execute has no reply and lets exceptions through, so "Done" is the only answer; a
            // caller learns of a failure by the exception.
            Execute("GetAllCRMNotificationFieldUpdate", "ActivityNotification", crm.ActivityNotification, "ActionNotification", crm.ActionNotification,
                "ActionAssignedNotification", crm.ActionAssignedNotification, "EmailActionNotification", crm.EmailActionNotification);
            return "Done";
        }

        public string DeleteItemDescription(string strItem)
        {
            Execute("DeleteItemDescription", "Description", strItem);
            return "Done";
        }

        public int CheckItemDescriptionIsInUser(string AsInvItemDescriptionCode)
        {
            // 0 when the procedure returns no row.
            return Procedure<int>("CheckItemDescriptionIsInUse", "Description", AsInvItemDescriptionCode).FirstOrDefault();
        }

        public string AddItemDescription(InvItemDescriptionEntity entity)
        {
            Execute("AddItemDescription", "Description", entity.Description, "DescriptionOLD", entity.DescriptionOLD,
                "LabelValue", entity.LabelValue, "DescriptionOrder", entity.DescriptionOrder, "IsNew", entity.IsNew);
            return "Done";
        }

        public string UpdateAssets()
        {
            Execute("UpdateAssets");
            return "Done";
        }
        #endregion

        #region Deletes and adds (one option set each)
        public bool DeletePurchaseFeilds(short id)
        {
            // Always true; a failure surfaces as an exception from Execute.
            Execute("DeletePurchaseFeilds", "ID", id);
            return true;
        }

        /// <summary>
        /// Each Delete clears a whole table and saves; each Add copies one entity onto a new row
        /// and saves, so a set is written call by call, not as one unit.
        /// </summary>
        public bool DeleteCompanyOptions() { return DeleteAll<tblCoOpt>(); }
        public string AddCompanyOptions(CoOptEntity entity) { return Add<tblCoOpt>(entity); }
        public bool DeleteSMSOptions() { return DeleteAll<tblSMSControl>(); }
        public string AddSMSOptions(SMSControlEntity entity) { return Add<tblSMSControl>(entity); }
        public bool DeleteLastIDs() { return DeleteAll<tblLastID>(); }
        public string AddLastIDs(LastIDEntity entity) { return Add<tblLastID>(entity); }
        public bool DeleteOptFields() { return DeleteAll<tblOptField>(); }
        public string AddOptFields(OptFieldsEntity entity) { return Add<tblOptField>(entity); }
        public bool DeletePOSOpts() { return DeleteAll<tblPOSOpt>(); }
        public string AddPOSOpts(POSOptEntity entity) { return Add<tblPOSOpt>(entity); }
        public bool DeleteDepositSlipsD() { return DeleteAll<tblDepositSlipsD>(); }
        public string AddDepositSlipsD(DepositSlipsDEntity entity) { return Add<tblDepositSlipsD>(entity); }
        public bool DeleteCoOptN() { return DeleteAll<tblCoOptsN>(); }
        public string AddCoOptN(CoOptsNEntity entity) { return Add<tblCoOptsN>(entity); }
        /// <summary>
        /// DeleteAll always returns true, so the &amp;&amp; never stops the second table from being
        /// cleared.
        /// </summary>
        public bool DeleteOptionLineFields() { return DeleteAll<tblOptLineField>() && DeleteAll<tblOptLineFieldList>(); }
        public string AddOptionLineFields(OptLineFieldEntity entity) { return Add<tblOptLineField>(entity); }
        public string AddOptionLineFieldList(OptLineFieldListEntity entity) { return Add<tblOptLineFieldList>(entity); }
        #endregion

        #region Updates
        public string UpdateUsersSets(string UserCode, string TransCode)
        {
            Execute("UpdateUsersSets", "UserCode", UserCode, "TransCode", TransCode);
            return "Done";
        }

        public string UpdateTenderTypes(string TransCode, string TenderCode, string Description)
        {
            Execute("UpdateTenderTypes", "TransCode", TransCode, "TenderCode", TenderCode, "Description", Description);
            return "Done";
        }
        #endregion

        #region Account naming convention
        public IEnumerable<AccountNamingConCustomEntity> GetAccountNamingConvensionData()
        {
            return Procedure<AccountNamingConCustomEntity>("GetAccountNamingConvensionData");
        }

        public string AddAccountNamingConvensionData(List<AccountNamingConCustomEntity> list)
        {
            // The scope binds the per-row calls together: if any Execute throws, Complete is never
            // reached and disposing the scope rolls back the rows already written.
            using (var scope = new TransactionScope())
            {
                foreach (var row in list)
                    Execute("AddAccountNamingConvensionData", "AcctClassID", row.AcctClassID, "AcctTypeID", row.AcctTypeID, "CustomLabel", row.CustomLabel);
                scope.Complete();
            }
            return "Done";
        }
        #endregion

        #region Bins and bags
        public int GetBinCount() { return Procedure<int>("GetBinCount").FirstOrDefault(); }
        public int GetOpenGRVCount() { return Procedure<int>("GetOpenGRVCount").FirstOrDefault(); }
        public int GetOpenDACount() { return Procedure<int>("GetOpenDACount").FirstOrDefault(); }
        public IEnumerable<OptBagSizeEntity> GetBagSize() { return Procedure<OptBagSizeEntity>("GetAllBagSize"); }

        public string DeleteBinBag(int id)
        {
            Execute("DeleteBinBag", "ID", id);
            return "Done";
        }

        /// <summary>A row with ID 0 is new and is inserted; any other ID updates that bag size.</summary>
        public string BinBagSizeInsertUpdate(List<OptBagSizeEntity> list)
        {
            using (var scope = new TransactionScope())
            {
                foreach (var row in list)
                {
                    // Rows with IDs 0 and 4 give one insert of a new bag size and one update of
                    // bag 4.
                    if (row.ID == 0) Execute("BinBagSizeInsert", "BagSize", row.BagSize);
                    else Execute("BinBagSizeUpdate", "ID", row.ID, "BagSize", row.BagSize);
                }
                scope.Complete();
            }
            return "Done";
        }
        #endregion

        /// <summary>The GL account segment format of the first segment-format row.</summary>
        public string GetGLAccountSegment()
        {
            // Null when the table has no row.
            return _dBContext.Repository<tblGLSegmentFormatSetup>().Table().Select(x => x.strGLAccountSegment).FirstOrDefault();
        }

        #region easyRecon
        /// <summary>Opens a connection to the easyRecon (EasyRoster) database: server, database, user, password.</summary>
        public bool ERTestConnection(string serverName, string database, string userName, string password)
        {
            // The builder escapes each value into the connection string; the 15-second timeout
            // bounds how long an unreachable server keeps the test waiting.
            var builder = new SqlConnectionStringBuilder { DataSource = serverName, InitialCatalog = database, UserID = userName, Password = password, ConnectTimeout = 15 };
            try
            {
                using (var connection = new SqlConnection(builder.ConnectionString))
                {
                    // Opening the connection is the whole test; the using closes it as the method
                    // returns.
                    connection.Open();
                    return true;
                }
            }
            catch (SqlException)
            {
                // Only SqlException becomes false; other exception types reach the caller.
                return false;
            }
        }

        public tblCompany GetCompanyDetailsADO()
        {
            // Uses plain ADO.NET on the context's connection string rather than the repository;
            // null when the procedure returns no row.
            return ADONetOperations.ConvertToList<tblCompany>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCompanyDetails")).FirstOrDefault();
        }
        #endregion

        #region Helpers
        private List<TEntity> Rows<TTable, TEntity>() where TTable : class where TEntity : new()
        {
            // ToList runs the query first, so Copy works on loaded rows; the whole table is read.
            return _dBContext.Repository<TTable>().Table().ToList().Select(x => Copy(x, new TEntity())).ToList();
        }

        private bool DeleteAll<TTable>() where TTable : class
        {
            _dBContext.Repository<TTable>().DeleteAll();
            _dBContext.Save();
            return true;
        }

        private string Add<TTable>(object entity) where TTable : class, new()
        {
            // Columns with no property of matching key and type keep the new row's defaults.
            _dBContext.Repository<TTable>().Insert(Copy(entity, new TTable()));
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// nameValues alternates names and values: ("FieldName", x, "Module", 3) gives two
        /// parameters.
        /// </summary>
        private List<T> Procedure<T>(string name, params object[] nameValues)
        {
            SetProcedure(name, nameValues);
            // Reads the name and parameters SetProcedure has just left on the shared context.
            return _dBContext.ExecWithStoreProcedure<T>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        private void Execute(string name, params object[] nameValues)
        {
            SetProcedure(name, nameValues);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            // Save runs after each procedure, so callers of Execute need no Save of their own.
            _dBContext.Save();
        }

        private void SetProcedure(string name, object[] nameValues)
        {
            _dBContext.ProcedureName = name;
            _dBContext.CreateParameters();
            // Steps by two; a null value is sent as DBNull.Value, so the parameter is still
            // present, with SQL NULL.
            for (int i = 0; i < nameValues.Length; i += 2)
                _dBContext.AddParameters((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
        }

        /// <summary>
        /// The key a column and a property are joined on: the name less its type prefix (str, int,
        /// bit, dec, lng, dte, ...) and a leading "Is", "EasyRoster" read as "ER", case ignored.
        /// </summary>
        internal static string FieldKey(string name)
        {
            // strCustName becomes CustName. bitIsWorkshopTechnician becomes IsWorkshopTechnician,
            // then WorkshopTechnician, as does the property IsWorkshopTechnician, so both end as
            // workshoptechnician. strEasyRosterServer ends as erserver. A name with no upper case
            // letter or digit after its lower case start, such as id, keeps its whole text.
            string key = Regex.Replace(name, "^[a-z]+(?=[A-Z0-9])", "");
            return Regex.Replace(key, "^Is(?=[A-Z])", "").Replace("EasyRoster", "ER").ToLowerInvariant();
        }

        /// <summary>
        /// Numbers are the types that may convert into one another; Plain adds the other types Copy
        /// moves, so navigation and collection properties are never copied.
        /// </summary>
        private static readonly Type[] Numbers = { typeof(byte), typeof(short), typeof(int), typeof(long), typeof(decimal), typeof(double), typeof(float) };
        private static readonly Type[] Plain = Numbers.Concat(new[] { typeof(bool), typeof(string), typeof(DateTime), typeof(Guid), typeof(byte[]) }).ToArray();

        private static Type Underlying(Type type)
        {
            // int? reads as int, so a nullable column and a plain property match, and the reverse.
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        /// <summary>
        /// Copies each plain value (number, flag, text, date, Guid, bytes) of <paramref name="from"/>
        /// to the writable property of <paramref name="to"/> with the same FieldKey and the same
        /// type, or else another number type it converts to. A null, or a value with no such
        /// property, leaves the target as it is.
        /// </summary>
        internal static T Copy<T>(object from, T to)
        {
            // A lookup, not a dictionary, so two target properties with the same key don't throw;
            // the first suitable one is used.
            var targets = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0).ToLookup(p => FieldKey(p.Name));
            foreach (var source in from.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                Type type = Underlying(source.PropertyType);
                if (!Plain.Contains(type)) continue;
                var candidates = targets[FieldKey(source.Name)];
                // An exact type match wins. Only when there is none does a number go to any
                // number-typed property, e.g. a short column into an int property; other types
                // with no exact match are skipped.
                var target = candidates.FirstOrDefault(p => Underlying(p.PropertyType) == type)
                    ?? candidates.FirstOrDefault(p => Numbers.Contains(type) && Numbers.Contains(Underlying(p.PropertyType)));
                // The source value is read only when a target was found.
                object value = target == null ? null : source.GetValue(from, null);
                if (value == null) continue;
                try
                {
                    // Converts to the target's underlying type with the invariant culture. Decimal
                    // 2.5 into int gives 2 (rounded to even). Decimal 300 into byte throws
                    // OverflowException, which is dropped, so that property keeps its value.
                    target.SetValue(to, Convert.ChangeType(value, Underlying(target.PropertyType), CultureInfo.InvariantCulture), null);
                }
                catch (OverflowException) { }
            }
            return to;
        }
        #endregion
    }
}
