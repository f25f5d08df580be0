/*
 * Reads and writes dimension profiles and their numbered lines through stored procedures run on
 * the inherited _dBContext. Every call on that shared context follows one order: set
 * ProcedureName, call CreateParameters, add each named parameter, then execute. So the name and
 * parameters are set afresh before each execution, including the several executions inside one
 * method. Writes run inside a TransactionScope and call _dBContext.Save after each execution.
 * Complete is reached only when every step succeeds, so a failure anywhere rolls back the header
 * and all its lines together. Deletion goes through the generic repository on the same context
 * instead of a procedure.
 */
namespace Palladium.BusinessService.Inventory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;
    using Palladium.Entities;
    using Palladium.Model;

    /// <summary>
    /// Holds no fields of its own; all database access goes through _dBContext supplied by
    /// BaseService.
    /// </summary>
    public class InvDimensionService : BaseService
    {
        #region Constructor
        public InvDimensionService()
            : base(false)
        {
        }
        #endregion

        #region Method
        /// <summary>
        /// Returns every dimension profile row. The procedure takes no parameters, but
        /// CreateParameters is still called before executing, keeping the same order as every other
        /// call.
        /// </summary>
        public IEnumerable<InvDimensionEntity> GetAllInvDimensions()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllDimensionProfiles";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvDimensionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvDimensionLineEntity> GetAllInvDimensionsProLines(string dimProCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetDimProLinesByDimProCode";
                _dBContext.CreateParameters();
                // A null code is sent as an empty string rather than a database null, so the
                // procedure always receives a string value.
                _dBContext.AddParameters("DimProCode", dimProCode ?? string.Empty);
                return _dBContext.ExecWithStoreProcedure<InvDimensionLineEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the UpdateINVTableFromInvDimension procedure for one profile code with the given
        /// rounding decimal count. "Done" is the only value returned, and any error reaches the
        /// caller as an exception.
        /// </summary>
        public string UpdateINVTableFromInvDimension(string dimProCode, int roundingDecimals)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateINVTableFromInvDimension";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DimProCode", dimProCode);
                    _dBContext.AddParameters("RoundingDecimals", roundingDecimals);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Without Complete the scope rolls back when disposed, so reaching this line
                    // is what commits the work.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves a profile header, then updates or inserts each of its lines, all in one
        /// transaction.
        /// </summary>
        public string UpdateToInvDimension(InvDimensionEntity invDimensionEntity, IEnumerable<InvDimensionLineEntity> invDimensionLineEntityList)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateToDimensionProfiles";
                    _dBContext.CreateParameters();
                    // Each header value is cast to object and coalesced, so a null property
                    // reaches the procedure as DBNull.Value.
                    _dBContext.AddParameters("DimProCode", (object)invDimensionEntity.DimProCode ?? System.DBNull.Value);
                    _dBContext.AddParameters("Description", (object)invDimensionEntity.Description ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsAutoInvoke", (object)invDimensionEntity.IsAutoInvoke ?? System.DBNull.Value);
                    _dBContext.AddParameters("RoundingDecimals", (object)invDimensionEntity.RoundingDecimals ?? System.DBNull.Value);
                    _dBContext.AddParameters("IsInactive", (object)invDimensionEntity.IsInactive ?? System.DBNull.Value);
                    // OldDimProCode is passed alongside DimProCode, but the lines below are
                    // written under the new DimProCode only.
                    _dBContext.AddParameters("OldDimProCode", (object)invDimensionEntity.OldDimProCode ?? System.DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // A null or empty line list leaves only the header updated.
                    if (invDimensionLineEntityList != null && invDimensionLineEntityList.Count() > 0)
                    {
                        for (int index = 0; index < invDimensionLineEntityList.Count(); index++)
                        {
                            // Lines with a null or empty description, or a DefaultValue of exactly
                            // 0, are skipped entirely. They are neither updated nor inserted, and
                            // this method leaves any existing row at that position as it is.
                            if (invDimensionLineEntityList.ElementAt(index).LineDesc != string.Empty && invDimensionLineEntityList.ElementAt(index).LineDesc != null && invDimensionLineEntityList.ElementAt(index).DefaultValue != 0.00M)
                            {
                                _dBContext.ProcedureName = "UpdateToDimProLines";
                                _dBContext.CreateParameters();
                                // LineNo is the position in the whole supplied list, counted from
                                // 1, including skipped entries. For three entries where the second
                                // has DefaultValue 0, rows 1 and 3 are written and there is no row
                                // 2.
                                _dBContext.AddParameters("LineNo", index + 1);
                                _dBContext.AddParameters("DimProCode", invDimensionEntity.DimProCode);
                                _dBContext.AddParameters("LineDesc", invDimensionLineEntityList.ElementAt(index).LineDesc);
                                _dBContext.AddParameters("DefaultValue", invDimensionLineEntityList.ElementAt(index).DefaultValue);
                                // Any IsReadOnly value other than true is sent as 0.
                                _dBContext.AddParameters("IsReadOnly", invDimensionLineEntityList.ElementAt(index).IsReadOnly == true ? 1 : 0);
                                // The flag is inverted: IsVisible true is sent as 0, and anything
                                // else as 1. The insert below and InsertToInvDimension use the
                                // same mapping.
                                _dBContext.AddParameters("IsVisible", invDimensionLineEntityList.ElementAt(index).IsVisible == true ? 0 : 1);
                                // The update procedure's integer result is kept to decide whether
                                // an insert is needed.
                                int counter = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                                // A result of 0 is treated as meaning no line was updated, so the
                                // same values are inserted instead. The parameter list is rebuilt
                                // first, because the update call used the previous one.
                                if (counter == 0)
                                {
                                    _dBContext.ProcedureName = "InsertToDimProLines";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("LineNo", index + 1);
                                    _dBContext.AddParameters("DimProCode", invDimensionEntity.DimProCode);
                                    _dBContext.AddParameters("LineDesc", invDimensionLineEntityList.ElementAt(index).LineDesc);
                                    _dBContext.AddParameters("DefaultValue", invDimensionLineEntityList.ElementAt(index).DefaultValue);
                                    _dBContext.AddParameters("IsReadOnly", invDimensionLineEntityList.ElementAt(index).IsReadOnly == true ? 1 : 0);
                                    _dBContext.AddParameters("IsVisible", invDimensionLineEntityList.ElementAt(index).IsVisible == true ? 0 : 1);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                            }
                        }
                    }
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a new profile header and its lines in one transaction. Unlike
        /// UpdateToInvDimension, it never tries an update first, and it passes header values
        /// without converting nulls to DBNull.
        /// </summary>
        public string InsertToInvDimension(InvDimensionEntity invDimensionEntity, IEnumerable<InvDimensionLineEntity> invDimensionLineEntityList)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToDimensionProfiles";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DimProCode", invDimensionEntity.DimProCode);
                    _dBContext.AddParameters("Description", invDimensionEntity.Description);
                    _dBContext.AddParameters("IsAutoInvoke", invDimensionEntity.IsAutoInvoke);
                    _dBContext.AddParameters("RoundingDecimals", invDimensionEntity.RoundingDecimals);
                    _dBContext.AddParameters("IsInactive", invDimensionEntity.IsInactive);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // With a null or empty list, only the header row is inserted.
                    if (invDimensionLineEntityList != null && invDimensionLineEntityList.Count() > 0)
                    {
                        for (int index = 0; index < invDimensionLineEntityList.Count(); index++)
                        {
                            // Uses the same filter and numbering as UpdateToInvDimension: a line
                            // needs a non-empty description and a non-zero DefaultValue, and
                            // LineNo is index + 1 in the full list.
                            if (invDimensionLineEntityList.ElementAt(index).LineDesc != string.Empty && invDimensionLineEntityList.ElementAt(index).LineDesc != null && invDimensionLineEntityList.ElementAt(index).DefaultValue != 0.00M)
                            {
                                _dBContext.ProcedureName = "InsertToDimProLines";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("LineNo", index + 1);
                                _dBContext.AddParameters("DimProCode", invDimensionEntity.DimProCode);
                                _dBContext.AddParameters("LineDesc", invDimensionLineEntityList.ElementAt(index).LineDesc);
                                _dBContext.AddParameters("DefaultValue", invDimensionLineEntityList.ElementAt(index).DefaultValue);
                                _dBContext.AddParameters("IsReadOnly", invDimensionLineEntityList.ElementAt(index).IsReadOnly == true ? 1 : 0);
                                _dBContext.AddParameters("IsVisible", invDimensionLineEntityList.ElementAt(index).IsVisible == true ? 0 : 1);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                    }
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true only when a profile with this code was found and deleted. An unknown code
        /// returns false without throwing.
        /// </summary>
        public bool DeleteInvDimension(string dimProCode)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    bool isSuccess = false;
                    // The code itself serves as the repository key for both the lookup and the
                    // delete.
                    tblDimensionProfile invDimensionEntity = _dBContext.Repository<tblDimensionProfile>().GetByID(dimProCode);
                    if (invDimensionEntity != null)
                    {
                        _dBContext.Repository<tblDimensionProfile>().Delete(dimProCode);
                        isSuccess = true;
                        _dBContext.Save();
                    }
                    // Complete runs on both paths, so a missing profile still ends the scope
                    // normally, with nothing changed.
                    transactionScope.Complete();
                    return isSuccess;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
