/*
 * Wraps the stored procedures, and one direct table query, that maintain general-ledger account
 * segmentation: the format of up to ten account-number segments, the codes defined per segment,
 * the account rows, and their last-year and per-year history copies. Most methods follow one
 * sequence on the inherited _dBContext: set ProcedureName, call CreateParameters, add named
 * parameters, then execute through GetExecuteSqlCommand with the parameter array. Writes return
 * the string "Done", readers return lists or single values, and any exception is rethrown to the
 * caller. AccountNumbers_Update instead sends all accounts at once as one table-valued parameter
 * built lazily by CreateSqlDataRecordsForGLAccountNumber.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    /// <summary>
    /// CommonService related to GLAccountSegmentation
    /// </summary>
    public class GLAccountSegmentationSevice : BaseService
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GLAccountSegmentationSevice()
            : base(false)
        {
        }
        #endregion

        #region GLSegmentFormatSetup
        /// <summary>
        /// Save/Update GLSegmentFormatSetup agaist GLAccountSegment
        /// </summary>
        /// <param name="glSegmentFormatSetup">GLSegmentFormatSetup</param>
        /// <returns>string</returns>
        public string SaveGLSegmentFormatSetup(GLSegmentFormatSetupEntity glSegmentFormatSetup)
        {
            // Parameters are added by name with str, int and bit prefixes, and each of the ten
            // segments contributes a name, a format and a length.
            try
            {
                _dBContext.ProcedureName = "prGLSegmentFormatSetup_Save";
                _dBContext.CreateParameters();

                // A null string is left out of the parameter list instead of being sent as null,
                // so the procedure sees it as not supplied; this applies to the segment string and
                // to each of the ten names.
                if (glSegmentFormatSetup.GLAccountSegment != null)
                {
                    _dBContext.AddParameters("strGLAccountSegment", glSegmentFormatSetup.GLAccountSegment);
                }
                if (glSegmentFormatSetup.Seg1Name != null)
                {
                    _dBContext.AddParameters("strSeg1Name", glSegmentFormatSetup.Seg1Name);
                }
                // Format and length are always sent, even when the segment's name was skipped, so
                // a segment without a name still passes whatever numbers the entity holds for it.
                _dBContext.AddParameters("intSeg1Format", glSegmentFormatSetup.Seg1Format);
                _dBContext.AddParameters("intSeg1Length", glSegmentFormatSetup.Seg1Length);
                if (glSegmentFormatSetup.Seg2Name != null)
                {
                    _dBContext.AddParameters("strSeg2Name", glSegmentFormatSetup.Seg2Name);
                }
                _dBContext.AddParameters("intSeg2Format", glSegmentFormatSetup.Seg2Format);
                _dBContext.AddParameters("intSeg2Length", glSegmentFormatSetup.Seg2Length);
                if (glSegmentFormatSetup.Seg3Name != null)
                {
                    _dBContext.AddParameters("strSeg3Name", glSegmentFormatSetup.Seg3Name);
                }
                _dBContext.AddParameters("intSeg3Format", glSegmentFormatSetup.Seg3Format);
                _dBContext.AddParameters("intSeg3Length", glSegmentFormatSetup.Seg3Length);
                if (glSegmentFormatSetup.Seg4Name != null)
                {
                    _dBContext.AddParameters("strSeg4Name", glSegmentFormatSetup.Seg4Name);
                }
                _dBContext.AddParameters("intSeg4Format", glSegmentFormatSetup.Seg4Format);
                _dBContext.AddParameters("intSeg4Length", glSegmentFormatSetup.Seg4Length);
                if (glSegmentFormatSetup.Seg5Name != null)
                {
                    _dBContext.AddParameters("strSeg5Name", glSegmentFormatSetup.Seg5Name);
                }
                _dBContext.AddParameters("intSeg5Format", glSegmentFormatSetup.Seg5Format);
                _dBContext.AddParameters("intSeg5Length", glSegmentFormatSetup.Seg5Length);
                if (glSegmentFormatSetup.Seg6Name != null)
                {
                    _dBContext.AddParameters("strSeg6Name", glSegmentFormatSetup.Seg6Name);
                }
                _dBContext.AddParameters("intSeg6Format", glSegmentFormatSetup.Seg6Format);
                _dBContext.AddParameters("intSeg6Length", glSegmentFormatSetup.Seg6Length);
                if (glSegmentFormatSetup.Seg7Name != null)
                {
                    _dBContext.AddParameters("strSeg7Name", glSegmentFormatSetup.Seg7Name);
                }
                _dBContext.AddParameters("intSeg7Format", glSegmentFormatSetup.Seg7Format);
                _dBContext.AddParameters("intSeg7Length", glSegmentFormatSetup.Seg7Length);
                if (glSegmentFormatSetup.Seg8Name != null)
                {
                    _dBContext.AddParameters("strSeg8Name", glSegmentFormatSetup.Seg8Name);
                }
                _dBContext.AddParameters("intSeg8Format", glSegmentFormatSetup.Seg8Format);
                _dBContext.AddParameters("intSeg8Length", glSegmentFormatSetup.Seg8Length);
                if (glSegmentFormatSetup.Seg9Name != null)
                {
                    _dBContext.AddParameters("strSeg9Name", glSegmentFormatSetup.Seg9Name);
                }
                _dBContext.AddParameters("intSeg9Format", glSegmentFormatSetup.Seg9Format);
                _dBContext.AddParameters("intSeg9Length", glSegmentFormatSetup.Seg9Length);
                if (glSegmentFormatSetup.Seg10Name != null)
                {
                    _dBContext.AddParameters("strSeg10Name", glSegmentFormatSetup.Seg10Name);
                }
                _dBContext.AddParameters("intSeg10Format", glSegmentFormatSetup.Seg10Format);
                _dBContext.AddParameters("intSeg10Length", glSegmentFormatSetup.Seg10Length);
                // One IsUsed flag is sent for the whole format record, after all ten segments.
                _dBContext.AddParameters("bitIsUsed", glSegmentFormatSetup.IsUsed);

                // No result is read back; success is signalled only by reaching the "Done" return,
                // and failures surface as the rethrown exception.
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        #endregion

        #region GLSegmentSetup
        /// <summary>
        /// Select specific glsegmentsetup by search parameters
        /// </summary>
        /// <param name="glSegmentSetup">GLSegmentSetupEntity</param>
        /// <returns></returns>
        public List<GLSegmentSetupEntity> GLSegmentSetup_Search(GLSegmentSetupEntity glSegmentSetup)
        {
            try
            {
                // Starts empty, so a call with no usable filter returns an empty list without
                // touching the database.
                List<GLSegmentSetupEntity> lstGLSegmentSetup = new List<GLSegmentSetupEntity>();
                // A SegmentId of -1 counts as no segment filter. SegmentSetupId is not part of
                // this test: SegmentId -1 and SegmentSetupId 5 with every other field null skips
                // the query and returns the empty list, even though SegmentSetupId would be sent
                // if the query ran.
                if (glSegmentSetup.SegmentId != -1 || glSegmentSetup.Code != null || glSegmentSetup.Description != null || glSegmentSetup.IsPrimary != null || glSegmentSetup.AccType != null || glSegmentSetup.AccClass != null || glSegmentSetup.GroupCode != null)
                {
                    _dBContext.ProcedureName = "GLSegmentSetup_Search";
                    _dBContext.CreateParameters();

                    // Inside the query, ids are sent only when positive, which differs from the
                    // guard above. SegmentId 0 passes the guard because it is not -1, but it is
                    // not sent; with every other field null, the procedure then runs with no
                    // parameters at all.
                    if (glSegmentSetup.SegmentId > 0)
                    {
                        _dBContext.AddParameters("intSegmentId", glSegmentSetup.SegmentId);
                    }
                    if (glSegmentSetup.SegmentSetupId > 0)
                    {
                        _dBContext.AddParameters("intSegmentSetupId", glSegmentSetup.SegmentSetupId);
                    }
                    if (glSegmentSetup.Code != null)
                    {
                        _dBContext.AddParameters("strCode", glSegmentSetup.Code);
                    }
                    if (glSegmentSetup.Description != null)
                    {
                        _dBContext.AddParameters("strDescription", glSegmentSetup.Description);
                    }
                    // Nullable filters are sent only when they hold a value; each one sent narrows
                    // the search by its own column.
                    if (glSegmentSetup.IsPrimary != null)
                    {
                        _dBContext.AddParameters("bitIsPrimary", glSegmentSetup.IsPrimary);
                    }
                    if (glSegmentSetup.AccType != null)
                    {
                        _dBContext.AddParameters("intAccType", glSegmentSetup.AccType);
                    }
                    if (glSegmentSetup.AccClass != null)
                    {
                        _dBContext.AddParameters("intAccClass", glSegmentSetup.AccClass);
                    }
                    if (glSegmentSetup.GroupCode != null)
                    {
                        _dBContext.AddParameters("intGroupCode", glSegmentSetup.GroupCode);
                    }
                    // ToList runs the procedure at this point and replaces the empty list with the
                    // returned rows.
                    lstGLSegmentSetup = _dBContext.ExecWithStoreProcedure<GLSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
                return lstGLSegmentSetup;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Delete GL Segment setup
        /// </summary>
        /// <param name="SegmentSetupId">int</param>
        /// <returns>string</returns>
        public string GLSegmentSetup_Delete(int SegmentSetupId)
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentSetup_Delete";
                _dBContext.CreateParameters();
                // The id is passed through as given, with no check for zero or negative values.
                _dBContext.AddParameters("intSegmentSetupId", SegmentSetupId);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// Save/Update GLSegmentSetup agaist GLAccountSegment
        /// </summary>
        /// <param name="glSegmentSetup">GLSegmentSetupEntity</param>
        /// <returns>string</returns>
        public string GLSegmentSetup_Save(GLSegmentSetupEntity glSegmentSetup)
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentSetup_Save";
                _dBContext.CreateParameters();

                // Ids are skipped only when exactly 0, while the search needs them positive, so a
                // negative id such as -1 is sent to this procedure as is.
                if (glSegmentSetup.SegmentSetupId != 0)
                {
                    _dBContext.AddParameters("intSegmentSetupId", glSegmentSetup.SegmentSetupId);
                }
                if (glSegmentSetup.SegmentId != 0)
                {
                    _dBContext.AddParameters("intSegmentId", glSegmentSetup.SegmentId);
                }
                // Null strings and null nullable values are left out, so a field is left
                // unsupplied by leaving it null on the entity.
                if (glSegmentSetup.Code != null)
                {
                    _dBContext.AddParameters("strCode", glSegmentSetup.Code);
                }
                if (glSegmentSetup.Description != null)
                {
                    _dBContext.AddParameters("strDescription", glSegmentSetup.Description);
                }
                if (glSegmentSetup.IsPrimary != null)
                {
                    _dBContext.AddParameters("bitIsPrimary", glSegmentSetup.IsPrimary);
                }
                if (glSegmentSetup.AccType != null)
                {
                    _dBContext.AddParameters("intAccType", glSegmentSetup.AccType);
                }
                if (glSegmentSetup.AccClass != null)
                {
                    _dBContext.AddParameters("intAccClass", glSegmentSetup.AccClass);
                }
                if (glSegmentSetup.GroupCode != null)
                {
                    _dBContext.AddParameters("intGroupCode", glSegmentSetup.GroupCode);
                }
                // As with the format save, nothing is read back, and "Done" is returned only when
                // no exception occurs.
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        #endregion

        #region Accounts
        /// <summary>
        /// Returns every row the procedure yields, mapped to Account and copied into a list.
        /// CreateParameters is still called, so the array passed holds only what that call
        /// produces, with nothing added.
        /// </summary>
        public List<Account> Accounts_SelectAll()
        {
            try
            {
                _dBContext.ProcedureName = "prAccounts_SelectAll";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<Account>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// All four values are added unconditionally, nulls included, unlike the save methods that
        /// skip null fields. The string account number is sent under the name intGLNumber.
        /// </summary>
        public string Accounts_UpdateGroupCodeTypeClass(string accountNumber, int? groupCode, int? accountType, int? accountClass)
        {
            try
            {
                _dBContext.ProcedureName = "prAccounts_UpdateGroupCodeTypeClass";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", accountNumber );
                _dBContext.AddParameters("intGroupCode", groupCode);
                _dBContext.AddParameters("intAccType", accountType);
                _dBContext.AddParameters("intAccClass", accountClass);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Called without a parameter array, with no parameters added; ToList runs the procedure
        /// before returning.
        /// </summary>
        public IEnumerable<AccountsLegendEntity> GetAccountLegend()
        {
            try
            {
                _dBContext.ProcedureName = "LoadAccountLegend";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountsLegendEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Same no-parameter pattern as GetAccountLegend, with the rows mapped to
        /// AccountNamingConCustomEntity and materialized here.
        /// </summary>
        public IEnumerable<AccountNamingConCustomEntity> GetAccountClassData()
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountClassData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountNamingConCustomEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// GetGLSegmentSetupAll
        /// </summary>
        /// <returns></returns>
        public IEnumerable<GLSegmentSetupEntity> GetGLSegmentSetupAll()
        {
            try
            {
                // Reads the segment-setup table through the repository rather than a stored
                // procedure, mapping each column to the entity field of the same meaning. The
                // Select is returned without ToList, so it is deferred: the query runs when the
                // caller enumerates the result, and errors raised then occur outside this try
                // block.
                return _dBContext.Repository<tblGLSegmentSetup>().Table().Select(SegmentSetup => new GLSegmentSetupEntity
                {
                    SegmentSetupId = SegmentSetup.intSegmentSetupId,
                    SegmentId = SegmentSetup.intSegmentId,
                    Code = SegmentSetup.strCode,
                    Description = SegmentSetup.strDescription,
                    IsPrimary = SegmentSetup.bitIsPrimary,
                    AccType = SegmentSetup.intAccType,
                    AccClass = SegmentSetup.intAccClass,
                    GroupCode = SegmentSetup.intGroupCode
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GLSegmentSetup_SelectAll_WHSegmentId
        /// </summary>
        /// <returns></returns>
        public IEnumerable<GLSegmentSetupEntity> GLSegmentSetup_SelectAll_WHSegmentId(int SegmentId)
        {
            try
            {
                _dBContext.ProcedureName = "GLSegmentSetup_SelectAll_WHSegmentId";
                _dBContext.CreateParameters();
                // The parameter is named segmentId, without the int prefix that
                // GLSegmentSetup_Search uses when sending a segment id.
                _dBContext.AddParameters("segmentId", SegmentId);
                return _dBContext.ExecWithStoreProcedure<GLSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Takes no parameters and executes the command alone; "Done" means only that no exception
        /// was raised.
        /// </summary>
        public string AccountNumberRelatedConstraint_Drop()
        {
            try
            {
                _dBContext.ProcedureName = "prAccountNumberRelatedConstraint_Drop";
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand());
                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Pairs by name with AccountNumberRelatedConstraint_Drop and uses the same no-parameter
        /// call; this class does not enforce any order between the two.
        /// </summary>
        public string AccountNumberRelatedConstraint_Add()
        {
            try
            {
                _dBContext.ProcedureName = "prAccountNumberRelatedConstraint_Add";
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand());
                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Sends the whole list in one call as rows of a structured parameter. The TypeName must
        /// match a database table type of that name whose six columns match the metadata declared
        /// in CreateSqlDataRecordsForGLAccountNumber.
        /// </summary>
        public string AccountNumbers_Update(List<Account> lstAccounts)
        {
            try
            {
                SqlParameter parameter = new SqlParameter();
                parameter.ParameterName = "tvpTblUpdateNewGLAccountNumber";
                parameter.SqlDbType = SqlDbType.Structured;
                // The value is an iterator that has not run yet; its rows are produced while the
                // command executes, so lstAccounts should not be modified until the call returns.
                parameter.Value = CreateSqlDataRecordsForGLAccountNumber(lstAccounts);
                parameter.TypeName = "tblUpdateNewGLAccountNumber";

                // The procedure and its parameter are named in the command text rather than
                // through ProcedureName. Save follows, as in the merge methods.
                _dBContext.ExecuteWithStoreProcedure("prAccountNumbers_Update @tvpTblUpdateNewGLAccountNumber", parameter);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Yields one SqlDataRecord per account, with columns in the metadata order: number and old
        /// number as nvarchar(30), description as nvarchar(1000), and three int columns. An empty
        /// list yields no rows.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForGLAccountNumber(List<Account> lstAccounts)
        {
            //Create the Meta Data for the Table Valued Parameter
            Microsoft.SqlServer.Server.SqlMetaData[] metaData = {
                    new Microsoft.SqlServer.Server.SqlMetaData("intGLNumber", SqlDbType.NVarChar,30),
                    new Microsoft.SqlServer.Server.SqlMetaData("strDesc", SqlDbType.NVarChar,1000),
                    new Microsoft.SqlServer.Server.SqlMetaData("intAccType", SqlDbType.Int),
                    new Microsoft.SqlServer.Server.SqlMetaData("intGroupCode", SqlDbType.Int),
                    new Microsoft.SqlServer.Server.SqlMetaData("intAccClass", SqlDbType.Int), 
                    new Microsoft.SqlServer.Server.SqlMetaData("strOldGLNumber", SqlDbType.NVarChar,30)
                };

            // A single record is created and reused: each iteration overwrites its values before
            // yielding it again. For two accounts, the same object is yielded twice with different
            // contents, so each row must be consumed before the next is requested.
            Microsoft.SqlServer.Server.SqlDataRecord row = new Microsoft.SqlServer.Server.SqlDataRecord(metaData);
            foreach (Account account in lstAccounts)
            {
                //Set up the data for the fiels in the row
                row.SetSqlString(0, account.intGLNumber);
                // Column indexes 0 to 5 must follow the metadata array. A null string becomes a
                // SQL null through the implicit string-to-SqlString conversion.
                row.SetSqlString(1, account.strDesc);
                row.SetInt32(2, (int)account.intAccType);
                row.SetInt32(3, (int)account.intGroupCode);
                row.SetInt32(4, (int)account.intAccClass);
                // The last column carries strOldGLNumber alongside the intGLNumber in column 0, so
                // each row holds both numbers for one account.
                row.SetSqlString(5, account.strOldGLNumber);
                yield return row;
            }
        }

        /// <summary>
        /// Passes every Account field by name, nulls included, and executes without a following
        /// Save call. The last-year and history copies are written by separate methods.
        /// </summary>
        public string Account_Save(Account account)
        {
            try
            {
                _dBContext.ProcedureName = "prAccounts_Save";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("intGLNumber", account.intGLNumber);
                _dBContext.AddParameters("strDesc", account.strDesc);
                _dBContext.AddParameters("intAccType", account.intAccType);
                _dBContext.AddParameters("intGroupCode", account.intGroupCode);
                _dBContext.AddParameters("intAccClass", account.intAccClass);
                _dBContext.AddParameters("bitInactive", account.bitInactive);
                _dBContext.AddParameters("decOpenBalance", account.decOpenBalance);
                _dBContext.AddParameters("decBalance", account.decBalance);
                _dBContext.AddParameters("decLYOpenBalance", account.decLYOpenBalance);
                _dBContext.AddParameters("decLYEndBalance", account.decLYEndBalance);
                _dBContext.AddParameters("bitBank", account.bitBank);
                _dBContext.AddParameters("bitRecon", account.bitRecon);
                _dBContext.AddParameters("bitInventory", account.bitInventory);
                _dBContext.AddParameters("bitBudget", account.bitBudget);
                _dBContext.AddParameters("bitUsed", account.bitUsed);
                _dBContext.AddParameters("bitUsedLY", account.bitUsedLY);
                _dBContext.AddParameters("bitLinkREarnings", account.bitLinkREarnings);
                _dBContext.AddParameters("bitLinkCEarnings", account.bitLinkCEarnings);
                _dBContext.AddParameters("bitLinkAP", account.bitLinkAP);
                _dBContext.AddParameters("bitLinkPurDisc", account.bitLinkPurDisc);
                _dBContext.AddParameters("bitLinkAR", account.bitLinkAR);
                _dBContext.AddParameters("bitLinkSalesDisc", account.bitLinkSalesDisc);
                _dBContext.AddParameters("bitLinkAssCosts", account.bitLinkAssCosts);
                _dBContext.AddParameters("bitLinkAdjWriteOff", account.bitLinkAdjWriteOff);
                _dBContext.AddParameters("bitIsLinkedAccount", account.bitIsLinkedAccount);
                _dBContext.AddParameters("bitDefBank", account.bitDefBank);
                _dBContext.AddParameters("bitLinkDeposit", account.bitLinkDeposit);
                _dBContext.AddParameters("bitLinkPrePay", account.bitLinkPrePay);
                _dBContext.AddParameters("strField1", account.strField1);
                _dBContext.AddParameters("strField2", account.strField2);
                _dBContext.AddParameters("strField3", account.strField3);
                _dBContext.AddParameters("strField4", account.strField4);
                _dBContext.AddParameters("strField5", account.strField5);
                _dBContext.AddParameters("strField6", account.strField6);
                _dBContext.AddParameters("bitLinkExc", account.bitLinkExc);
                _dBContext.AddParameters("bitAllowCenters", account.bitAllowCenters);
                _dBContext.AddParameters("intCheqNumber", account.intCheqNumber);
                _dBContext.AddParameters("strCurrency", account.strCurrency);
                _dBContext.AddParameters("decOpenBalanceF", account.decOpenBalanceF);
                _dBContext.AddParameters("decBalanceF", account.decBalanceF);
                _dBContext.AddParameters("decLYOpenBalanceF", account.decLYOpenBalanceF);
                _dBContext.AddParameters("decLYEndBalanceF", account.decLYEndBalanceF);
                _dBContext.AddParameters("bitLinkGRV", account.bitLinkGRV);
                _dBContext.AddParameters("bitLinkAddCost", account.bitLinkAddCost);
                _dBContext.AddParameters("bitLinkDelAdvice", account.bitLinkDelAdvice);
                _dBContext.AddParameters("bitLinkWIP", account.bitLinkWIP);
                _dBContext.AddParameters("bitLinkManStandardCost", account.bitLinkManStandardCost);
                
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// FirstOrDefault returns 0 when the procedure yields no row, so a missing row and a count
        /// of zero look the same to the caller.
        /// </summary>
        public int GetAccountsLYCount(string intGLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "prGetAccountsLYCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", intGLNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Takes the same single GL number that GetAccountsLYCount counts by, and returns "Done"
        /// once the procedure completes.
        /// </summary>
        public string AccountsLYFromAccounts_Add(string intGLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "prAccountsLYFromAccounts_Add";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", intGLNumber);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Returns one Guid per row the procedure yields, or an empty list when there are none.
        /// </summary>
        public List<Guid> AcctHist_SelectAllYearId()
        {
            try
            {
                _dBContext.ProcedureName = "prAcctHist_SelectAllYearId";
                _dBContext.CreateParameters();
                
                return _dBContext.ExecWithStoreProcedure<Guid>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Counts for one account within one year id; as with GetAccountsLYCount, 0 comes back both
        /// when there is no row and when the count is zero.
        /// </summary>
        public int GetAccountsHistCount(string intGLNumber, Guid uidYearId)
        {
            try
            {
                _dBContext.ProcedureName = "prGetAccountsHistCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", intGLNumber);
                _dBContext.AddParameters("uidYearID", uidYearId);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Takes the same account and year pair as GetAccountsHistCount, sending the year under
        /// uidYearID.
        /// </summary>
        public string AccountsHistFromAccounts_Add(string intGLNumber, Guid uidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "prAccountsHistFromAccounts_Add";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", intGLNumber);
                _dBContext.AddParameters("uidYearID", uidYearID);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Returns the first int the procedure yields; FirstOrDefault gives 0 when there is no row,
        /// which cannot be told apart from a real 0.
        /// </summary>
        public int GetMinGLNumberFrom()
        {
            try
            {
                _dBContext.ProcedureName = "GetMinGLNumberFrom";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Same single-value read as GetMinGLNumberFrom, with 0 also returned when the procedure
        /// yields no row.
        /// </summary>
        public int GetMaxGLNumberFrom()
        {
            try
            {
                _dBContext.ProcedureName = "GetMaxGLNumberFrom";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
    }
}
