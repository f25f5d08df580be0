/*
 * Supports moving manufacturing jobs between work centres through stored procedures. One set of
 * methods lists work centre codes and the jobs at a centre. Another set reads a count and a
 * validation string for a target centre and job IDs. The rest change the work centre of a group of
 * jobs or of a single job, and each of these sends the user name. Each call sets the procedure
 * name and parameters on the shared inherited context before it runs, so calls on one instance
 * must not overlap.
 */
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    public class ManufactureTransferJobsService : BaseService
    {
        /// <summary>
        /// ShowInactive is passed on as given. Each returned row is reduced to its WorkCentreCode,
        /// so callers receive codes only and never the full entity.
        /// </summary>
        public IEnumerable<string> GetWorkCentres(bool ShowInactive)
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentres";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ShowInactive", ShowInactive);

                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).Select(x => x.WorkCentreCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ManufactureTransferJobsEntity> GetJobsbyWorkCentre(string workcentre)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobsDetailbyWorkCentre";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWCCode", workcentre);

                // The jobs are returned as the sequence that ExecWithStoreProcedure gives, without
                // ToList.
                return _dBContext.ExecWithStoreProcedure<ManufactureTransferJobsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetWorkCentreCount(string WCCodeTo, string JBDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentreCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWCCodeTo", WCCodeTo);
                _dBContext.AddParameters("SQJBDocID", JBDocID);

                // Returns lngID from the first row, or 0 when the procedure returns no rows,
                // because FirstOrDefault gives the default value of a number.
                return  _dBContext.ExecWithStoreProcedure<ManufactureTransferJobsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).Select(x => x.lngID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int UpdateWorkCentre(string WorkCentreFrom, string WorkCentreTo, string JBdocIDs, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateWorkCentre";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWCCodeFrom", WorkCentreFrom);
                _dBContext.AddParameters("SQWCCodeTo", WorkCentreTo);
                // The job IDs arrive as one string and are sent unchanged as SQJBDocIDs; this
                // method does not split or check them.
                _dBContext.AddParameters("SQJBDocIDs", JBdocIDs);
                _dBContext.AddParameters("SQUserName", userName);


                // Returns the first integer in the result, or 0 when there is none.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ValidateJobNumbersUpdate(string WorkCentreTo, string JBdocIDs)
        {
            try
            {
                _dBContext.ProcedureName = "ValidateJobNumbersUpdate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWCCodeTo", WorkCentreTo);
                _dBContext.AddParameters("SQJBDocIDs", JBdocIDs);
                // Returns the first string that the procedure gives, or null when it gives none.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works on a single SQJBDocID, while UpdateWorkCentre takes a list string. It sends the
        /// same from, to and user parameters but reads nothing back.
        /// </summary>
        public string UpdateJobWorkCentre(string fromWorkCentre, string toWorkCentre, string jbDocID, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateJobWorkCentre";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQWCCodeFrom", fromWorkCentre);
                _dBContext.AddParameters("SQWCCodeTo", toWorkCentre);
                _dBContext.AddParameters("SQJBDocID", jbDocID);
                _dBContext.AddParameters("SQUserName", userName);


                // The procedure runs without reading any rows. "Done" is returned only when no
                // exception was raised, and the string carries no other status.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
