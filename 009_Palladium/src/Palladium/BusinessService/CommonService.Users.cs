/*
 * Gathers the shared service calls for tax lines, contract billing, user tracking, system
 * variables, bin and lot lookups, authorization reasons and password tokens. Most methods follow
 * one pattern: they set `_dBContext.ProcedureName`, call `CreateParameters`, add named parameters
 * and then run the stored procedure. Because the procedure name and parameter list live on the
 * shared context, each call must finish before the next one on the same service starts. The tax
 * helpers open their own SQL connection to load tax codes. The user-name list is kept in an XML
 * file per session database, which `CreateUserNameXml` writes and `GetUserNames` reads back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using System.Web;
using System.Xml;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Tax;
using System.Web.Configuration;
using MailKit.Net.Imap;
using Palladium.Entities.CommonEntity;
using CommonEntity = Palladium.Entities.CommonEntity;
using InvBinExtEntity = Palladium.Entities.InvBinExtEntity;
using OptBagSizeEntity = Palladium.Entities.CommonEntity.OptBagSizeEntity;
using Palladium.Entities.Inventory;
using NorreLio.Obberen.Common;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        #region :: Method ::

        #region :: poulate tax object ::
        /// <summary>
        /// Populate Tax by AR
        /// </summary>
        /// <param name="taxObject"></param>
        /// <param name="partNumber"></param>
        /// <param name="taxCode"></param>
        /// <param name="amt"></param>
        /// <param name="taxVal"></param>
        /// <param name="custName"></param>
        /// <returns></returns>
        public clTaxLine PopulateTaxObjectIfNull(object taxObject, string partNumber, string taxCode, decimal amt,
            decimal? taxVal, string custName)
        {
            // Populate Tax object
            if (taxObject == null && !string.IsNullOrWhiteSpace(taxCode)) // if we don't even have a TaxObj then don't bother looking at taxcodes etc.
            {
                //Customer exemption
                var exemptions = new clTaxExemptions();
                // Customer exemption names come from `GetTaxName`. Blank or whitespace entries are
                // dropped, so only real names reach the exemption set.
                var custTaxName = GetTaxName(custName);
                if (custTaxName != null)
                    foreach (var e in custTaxName.Where(x => !string.IsNullOrWhiteSpace(x)))
                    {
                        exemptions.Add(e);
                    }

                // Inventory Exemption
                var exemptInv = new clTaxExemptions();

                // Part-level exemptions are kept separate from customer exemptions because
                // `clTaxLine` takes them as two distinct arguments.
                var invTaxName = GetTaxInvName(partNumber);

                if (invTaxName != null)
                    foreach (var e in invTaxName.Where(x => !string.IsNullOrWhiteSpace(x)))
                    {
                        exemptInv.Add(e);
                    }


                // A fresh connection from `GetConnection("")` is built here only to load the sales
                // tax codes. The finally block below disposes it on every exit path, including the
                // early null returns.
                ManageConnectionString connectionString = new ManageConnectionString();
                SqlConnection conn = new SqlConnection(connectionString.GetConnection(""));
                try
                {
                    // The connection is passed by reference to `clTaxCodes`. The state check after
                    // it closes the connection whenever it was left open.
                    var codes = new clTaxCodes(modTxFunctions.PL_TaxType.TaxOnSales, ref conn);
                    if (conn.State != ConnectionState.Closed)
                        conn.Close();

                    // With no tax setup there is nothing to calculate, so the caller gets null
                    // rather than an empty line.
                    if (codes.TaxNotSetup) return null;

                    // The code is set before the amount, and validity is checked only after both
                    // are assigned. If `LineNotValid` is true the result is null, so callers only
                    // receive lines that passed that check.
                    var line = new clTaxLine(ref codes, ref exemptions, ref exemptInv);

                    line.InputTaxCode = taxCode;
                    line.InputLineAmount = amt;
                    if (line.LineNotValid) return null;
                    return line;
                }
                finally
                {
                    conn.Dispose();
                }
            }

            // Null is also returned when a tax object already exists or the tax code is blank. For
            // example, `taxCode` "  " skips all lookups and returns null here.
            return null;
        }

        /// <summary>
        /// Populate Tax by AP
        /// </summary>
        /// <param name="taxObject"></param>
        /// <param name="partNumber"></param>
        /// <param name="taxCode"></param>
        /// <param name="amt"></param>
        /// <param name="taxVal"></param>
        /// <param name="vendName"></param>
        /// <returns></returns>
        public clTaxLine PopulateTaxObjectIfNullAP(object taxObject, string partNumber, string taxCode, decimal amt,
            decimal taxVal, string vendName)
        {
            // Populate Tax object
            if (taxObject == null) // if we don't even have a TaxObj then don't bother looking at taxcodes etc.
            {
                // This is the purchase-side version of the tax helper. It loads purchase tax codes
                // and has no blank-code check on `taxCode`, so an empty code still builds a line.
                ManageConnectionString connectionString = new ManageConnectionString();
                SqlConnection conn = new SqlConnection(connectionString.GetConnection(""));
                var codes = new clTaxCodes(modTxFunctions.PL_TaxType.TaxOnPurchases, ref conn);
                if (conn.State != ConnectionState.Closed)
                    conn.Close();

                // Null is returned when purchase tax is not set up, before any exemption lookups
                // run.
                if (codes.TaxNotSetup) return null; //No codes/setup.

                // Vendor exemption
                if (taxObject == null)
                {
                    // Vendor and part exemption names are added as returned, with no filtering of
                    // blank entries.
                    var exemptions = new clTaxExemptions();
                    var vendTaxName = GetVendorTaxName(vendName);
                    if (vendTaxName != null)
                        foreach (var e in vendTaxName)
                        {
                            exemptions.Add(e);
                        }

                    // Inventory Exemption
                    var exemptInv = new clTaxExemptions();
                    var invTaxName = GetTaxInvName(partNumber);
                    if (invTaxName != null)
                        foreach (var e in invTaxName)
                        {
                            exemptInv.Add(e);
                        }

                    // The line is returned after setting the code and amount. Unlike the sales
                    // version, `LineNotValid` is not consulted here.
                    var line = new clTaxLine(ref codes, ref exemptions, ref exemptInv);

                    line.InputTaxCode = taxCode;
                    line.InputLineAmount = amt;

                    return line;
                }
            }

            // Reached only when a tax object was supplied.
            return null;
        }

        #endregion

        /// <summary>
        /// create sql data records inv bin ext table
        /// </summary>
        /// <param name="invExtBin"></param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordInvBinExtTable(List<InvExtBinEntity> invExtBin)
        {
            // Column order, types and sizes here must match the table type the receiving procedure
            // expects, because values are set by ordinal position below.
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                new SqlMetaData("BinID", SqlDbType.BigInt),
                new SqlMetaData("Avail", SqlDbType.Money),
                new SqlMetaData("Alloc", SqlDbType.Money),
                new SqlMetaData("OnHand", SqlDbType.Money),
                new SqlMetaData("MaximumQty", SqlDbType.Money),
                new SqlMetaData("IsAllowed", SqlDbType.Bit),
                new SqlMetaData("IsDefault", SqlDbType.Bit),
                new SqlMetaData("RowId", SqlDbType.Int),
                new SqlMetaData("IssueQty", SqlDbType.Money)
            };
            // One `SqlDataRecord` is reused for every row, and each `yield` hands out the same
            // instance with new values. A consumer must read each row before moving to the next.
            // The iterator runs lazily, only when the parameter is enumerated.
            SqlDataRecord lineRow = new SqlDataRecord(metaData);
            foreach (var bin in invExtBin)
            {
                lineRow.SetSqlString(0, bin.PartNumber);
                lineRow.SetSqlString(1, bin.LocName);
                lineRow.SetInt64(2, bin.BinId);
                lineRow.SetSqlMoney(3, bin.Avail);
                lineRow.SetSqlMoney(4, bin.Alloc);
                lineRow.SetSqlMoney(5, bin.OnHand);
                lineRow.SetSqlMoney(6, bin.MaximumQty);
                lineRow.SetBoolean(7, bin.IsAllowed);
                lineRow.SetBoolean(8, bin.IsDefault);
                // `RowId` and `IssueQty` are always sent as 0 for every bin.
                lineRow.SetInt32(9, 0);
                lineRow.SetSqlMoney(10, 0);
                yield return lineRow;
            }
        }
        /// <summary>
        /// Contract Bill Invoice Search
        /// </summary>
        /// <param name="contractBillInvoiceEntity"></param>
        /// <returns></returns>
        public IEnumerable<ContractBillInvoiceEntity> ContractBillInvoiceSearch(ContractBillInvoiceEntity contractBillInvoiceEntity)
        {
            // Null fields in the search entity are sent as `DBNull`, which lets the procedure
            // treat them as unset filters. `ToList` runs the query before returning.
            try
            {
                _dBContext.ProcedureName = "ContractBillingInvoiceSearch";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ConDocID", (object)contractBillInvoiceEntity.ContDocID ?? System.DBNull.Value);
                _dBContext.AddParameters("OrdDocID", (object)contractBillInvoiceEntity.OrdDocID ?? System.DBNull.Value);
                _dBContext.AddParameters("ContBillType", (object)contractBillInvoiceEntity.ContBillType ?? System.DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<ContractBillInvoiceEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the process count.
        /// </summary>
        /// <param name="contractBillID">The contract bill identifier.</param>
        /// <returns></returns>
        public int GetProcessCount(string contractBillID)
        {
            // `FirstOrDefault` yields 0 when the procedure returns no rows.
            _dBContext.ProcedureName = "prContractBillInvoice_GetTotalProcessCount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("strContDocID", contractBillID);
            return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Gets the contract bill types data.
        /// </summary>
        /// <param name="contractBillType">Type of the contract bill.</param>
        /// <returns></returns>
        public ContractBillingTypesEntity GetContractBillTypesData(string contractBillType)
        {
            try
            {
                // Returns null when no billing type matches `contractBillType`.
                _dBContext.ProcedureName = "GetContractBillTypes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ContBillType", contractBillType);
                return (_dBContext.ExecWithStoreProcedure<ContractBillingTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the user's live location.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public bool SaveUserLiveLocation(CommonEntity.UsersLocationEntity location)
        {
            try
            {
                // All four values are passed as they are, with no null-to-DBNull mapping, unlike
                // `SaveUserLocation`. The method returns true on success and otherwise rethrows.
                _dBContext.ProcedureName = "SaveUserLiveLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Latitude", location.Latitude);
                _dBContext.AddParameters("Longitude", location.Longitude);
                _dBContext.AddParameters("UserName", location.UserName);
                _dBContext.AddParameters("Email", location.Email);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }


        /// <summary>
        /// Saves the user's location.
        /// </summary>
        public bool SaveUserLocation(CommonEntity.UsersLocationEntity location)
        {
            try
            {
                // Email and DocumentId may be null; they are mapped to `DBNull` so the parameter
                // is still sent.
                _dBContext.ProcedureName = "SaveUsersLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Latitude", location.Latitude);
                _dBContext.AddParameters("Longitude", location.Longitude);
                _dBContext.AddParameters("UserName", location.UserName);
                _dBContext.AddParameters("Email", location.Email == null ? (object)System.DBNull.Value : location.Email);
                _dBContext.AddParameters("DocumentId", location.DocumentId == null ? (object)System.DBNull.Value : location.DocumentId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The result is true whenever the procedure ran. Any failure surfaces as an exception,
            // not as false.
            return true;
        }
        /// <summary>
        /// Get All the UsersName
        /// </summary>
        /// <param name="userEmail">User Email</param>
        public List<string> GetAllUsers(string userEmail)
        {
            try
            {

                // Returns the user names the procedure lists for the given email's tracking
                // preference. `ToList` means an empty result gives an empty list.
                _dBContext.ProcedureName = "UserListTrackingPreference";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserEmail", userEmail);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Get All the UsersName
        /// </summary>
        public List<Tuple<string, string>> GetUsers()
        {
            try
            {
                // Only user name and display name are read from `tblUser`, and each pair becomes a
                // tuple in the form (`strUserName`, `strName`). An empty table gives an empty
                // list.
                List<Tuple<string, string>> lstUserName = new List<Tuple<string, string>>();
                var lstUsers = _dBContext.Repository<tblUser>().Table().Select(x => new { x.strUserName, x.strName }).ToList();

                if (lstUsers != null && lstUsers.Count > 0)
                {
                    foreach (var a in lstUsers)
                    {
                        lstUserName.Add(new Tuple<string, string>(a.strUserName, a.strName));
                    }
                }
                return lstUserName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetUserLoginHistory
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="intUserEntry"></param>
        /// <returns></returns>
        public Tuple<int, bool, DataTable> GetUserLoginHistory(string strUserName, int intUserEntry = 1)
        {
            try
            {

                // `Item1` carries `MobileDatabaseVersion` and `Item2` says whether the query ran.
                // Below version 1363 the caller gets false and an empty `DataTable`. For example,
                // version 1362 returns (1362, false, empty).
                var result = new Tuple<int, bool, DataTable>(MobileDatabaseVersion, false, new DataTable());
                if (result.Item1 >= 1363)
                {
                    var parameters = new List<IDbDataParameter>();
                    // `Entry` defaults to 1 through the optional parameter.
                    parameters.Add(new SqlParameter("UserName", SqlDbType.VarChar) { Value = strUserName });
                    parameters.Add(new SqlParameter("Entry", SqlDbType.Int) { Value = intUserEntry });
                    var dtReturn = _dBContext.ExecWithStoreProcedureDataTable("GetUserLoginHistory", parameters);
                    result = new Tuple<int, bool, DataTable>(result.Item1, true, dtReturn);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Get User Availability
        /// </summary>
        /// <param name="selectedDate"></param>
        /// <param name="userNames"></param>
        /// <returns></returns>
        public Tuple<int, bool, List<CommonEntity.UserAvailability>> GetUserAvailabilitiy(string selectedDate, List<string> userNames)
        {
            try
            {

                // This uses the same version gate and tuple shape as `GetUserLoginHistory`, with
                // `Item3` holding the availability rows.
                var result = new Tuple<int, bool, List<CommonEntity.UserAvailability>>(MobileDatabaseVersion, false, new List<CommonEntity.UserAvailability>());
                List<CommonEntity.UserAvailability> lstuseravailability = new List<CommonEntity.UserAvailability>();

                if (result.Item1 >= 1363)
                {
                    // The date is sent as text, and the names are joined into one comma-separated
                    // string. For example, ["amy", "bo"] becomes "amy,bo", and an empty list sends
                    // an empty string.
                    lstuseravailability = _dBContext.ExecWithStoreProcedure<CommonEntity.UserAvailability>($"GetUsersAvailability @currentDateTime,@users", new SqlParameter("currentDateTime", SqlDbType.VarChar) { Value = selectedDate }, new SqlParameter("users", SqlDbType.NVarChar) { Value = string.Join(",", userNames) }).ToList();
                    result = new Tuple<int, bool, List<CommonEntity.UserAvailability>>(result.Item1, true, lstuseravailability);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get getList of UsersLocation
        /// </summary>
        /// <param name="selectedDate"></param>
        /// <param name="userNames"></param>
        /// <param name="IsHistoricalMap"></param>
        /// <returns></returns>
        public List<CommonEntity.UsersLocationEntity> GetUserLocations(DateTime selectedDate, List<string> userNames, bool IsHistoricalMap)
        {
            try
            {
                // User names travel as a table-valued parameter of type `CommonFieldTableType`. An
                // empty list sends null instead of an empty record stream.
                SqlParameter Users = new SqlParameter();
                Users.ParameterName = "@UserName";
                Users.SqlDbType = SqlDbType.Structured;
                Users.Value = userNames.Any() ? CreateSqlDataRecords(userNames) : null;
                Users.TypeName = "CommonFieldTableType";
                // `StartDate` and `EndDate` both receive `selectedDate`, so the range is bounded
                // by that single value. `HistoricalMap` is passed straight through.
                return _dBContext.ExecWithStoreProcedure<CommonEntity.UsersLocationEntity>(
                       $"GetUserLocations @StartDate ,@EndDate,@UserName,@HistoricalMap",
                       new SqlParameter("StartDate", SqlDbType.DateTime) { Value = selectedDate },
                       new SqlParameter("EndDate", SqlDbType.DateTime) { Value = selectedDate },
                       Users,
                       new SqlParameter("HistoricalMap", SqlDbType.Bit) { Value = IsHistoricalMap }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Create sql data records
        /// </summary>
        /// <param name="userNames">The user names.</param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<string> userNames)
        {
            // There is a single unbounded `NVarChar` column (length -1 means max). The one record
            // is reused for each name, so rows must be consumed in order as they are yielded.
            SqlMetaData[] metaData = { new SqlMetaData("Field1", SqlDbType.NVarChar, -1) };
            SqlDataRecord fileRow = new SqlDataRecord(metaData);
            foreach (var userName in userNames)
            {
                fileRow.SetSqlString(0, userName);
                yield return fileRow;
            }
        }
        /// <summary>
        /// Writes the user name list for the current database.
        /// </summary>
        /// <param name="users"></param>
        /// <returns></returns>
        public bool CreateUserNameXml(string[] users)
        {
            try
            {
                // The folder is named after the session's `dbName`, so each database keeps its own
                // list. When that session value is missing, the file goes directly under
                // `UsersMapping`.
                string path = "~/UsersMapping/" + HttpContext.Current.Session["dbName"]?.ToString();
                string serverpath = HttpContext.Current.Server.MapPath(path);
                if (!System.IO.Directory.Exists(serverpath))
                    System.IO.Directory.CreateDirectory(serverpath);

                // Creating the writer on this path replaces any existing `UserName.xml`. The
                // layout written here (a `UserNameList` root with `UserName` children) is exactly
                // what `GetUserNames` selects.
                XmlTextWriter textWritter = new XmlTextWriter(serverpath + "/UserName.xml", System.Text.Encoding.UTF8);
                // Passing true writes a standalone declaration at the top of the document.
                textWritter.WriteStartDocument(true);
                textWritter.WriteStartElement("UserNameList");
                foreach (var user in users)
                {
                    textWritter.WriteStartElement("UserName");
                    textWritter.WriteString(user.ToString());
                    textWritter.WriteEndElement();
                }
                textWritter.WriteEndElement();
                textWritter.WriteEndDocument();
                // The writer is closed before returning so the file is flushed and released for
                // the next read.
                textWritter.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the user name list for the current database.
        /// </summary>
        /// <returns></returns>
        public List<string> GetUserNames()
        {
            try
            {
                // This builds the same per-database path that `CreateUserNameXml` writes to.
                string path = "~/UsersMapping/" + HttpContext.Current.Session["dbName"]?.ToString() + "/UserName.xml";
                string filePath = HttpContext.Current.Server.MapPath(path);
                var users = new List<string>();
                // A missing file is not an error; the method returns an empty list.
                if (System.IO.File.Exists(filePath))
                {
                    // Load Xml Document
                    var xDoc = new XmlDocument();
                    xDoc.Load(filePath);
                    // Only `UserName` elements directly under the `UserNameList` root are read,
                    // and each one's inner text becomes one entry in document order.
                    XmlNodeList xNodeList = xDoc.SelectNodes("/UserNameList/UserName");
                    for (int i = 0; i < xNodeList.Count; i++)
                    {
                        var userName = xNodeList[i].InnerText;
                        users.Add(userName);
                    }
                }
                return users;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the system and sys variables.
        /// </summary>
        /// <returns></returns>
        public SysAndSystemVariablesEntity GetmSysAndSystemVariables()
        {
            try
            {
                // Two procedures fill the combined entity: first the system variables, then the
                // sys variables. The first row of each is used.
                SysAndSystemVariablesEntity sysVariable = new SysAndSystemVariablesEntity();
                _dBContext.ProcedureName = "GetSystemVariables";
                _dBContext.CreateParameters();
                sysVariable.SystemVariableEntitys = _dBContext.ExecWithStoreProcedure<SystemVariableEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // `DatabasePrefix` is overwritten with a fixed literal, whatever the procedure
                // returned.
                sysVariable.SystemVariableEntitys.DatabasePrefix = "miveza";

                _dBContext.ProcedureName = "GetSysVariables";
                _dBContext.CreateParameters();
                sysVariable.SysVariableEntitys = _dBContext.ExecWithStoreProcedure<SysVariableEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                // Spaces are removed and the name is lowercased before comparing. For example,
                // "Ice Land" becomes "iceland" and matches the second value.
                string strSCompanyName = sysVariable.SysVariableEntitys.PL_CurrentCompanyName.Replace(" ", "").ToLower();

                // Only these two company names set `blnInvAdjDisallowed` to true; every other name
                // sets it to false.
                if (strSCompanyName == "zambia" || strSCompanyName == "iceland")
                {
                    sysVariable.SysVariableEntitys.blnInvAdjDisallowed = true;
                }
                else
                {
                    sysVariable.SysVariableEntitys.blnInvAdjDisallowed = false;
                }
                // Today is used when it lies within the range from `dteEarliestAllowed` to
                // `dteCurrentYearEnds`. The comparison uses `TotalDays`, so time-of-day parts on
                // the stored dates count as well.
                if ((sysVariable.SysVariableEntitys.dteCurrentYearEnds - System.DateTime.Today).TotalDays >= 0 && (sysVariable.SysVariableEntitys.dteEarliestAllowed - System.DateTime.Today).TotalDays <= 0)
                {
                    sysVariable.SysVariableEntitys.dteSessionDate = System.DateTime.Today;
                }
                else
                {
                    // Today is outside the range here. If the earliest allowed date is still ahead
                    // (say five days from today), the session date moves forward to it.
                    if ((sysVariable.SysVariableEntitys.dteEarliestAllowed - System.DateTime.Today).TotalDays >= 0)
                    {
                        sysVariable.SysVariableEntitys.dteSessionDate = sysVariable.SysVariableEntitys.dteEarliestAllowed;
                    }
                    else
                    {
                        // Otherwise today is past the year end, so the session date falls back to
                        // `dteCurrentYearEnds`.
                        sysVariable.SysVariableEntitys.dteSessionDate = sysVariable.SysVariableEntitys.dteCurrentYearEnds;
                    }
                }
                return sysVariable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the items by bin for locations.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        public List<ItemsByBinForLocationEntity> GetItemsByBinForLocations(string location)
        {
            // Flat bin rows are grouped by `intRowId`. For example, ids 1, 1 and 3 give two
            // groups, one for 1 holding two rows and one for 3, while id 2 is skipped.
            var itemsByBinForLocationEntities = new List<ItemsByBinForLocationEntity>();

            var lstInvBinExtEntity = GetItemsByBinForLocation(location);

            // A location with no rows gives no groups. Row ids from 1 to max that have no rows are
            // skipped.
            var max = lstInvBinExtEntity.Any() ? lstInvBinExtEntity.Max(x => x.intRowId) : 0;

            // Ids of 0 or below are never visited, so rows carrying such ids are left out of every
            // group.
            for (int i = 1; i <= max; i++)
            {
                var invListRows = lstInvBinExtEntity.Where(x => x.intRowId == i).ToList();
                if (!invListRows.Any())
                    continue;

                // Bin code, description and `Total` for a group are taken from its first row. The
                // remaining rows are kept as they are in `InvBinExtEntitys`.
                itemsByBinForLocationEntities.Add(new ItemsByBinForLocationEntity
                {
                    strBinCode = invListRows.FirstOrDefault()?.strBinCode,
                    strBinDesc = invListRows.FirstOrDefault()?.strDesc,
                    Total = invListRows.FirstOrDefault().Total,
                    InvBinExtEntitys = invListRows
                });
            }

            return itemsByBinForLocationEntities;
        }

        /// <summary>
        /// Gets the items by bin for location.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        public List<InvBinExtEntity> GetItemsByBinForLocation(string location)
        {
            try
            {
                // This returns the flat rows for one location, which `GetItemsByBinForLocations`
                // then groups by row id.
                _dBContext.ProcedureName = "GetItemsByBinForLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrLocName", location);
                return _dBContext.ExecWithStoreProcedure<InvBinExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets all bag size.
        /// </summary>
        /// <returns></returns>
        public List<OptBagSizeEntity> GetAllBagSize()
        {
            try
            {
                // The procedure takes no parameters, but `CreateParameters` is still called so the
                // shared context starts with a fresh parameter set.
                _dBContext.ProcedureName = "GetAllBagSize";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<OptBagSizeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the lot numbers.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<InvLotExtEntity> GetLotNumbers()
        {
            try
            {
                // Every row of `tblInvLotExt` is projected to part, lot and location and wrapped
                // in an `ObservableCollection` so bound views can observe changes.
                return (new ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table()
                   .Select(x => new InvLotExtEntity
                   {
                       PartNumber = x.strPartNumber,
                       LotNumber = x.strLotNumber,
                       LocationName = x.strLocName
                   }).ToList()));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the Authorize Reasons.
        /// </summary>
        /// <returns></returns>
		public IEnumerable<AuthorizeReasonEntity> GetAuthorizeReasonsByCriteria(AuthorizationFilterCriteria authorizationCriteria)
        {
            try
            {
                _dBContext.ProcedureName = "GettblAuthorizeReasonsByCriteria";
                _dBContext.CreateParameters();
                // Null criteria are sent as `DBNull`. For example, a filter with only `Inactive`
                // set sends the other three as `DBNull`.
                _dBContext.AddParameters("lngID", (object)authorizationCriteria.Id ?? System.DBNull.Value);
                _dBContext.AddParameters("strAuthReasonCode", (object)authorizationCriteria.AuthReasonCode ?? System.DBNull.Value);
                _dBContext.AddParameters("strAuthReasonDesc", (object)authorizationCriteria.AuthReasonDesc ?? System.DBNull.Value);
                _dBContext.AddParameters("bitInactive", (object)authorizationCriteria.Inactive ?? System.DBNull.Value);
                var     entity = _dBContext.ExecWithStoreProcedure<AuthorizeReasonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                // `_dBContext.Save()` is called after the read, and the rows are already
                // materialized by `ToList` at that point.
                _dBContext.Save();

                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The email step runs first. The token is stored only if `GenerateTokenAndEmailSend`
        /// returns without throwing, using the `PasswordToken` left on the `Email` instance. The
        /// method returns true or rethrows.
        /// </summary>
        public bool SendTokenEmail(UserEntity userEntity)
        {
            bool isValid = true;
            try
            {
                Email email = new Email();
                email.GenerateTokenAndEmailSend(userEntity);
                UpdatePasswordToken(userEntity.UserName, email.PasswordToken);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return isValid;
        }

        /// <summary>
        /// Saves the token against the user through `POPIActSaveToken`. It always returns
        /// `string.Empty`; callers learn about failure only through an exception.
        /// </summary>
        private string UpdatePasswordToken(string username, string token)
        {
            try
            {


                _dBContext.ProcedureName = "POPIActSaveToken";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", username);
                _dBContext.AddParameters("Token", token);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return string.Empty;
        }
        #endregion :: Method ::
    }
}
