/*
 * Sets up the general-ledger account segment format and loads GL accounts for a selected industry
 * item. All of this work goes through the shared _dBContext from BaseService, except for one
 * ADO.NET save. A segment format row is written in one of three ways: as a fixed default, as a
 * copy of a GLSegmentFormatSetupEntity through the repository, or as the same fields sent to a
 * stored procedure over a direct connection. Stored-procedure calls on the shared context set
 * ProcedureName, create or clear the parameter list, add any parameters, then build and run the
 * command. Every method returns "Done" on success and rethrows any failure.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Shared = Palladium.Common.Shared;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class AccountsGLSetupService : BaseService
    {
        #region Constructor
        /// <summary>
        /// The flag goes straight to BaseService and defaults to false.
        /// GLSegmentFormatSetup_SaveADO does its work without _dBContext either way.
        /// </summary>
        public AccountsGLSetupService(bool isFromAdoNet = false) : base(isFromAdoNet) { }
        #endregion
        #region Methods

        /// <summary>
        /// Inserts a fixed default format instead of updating an existing one. Segment 1 is numeric
        /// and 4 long, segment 2 is alphanumeric and 4 long, and segments 3 to 10 are not allowed,
        /// with empty names and length 0. The stored segment string is the same literal that
        /// UpdateGLAccountSegment writes into tblCoOpt.
        /// </summary>
        public string SaveGLSegmentFormatSetup()
        {
            try
            {
               tblGLSegmentFormatSetup TemptblGLSegmentFormatSetup = new tblGLSegmentFormatSetup();

                TemptblGLSegmentFormatSetup.strGLAccountSegment = "0000-AAAA";
                TemptblGLSegmentFormatSetup.strSeg1Name = "Main Account No";
                // Formats are stored as the integer values of Shared.FieldTypes, so the table
                // holds numbers rather than names.
                TemptblGLSegmentFormatSetup.intSeg1Format = (int)Shared.FieldTypes._Numeric;
                TemptblGLSegmentFormatSetup.intSeg1Length = 4;
                TemptblGLSegmentFormatSetup.strSeg2Name = "Sub Account No";
                TemptblGLSegmentFormatSetup.intSeg2Format = (int)Shared.FieldTypes._AlphaNumeric;
                TemptblGLSegmentFormatSetup.intSeg2Length = 4;
                TemptblGLSegmentFormatSetup.strSeg3Name = "";
                TemptblGLSegmentFormatSetup.intSeg3Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg3Length = 0;
                TemptblGLSegmentFormatSetup.strSeg4Name = "";
                TemptblGLSegmentFormatSetup.intSeg4Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg4Length = 0;
                TemptblGLSegmentFormatSetup.strSeg5Name = "";
                TemptblGLSegmentFormatSetup.intSeg5Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg5Length = 0;
                TemptblGLSegmentFormatSetup.strSeg6Name = "";
                TemptblGLSegmentFormatSetup.intSeg6Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg6Length = 0;
                TemptblGLSegmentFormatSetup.strSeg7Name = "";
                TemptblGLSegmentFormatSetup.intSeg7Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg7Length = 0;
                TemptblGLSegmentFormatSetup.strSeg8Name = "";
                TemptblGLSegmentFormatSetup.intSeg8Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg8Length = 0;
                TemptblGLSegmentFormatSetup.strSeg9Name = "";
                TemptblGLSegmentFormatSetup.intSeg9Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg9Length = 0;
                TemptblGLSegmentFormatSetup.strSeg10Name = "";
                TemptblGLSegmentFormatSetup.intSeg10Format = (int)Shared.FieldTypes._NotAllowed;
                TemptblGLSegmentFormatSetup.intSeg10Length = 0;
                TemptblGLSegmentFormatSetup.bitIsUsed = true;

                // There is no existence check before Insert, so each call adds another row. Save
                // writes it at once.
                _dBContext.Repository<tblGLSegmentFormatSetup>().Insert(TemptblGLSegmentFormatSetup);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateGLAccountSegment()
        {
            try
            {
                // Loads every tblCoOpt row into memory and sets the same segment literal as the
                // default format row on each one. A single Save writes all the changes, and with
                // no rows there is nothing to save.
                _dBContext.Repository<tblCoOpt>().GetAll().ToList().ForEach(s => s.strGLAccountSegment = "0000-AAAA");
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads each DataRow by column position. Column 1 is compared with SelectedIndustryItem, 2
        /// is the GL number, 3 the description and 4 the account type. Column 5 is sent as the
        /// group code, 6 is the account class, 7 (read into groupCode) picks insert or update, and
        /// 8 is the allow-centers flag.
        /// </summary>
        public string InsertUpdateGLAccounts(DataTable dt, string SelectedIndustryItem)
        {
            try
            {
                // All per-row procedure calls and the final last-year update share one scope. If
                // any row throws, for example on a non-numeric value in columns 4 to 8, the scope
                // is disposed without Complete and the ambient transaction is not committed.
                using (TransactionScope scope = new TransactionScope())
                {
                    // A null table skips the loop, but UpdateGLAccountsLY still runs after it.
                    if (dt != null)
                        foreach (DataRow dr in dt.Rows)
                        {
                            // string.Compare with two arguments is case-sensitive and
                            // culture-aware. Only rows whose column 1 text equals
                            // SelectedIndustryItem exactly, case included, are processed, and all
                            // other rows are skipped without notice.
                            if (dr[1] != null && string.Compare(SelectedIndustryItem, dr[1].ToString()) == 0)
                            {
                                int groupCode = Convert.ToInt32(dr[7]);
                                // Rows whose column 6 holds 999 are skipped. Column 7 is still
                                // converted first, on the line above, so a bad value there throws
                                // even for a row that would be skipped.
                                if (Convert.ToInt32(dr[6]) != 999)
                                {
                                    bool isUpdate;
                                    UtilityAccountEntity GLAccount = new UtilityAccountEntity();
                                    GLAccount.GLNumber = dr[2].ToString();
                                    GLAccount.Desc = dr[3].ToString();
                                    GLAccount.AccType = Convert.ToInt16(dr[4]);
                                    GLAccount.GroupCode = Convert.ToInt32(dr[5]);
                                    GLAccount.AccClass = Convert.ToInt32(dr[6]);

                                    // Example: if column 7 is 0, the row is inserted with
                                    // AllowCenters from column 8 and the currency from
                                    // PL_HomeCurrencyCode. If column 7 is 12, the row is updated,
                                    // column 8 and the home currency are not read, and
                                    // AllowCenters and Currency keep the values a new
                                    // UtilityAccountEntity starts with.
                                    if (groupCode == 0)
                                    {
                                        isUpdate = false;
                                        GLAccount.AllowCenters = Convert.ToBoolean(dr[8]);
                                        GLAccount.Currency = Shared.SystemVariables.PL_HomeCurrencyCode;
                                    }
                                    else
                                    { isUpdate = true; }

                                    _dBContext.ProcedureName = "InsertUpdateGLAccounts";
                                    _dBContext.CreateParameters();
                                    // Note that column 5 feeds intGroupCode here, while the
                                    // insert-or-update choice came from column 7, not from this
                                    // value.
                                    _dBContext.AddParameters("intGLNumber", GLAccount.GLNumber);
                                    _dBContext.AddParameters("strDesc", GLAccount.Desc);
                                    _dBContext.AddParameters("intAccType", GLAccount.AccType);
                                    _dBContext.AddParameters("intGroupCode", GLAccount.GroupCode);
                                    _dBContext.AddParameters("intAccClass", GLAccount.AccClass);
                                    _dBContext.AddParameters("bitAllowCenters", GLAccount.AllowCenters);
                                    // A currency that is still null, as it may be on the update
                                    // path, is sent as an empty string.
                                    _dBContext.AddParameters("strCurrency", GLAccount.Currency ?? String.Empty);
                                    _dBContext.AddParameters("isUpdate", isUpdate);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    // Save runs once per processed row, inside the same scope as
                                    // every other row.
                                    _dBContext.Save();
                                }
                            }
                        }

                    // Updating LastYear GL tables
                    _dBContext.ClearParameters();

                    // Parameters are cleared just before this, so the last row's list is not
                    // carried into this call, which runs without a parameter array. It runs once
                    // after the loop, even when no row matched.
                    _dBContext.ProcedureName = "UpdateGLAccountsLY";
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand());
                    // Complete is reached only after every processed row and the last-year update
                    // have succeeded.
                    scope.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GLSegmentSetupDefaultCodeAndDesc_Add()
        {
            try
            {
                // Clears the shared parameter list first, because the procedure is then run
                // without a parameter array.
                _dBContext.ClearParameters();
                _dBContext.ProcedureName = "prGLSegmentSetupDefaultCodeAndDesc_Add";
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies each field of the entity one to one onto a new row and inserts it, with no
        /// validation. As with the default setup, each call adds a row rather than replacing one.
        /// </summary>
        public string GLSegmentFormatSetup_Save(GLSegmentFormatSetupEntity gLSegmentFormatSetupEntity)
        {
            try
            {
                tblGLSegmentFormatSetup TemptblGLSegmentFormatSetup = new tblGLSegmentFormatSetup();

                TemptblGLSegmentFormatSetup.strGLAccountSegment = gLSegmentFormatSetupEntity.GLAccountSegment;
                TemptblGLSegmentFormatSetup.strSeg1Name = gLSegmentFormatSetupEntity.Seg1Name;
                TemptblGLSegmentFormatSetup.intSeg1Format = gLSegmentFormatSetupEntity.Seg1Format;
                TemptblGLSegmentFormatSetup.intSeg1Length = gLSegmentFormatSetupEntity.Seg1Length;
                TemptblGLSegmentFormatSetup.strSeg2Name = gLSegmentFormatSetupEntity.Seg2Name;
                TemptblGLSegmentFormatSetup.intSeg2Format = gLSegmentFormatSetupEntity.Seg2Format;
                TemptblGLSegmentFormatSetup.intSeg2Length = gLSegmentFormatSetupEntity.Seg2Length;
                TemptblGLSegmentFormatSetup.strSeg3Name = gLSegmentFormatSetupEntity.Seg3Name;
                TemptblGLSegmentFormatSetup.intSeg3Format = gLSegmentFormatSetupEntity.Seg3Format;
                TemptblGLSegmentFormatSetup.intSeg3Length = gLSegmentFormatSetupEntity.Seg3Length;
                TemptblGLSegmentFormatSetup.strSeg4Name = gLSegmentFormatSetupEntity.Seg4Name;
                TemptblGLSegmentFormatSetup.intSeg4Format = gLSegmentFormatSetupEntity.Seg4Format;
                TemptblGLSegmentFormatSetup.intSeg4Length = gLSegmentFormatSetupEntity.Seg4Length;
                TemptblGLSegmentFormatSetup.strSeg5Name = gLSegmentFormatSetupEntity.Seg5Name;
                TemptblGLSegmentFormatSetup.intSeg5Format = gLSegmentFormatSetupEntity.Seg5Format;
                TemptblGLSegmentFormatSetup.intSeg5Length = gLSegmentFormatSetupEntity.Seg5Length;
                TemptblGLSegmentFormatSetup.strSeg6Name = gLSegmentFormatSetupEntity.Seg6Name;
                TemptblGLSegmentFormatSetup.intSeg6Format = gLSegmentFormatSetupEntity.Seg6Format;
                TemptblGLSegmentFormatSetup.intSeg6Length = gLSegmentFormatSetupEntity.Seg6Length;
                TemptblGLSegmentFormatSetup.strSeg7Name = gLSegmentFormatSetupEntity.Seg7Name;
                TemptblGLSegmentFormatSetup.intSeg7Format = gLSegmentFormatSetupEntity.Seg7Format;
                TemptblGLSegmentFormatSetup.intSeg7Length = gLSegmentFormatSetupEntity.Seg7Length;
                TemptblGLSegmentFormatSetup.strSeg8Name = gLSegmentFormatSetupEntity.Seg8Name;
                TemptblGLSegmentFormatSetup.intSeg8Format = gLSegmentFormatSetupEntity.Seg8Format;
                TemptblGLSegmentFormatSetup.intSeg8Length = gLSegmentFormatSetupEntity.Seg8Length;
                TemptblGLSegmentFormatSetup.strSeg9Name = gLSegmentFormatSetupEntity.Seg9Name;
                TemptblGLSegmentFormatSetup.intSeg9Format = gLSegmentFormatSetupEntity.Seg9Format;
                TemptblGLSegmentFormatSetup.intSeg9Length = gLSegmentFormatSetupEntity.Seg9Length;
                TemptblGLSegmentFormatSetup.strSeg10Name = gLSegmentFormatSetupEntity.Seg10Name;
                TemptblGLSegmentFormatSetup.intSeg10Format = gLSegmentFormatSetupEntity.Seg10Format;
                TemptblGLSegmentFormatSetup.intSeg10Length = gLSegmentFormatSetupEntity.Seg10Length;
                TemptblGLSegmentFormatSetup.bitIsUsed = gLSegmentFormatSetupEntity.IsUsed;

                // Insert and Save run directly, with no TransactionScope around them.
                _dBContext.Repository<tblGLSegmentFormatSetup>().Insert(TemptblGLSegmentFormatSetup);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the same field set as GLSegmentFormatSetup_Save, but as named SqlParameters to
        /// prGLSegmentFormatSetup_Save over a connection from manageConnectionString. This bypasses
        /// _dBContext and its shared parameter list. The names must match the procedure's
        /// parameters, and their str, int and bit prefixes mirror the row's column names.
        /// </summary>
        public string GLSegmentFormatSetup_SaveADO(GLSegmentFormatSetupEntity gLSegmentFormatSetupEntity)
        {
            try
            {
                List<SqlParameter> list = new List<SqlParameter>();
                list.Add(new SqlParameter { ParameterName = "strGLAccountSegment", Value = gLSegmentFormatSetupEntity.GLAccountSegment });
                list.Add(new SqlParameter { ParameterName = "strSeg1Name", Value = gLSegmentFormatSetupEntity.Seg1Name });
                list.Add(new SqlParameter { ParameterName = "intSeg1Format", Value = gLSegmentFormatSetupEntity.Seg1Format });
                list.Add(new SqlParameter { ParameterName = "intSeg1Length", Value = gLSegmentFormatSetupEntity.Seg1Length });
                list.Add(new SqlParameter { ParameterName = "strSeg2Name", Value = gLSegmentFormatSetupEntity.Seg2Name });
                list.Add(new SqlParameter { ParameterName = "intSeg2Format", Value = gLSegmentFormatSetupEntity.Seg2Format });
                list.Add(new SqlParameter { ParameterName = "intSeg2Length", Value = gLSegmentFormatSetupEntity.Seg2Length });
                list.Add(new SqlParameter { ParameterName = "strSeg3Name", Value = gLSegmentFormatSetupEntity.Seg3Name });
                list.Add(new SqlParameter { ParameterName = "intSeg3Format", Value = gLSegmentFormatSetupEntity.Seg3Format });
                list.Add(new SqlParameter { ParameterName = "intSeg3Length", Value = gLSegmentFormatSetupEntity.Seg3Length });
                list.Add(new SqlParameter { ParameterName = "strSeg4Name", Value = gLSegmentFormatSetupEntity.Seg4Name });
                list.Add(new SqlParameter { ParameterName = "intSeg4Format", Value = gLSegmentFormatSetupEntity.Seg4Format });
                list.Add(new SqlParameter { ParameterName = "intSeg4Length", Value = gLSegmentFormatSetupEntity.Seg4Length });
                list.Add(new SqlParameter { ParameterName = "strSeg5Name", Value = gLSegmentFormatSetupEntity.Seg5Name });
                list.Add(new SqlParameter { ParameterName = "intSeg5Format", Value = gLSegmentFormatSetupEntity.Seg5Format });
                list.Add(new SqlParameter { ParameterName = "intSeg5Length", Value = gLSegmentFormatSetupEntity.Seg5Length });
                list.Add(new SqlParameter { ParameterName = "strSeg6Name", Value = gLSegmentFormatSetupEntity.Seg6Name });
                list.Add(new SqlParameter { ParameterName = "intSeg6Format", Value = gLSegmentFormatSetupEntity.Seg6Format });
                list.Add(new SqlParameter { ParameterName = "intSeg6Length", Value = gLSegmentFormatSetupEntity.Seg6Length });
                list.Add(new SqlParameter { ParameterName = "strSeg7Name", Value = gLSegmentFormatSetupEntity.Seg7Name });
                list.Add(new SqlParameter { ParameterName = "intSeg7Format", Value = gLSegmentFormatSetupEntity.Seg7Format });
                list.Add(new SqlParameter { ParameterName = "intSeg7Length", Value = gLSegmentFormatSetupEntity.Seg7Length });
                list.Add(new SqlParameter { ParameterName = "strSeg8Name", Value = gLSegmentFormatSetupEntity.Seg8Name });
                list.Add(new SqlParameter { ParameterName = "intSeg8Format", Value = gLSegmentFormatSetupEntity.Seg8Format });
                list.Add(new SqlParameter { ParameterName = "intSeg8Length", Value = gLSegmentFormatSetupEntity.Seg8Length });
                list.Add(new SqlParameter { ParameterName = "strSeg9Name", Value = gLSegmentFormatSetupEntity.Seg9Name });
                list.Add(new SqlParameter { ParameterName = "intSeg9Format", Value = gLSegmentFormatSetupEntity.Seg9Format });
                list.Add(new SqlParameter { ParameterName = "intSeg9Length", Value = gLSegmentFormatSetupEntity.Seg9Length });
                list.Add(new SqlParameter { ParameterName = "strSeg10Name", Value = gLSegmentFormatSetupEntity.Seg10Name });
                list.Add(new SqlParameter { ParameterName = "intSeg10Format", Value = gLSegmentFormatSetupEntity.Seg10Format });
                list.Add(new SqlParameter { ParameterName = "intSeg10Length", Value = gLSegmentFormatSetupEntity.Seg10Length });
                list.Add(new SqlParameter { ParameterName = "bitIsUsed", Value = gLSegmentFormatSetupEntity.IsUsed });

                // GetConnection is called with an empty string, and the final argument 0 is passed
                // to ADOExecuteNonQuery as written.
                ADONetOperations.ADOExecuteNonQuery(manageConnectionString.GetConnection(string.Empty), "prGLSegmentFormatSetup_Save", list, 0);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
