/*
 * Reads item and general description data through eight stored procedure calls on the database
 * context inherited from BaseService. Each method sets ProcedureName, calls CreateParameters and
 * adds any named parameters. It then runs the command from GetExecuteSqlCommand with the collected
 * Parameters, and these steps stay in that order for each call. The methods come in item and
 * general pairs that differ only in the procedure they name. Results are returned as
 * ExecWithStoreProcedure gives them, with no ToList call, and any exception is rethrown to the
 * caller.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class InvItemDescriptionService : BaseService
    {
        public InvItemDescriptionService() : base(false)
        {
        }

        /// <summary>
        /// Returns item description field rows; when isEdit is true the rows are requested for the
        /// given partNumber, otherwise partNumber is ignored and only IsEdit is sent.
        /// </summary>
        public IEnumerable<InvItemDescriptionEntity> GetItemDescriptionFieldList(bool isEdit, string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemDescriptionFieldList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsEdit", isEdit);

                // PartNumber is added only in edit mode, so with isEdit false the call carries
                // IsEdit alone and a null or empty partNumber has no effect on it.
                if (isEdit == true)
                {
                    _dBContext.AddParameters("PartNumber", partNumber);
                }

                return _dBContext.ExecWithStoreProcedure<InvItemDescriptionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same parameter handling as GetItemDescriptionFieldList but runs the general
        /// description procedure.
        /// </summary>
        public IEnumerable<InvItemDescriptionEntity> GetGeneralDescriptionFieldList(bool isEdit, string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetGeneralDescriptionFieldList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsEdit", isEdit);

                if (isEdit == true)
                {
                    _dBContext.AddParameters("PartNumber", partNumber);
                }

                return _dBContext.ExecWithStoreProcedure<InvItemDescriptionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no parameters, yet CreateParameters is still called before execution, keeping the
        /// same call order the other methods use.
        /// </summary>
        public IEnumerable<InvItemDescriptionEntity> GetItemDescriptionList()
        {
            try
            {
                _dBContext.ProcedureName = "GetItemDescriptionList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvItemDescriptionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvItemDescriptionEntity> GetItemDescriptionGeneralList()
        {
            try
            {
                _dBContext.ProcedureName = "GetItemDescriptionGeneralList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvItemDescriptionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the item autocomplete procedure with no parameters, so this method applies no
        /// filter to the rows it returns.
        /// </summary>
        public IEnumerable<InvItemDescriptionEntity> GetItemDescriptionAutoCompleteList()
        {
            try
            {
                _dBContext.ProcedureName = "GetItemDescriptionAutoCompleteList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvItemDescriptionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvItemDescriptionEntity> GetGeneralItemDescriptionAutoCompleteList()
        {
            try
            {
                _dBContext.ProcedureName = "GetGeneralItemDescriptionAutoCompleteList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvItemDescriptionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns plain strings rather than entities; the field name is sent under the parameter
        /// name strDescription, so the procedure parameter name and the C# argument name differ.
        /// </summary>
        public IEnumerable<string> GetItemDescriptionFieldListbyFieldName(string strDescriptionFieldName)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemDescriptionFieldListByFieldName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strDescription", strDescriptionFieldName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// General counterpart of GetItemDescriptionFieldListbyFieldName, sending the field name
        /// the same way under strDescription.
        /// </summary>
        public IEnumerable<string> GetGeneralItemDescriptionFieldListByFieldName(string strDescriptionFieldName)
        {
            try
            {
                _dBContext.ProcedureName = "GetGeneralItemDescriptionFieldListByFieldName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strDescription", strDescriptionFieldName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

    }
}
