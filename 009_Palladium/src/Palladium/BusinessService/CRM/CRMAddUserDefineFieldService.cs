/*
 * Reads the list of field types for CRM user-defined fields by running a parameterless stored
 * procedure on the shared _dBContext inherited from BaseService and returning the mapped rows as
 * FieldTypeMasterEntity items.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.CRM
{
   public class CRMAddUserDefineFieldService:BaseService
	{
		public CRMAddUserDefineFieldService()
			: base(false)
        {   
        }

        #region "User define fields"
        public IEnumerable<FieldTypeMasterEntity> GetFieldTypeList()
        {
            try
            {
                _dBContext.ProcedureName = "GetCRMUserFieldList";
                // CreateParameters runs even though no parameters are added, keeping the same call
                // order as every other procedure call made on the context.
                _dBContext.CreateParameters();               
                IEnumerable<FieldTypeMasterEntity> GetFieldTypeList = _dBContext.ExecWithStoreProcedure<FieldTypeMasterEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return GetFieldTypeList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion  

    }
}
