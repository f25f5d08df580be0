/*
 * Reads and writes employee records for the inventory area by running named stored procedures
 * through the _dBContext inherited from BaseService. Each method uses that shared context in the
 * same order: it sets ProcedureName, calls CreateParameters, adds named parameters, executes, and
 * most then call Save. Because the context is a single field, these steps must not interleave
 * between calls on one instance. Reads return the rows as a list or return the first row, and
 * writes return the fixed text "Done". SaveAddEditEmployeeDetails chains several procedures,
 * including SaveEmpItemBudgetData, under one TransactionScope that is completed only after the
 * last step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Every method here works on the one _dBContext field, so a method's ProcedureName and
    /// parameters stay in place only until the next procedure is set up on the same instance.
    /// </summary>
    public class EmployeeService : BaseService
    {
        #region constructor
        public EmployeeService() : base(false)
        {

        }
        #endregion

        /// <summary>
        /// Passes isInActive as the InActive filter and returns every row the procedure yields as
        /// an EmployeeEntity. ToList builds the list before scope.Complete, so the rows are read
        /// while the scope is still open.
        /// </summary>
        public IEnumerable<EmployeeEntity> GetEmployeeData(bool isInActive)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetEmployeeData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", isInActive);

                    var empList = _dBContext.ExecWithStoreProcedure<EmployeeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                            .ToList();
                    _dBContext.Save();

                    // Completing the scope lets the transaction commit when the using block
                    // disposes it; an exception thrown before this line leaves the scope
                    // uncompleted, and disposing it then rolls the transaction back.
                    scope.Complete();
                    return empList;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the first integer the procedure yields for empNo, or 0 when it yields no row,
        /// because FirstOrDefault on int gives 0.
        /// </summary>
        public int CheckEmployeeRecordExist(string empNo)
        {
            try
            {
                this._dBContext.ProcedureName = "CheckEmployeeRecordExist";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("EmpNo", empNo);

                return this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs the delete inside its own scope and always returns the constant "Done" when it
        /// succeeds; a failure shows up only as an exception, never as a different return value.
        /// </summary>
        public string DeleteEmployee(string empNo)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "DeleteEmployee";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("empNo", empNo);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Adds no parameters and executes the command without passing a parameter array, unlike
        /// the filtered reads in this class.
        /// </summary>
        public IEnumerable<EmpMaterialIssueProfileEntity> GetEmpMaterialProfiles()
        {
            try
            {
                this._dBContext.ProcedureName = "GetEmpMaterialProfiles";
                this._dBContext.CreateParameters();

                List<EmpMaterialIssueProfileEntity> result = this._dBContext.ExecWithStoreProcedure<EmpMaterialIssueProfileEntity>(this._dBContext.GetExecuteSqlCommand()).ToList();
                this._dBContext.Save();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the approver candidates mapped to UserEntity, using the same parameterless
        /// pattern as GetEmpMaterialProfiles.
        /// </summary>
        public IEnumerable<UserEntity> GetEmpIRApproverList()
        {
            try
            {
                this._dBContext.ProcedureName = "GetEmpIRApproverList";
                this._dBContext.CreateParameters();

                List<UserEntity> result = this._dBContext.ExecWithStoreProcedure<UserEntity>(this._dBContext.GetExecuteSqlCommand()).ToList();
                this._dBContext.Save();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Follows the same pattern as GetEmployeeData but filters by one employee number. The
        /// result is still a list, and it is empty when the procedure yields no row.
        /// </summary>
        public IEnumerable<EmployeeEntity> GetEmployeeDataByEmpNumber(string empNumber)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetEmployeeDataByEmpNumber";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("EmpNumber", empNumber);

                    var empList = _dBContext.ExecWithStoreProcedure<EmployeeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                            .ToList();
                    _dBContext.Save();

                    scope.Complete();
                    return empList;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the stored fingerprint rows for empNumber outside any transaction scope; these
        /// are the rows that SaveAddEditEmployeeDetails deletes and reinserts.
        /// </summary>
        public IEnumerable<EmpFingerprintsEntity> EmpFingerprintsDetail(string empNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "EmpFingerprintsDetails";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("EmpNumber", empNumber);

                return this._dBContext.ExecWithStoreProcedure<EmpFingerprintsEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns only the first centre row for the employee, or null when the procedure yields
        /// none.
        /// </summary>
        public CustomerCenterEntity GetEmployeeCenters(string empNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetEmployeeCenters";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("EmpNumber", empNumber);

                return this._dBContext.ExecWithStoreProcedure<CustomerCenterEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Both filters are optional. id defaults to 0 and is always sent, while a null, empty or
        /// whitespace empNumber is sent as DBNull rather than as text. For example,
        /// GetInventoryItemsBudget() sends Id=0 and EmpNumber=NULL.
        /// </summary>
        public IEnumerable<InvEntity> GetInventoryItemsBudget(long id = 0, string empNumber = "")
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInventoryItemsBudget";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Id", id);
                    _dBContext.AddParameters("EmpNumber", (string.IsNullOrWhiteSpace(empNumber) ? System.DBNull.Value : (object)empNumber));

                    var invList = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                            .ToList();
                    _dBContext.Save();

                    scope.Complete();
                    return invList;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Looks up a single inventory item by part number and returns null when nothing matches.
        /// </summary>
        public InvEntity GetInvDataByPartNumber(string partNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "SearchInvDataByPartNumber";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);

                return this._dBContext.ExecWithStoreProcedure<InvEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Saves one employee and then replaces its dependent data in a fixed order: the employee
        /// row via InsertUpdateEmployees, the centre link, the item budgets, and finally the
        /// fingerprints. The fingerprints are first all deleted and then reinserted from the
        /// entity.
        /// </summary>
        public string SaveAddEditEmployeeDetails(EmployeeEntity employeeEntityHelper)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertUpdateEmployees";
                    _dBContext.CreateParameters();
                    // IsEdit is passed through to the procedure unchanged, and this method does
                    // not branch on it, so insert and update share one code path here.
                    _dBContext.AddParameters("IsEdit", employeeEntityHelper.IsEdit);
                    _dBContext.AddParameters("EmployeeNumber", employeeEntityHelper.EmployeeNumber);
                    _dBContext.AddParameters("EmployeeName", employeeEntityHelper.EmployeeName);
                    _dBContext.AddParameters("Title", employeeEntityHelper.Title);
                    _dBContext.AddParameters("Surname", employeeEntityHelper.Surname);
                    _dBContext.AddParameters("TagNo", employeeEntityHelper.TagNo);
                    // Nullable values are cast to object so that ?? can substitute DBNull.Value
                    // when they are null.
                    _dBContext.AddParameters("TelNo", (object)employeeEntityHelper.TelNo ?? System.DBNull.Value);
                    _dBContext.AddParameters("Email", employeeEntityHelper.Email);
                    _dBContext.AddParameters("DepartmentID", (object)employeeEntityHelper.DepartmentID ?? System.DBNull.Value);
                    _dBContext.AddParameters("Approver", (object)employeeEntityHelper.Approver ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsInactive", employeeEntityHelper.IsInactive);
                    _dBContext.AddParameters("Since", employeeEntityHelper.Since);
                    _dBContext.AddParameters("Field1", employeeEntityHelper.Field1);
                    _dBContext.AddParameters("Field2", employeeEntityHelper.Field2);
                    _dBContext.AddParameters("Field3", employeeEntityHelper.Field3);
                    _dBContext.AddParameters("Field4", employeeEntityHelper.Field4);
                    _dBContext.AddParameters("Field5", employeeEntityHelper.Field5);
                    _dBContext.AddParameters("Field6", employeeEntityHelper.Field6);
                    _dBContext.AddParameters("Field7", employeeEntityHelper.Field7);
                    _dBContext.AddParameters("Field8", employeeEntityHelper.Field8);
                    _dBContext.AddParameters("Field9", employeeEntityHelper.Field9);
                    _dBContext.AddParameters("Field10", employeeEntityHelper.Field10);
                    _dBContext.AddParameters("Field11", employeeEntityHelper.Field11);
                    _dBContext.AddParameters("Field12", employeeEntityHelper.Field12);
                    // The inactive date is not read from the entity. It is today's date when
                    // IsInactive is true and DBNull otherwise, so re-saving an inactive employee
                    // sends the current day again.
                    _dBContext.AddParameters("InactiveDate", employeeEntityHelper.IsInactive ? (object)DateTime.Today : System.DBNull.Value);
                    // Null and empty CustNumber are both sent as DBNull.
                    _dBContext.AddParameters("CustNumber", string.IsNullOrEmpty(employeeEntityHelper.CustNumber) ? System.DBNull.Value : (object)employeeEntityHelper.CustNumber);
                    // When EmpPhoto is null, the parameter is left out of the call entirely rather
                    // than sent as DBNull.
                    if (employeeEntityHelper.EmpPhoto != null)
                    {
                        _dBContext.AddParameters("EmpPhoto", (object)employeeEntityHelper.EmpPhoto ?? System.DBNull.Value);
                    }

                    _dBContext.AddParameters("ProfileId", (object)employeeEntityHelper.ProfileId ?? System.DBNull.Value);

                    _dBContext.AddParameters("BudgetDate", employeeEntityHelper.BudgetDate);
                    _dBContext.AddParameters("IsNonBudgetRefNo", employeeEntityHelper.IsNonBudgetRefNo);

                    // The PIN is encrypted with EncryptionHelper under
                    // SystemVariables.PL_EncryptKeyOwnership before it is added, so the procedure
                    // receives only the encrypted form.
                    _dBContext.AddParameters("PinNo", EncryptionHelper.EncryptString(employeeEntityHelper.PinNo, SystemVariables.PL_EncryptKeyOwnership));
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();

                    #region Save Employee Center Data
                    // The name and parameters are set up again because the same context has just
                    // run InsertUpdateEmployees, and each execute uses whatever name and
                    // parameters are set at that moment.
                    _dBContext.ProcedureName = "InsertEmployeeCenterData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("EmployeeNumber", employeeEntityHelper.EmployeeNumber);
                    // CenterID is added only when it has a value; a null centre calls the
                    // procedure with the employee number alone.
                    if (employeeEntityHelper.CenterID.HasValue)
                    {
                        _dBContext.AddParameters("CenterID", employeeEntityHelper.CenterID);
                    }
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    #endregion

                    // This call runs while this method's scope is still open, so its delete and
                    // inserts fall under the same TransactionScope as the employee save.
                    SaveEmpItemBudgetData(employeeEntityHelper);

                    #region Delete Employee Fingerprint Data if any available
                    // Deleting first makes the loop below a full replacement, so an empty
                    // EmpFingerprintsEntities list leaves the employee with no stored
                    // fingerprints.
                    _dBContext.ProcedureName = "DeleteEmployeeFingerprintsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("EmployeeNumber", employeeEntityHelper.EmployeeNumber);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    #endregion

                    #region Save Employee Fingerprints Data
                    // EmpFingerprintsEntities must not be null, because foreach would throw and
                    // the scope would then be left uncompleted.
                    foreach (var emp in employeeEntityHelper.EmpFingerprintsEntities)
                    {
                        _dBContext.ProcedureName = "InsertEmployeeFingerprintsData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("EmployeeNumber", employeeEntityHelper.EmployeeNumber);
                        _dBContext.AddParameters("ImgData", emp.ImgData);
                        _dBContext.AddParameters("IsDefaultImage", emp.IsDefaultImage);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();
                    }
                    #endregion

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Replaces the employee's item budgets by deleting all of them and then inserting one row
        /// for each InvEntities item that has a PartNumber. It opens no scope of its own, so it is
        /// covered by a transaction only when the caller already has one open, as
        /// SaveAddEditEmployeeDetails does. InvEntities must not be null.
        /// </summary>
        public void SaveEmpItemBudgetData(EmployeeEntity employeeEntityHelper)
        {
            try
            {
                this._dBContext.ProcedureName = "DeleteEmployeeItemBudgetData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("EmployeeNumber", employeeEntityHelper.EmployeeNumber);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();

                int constIntBudgetFrequency;

                foreach (var item in employeeEntityHelper.InvEntities)
                {
                    // Items with a null or empty PartNumber are skipped and add no budget row.
                    if (!string.IsNullOrEmpty(item.PartNumber))
                    {
                        // Maps the frequency text to the stored integer: Yearly 0, Half Yearly 1,
                        // Quarterly 2, Monthly 3, Weekly 4, No Budget 5. Any other text, including
                        // null or different casing such as "yearly", falls to default and is
                        // stored as 0, the same as Yearly.
                        switch (item.BudgetFrequency)
                        {
                            case "No Budget":
                                constIntBudgetFrequency = 5;
                                break;
                            case "Yearly":
                                constIntBudgetFrequency = 0;
                                break;
                            case "Half Yearly":
                                constIntBudgetFrequency = 1;
                                break;
                            case "Quarterly":
                                constIntBudgetFrequency = 2;
                                break;
                            case "Monthly":
                                constIntBudgetFrequency = 3;
                                break;
                            case "Weekly":
                                constIntBudgetFrequency = 4;
                                break;
                            default:
                                constIntBudgetFrequency = 0;
                                break;
                        }
                        this._dBContext.ProcedureName = "InsertEmployeeItemBudgetData";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("EmployeeNumber", employeeEntityHelper.EmployeeNumber);
                        // ProfileId comes from the employee, not from the item, so every budget
                        // row written in one call carries the same profile, or DBNull when it is
                        // null.
                        this._dBContext.AddParameters("ProfileId", (object)employeeEntityHelper.ProfileId ?? System.DBNull.Value);
                        this._dBContext.AddParameters("PartNumber", item.PartNumber);
                        this._dBContext.AddParameters("BudgetFrequency", constIntBudgetFrequency);

                        // BudgetQty is sent unchanged; for example, a Monthly item with quantity 4
                        // is stored with frequency 3 and quantity 4.
                        this._dBContext.AddParameters("BudgetQty", item.BudgetQty);

                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Searches inventory by free text and returns only the first match, or null when there is
        /// none.
        /// </summary>
        public InventoryEntity GetInventoryForEmpIssueMaterialsProfile(string search)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInventoryForEmpIssueMaterialsProfile";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SearchText", search);
                return this._dBContext.ExecWithStoreProcedure<InventoryEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
