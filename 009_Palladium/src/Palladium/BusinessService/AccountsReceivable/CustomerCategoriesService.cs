/*
 * Reads and maintains customer categories, the users allowed to see each category, and a few
 * related lookups. Simple reads are LINQ queries over repository tables; the rest go through named
 * stored procedures on the shared _dBContext in a fixed order: set ProcedureName,
 * CreateParameters, AddParameters, GetExecuteSqlCommand, then execute. The procedure name and
 * parameter list stay on the context between those steps, so one call's sequence must finish
 * before the next call's starts. Most procedure calls run inside a TransactionScope and end with
 * Save and Complete; the two count methods and the LINQ queries use no scope. Caught exceptions
 * are rethrown unchanged.
 */
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Every method works through the one _dBContext that comes from BaseService, so all calls on
    /// an instance share that context and its current procedure name and parameters.
    /// </summary>
    public class CustomerCategoriesService : BaseService
    {
        public CustomerCategoriesService()
            : base(false)
        {
        }

        #region Get CustomerCategories

        /// <summary>
        /// Worked example: with category A (bitInactive false) and category B (bitInactive true),
        /// passing false returns [A] and passing true returns [A, B]. Both lists are sorted by
        /// CustCategory.
        /// </summary>
        public IEnumerable<CustomerCategoriesEntity> GetCustomerCategories(bool IsActive)
        {
            try
            {
                List<CustomerCategoriesEntity> customercategories = new List<CustomerCategoriesEntity>();
                // When IsActive is false, only rows with bitInactive false are returned. When it
                // is true, every category is returned, whether active or not. Both branches are
                // sorted by category name.
                if (IsActive == false)
                {
                    // The Where clause tests the projected Inactive field against IsActive, which
                    // is always false in this branch. ToList runs the query at once, so the
                    // context is not used again after this method returns.
                    customercategories = ((from customerCategory in _dBContext.Repository<tblCustomerCat>().Table()
                                           select new CustomerCategoriesEntity
                                           {
                                               CustCategory = customerCategory.strCustCategory,
                                               Description = customerCategory.strDesc,
                                               Inactive = customerCategory.bitInactive
                                           }).Where(x => x.Inactive == IsActive)).OrderBy(x => x.CustCategory).ToList();
                }
                else
                {
                    customercategories = ((from customerCategory in _dBContext.Repository<tblCustomerCat>().Table()
                                           select new CustomerCategoriesEntity
                                           {
                                               CustCategory = customerCategory.strCustCategory,
                                               Description = customerCategory.strDesc,
                                               Inactive = customerCategory.bitInactive
                                           }).OrderBy(a => a.CustCategory)).ToList();
                }
                // This is a filled list, not a deferred query, so the caller can enumerate it any
                // number of times without touching the database.
                return customercategories;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Get CustomerCategories

        /// <summary>
        /// The paging and search filtering are done inside the procedure; this method only passes
        /// the values through. A null search text is sent as DBNull.
        /// </summary>
        public IEnumerable<CustomerCategoriesEntity> GetCustomerCategoriesData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    // The name and the four parameters are set on the shared context before
                    // GetExecuteSqlCommand is called. That call takes no arguments, so it can only
                    // work from what was set here.
                    _dBContext.ProcedureName = "GetCustomerCategoriesData";
                    _dBContext.CreateParameters();
                    // isActive is a non-nullable bool, so the null test can never be true and the
                    // flag is always sent as true or false.
                    _dBContext.AddParameters("InActive", isActive == null ? (object)DBNull.Value : isActive);
                    // pageNumber and pageSize are ints, so they are always sent as numbers. For
                    // example, page 2 with a page size of 25 is sent as 2 and 25, and the
                    // procedure decides which rows that covers.
                    _dBContext.AddParameters("PageNumber", pageNumber == null ? (object)DBNull.Value : pageNumber);
                    _dBContext.AddParameters("PageSize", pageSize == null ? (object)DBNull.Value : pageSize);
                    _dBContext.AddParameters("Search", searchText == null ? (object)DBNull.Value : searchText);

                    var executeSQL = _dBContext.GetExecuteSqlCommand();
                    // ToList runs the procedure and reads every row while the scope is still open.
                    // The returned list keeps no link to the context.
                    var documents = _dBContext.ExecWithStoreProcedure<CustomerCategoriesEntity>(
                                            executeSQL, _dBContext.Parameters.ToArray()).ToList();

                    //here is where the changes will be saved to the database
                    _dBContext.Save();

                    // Complete only marks the scope as ready to commit. The commit happens when
                    // the using block disposes the scope, after the return value has been worked
                    // out.
                    ts.Complete();
                    return documents;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same as GetCustomerCategoriesData but without paging, so the procedure returns every
        /// matching row.
        /// </summary>
        public IEnumerable<CustomerCategoriesEntity> GetCustomerCategoriesData1(bool isActive,string SearchText)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    // Same pattern as GetCustomerCategoriesData, but only the inactive flag and
                    // search text are sent, with no page number or size.
                    _dBContext.ProcedureName = "GetCustomerCategoriesData1";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive",isActive == null ? (object)DBNull.Value : isActive);
                    _dBContext.AddParameters("Search", SearchText == null ? (object)DBNull.Value : SearchText);

                    var executeSQL = _dBContext.GetExecuteSqlCommand();
                    // Every matching row is read into memory at once, so a large category table
                    // gives a large list.
                    var documents = _dBContext.ExecWithStoreProcedure<CustomerCategoriesEntity>(
                                            executeSQL, _dBContext.Parameters.ToArray()).ToList();

                    //here is where the changes will be saved to the database
                    _dBContext.Save();

                    ts.Complete();
                    return documents;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// This count is meant to pair with the paged list, so the paging UI can work out the page
        /// total. If the procedure returns no rows, FirstOrDefault gives 0.
        /// </summary>
        public int GetCategoriesDataCount(bool isActive, string SearchText)
        {
            try
            {
                // Runs without a TransactionScope and calls no Save. This differs from the list
                // methods, which wrap their procedure calls in a scope.
                _dBContext.ProcedureName = "GetCategoriesDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive == null ? (object)DBNull.Value : isActive);
                _dBContext.AddParameters("Search", SearchText == null ? (object)DBNull.Value : SearchText);

                var executeSQL = _dBContext.GetExecuteSqlCommand();

                // Only the first integer is used. If the procedure returns rows 42 and 7, the
                // result is 42, and the second row is read but ignored.
                return _dBContext.ExecWithStoreProcedure<int>(
                    executeSQL, _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Count paired with GetCustomerCategoriesData1. An empty result gives 0.
        /// </summary>
        public int GetCategoriesDataCount1(bool isActive, string SearchText)
        {
            try
            {
                // Built the same way as GetCategoriesDataCount, with the same two parameters. Only
                // the procedure name differs.
                _dBContext.ProcedureName = "GetCategoriesDataCount1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive == null ? (object)DBNull.Value : isActive);
                _dBContext.AddParameters("Search", SearchText == null ? (object)DBNull.Value : SearchText);

                var executeSQL = _dBContext.GetExecuteSqlCommand();

                return _dBContext.ExecWithStoreProcedure<int>(
                    executeSQL, _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex) { throw ex; }
        }

        #region Get userlist

        /// <summary>
        /// Returns every strUserName in tblUser with no ordering and no removal of duplicates, so
        /// the order is whatever the query returns.
        /// </summary>
        public IEnumerable<string> GetUserList()
        {
            try
            {
                List<string> userlist = ((from user in _dBContext.Repository<tblUser>().Table()
                                          select user.strUserName
                                          )).ToList();
                return userlist;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Get userlist

        #region Get UserName

        /// <summary>
        /// Returns the users recorded in tblCustomerCatSec for this category. An unknown category
        /// gives an empty list.
        /// </summary>
        public IEnumerable<string> GetUserName(string categoryName)
        {
            try
            {
                // Only the strUserName column is read. The list is filled here, so a later change
                // to tblCustomerCatSec does not affect the returned list.
                List<string> userName = (from CustomerCategory in _dBContext.Repository<tblCustomerCatSec>().Table()
                                         where CustomerCategory.strCustCategory == categoryName
                                         select CustomerCategory.strUserName).ToList();
                return userName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Get UserName

        #region Delete Category

        /// <summary>
        /// Deletion is refused with InvalidUserOperationException when the drawer query finds any
        /// row. Otherwise every tblCustomerCat row with this name is removed and saved.
        /// </summary>
        public string DeleteCategory(string categoryName)
        {
            try
            {
                // The check does not use categoryName. Any drawer with intStatus 0 or 1 and a
                // non-null intOfflineTerminalId blocks the delete for every category. Example: one
                // drawer with intStatus 1 and intOfflineTerminalId 3 gives a count of 1, so the
                // exception is thrown and nothing is deleted.
                if ((from posDrawer in _dBContext.Repository<tblPOSDr1>().Table()
                     where ((posDrawer.intStatus == 1 || posDrawer.intStatus == 0) && posDrawer.intOfflineTerminalId != null)
                     select posDrawer.intStatus).Count() > 0)
                {
                    // The category name is built into the message. The catch below rethrows this
                    // same exception, so callers still receive InvalidUserOperationException.
                    throw new InvalidUserOperationException("Cannot remove Customer Category(" + categoryName + ") whilst POS Drawers are Open." + "Please Cashup the Drawers and then try again.");
                }

                // The predicate form targets every row whose name matches. The category's
                // tblCustomerCatSec rows are not touched here; DeleteCustomerCatSec removes those.
                _dBContext.Repository<tblCustomerCat>().Delete(t => t.strCustCategory == categoryName);
                // No TransactionScope wraps this method, so the delete depends on this single Save
                // call.
                _dBContext.Save();
                // "Done" is the only success value. Any failure reaches the caller as an
                // exception, never as a different string.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Delete Category

        #region Delete CustomerCatSec

        /// <summary>
        /// Removes all user-access rows for the category. Callers that rewrite access call this
        /// before InsertToCustomerCatSec, so the new set replaces the old one.
        /// </summary>
        public string DeleteCustomerCatSec(string categoryName)
        {
            try
            {
                // A name that matches no rows deletes nothing. Save still runs and "Done" is still
                // returned, so the caller cannot tell whether anything was removed.
                _dBContext.Repository<tblCustomerCatSec>().Delete(t => t.strCustCategory == categoryName);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Delete CustomerCatSec

        #region Insert to CustomerCat

        /// <summary>
        /// Null fields are passed as DBNull. The procedure's parameter names (SQLoc and the others)
        /// must match exactly.
        /// </summary>
        public string InsertToCustomerCat(CustomerCategoriesEntity customerCategoriesEntity)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertCustomerCat";
                    _dBContext.CreateParameters();
                    // Each entity field maps to one SQ-prefixed parameter. Note that CustCategory
                    // is sent under the name SQLoc.
                    _dBContext.AddParameters("SQLoc", customerCategoriesEntity.CustCategory == null ? (object)DBNull.Value : customerCategoriesEntity.CustCategory);
                    _dBContext.AddParameters("SQDesc", customerCategoriesEntity.Description == null ? (object)DBNull.Value : customerCategoriesEntity.Description);
                    _dBContext.AddParameters("SQInactive", customerCategoriesEntity.Inactive == null ? (object)DBNull.Value : customerCategoriesEntity.Inactive);
                    _dBContext.AddParameters("SQIsHP", customerCategoriesEntity.IsHP == null ? (object)DBNull.Value : customerCategoriesEntity.IsHP);
                    _dBContext.AddParameters("SQDefDep", customerCategoriesEntity.ISDefDep == null ? (object)DBNull.Value : customerCategoriesEntity.ISDefDep);
                    _dBContext.AddParameters("SQDefIns", customerCategoriesEntity.ISDefIns == null ? (object)DBNull.Value : customerCategoriesEntity.ISDefIns);
                    _dBContext.AddParameters("SQDefFinChrge", customerCategoriesEntity.ISDefFinChrge == null ? (object)DBNull.Value : customerCategoriesEntity.ISDefFinChrge);
                    _dBContext.AddParameters("SQstrInstallSaleFC", customerCategoriesEntity.InstallSaleFC == null ? (object)DBNull.Value : customerCategoriesEntity.InstallSaleFC);
                    _dBContext.AddParameters("SQstrInstallSaleTaxCode", customerCategoriesEntity.InstallSaleTaxCode == null ? (object)DBNull.Value : customerCategoriesEntity.InstallSaleTaxCode);
                    _dBContext.AddParameters("SQintArrPenalty", customerCategoriesEntity.ArrPenalty == null ? (object)DBNull.Value : customerCategoriesEntity.ArrPenalty);

                    var executeSql = _dBContext.GetExecuteSqlCommand();
                    // Any result from this call is discarded. The read methods use the generic
                    // ExecWithStoreProcedure instead, which maps the returned rows to a type.
                    _dBContext.ExecuteWithStoreProcedure(executeSql, _dBContext.Parameters.ToArray());
                    // If the procedure throws, neither Save nor Complete runs, and disposing the
                    // scope rolls the insert back.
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

        #endregion Insert to CustomerCat

        #region Update CustomerCategories

        /// <summary>
        /// Worked example: renaming category RET to RETAIL sends Loc RETAIL and OldName RET. To
        /// keep the same name, send the same value in both.
        /// </summary>
        public string UpdateCustomerCategories(CustomerCategoriesEntity customerCategoriesEntity)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateCustomerCategories";
                    _dBContext.CreateParameters();
                    // OldName identifies the existing row, and Loc carries the new name, which
                    // lets a category be renamed.
                    _dBContext.AddParameters("Loc", customerCategoriesEntity.CustCategory == null ? (object)DBNull.Value : customerCategoriesEntity.CustCategory);
                    _dBContext.AddParameters("OldName", customerCategoriesEntity.OldName == null ? (object)DBNull.Value : customerCategoriesEntity.OldName);
                    _dBContext.AddParameters("Desc", customerCategoriesEntity.Description == null ? (object)DBNull.Value : customerCategoriesEntity.Description);
                    _dBContext.AddParameters("Inactive", customerCategoriesEntity.Inactive == null ? (object)DBNull.Value : customerCategoriesEntity.Inactive);
                    _dBContext.AddParameters("IsHP", customerCategoriesEntity.IsHP == null ? (object)DBNull.Value : customerCategoriesEntity.IsHP);
                    _dBContext.AddParameters("DefDep", customerCategoriesEntity.ISDefDep == null ? (object)DBNull.Value : customerCategoriesEntity.ISDefDep);
                    _dBContext.AddParameters("DefIns", customerCategoriesEntity.ISDefIns == null ? (object)DBNull.Value : customerCategoriesEntity.ISDefIns);
                    _dBContext.AddParameters("DefFinChrge", customerCategoriesEntity.ISDefFinChrge == null ? (object)DBNull.Value : customerCategoriesEntity.ISDefFinChrge);
                    // The parameters are added in a different order from InsertToCustomerCat: here
                    // ArrPenalty comes before the two instalment fields, and there the parameter
                    // names have no SQ prefix.
                    _dBContext.AddParameters("ArrPenalty", customerCategoriesEntity.ArrPenalty == null ? (object)DBNull.Value : customerCategoriesEntity.ArrPenalty);
                    _dBContext.AddParameters("InstallSaleFC", customerCategoriesEntity.InstallSaleFC == null ? (object)DBNull.Value : customerCategoriesEntity.InstallSaleFC);
                    _dBContext.AddParameters("InstallSaleTaxCode", customerCategoriesEntity.InstallSaleTaxCode == null ? (object)DBNull.Value : customerCategoriesEntity.InstallSaleTaxCode);
                    var executeSql = _dBContext.GetExecuteSqlCommand();
                    _dBContext.ExecuteWithStoreProcedure(executeSql, _dBContext.Parameters.ToArray());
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

        #endregion Update CustomerCategories

        #region Get CustomerCat

        /// <summary>
        /// Returns null when no category matches the name.
        /// </summary>
        public CustomerCategoriesEntity GetCustomerCat(string CatName)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCustomerCat";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CatName", CatName == null ? (object)DBNull.Value : CatName);
                    var excuteSQL = _dBContext.GetExecuteSqlCommand();
                    // FirstOrDefault is applied straight to the procedure result, with no ToList.
                    // If several rows come back, only the first one is returned.
                    var CustomerCatData = _dBContext.ExecWithStoreProcedure<CustomerCategoriesEntity>(excuteSQL, _dBContext.Parameters.ToArray()).FirstOrDefault();
                    //here is where the changes will be saved to the database
                    _dBContext.Save();
                    ts.Complete();
                    return CustomerCatData;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Get CustomerCat

        #region  Get UserList

        /// <summary>
        /// The users who may not access the category are chosen by the GetUserList procedure from
        /// CatName.
        /// </summary>
        public IEnumerable<string> GetUserNoAccessList(string CatName)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    // This names the stored procedure GetUserList, not the GetUserList method
                    // above, which reads tblUser through LINQ.
                    _dBContext.ProcedureName = "GetUserList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CatName", CatName == null ? (object)DBNull.Value : CatName);

                    var executeSQL = _dBContext.GetExecuteSqlCommand();
                    // Each returned row is mapped to a plain string, and the list is filled while
                    // the scope is open.
                    var usernoaccesslist = _dBContext.ExecWithStoreProcedure<string>(executeSQL, _dBContext.Parameters.ToArray()).ToList();
                    // Unlike the other scoped procedure reads in this class, no Save is called
                    // here; Complete alone ends the scope.
                    ts.Complete();
                    return usernoaccesslist;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion  Get UserList

        #region  InsertToDiscountMatrix

        /// <summary>
        /// Adds the discount matrix rows for one category through the procedure. A null name is
        /// sent as DBNull.
        /// </summary>
        public string InsertToDiscountMatrix(string categoryName)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToDiscountMatrix";
                    _dBContext.CreateParameters();
                    // SQCategory is the only value sent. Which discount matrix rows get added, and
                    // their contents, are decided entirely inside the procedure.
                    _dBContext.AddParameters("SQCategory", categoryName == null ? (object)DBNull.Value : categoryName);
                    var executeSql = _dBContext.GetExecuteSqlCommand();
                    _dBContext.ExecuteWithStoreProcedure(executeSql, _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // If the procedure throws, this line is skipped, and the scope rolls the
                    // insert back when it is disposed.
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion  InsertToDiscountMatrix

        #region  InsertToCustomerCatSec

        /// <summary>
        /// Both branches call ToList on the argument, so a null argument throws before anything is
        /// written. Example: two entries for category RETAIL with users U1 and U2 give one call
        /// with a two-row table on SQL Server, and two separate procedure calls on other providers.
        /// </summary>
        public string InsertToCustomerCatSec(IEnumerable<CustomerCatSecEntity> customerCatSecEntity)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    // SQL Server gets all rows in one call through a table-valued parameter. Other
                    // providers call the same procedure once per row with scalar parameters, all
                    // inside the one transaction scope.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // Copies the input once, so a deferred source is not run again when the
                        // count is checked and the records are built.
                        IEnumerable<CustomerCatSecEntity> customerCatSecList = customerCatSecEntity.ToList();
                        var tableParameter = new SqlParameter();
                        tableParameter.ParameterName = "@categoryInsertTableType";
                        tableParameter.SqlDbType = SqlDbType.Structured;
                        if (customerCatSecList != null)
                        {
                            // An empty list sends a null table value instead of a record set with
                            // no rows. The record enumerator is created here but is only read when
                            // the procedure executes.
                            tableParameter.Value = customerCatSecList.ToList().Count > 0 ? CreateSqlDataRecordsCustomerCatSec(customerCatSecList) : null;
                            // TypeName must name the SQL table type declared on the procedure's
                            // parameter. Its columns must match the two SqlMetaData entries built
                            // in CreateSqlDataRecordsCustomerCatSec.
                            tableParameter.TypeName = "CategoryInsertTableType";
                            // The command text is written as a literal, and the hand-built
                            // SqlParameter is passed directly. That is why ProcedureName,
                            // CreateParameters and GetExecuteSqlCommand are not used in this
                            // branch.
                            _dBContext.ExecuteWithStoreProcedure("CategoryInsertWithTableType @categoryInsertTableType", new object[] { tableParameter });
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        // Each row rebuilds the parameter list, because CreateParameters resets
                        // what the previous row added.
                        foreach (var eachCustCat in customerCatSecEntity.ToList())
                        {
                            // Other providers call the same procedure name with two scalar
                            // parameters named after the table type's columns, instead of the
                            // structured parameter.
                            _dBContext.ProcedureName = "CategoryInsertWithTableType";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("strCustCategory", eachCustCat.strCustCategory == null ? (object)DBNull.Value : eachCustCat.strCustCategory);
                            _dBContext.AddParameters("strUserName", eachCustCat.strUserName == null ? (object)DBNull.Value : eachCustCat.strUserName);

                            var executeSql = _dBContext.GetExecuteSqlCommand();
                            _dBContext.ExecuteWithStoreProcedure(executeSql, _dBContext.Parameters.ToArray());
                            // Save runs once per row in this branch, but only once in total in the
                            // SQL Server branch.
                            _dBContext.Save();
                        }
                    }

                    // If any row fails, the exception skips Complete, so none of the inserts in
                    // this scope are committed.
                    ts.Complete();
                    // "Done" is returned even when the SQL Server branch sent a null table or the
                    // loop had no rows to process.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams one row per entry into the CategoryInsertTableType table-valued parameter. The
        /// same record object is refilled and yielded each time, so callers must use each row
        /// before moving to the next. Column order and the NVarChar(20) sizes must match the SQL
        /// table type.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsCustomerCatSec(IEnumerable<CustomerCatSecEntity> customerCatSecEntity)
        {
            //create structure here (custom type in sql)
            Microsoft.SqlServer.Server.SqlDataRecord customerCatSecUpdate = new Microsoft.SqlServer.Server.SqlDataRecord(
                               new Microsoft.SqlServer.Server.SqlMetaData("strCustCategory", SqlDbType.NVarChar, 20),
                               new Microsoft.SqlServer.Server.SqlMetaData("strUserName", SqlDbType.NVarChar, 20));

            // Because this is an iterator, this ToList and the loop run only when the records are
            // read, which happens while the procedure executes, not when tableParameter.Value is
            // assigned.
            foreach (var customerCatSecUpdateFromView in customerCatSecEntity.ToList())
            {
                // Ordinals 0 and 1 follow the SqlMetaData order above: category first, then user
                // name.
                customerCatSecUpdate.SetSqlString(0, customerCatSecUpdateFromView.strCustCategory);
                customerCatSecUpdate.SetSqlString(1, customerCatSecUpdateFromView.strUserName);

                yield return customerCatSecUpdate;
            }
            
        }




        #endregion  InsertToCustomerCatSec

        #region  GetTexCodesWithDescription

        /// <summary>
        /// Reads tax codes using the same scoped, parameterless procedure pattern as the other
        /// reads, even though it sits in the category service.
        /// </summary>
        public IEnumerable<TaxCodeEntity> GetTexCodesWithDescription()
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    // This empty list is always replaced by the procedure result below, so it is
                    // never what gets returned.
                    var taxCodes = new List<TaxCodeEntity>();

                    _dBContext.ProcedureName = "GetTexCodesWithDescription";
                    // No parameters are added, but CreateParameters is still called before
                    // GetExecuteSqlCommand, keeping the same call order as the other procedure
                    // calls.
                    _dBContext.CreateParameters();
                    var executeSql = _dBContext.GetExecuteSqlCommand();
                    taxCodes = _dBContext.ExecWithStoreProcedure<TaxCodeEntity>(executeSql, _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return taxCodes;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion  GetTexCodesWithDescription

        #region SelectJournalDateForCustCategories

        /// <summary>
        /// The category, start and end dates are passed without null handling. DateTime cannot be
        /// null, so both dates always have a value.
        /// </summary>
        public IEnumerable<DisplayTrendsEntity> SelectJournalDateForCustCategories(string CustomerName, DateTime startDate, DateTime endDate)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SelectJournalDateForCustCategories";
                    _dBContext.CreateParameters();
                    // CustomerName is sent as the category under SQCat. Unlike the other methods
                    // here, a null value is passed as it is rather than being turned into DBNull.
                    _dBContext.AddParameters("SQCat", CustomerName);
                    _dBContext.AddParameters("SQStart", startDate);
                    _dBContext.AddParameters("SQEnd ", endDate);
                    var executeSQL = _dBContext.GetExecuteSqlCommand();
                    // The rows are mapped to DisplayTrendsEntity and read into memory before Save
                    // and Complete run, so the returned list does not depend on the scope staying
                    // open.
                    var Lines = _dBContext.ExecWithStoreProcedure<DisplayTrendsEntity>(executeSQL, _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return Lines;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion SelectJournalDateForCustCategories
    }
}
