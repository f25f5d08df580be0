/*
 * Supplies employee data for export and writes imported employees one at a time through stored
 * procedures on the inherited _dBContext. The two Get methods take no input and return every row
 * their procedures yield as lists. ImportEmployees maps one EmployeeEntity onto the
 * ImportInvEmployee parameters and substitutes DBNull or a default for missing values. It returns
 * the first string the procedure yields and opens no TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Common.Helpers;

namespace Palladium.BusinessService.Inventory
{
    public class EmployeesImportExportService : BaseService
    {
        public IEnumerable<EmployeeEntity> GetEmployeesData()
        {
            try
            {
                this._dBContext.ProcedureName = "GetImportExportEmployeeData";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<EmployeeEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns budget rows for all employees as EmployeeBudgetEntity, read separately from the
        /// employee rows that GetEmployeesData returns.
        /// </summary>
        public IEnumerable<EmployeeBudgetEntity> GetEmployeesBudgetData()
        {
            try
            {
                this._dBContext.ProcedureName = "GetEmployeesBudgetData";
                this._dBContext.CreateParameters();
                return this._dBContext.ExecWithStoreProcedure<EmployeeBudgetEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #region constructor
        public EmployeesImportExportService() : base(false)
        {

        }

        /// <summary>
        /// Sends one imported employee and returns the first string the procedure yields, or null
        /// when it yields none. The initial empty result is replaced whenever the call completes
        /// without an exception.
        /// </summary>
        public string ImportEmployees(EmployeeEntity employeeEntity)
        {
            string result = string.Empty;

            try
            {
                this._dBContext.ProcedureName = "ImportInvEmployee";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQEmpNumber ", employeeEntity.EmployeeNumber);
                this._dBContext.AddParameters("SQEmpName ", employeeEntity.EmployeeName);
                this._dBContext.AddParameters("SQTitle ", employeeEntity.Title);
                this._dBContext.AddParameters("SQSurname ", employeeEntity.Surname);
                this._dBContext.AddParameters("SQTagNo ", employeeEntity.TagNo);
                this._dBContext.AddParameters("SQTelNo ", employeeEntity.TelNo);
                this._dBContext.AddParameters("SQEmail ", employeeEntity.Email);
                // A missing department is sent as DBNull; the cast to object gives both branches
                // of the conditional a common type.
                this._dBContext.AddParameters("SQintDeptID ", (!employeeEntity.DepartmentID.HasValue) ? (object)System.DBNull.Value : employeeEntity.DepartmentID);
                this._dBContext.AddParameters("SQDefaultApprover", (object)employeeEntity.Approver ?? System.DBNull.Value);
                this._dBContext.AddParameters("SQInactive ", employeeEntity.IsInactive);
                // A missing Since date is filled with the current date and time of the import
                // instead of being left null.
                this._dBContext.AddParameters("SQSince ", (!employeeEntity.Since.HasValue) ? DateTime.Now : employeeEntity.Since);

                // InactiveDate is sent only when the employee is inactive and has a date. An
                // active employee sends DBNull even when InactiveDate is set, and an inactive
                // employee without a date also sends DBNull.
                if (employeeEntity.IsInactive == true)
                {
                    if (employeeEntity.InactiveDate != null)
                    {
                        this._dBContext.AddParameters("SQInactiveDate ", Convert.ToDateTime(employeeEntity.InactiveDate));
                    }
                    else
                    {
                        this._dBContext.AddParameters("SQInactiveDate ", System.DBNull.Value);
                    }
                }
                else
                {
                    this._dBContext.AddParameters("SQInactiveDate ", System.DBNull.Value);
                }

                this._dBContext.AddParameters("SQField1 ", employeeEntity.Field1);
                this._dBContext.AddParameters("SQField2 ", employeeEntity.Field2);
                this._dBContext.AddParameters("SQField3 ", employeeEntity.Field3);
                this._dBContext.AddParameters("SQField4 ", employeeEntity.Field4);
                this._dBContext.AddParameters("SQField5 ", employeeEntity.Field5);
                this._dBContext.AddParameters("SQField6 ", employeeEntity.Field6);
                this._dBContext.AddParameters("SQField7 ", employeeEntity.Field7);
                this._dBContext.AddParameters("SQField8 ", employeeEntity.Field8);
                this._dBContext.AddParameters("SQField9 ", employeeEntity.Field9);
                this._dBContext.AddParameters("SQField10 ", employeeEntity.Field10);
                this._dBContext.AddParameters("SQField11 ", employeeEntity.Field11);
                this._dBContext.AddParameters("SQField12 ", employeeEntity.Field12);
                this._dBContext.AddParameters("SQCustNumber ", (object)employeeEntity.CustNumber ?? System.DBNull.Value);

                // EmpPhoto and ProfileId are left out of the call entirely when null, whereas
                // BudgetDate and ProfitCenter below are always sent, as DBNull when null.
                if (employeeEntity.EmpPhoto != null)
                {
                    this._dBContext.AddParameters("SQEmpPhoto ", employeeEntity.EmpPhoto);
                }

                if (employeeEntity.ProfileId != null)
                {
                    this._dBContext.AddParameters("SQlngProfileId ", employeeEntity.ProfileId);
                }

                if (employeeEntity.BudgetDate != null)
                {
                    this._dBContext.AddParameters("SQdteBudgetDate ", employeeEntity.BudgetDate);
                }
                else
                {
                    this._dBContext.AddParameters("SQdteBudgetDate ", System.DBNull.Value);
                }

                if (employeeEntity.ProfitCenter != null)
                {
                    this._dBContext.AddParameters("ProfitCenter ", employeeEntity.ProfitCenter);
                }
                else
                {
                    this._dBContext.AddParameters("ProfitCenter ", System.DBNull.Value);
                }

                // The procedure's reply text is returned unchanged, so callers judge the outcome
                // of each imported row from that text.
                result = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                this._dBContext.Save();

                return result;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
