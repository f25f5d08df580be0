using Palladium.Common.Helpers;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// This Class is used for all the methods related to AP Asset Repairs Module.
    /// </summary>
    public class APAssetRepairsService : BaseService
    {
        /// <summary>
        /// Passes false to the base constructor, as every service in this module does.
        /// </summary>
        public APAssetRepairsService() : base(false)
        {
        }

        /// <summary>
        /// To Get the Asset Repair Cost Screen Data
        /// </summary>
        /// <param name="docID">Document ID</param>
        /// <param name="vendID">Vendor ID</param>
        /// <param name="partnumber">Part Number</param>
        /// <param name="lineNo">Line No.</param>
        /// <returns>list of APAssetRepairsEntity</returns>
        public IEnumerable<APAssetRepairsEntity> GetAssetsWithAssetRepairCostSearch(string docID, string vendID, string partnumber, int lineNo = 0)
        {
            // The exception is rethrown unchanged in type, so callers see the same exception the
            // data layer raised.
            try
            {
                // The procedure name and a fresh parameter list must be set on the context before
                // the command is built. GetExecuteSqlCommand and Parameters.ToArray read whatever
                // the context holds at that moment.
                _dBContext.ProcedureName = "AssetsWithAssetRepairCostSearch";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strDocID", docID);
                // A null vendor ID is sent as database NULL rather than left out. The other string
                // arguments are passed as they are.
                _dBContext.AddParameters("strVendID", vendID == null ? System.DBNull.Value : (object)vendID);
                _dBContext.AddParameters("strPartNumber", partnumber);
                // lineNo defaults to 0 when the caller leaves it out, and 0 is sent to the
                // procedure like any other value.
                _dBContext.AddParameters("intLineNo", lineNo);
                // ToList runs the procedure here, so any database error is raised inside this try
                // block and the caller gets a finished list.
                return _dBContext.ExecWithStoreProcedure<APAssetRepairsEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// To Search the Asset Repair Cost
        /// </summary>
        /// <param name="aPAssetRepairsEntity">Entity holding the Asset Code</param>
        /// <returns>List of APAssetRepairsEntity</returns>
        public List<APAssetRepairsEntity> GetAssetRepairsSearch(APAssetRepairsEntity aPAssetRepairsEntity)
        {
            try
            {
                // This uses the same shared context as the other methods, so the procedure name
                // and parameters replace those of any earlier call.
                _dBContext.ProcedureName = "prAssets_Search";
                _dBContext.CreateParameters();
                // Only AssetCode is read from the entity. A null code is sent as database NULL,
                // and the entity itself must not be null.
                _dBContext.AddParameters("strAssetCode", aPAssetRepairsEntity.AssetCode == null ? System.DBNull.Value : (object)aPAssetRepairsEntity.AssetCode);
                return _dBContext.ExecWithStoreProcedure<APAssetRepairsEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }

        /// <summary>
        /// Find Vendor from tblVendor
        /// </summary>
        /// <param name="venderName">Vendor Name</param>
        /// <returns>Vendor String</returns>
        public string GetVendorDetails(string venderName)
        {
            try
            {
                // This matches on vendor name and returns the description of the first match. It
                // returns null when no vendor has that name, or when the matched description is
                // null.
                return _dBContext.Repository<tblVendor>().Table().Where(a => a.strVendName == venderName).Select(x => x.strVendDesc).FirstOrDefault();
            }
            catch (Exception ax)
            {
                throw ax;
            }
        }
    }
}
