/*
 * Reads, saves and deletes job titles through the `_dBContext` inherited from `BaseService`.
 * Reading turns `tblJobTitle` rows into `JobTitleEntity` objects sorted by title. Saving sends
 * each entity to the `JobTitlesUpdate` stored procedure inside one transaction. Deleting removes a
 * row by ID only when it exists. Each method rethrows any exception it catches.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using System.Transactions;
namespace Palladium.BusinessService.ControlPanel
{
    public class JobTitleService : BaseService
    {
        public JobTitleService() : base(false)
        {

        }

        public IEnumerable<JobTitleEntity> GetAllJobTitles()
        {
            try
            {
                // The query is returned unexecuted, so it runs when the caller enumerates it,
                // outside this try block.
                return _dBContext.Repository<tblJobTitle>().Table()
                  .Select(jobtitle => new JobTitleEntity()
                  {
                      ID = jobtitle.lngID,
                      JobTitle = jobtitle.strJobTitle
                  }).OrderBy(j => j.JobTitle);
            }
            catch (Exception e)
            {
                throw e;

            }
        }
        public string SaveJobTitles(ObservableCollection<JobTitleEntity> jobTitles)
        {
            try
            {
                // If any entity's call throws before `Complete`, the scope is disposed uncompleted
                // and the transaction is not committed.
                using (TransactionScope scope = new TransactionScope())
                {
                    foreach (JobTitleEntity j in jobTitles)
                    {

                        _dBContext.ProcedureName = "JobTitlesUpdate";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ID", j.ID);
                        // A null or empty title is sent as a single space, so "" becomes " ".
                        _dBContext.AddParameters("JobTitle", string.IsNullOrEmpty(j.JobTitle) ? " " : j.JobTitle);
                       
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),_dBContext.Parameters.ToArray());
                        _dBContext.Save();

                    }
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        public bool DeleteJobTitle( long id)
        {
            try
            {
                bool isDone = false;
                // An unknown ID returns false with nothing deleted. A found ID is deleted, saved,
                // and returns true.
                if (_dBContext.Repository<tblJobTitle>().GetByID(id) != null)
                {
                    _dBContext.Repository<tblJobTitle>().Delete(id);
                    isDone = true;
                    _dBContext.Save();
                }
                else
                {
                    return isDone;
                }
                return isDone;

            }
            catch (Exception e)
            {
                throw e;

            }
        }
    }
}
