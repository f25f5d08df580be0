/*
 * Backs the multi-level marketing report. One method fills the selection grid from a search text,
 * a balance threshold and four option flags; the other loads report rows for one customer name.
 * Both run their stored procedures through the shared _dBContext in the usual order: set the name,
 * create parameters, add values, execute. Both rethrow any exception.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptMultiLevelMarketingService : BaseService
    {
        public IEnumerable<RptMultiLevelMarketingGridEntity> RptMultiLevelMarketingGird(string txtSearch, decimal SQBalance, bool blnCriteria, bool optOmitZero, bool optOmitLesser, bool optSearch)
        {
            try
            {
                _dBContext.ProcedureName = "RptMultiLevelMArketingGird";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("txtSearch", txtSearch);
                // The balance is sent as a decimal alongside four independent booleans. The C#
                // side does not limit which combination of flags is set, so any combination
                // reaches the procedure.
                _dBContext.AddParameters("SQBalance", SQBalance);
                _dBContext.AddParameters("blnCriteria", blnCriteria);
                _dBContext.AddParameters("optOmitZero", optOmitZero);
                _dBContext.AddParameters("optOmitLesser", optOmitLesser);
                // Apart from SQBalance, these parameter names carry no SQ prefix, and the
                // procedure matches them by name as written.
                _dBContext.AddParameters("optSearch", optSearch);

                return _dBContext.ExecWithStoreProcedure<RptMultiLevelMarketingGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<RptMultiLevelMarketingReport1Entity> RptARMultiLevelMarketingReport1(string SQCustName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARMultiLevelMarketingReport1";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQCustName", SQCustName);

                return _dBContext.ExecWithStoreProcedure<RptMultiLevelMarketingReport1Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptMultiLevelMarketingService() : base(false)
        {
        }
    }
}
