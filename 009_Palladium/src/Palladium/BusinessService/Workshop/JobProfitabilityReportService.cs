/*
 * Backs the job profitability and job cost variance reports. Three lookup methods load serviceable
 * items, customers and owners with the same search flag, search text and inactive filter, and two
 * report methods fetch rows for the same six filters. Every method writes a procedure name and a
 * fresh parameter list into the inherited _dBContext and then executes it, so calls on one
 * instance have to run one at a time. Any exception is caught and thrown again without handling.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Workshop
{
    /// <summary>
    /// Keeps no state of its own; all work goes through the _dBContext inherited from BaseService.
    /// </summary>
    public class JobProfitabilityReportService : BaseService
    {
        #region Public Methods

        ///-------------------------------------------------------------------------------------
        /// <summary>This method calls Store Procedure to load serviceable items.</summary>
        /// <param name = "isCheckedSearch">For Apply Filter.</param>
        /// <returns>IEnumerabel</returns>
        ///-------------------------------------------------------------------------------------
        public IEnumerable<ServiceableItemsEntity> LoadServiceableItems(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadServiceableItems";
                // CreateParameters comes after the procedure name and before any AddParameters
                // call, an order every method here keeps.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);

                // The procedure's result is returned as given, without ToList, typed as
                // ServiceableItemsEntity.
                return _dBContext.ExecWithStoreProcedure<ServiceableItemsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        ///-------------------------------------------------------------------------------------
        /// <summary>This method calls Store Procedure to load customers.</summary>
        /// <returns></returns>
        ///-------------------------------------------------------------------------------------
        public IEnumerable<CustomerEntity> LoadCustomers(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                // Takes the same three filters as LoadServiceableItems; only the procedure and the
                // result type differ.
                _dBContext.ProcedureName = "LoadCustomers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);

                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        ///-------------------------------------------------------------------------------------
        /// <summary>This method calls Store Procedure to load owners.</summary>
        /// <returns></returns>
        ///-------------------------------------------------------------------------------------
        public IEnumerable<Palladium.Entities.Workshop.OwnerEntity> LoadOwners(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                // Owners are returned as the Workshop OwnerEntity, the same type OwnersService
                // returns.
                _dBContext.ProcedureName = "LoadOwners";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);

                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.Workshop.OwnerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        ///-------------------------------------------------------------------------------------
        /// <summary>This method calls Store Procedure to fetch Job Profitability Report Data.</summary>
        /// <param name = "isCheckedSummary">For Summary report.</param>
        /// <returns>IEnumerabel</returns>
        ///-------------------------------------------------------------------------------------
        public IEnumerable<WSJobProfitabilityReportEntity> GetJobProfitabilityReportData(string customerOwnerList, string serviceableItemList, DateTime startDate, DateTime finishDate, bool isCheckedSummary, bool IsFilterbyOwner)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobProfitabilityReportData";
                _dBContext.CreateParameters();
                // The customerOwnerList string goes to CustomerList whether it holds customers or
                // owners; IsFilterbyOwner is sent beside it as its own parameter.
                _dBContext.AddParameters("CustomerList", customerOwnerList);
                _dBContext.AddParameters("ServiceableItemList", serviceableItemList);
                // Start and finish dates are passed as DateTime values, with no trimming of the
                // time part.
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("IsCheckedSummary", isCheckedSummary);
                _dBContext.AddParameters("IsFilterbyOwner", IsFilterbyOwner);

                return _dBContext.ExecWithStoreProcedure<WSJobProfitabilityReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        ///-------------------------------------------------------------------------------------
        /// <summary>This method calls Store Procedure to fetch Job Cost Variance Report Data.</summary>
        /// <returns>IEnumerabel</returns>
        ///-------------------------------------------------------------------------------------
        public IEnumerable<WSJobCostVarianceReportEntity> GetJobCostVarianceReportData(string customerOwnerList, string serviceableItemList, DateTime startDate, DateTime finishDate, bool isCheckedSummary, bool IsFilterbyOwner)
        {
            try
            {
                // Takes the same six parameters in the same order as
                // GetJobProfitabilityReportData; only the procedure and the row type change.
                _dBContext.ProcedureName = "GetJobCostVarianceReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerList", customerOwnerList);
                _dBContext.AddParameters("ServiceableItemList", serviceableItemList);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("IsCheckedSummary", isCheckedSummary);
                _dBContext.AddParameters("IsFilterbyOwner", IsFilterbyOwner);

                return _dBContext.ExecWithStoreProcedure<WSJobCostVarianceReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region "Constructor"
        /// <summary>
        /// Passes false to the BaseService constructor, as OwnersService does.
        /// </summary>
        public JobProfitabilityReportService() : base(false) { }
        #endregion
    }
}
