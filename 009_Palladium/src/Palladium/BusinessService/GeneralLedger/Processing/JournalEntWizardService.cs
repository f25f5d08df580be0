/*
 * Fetches journal rows for a grid by calling the GetGridJournals procedure with a search text, a
 * date range and a sort field, and returns them as a list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Palladium.Model.DBContext;
using Palladium.Entities.GeneralLedger.Processing;

namespace Palladium.BusinessService.GeneralLedger.Processing
{
    public class JournalEntWizardService : BaseService
    {
        public JournalEntWizardService() : base(false)
        {
        }

        public IEnumerable<JournalEntWizardEntity> GetJournalEntWizardData(string SearchText, DateTime StartDate, DateTime EndTime, string OrderByField)
        {
            try
            {
                _dBContext.ProcedureName = "GetGridJournals";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", SearchText);
                _dBContext.AddParameters("StartDate", StartDate);
                // The EndTime argument is sent under the name EndDate. SearchText and OrderByField
                // go in as given, with no DBNull substitution for null.
                _dBContext.AddParameters("EndDate", EndTime);                    
                _dBContext.AddParameters("OrderByField", OrderByField);
                // ToList reads all rows inside the try before returning.
                return _dBContext.ExecWithStoreProcedure<JournalEntWizardEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
