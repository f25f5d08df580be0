/*
 * Reads lost-sales statistics for a date range through two stored procedures, one limited to a
 * given user name and one covering every user. Both return DisplayLostSalesDataEntity rows.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService
{
    public class MyStatisticsService : BaseService
    {
        public MyStatisticsService() : base(false)
        {
        }

        /// <summary>
        /// The start date, finish date and user name are sent as given; the procedure applies the
        /// range and the user filter.
        /// </summary>
        public IEnumerable<DisplayLostSalesDataEntity> GetMyStatisticsDataForCurrentUser(DateTime startDate, DateTime finishDate, string currentUserName)
        {
            try
            {
                _dBContext.ProcedureName = "GetMyStatisticsDataForCurrentUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("CurrentUserName", currentUserName);
                return _dBContext.ExecWithStoreProcedure<DisplayLostSalesDataEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same call as the per-user query but with only the two dates, so rows for all users come
        /// back.
        /// </summary>
        public IEnumerable<DisplayLostSalesDataEntity> GetMyStatisticsDataForAllUser(DateTime startDate, DateTime finishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetMyStatisticsDataForAllUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                return _dBContext.ExecWithStoreProcedure<DisplayLostSalesDataEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
