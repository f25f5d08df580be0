/*
 * Lists work centres and their jobs and moves jobs between work centres by calling stored
 * procedures on the inherited _dBContext. Each method sets the procedure name, calls
 * CreateParameters, adds its SQ-prefixed parameters and executes. None of these methods calls Save
 * or opens a transaction scope.
 */
using Palladium.Entities.JobTransfer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.JobTransfer
{
    public class JobTransferService : BaseService
    {
        #region constructor
        public JobTransferService() : base(false)
        {

        }
        #endregion

        /// <summary>
        /// Returns the work centre codes as the sequence the procedure call gives back, without
        /// ToList, so the result is not copied into a list here.
        /// </summary>
        public IEnumerable<string> GetWorkCentres()
        {
            try
            {
                this._dBContext.ProcedureName = "GetWorkCentres";
                this._dBContext.CreateParameters();

                return this._dBContext.ExecWithStoreProcedure<String>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the jobs for the given work centre code, again without copying the result into a
        /// list.
        /// </summary>
        public IEnumerable<JobTransferEntity> GetJobsbyWorkCentre(string workcentre)
        {
            try
            {
                this._dBContext.ProcedureName = "GetJobsbyWorkCentre";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQWCCode", workcentre);

                return this._dBContext.ExecWithStoreProcedure<JobTransferEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes the target centre and the JBdocIDs text unchanged and returns the first string
        /// the procedure yields, or null when it yields none. This method does not split or check
        /// the IDs itself.
        /// </summary>
        public string ValidateJobNumbersUpdate(string WorkCentreTo, string JBdocIDs)
        {
            try
            {
                this._dBContext.ProcedureName = "ValidateJobNumbersUpdate";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQWCCodeTo", WorkCentreTo);
                this._dBContext.AddParameters("SQJBDocIDs", JBdocIDs);

                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the source centre, the target centre, the JBdocIDs text and the user name, and
        /// returns the first integer the procedure yields, or 0 when it yields no row.
        /// </summary>
        public int UpdateWorkCentre(string WorkCentreFrom,string WorkCentreTo,string JBdocIDs,string userName)
        {
            try
            {
                this._dBContext.ProcedureName = "UpdateWorkCentre";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQWCCodeFrom", WorkCentreFrom);
                this._dBContext.AddParameters("SQWCCodeTo", WorkCentreTo);
               this._dBContext.AddParameters("SQJBDocIDs", JBdocIDs);
                this._dBContext.AddParameters("SQUserName", userName);

                return this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
