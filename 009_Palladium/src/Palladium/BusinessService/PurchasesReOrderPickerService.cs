/*
 * Runs the reorder document-picker search as one stored procedure call over _dBContext, optionally
 * against another database.
 */
using System;
using System.Collections.Generic;
using Palladium.Model.DBContext;
using Palladium.Entities.PartialEntities;
using Palladium.Common.Shared;
using System.Linq;

namespace Palladium.BusinessService
{
    public class PurchasesReOrderPickerService : BaseService
    {
        #region Constructor
        public PurchasesReOrderPickerService() : base(false) { }
        /// <summary>
        /// A non-empty connection string replaces the inherited context with a new DbContext on
        /// that connection; null or empty keeps the one from BaseService.
        /// </summary>
        public PurchasesReOrderPickerService(string connectionString) : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }
        #endregion

        #region  Get Pos Reorder Purchase Docs Search
        public IEnumerable<PurchasesDocPartialEntity> GetPurchaseReorderDocData(DateTime start, DateTime end,
            bool isShowQuotes, bool isFilter, bool isDepartment, string selectedLocation, string selectedDepartment)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseReorderDocPickerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsFilter", isFilter);
                _dBContext.AddParameters("IsShowQuotes", isShowQuotes);
                _dBContext.AddParameters("Location", selectedLocation);
                _dBContext.AddParameters("IsDept", isDepartment);
                // Dept is omitted entirely when selectedDepartment is null, rather than being sent
                // as a null value.
                if (selectedDepartment != null)
                {
                    _dBContext.AddParameters("Dept", selectedDepartment);
                }
                // Dates go as text in a fixed year-month-day hour:minute:second layout on a
                // 24-hour clock; in a .NET custom format the ':' is the current culture's time
                // separator.
                _dBContext.AddParameters("Start", start.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("End", end.ToString("yyyy-MM-dd HH:mm:ss"));

                return _dBContext.ExecWithStoreProcedure<PurchasesDocPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
