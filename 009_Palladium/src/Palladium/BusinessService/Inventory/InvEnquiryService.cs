/*
 * Reads inventory rows per location for a part number and the bin rows for that part through two
 * stored procedures, then joins them in memory so each location row carries the bins that share
 * its location name. Each query names a procedure on the shared _dBContext, calls
 * CreateParameters, adds named parameters, executes, turns the rows into a list and then calls
 * Save. The procedure name and parameter list live on the context, so each query finishes its
 * setup and execution before the next query sets them again.
 */
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using InvBinLocationPickerEntity = Palladium.Entities.InvBinLocationPickerEntity;

namespace Palladium.BusinessService.Inventory
{
    public class InvEnquiryService : BaseService
    {
        public InvEnquiryService() : base(false)
        {
        }

        #region Inventory Enquiry

        /// <summary>
        ///  Get Inventory location information
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IEnumerable<InvBinExtEntity> GetInvLocationInformation(string partNumber, string userName)
        {

            try
            {
                // CreateParameters is called after naming the procedure and before any
                // AddParameters call, so the parameters belong to this query.
                _dBContext.ProcedureName = "GetInvLocationInformation";
                _dBContext.CreateParameters();
                // A null part number is sent as DBNull.Value, so the procedure receives SQL NULL.
                _dBContext.AddParameters("SQPartNumber", (object)partNumber ?? DBNull.Value);
                // The J_OPEN and J_WIP values of PL_JobCloseType go as two separate parameters, so
                // the procedure receives both job states.
                _dBContext.AddParameters("SQJobOpen", (object)mEntEnums.PL_JobCloseType.J_OPEN ?? DBNull.Value);
                _dBContext.AddParameters("SQJobWIP", (object)mEntEnums.PL_JobCloseType.J_WIP ?? DBNull.Value);
                _dBContext.AddParameters("SQUserName", (object)userName ?? DBNull.Value);
                // The rows are copied into a list before Save runs, so the returned data is
                // already read when the context is saved.
                var result = _dBContext.ExecWithStoreProcedure<InvBinExtEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().ToList();
                _dBContext.Save();
              return result;
            }

            catch (Exception ex)
            {
                throw ex;

            }

        }



        /// <summary>
        /// Location bin informaion
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvBinLocationPickerEntity> GetInvLocationBinInformation(string partNumber)
        {

            try
            {
                _dBContext.ProcedureName = "GetInvLocationBinInformation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", (object)partNumber ?? DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<InvBinLocationPickerEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList().ToList();
                _dBContext.Save();
              return result;
            }

            catch (Exception ex)
            {
                throw ex;

            }

        }

        /// <summary>
        /// Location Bin information
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IEnumerable<InvBinExtEntity> GetInvLocationBinInfo(string partNumber, string userName)
        {

            // Both result sets are read once. The bin query takes only the part number, not the
            // user name.
            var invEntities = GetInvLocationInformation(partNumber, userName).ToList();
            var invBinEntities = GetInvLocationBinInformation(partNumber).ToList();
            foreach (var item in invEntities)
            {
                // Every location row gets an empty list first. A location with no matching bins
                // therefore returns an empty list, not null.
                item.InvBinLocationPickerEntitys = new List<InvBinLocationPickerEntity>();
                // Rows are matched by string equality on strLocName. For example, with bins at A,
                // A and B and location rows A and C, row A gets both A bins and row C keeps its
                // empty list.
                if (invBinEntities.Any(x => x.strLocName == item.strLocName))
                {
                    item.InvBinLocationPickerEntitys = invBinEntities.Where(x => x.strLocName == item.strLocName).ToList();
                }
            }
            // The same list read from the first query is returned, with its rows changed in place.
            return invEntities;
        }
        #endregion

       
    }
}
