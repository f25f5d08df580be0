/*
 * Looks up employees for a picker by running one stored procedure on the context inherited from
 * BaseService, with an optional search filter.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService
{
    public class EmployeePickerService : BaseService
    {
        public EmployeePickerService() : base(false)
        {
        }
        public IEnumerable<EmployeeEntity> GetEmployeesForPicker(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetEmployeesForPicker";
                _dBContext.CreateParameters();
                // A null or empty search is sent as DBNull rather than an empty string, so the
                // procedure receives SQL NULL.
                _dBContext.AddParameters("searchText", string.IsNullOrEmpty(SearchText) ? DBNull.Value : (object)SearchText);
                return _dBContext.ExecWithStoreProcedure<EmployeeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
