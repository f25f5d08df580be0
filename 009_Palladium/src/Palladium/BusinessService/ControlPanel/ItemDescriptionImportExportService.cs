/*
 * Wraps the stored procedures behind the item description import/export screen, using the
 * _dBContext inherited from BaseService. Each method sets ProcedureName, builds a new parameter
 * set and executes on the same shared context. Reads return entity sequences or a single count.
 * Writes run a procedure and then Save. Parameter names must match the procedures: most carry an
 * SQ prefix, but DeleteInvDescriptionList sends PartNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Entities.ControlPanel;
using Palladium.BusinessService.HelperService;
using System.Transactions;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Validation;

namespace Palladium.BusinessService.ControlPanel
{
    public class ItemDescriptionImportExportService : BaseService
    {
        #region STORE PROCEDURE METHODS
        /// <summary>
        /// Sends no parameters. The procedure alone decides which description rows come back.
        /// </summary>
        public IEnumerable<ItemDescriptionImportExportEntity> GetInvDescriptionData()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDescriptionData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ItemDescriptionImportExportEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like GetInvDescriptionData, this passes an empty parameter set and relies on the
        /// procedure to pick the rows.
        /// </summary>
        public IEnumerable<ItemDescriptionImportExportEntity> GetInvDescriptionList()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDescriptionList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ItemDescriptionImportExportEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The part number is sent as SQPartNumber and narrows the description list to that part.
        /// </summary>
        public IEnumerable<ItemDescriptionImportExportEntity> GetInvDescriptionListByPartNum(string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDescriptionListByPartNum";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNum);
                return _dBContext.ExecWithStoreProcedure<ItemDescriptionImportExportEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same SQPartNumber parameter as GetInvDescriptionListByPartNum but a different
        /// procedure, so the result shape is set by GetInvPartNumberData.
        /// </summary>
        public IEnumerable<ItemDescriptionImportExportEntity> GetInvPartNumberData(string PartNum)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvPartNumberData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNum);
                return _dBContext.ExecWithStoreProcedure<ItemDescriptionImportExportEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// FirstOrDefault returns 0 when the procedure yields no row, so 0 means both "none found"
        /// and "no result".
        /// </summary>
        public int GetDescriptionCount(string Description)
        {
            try
            {
                _dBContext.ProcedureName = "GetDescriptionCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDescription", Description);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like GetDescriptionCount, keyed on SQPartNumber. A missing result row also gives
        /// 0.
        /// </summary>
        public int GetPartNumberCount(string PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPartNumberCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only this method names its parameter PartNumber without the SQ prefix, and that name
        /// must match the procedure. The int from ExecuteWithStoreProc is returned unchanged after
        /// Save.
        /// </summary>
        public int DeleteInvDescriptionList(string PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteInvDescriptionList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", PartNumber);
                var Result = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Value and Description are sent as SQValue and SQDescription. The returned int comes
        /// straight from ExecuteWithStoreProc.
        /// </summary>
        public int UpdateInvDescriptionAutoCompleteData(string Value, string Description)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvDescriptionAutoCompleteData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQValue", Value);
                _dBContext.AddParameters("SQDescription", Description);
                var Result = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls ExecuteWithStoreProcedure rather than ExecuteWithStoreProc, so no count is
        /// available and "Done" is returned once Save finishes without throwing.
        /// </summary>
        public string SaveInvDescriptionAutoComplete(string Value, string Description)
        {
            try
            {
                _dBContext.ProcedureName = "SaveInvDescriptionAutoComplete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQValue", Value);
                _dBContext.AddParameters("SQDescription", Description);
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
        /// Sends the part number, the description name and its value as three SQ parameters. The
        /// caller receives the int from ExecuteWithStoreProc.
        /// </summary>
        public int SaveInvDescriptionList(string PartNum, string Description, string DescriptionValue)
        {
            try
            {
                _dBContext.ProcedureName = "SaveInvDescriptionList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQDescription", Description);
                _dBContext.AddParameters("SQDescriptionValue", DescriptionValue);
                var Result = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The new text travels as SQNewDescription. As in SaveInvDescriptionAutoComplete, success
        /// is reported as "Done" and failures surface as exceptions.
        /// </summary>
        public string UpdateInvDescriptionValue(string PartNum, string NewDescription)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvDescriptionValue";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", PartNum);
                _dBContext.AddParameters("SQNewDescription", NewDescription);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion STORE PROCEDURE METHODS
    }
}
