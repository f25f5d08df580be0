/*
 * Loads data for the POS closing report through stored procedures on the inherited _dBContext.
 * LoadPOSClosingData lists closings within a date range, while GetRptPOSClosingData and
 * GetPOSDrsData return whole DataSets for one session and one inventory document id. Both DataSet
 * methods pass the procedure name and the parameter list itself, not a command built by
 * GetExecuteSqlCommand.
 */
#region

using Palladium.Entities.PointOfSale;
using System;
using System.Collections.Generic;
using System.Data;

#endregion

namespace Palladium.BusinessService.PointOfSale
{
    public class RptPOSClosingService : BaseService
    {
        public RptPOSClosingService() : base(false)
        {
        }

        public IEnumerable<RptPOSClosingEntity> LoadPOSClosingData(DateTime StartDate, DateTime FinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "LoadPOSClosingData";
                _dBContext.CreateParameters();
                // Both dates are sent as "yyyy-MM-dd" strings, so only the calendar day is passed.
                // For example, a FinishDate at 17:30 reaches the procedure as that day's date
                // alone, and how the end day is bounded is up to LoadPOSClosingData.
                _dBContext.AddParameters("SQStart", StartDate.ToString("yyyy-MM-dd"));
                _dBContext.AddParameters("SQEnd", FinishDate.ToString("yyyy-MM-dd"));
                return _dBContext.ExecWithStoreProcedure<RptPOSClosingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet GetRptPOSClosingData(Guid SQSession)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPOSClosingData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQuidSessionID", SQSession);
                // Returns a DataSet rather than typed entities, so every result set the procedure
                // produces can be kept.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet GetPOSDrsData(string strInvDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSDrsData";
                _dBContext.CreateParameters();
                // The document id is passed through unchanged; a null value is not converted to
                // DBNull here.
                _dBContext.AddParameters("SQstrInvDocID", strInvDocID);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
