/*
 * Manages expense types held in tblCostType: a repository projection for listing, and stored
 * procedures for saving, updating and deleting. IsFlag on the entity decides whether the save path
 * or the update path runs, and both send the same five parameters. Deletion turns a SQL Server
 * constraint conflict into the string "547" instead of an exception. Callers therefore have to
 * tell a "Done" result apart from a "547" result.
 */
using Palladium.Common;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.FixedAssets
{
    public class ExpenseTypeService : BaseService
    {
        public ExpenseTypeService() : base(false) { }

        public IEnumerable<ExpenseTypeEntity> GetExpenseTypes()
        {
            try
            {
                // A deferred projection that maps strUOM to UnitOfMeasure and bitInactive to
                // Isactive. Rows are read only when the result is enumerated.
                return _dBContext.Repository<Model.tblCostType>().Table().Select(expenseType => new ExpenseTypeEntity()
                {
                    ID = expenseType.lngID,
                    Code = expenseType.strCode,
                    Description = expenseType.strDescription,
                    UnitOfMeasure = expenseType.strUOM,
                    Isactive = expenseType.bitInactive
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string AddExpenseTypes(ExpenseTypeEntity expenseTypeEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // When IsFlag is false, prCostTypes_Save runs; when it is true,
                    // prCostTypes_Update runs. Both paths call Save inside the scope, and Complete
                    // runs once after either, before "Done" is returned.
                    if (!expenseTypeEntity.IsFlag)
                    {
                        _dBContext.ProcedureName = "prCostTypes_Save";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("lngID", expenseTypeEntity.ID);
                        _dBContext.AddParameters("strCode", expenseTypeEntity.Code);
                        _dBContext.AddParameters("strDescription", expenseTypeEntity.Description);
                        _dBContext.AddParameters("strUOM", expenseTypeEntity.UnitOfMeasure);
                        _dBContext.AddParameters("bitInactive", expenseTypeEntity.Isactive);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else
                    {
                        _dBContext.ProcedureName = "prCostTypes_Update";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("lngID", expenseTypeEntity.ID);
                        _dBContext.AddParameters("strCode", expenseTypeEntity.Code);
                        _dBContext.AddParameters("strDescription", expenseTypeEntity.Description);
                        _dBContext.AddParameters("strUOM", expenseTypeEntity.UnitOfMeasure);
                        _dBContext.AddParameters("bitInactive", expenseTypeEntity.Isactive);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    scope.Complete();
                    return "Done";

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string DeleteExpenseTypes(string code)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "prCostTypes_Delete";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCode", code);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (SqlException ex)
            {
                // Error number 547 is SQL Server's constraint-conflict error, raised for example
                // when other rows still reference the code. It is returned as the string "547"
                // rather than thrown. The scope has already been disposed without Complete, so
                // nothing was committed. Any other SqlException is rethrown.
                if (ex.Number == 547)
                    return "547";
                else
                    throw ex;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
