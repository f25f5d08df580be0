/*
 * Wraps the general-ledger department stored procedures: adding, editing and deleting departments,
 * linking accounts to a department, passing old and new department numbers to the man-machinery,
 * labour and job overhead procedures, and reading account and department lists. Each method drives
 * the shared _dBContext inherited from BaseService in the same order: set ProcedureName, start a
 * fresh parameter list, add named parameters, execute with GetExecuteSqlCommand() and the
 * parameter array, and call Save after each write. Because ProcedureName and the parameter list
 * live on that one context, a method that calls another, as EditAccountsDept does, must set both
 * again before its next statement. Write methods return "Done" on success, EditAccountsDept may
 * return null part way, and every exception is caught and thrown again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Palladium.Model.DBContext;
using Palladium.Entities;

namespace Palladium.BusinessService.GeneralLedger.Maintenance
{
    public class DepartmentService : BaseService
    {
        public DepartmentService() : base(false)
        {
        }

        /// <summary>
        /// Links the department to the account in intCurrent, the account in intRetained and every
        /// selected account in entities, with one AddAccountsDept call and one Save per account.
        /// Each call sends the GL number, the department number and the SQstrAcctDept value that
        /// GetAccountNumberForDisplay builds from that account and department. Unlike
        /// EditAccountsDept, it inserts without first trying an update.
        /// </summary>
        public string AddAccountsDept(string intCurrent, int nudDeptNumber, string intRetained, System.Collections.ObjectModel.ObservableCollection<AccountEntity> entities)
        {
            try
            {
                //Current
                _dBContext.ProcedureName = "AddAccountsDept";
                _dBContext.CreateParameters();
                // intCurrent goes in exactly as given, while the GLNumber of each list item
                // further down is first passed through GetAccountNumber.
                _dBContext.AddParameters("SQintGLNumber", (object)intCurrent ?? System.DBNull.Value);
                _dBContext.AddParameters("SQintDept", (object)nudDeptNumber ?? System.DBNull.Value);
                _dBContext.AddParameters("SQstrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(intCurrent, nudDeptNumber) ?? System.DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


                //Retained
                _dBContext.Parameters.Clear();
                _dBContext.AddParameters("SQintGLNumber", (object)intRetained ?? System.DBNull.Value);
                _dBContext.AddParameters("SQintDept", (object)nudDeptNumber ?? System.DBNull.Value);
                _dBContext.AddParameters("SQstrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(intRetained, nudDeptNumber) ?? System.DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


                // Only entries whose IsSelected is true are linked. An empty collection leaves
                // just the two links above, and a null one makes Where throw
                // ArgumentNullException, which the catch throws again.
                foreach (var item in entities.Where(x => x.IsSelected == true))
                {
                    _dBContext.Parameters.Clear();
                    _dBContext.AddParameters("SQintGLNumber", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.GLNumber) ?? System.DBNull.Value);
                    _dBContext.AddParameters("SQintDept", (object)nudDeptNumber ?? System.DBNull.Value);
                    _dBContext.AddParameters("SQstrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(item.GLNumber, nudDeptNumber) ?? System.DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a department row from its number, description and inactive flag. The number is
        /// sent unwrapped, while a null TxtDesc is replaced by DBNull.Value so the procedure
        /// receives SQL NULL.
        /// </summary>
        public string AddDepartment(int NudDeptNumber, string TxtDesc, bool IsInactive)
        {
            try
            {
                _dBContext.ProcedureName = "AddDepartment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", NudDeptNumber);
                _dBContext.AddParameters("SQDesc", (object)TxtDesc ?? System.DBNull.Value);
                _dBContext.AddParameters("SQInactive", (object)IsInactive ?? System.DBNull.Value);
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
        /// Sends the edited number, description and inactive flag together with oldName, an int, as
        /// SQOldName. The EditMan methods below likewise take a new and an old department number.
        /// </summary>
        public string EditDepartment(int nudDeptNumber, string TxtDesc, bool IsInactive, int oldName)
        {
            try
            {
                _dBContext.ProcedureName = "EditDepartment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", (object)nudDeptNumber ?? System.DBNull.Value);
                _dBContext.AddParameters("SQDesc", (object)TxtDesc ?? System.DBNull.Value);
                _dBContext.AddParameters("SQInactive", (object)IsInactive ?? System.DBNull.Value);
                _dBContext.AddParameters("SQOldName", (object)oldName ?? System.DBNull.Value);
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
        /// Removes one account's link to the department. Only entity.GLNumber is read, converted by
        /// GetAccountNumber, and EditAccountsDept calls this with a fresh entity that carries just
        /// that number. A null entity throws before any procedure runs.
        /// </summary>
        public string DeleteAccountsDept(int nudDeptNumber, AccountEntity entity)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteAccountsDept";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(entity.GLNumber) ?? System.DBNull.Value);
                _dBContext.AddParameters("SQDept", (object)nudDeptNumber ?? System.DBNull.Value);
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
        /// Reads the link rows for one account and department, which EditAccountsDept uses to
        /// decide whether an unselected account's link may be deleted. It replaces ProcedureName
        /// and the parameters on the shared context, so a caller that goes on must set both again.
        /// </summary>
        public IEnumerable<AccountEntity> GetAccountsDept(int nudDeptNumber, AccountEntity entity)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountsDept";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(entity.GLNumber) ?? System.DBNull.Value);
                _dBContext.AddParameters("SQDept", (object)nudDeptNumber ?? System.DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Brings the department's account links in line with the form: each selected account and
        /// both earnings accounts are updated or, when no row matched, added; each unselected
        /// account with no balance and no use has its link deleted.
        /// </summary>
        public string EditAccountsDept(string intCurrent, int nudDeptNumber, string intRetained, System.Collections.ObjectModel.ObservableCollection<AccountEntity> entities)
        {
            try
            {
                //Current
                _dBContext.ProcedureName = "EditAccountsDept";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(intCurrent, nudDeptNumber) ?? System.DBNull.Value);
                _dBContext.AddParameters("SQGLNumber", (object)intCurrent ?? System.DBNull.Value);
                _dBContext.AddParameters("SQDeptNumber", (object)nudDeptNumber ?? System.DBNull.Value);

                // ExecuteWithStoreProc, unlike ExecuteWithStoreProcedure, returns a value. A
                // result of 0 sends control to the AddAccountsDept insert below for the same
                // account and department, and any other value skips it.
                var int16 = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                if (int16 == 0)
                {
                    // The procedure is switched and the parameters rebuilt because AddAccountsDept
                    // takes SQintGLNumber and SQintDept, not the SQGLNumber and SQDeptNumber names
                    // the edit uses.
                    _dBContext.ProcedureName = "AddAccountsDept";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQintGLNumber", (object)intCurrent ?? System.DBNull.Value);
                    _dBContext.AddParameters("SQintDept", (object)nudDeptNumber ?? System.DBNull.Value);
                    _dBContext.AddParameters("SQStrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(intCurrent, nudDeptNumber) ?? System.DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                //Retained
                _dBContext.ProcedureName = "EditAccountsDept";
                _dBContext.Parameters.Clear();
                // Same update-then-add step as for intCurrent, now for intRetained, which is
                // likewise sent as given.
                _dBContext.AddParameters("SQStrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(intRetained, nudDeptNumber) ?? System.DBNull.Value);
                _dBContext.AddParameters("SQGLNumber", (object)intRetained ?? System.DBNull.Value);
                _dBContext.AddParameters("SQDeptNumber", (object)nudDeptNumber ?? System.DBNull.Value);
                var int17 = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                if (int17 == 0)
                {
                    _dBContext.ProcedureName = "AddAccountsDept";
                    _dBContext.Parameters.Clear();
                    _dBContext.AddParameters("SQintGLNumber", (object)intRetained ?? System.DBNull.Value);
                    _dBContext.AddParameters("SQintDept", (object)nudDeptNumber ?? System.DBNull.Value);
                    _dBContext.AddParameters("SQStrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(intRetained, nudDeptNumber) ?? System.DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }



                // Every entry is visited, not only the selected ones: selected entries are updated
                // or added, and the rest are checked for removal. A null collection throws here.
                foreach (var item in entities)
                {
                    if (item.IsSelected == true)
                    {
                        // Set on every pass because the previous item may have left ProcedureName
                        // at AddAccountsDept, GetAccountsDept or DeleteAccountsDept.
                        _dBContext.ProcedureName = "EditAccountsDept";
                        _dBContext.Parameters.Clear();
                        _dBContext.AddParameters("SQStrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(item.GLNumber, nudDeptNumber) ?? System.DBNull.Value);
                        // As in AddAccountsDept, a list item's GLNumber goes through
                        // GetAccountNumber, while the two accounts above were sent as given.
                        _dBContext.AddParameters("SQGLNumber", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.GLNumber) ?? System.DBNull.Value);
                        _dBContext.AddParameters("SQDeptNumber", (object)nudDeptNumber ?? System.DBNull.Value);
                        var int18 = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        if (int18 == 0)
                        {
                            _dBContext.ProcedureName = "AddAccountsDept";
                            _dBContext.Parameters.Clear();
                            _dBContext.AddParameters("SQintGLNumber", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.GLNumber) ?? System.DBNull.Value);
                            _dBContext.AddParameters("SQintDept", (object)nudDeptNumber ?? System.DBNull.Value);
                            _dBContext.AddParameters("SQStrAcctDept", (object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumberForDisplay(item.GLNumber, nudDeptNumber) ?? System.DBNull.Value);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        // strAcctDeptAll gets one entry for each hit across the account's link
                        // rows, and each hit appends at least a tab, so any hit leaves it
                        // non-empty. Only whether it stays empty matters. For example, a row with
                        // Balance 0, Used false and UsedLY true adds one entry and the link is
                        // kept, while rows with Balance 0 and both flags false add nothing.
                        string strAcctDeptAll = "";
                        // A new entity carrying only GLNumber serves both the read and the delete,
                        // and both use nothing else from it.
                        var entity = new AccountEntity();
                        entity.GLNumber = item.GLNumber;
                        var entityEnum = GetAccountsDept(nudDeptNumber, entity);
                        // A null result ends the whole method with null after the two accounts
                        // above and any earlier items have already been saved, and later items are
                        // not processed.
                        if (entityEnum == null)
                        {
                            return null;
                        }

                        // An empty result adds nothing, so an account with no link rows still
                        // reaches DeleteAccountsDept.
                        foreach (AccountEntity entityFC in entityEnum)
                        {
                            if (entityFC.Balance != 0)
                            {
                                strAcctDeptAll = strAcctDeptAll + entity.AcctDept + "\t";
                            }
                            if (entityFC.Used)
                            {
                                strAcctDeptAll = strAcctDeptAll + entity.AcctDept + "\t";
                            }
                            if (entityFC.UsedLY)
                            {
                                strAcctDeptAll = strAcctDeptAll + entity.AcctDept + "\t";
                            }
                        }
                        // The link is deleted only when no row had a non-zero balance or either
                        // used flag set.
                        if (strAcctDeptAll == "")
                        {
                            DeleteAccountsDept(nudDeptNumber, entity);
                        }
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
        /// Sends the new department number as SQDept and oldDept as SQOldDept to the
        /// EditManMachinery procedure.
        /// </summary>
        public string EditManMachinery(int nudDeptNumber, int oldDept)
        {
            try
            {
                _dBContext.ProcedureName = "EditManMachinery";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", (object)nudDeptNumber ?? System.DBNull.Value);
                _dBContext.AddParameters("SQOldDept", (object)oldDept ?? System.DBNull.Value);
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
        /// Same pair of department numbers as EditManMachinery, sent to the EditManLabour
        /// procedure.
        /// </summary>
        public string EditManLabour(int nudDeptNumber, int oldDept)
        {
            try
            {
                _dBContext.ProcedureName = "EditManLabour";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", (object)nudDeptNumber ?? System.DBNull.Value);
                _dBContext.AddParameters("SQOldDept", (object)oldDept ?? System.DBNull.Value);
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
        /// Same pair of department numbers again, sent to the EditManJobCompOverhead procedure.
        /// </summary>
        public string EditManJobCompOverhead(int nudDeptNumber, int oldDept)
        {
            try
            {
                _dBContext.ProcedureName = "EditManJobCompOverhead";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", (object)nudDeptNumber ?? System.DBNull.Value);
                _dBContext.AddParameters("SQOldDept", (object)oldDept ?? System.DBNull.Value);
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
        /// deptNumber is nullable, so here a null really is sent as DBNull.Value, and the procedure
        /// handles the case with no department number.
        /// </summary>
        public IEnumerable<AccountEntity> GetAccountsByDeptNumber(int? deptNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountsByDeptNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDeptNumber", (object)deptNumber ?? System.DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same nullable handling as GetAccountsByDeptNumber, but the rows come back as
        /// DepartmentEntity.
        /// </summary>
        public IEnumerable<DepartmentEntity> GetDepartmentsByDeptNumber(int? deptNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetDepartmentsByDeptNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDeptNumber", (object)deptNumber ?? System.DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<DepartmentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Makes only the one DeleteDepartments call by department number. Anything else tied to
        /// the department is left to that procedure or to the caller.
        /// </summary>
        public string DeleteDepartments(int deptNumber)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteDepartments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDeptNumber", (object)deptNumber ?? System.DBNull.Value);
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
        /// FirstOrDefault returns null on an empty result, and the method then returns 0.
        /// </summary>
        public int GetAccountsDeptByDept(int deptNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountsDeptByDept";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", (object)deptNumber ?? System.DBNull.Value);
                // Only the first row's Dept is read, and any further rows are ignored.
                return Convert.ToInt32(_dBContext.ExecWithStoreProcedure<DepartmentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault()?.Dept);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no parameters, but CreateParameters still runs so the list left on the shared
        /// context by an earlier call is not passed along.
        /// </summary>
        public IEnumerable<AccountEntity> GetCurrentEarningsAccounts()
        {
            try
            {
                _dBContext.ProcedureName = "GetCurrentEarningsAccounts";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameterless pattern as GetCurrentEarningsAccounts, against the
        /// GetRetainedEarningsAccounts procedure.
        /// </summary>
        public IEnumerable<AccountEntity> GetRetainedEarningsAccounts()
        {
            try
            {
                _dBContext.ProcedureName = "GetRetainedEarningsAccounts";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameterless pattern, returning the rows of the GetAccounts procedure.
        /// </summary>
        public IEnumerable<AccountEntity> GetAccounts()
        {
            try
            {
                _dBContext.ProcedureName = "GetAccounts";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetDepartmentCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetDepartmentCount";
                _dBContext.CreateParameters();
                // FirstOrDefault on ints yields 0 for an empty result, so no rows and a count of
                // zero look the same to the caller.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// ShowInactive is sent under that plain name, without the SQ prefix the other procedures
        /// in this class use, and as a bool with no DBNull fallback.
        /// </summary>
        public IEnumerable<DepartmentEntity> LoadDepartments(bool ShowInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadDepartments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ShowInactive", ShowInactive);
                return _dBContext.ExecWithStoreProcedure<DepartmentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
