/*
 * Serves the vendor accrual report. One method fills a selection list with either vendors or
 * items, and two fetch report rows as at a date for a vendor list: one from the items procedure
 * and one from the vendor procedure. Both selection branches map rows onto VendorEntity, so the
 * items procedure's columns must fit that type. Each method runs one stored procedure on the
 * context inherited from BaseService.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptVendorAccrualService : BaseService
    {
        /// <summary>
        /// LoadVendors load
        /// </summary>
        /// <returns>IEnumerable of LoadVendors to return</returns>
        public IEnumerable<VendorEntity> LoadVendors(Boolean isCheckedSearch, String searchText, Boolean isInactive, string userName, Boolean IsVendor)
        {
            try
            {
                // IsVendor picks the procedure. True runs LoadVendors with five parameters, and
                // false runs GetRptVendorAccrualItems with only the search flag, search text and
                // inactive flag.
                if (IsVendor)
                {
                    this._dBContext.ProcedureName = "LoadVendors";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                    _dBContext.AddParameters("SearchText", searchText);
                    _dBContext.AddParameters("IsInactive", isInactive);
                    // The mode flag is read from SystemVariables when the call runs rather than
                    // passed in, and userName goes out as SQUserName.
                    _dBContext.AddParameters("IsBPToolMode", Palladium.Common.Shared.SystemVariables.IsBPToolsModes);
                    _dBContext.AddParameters("SQUserName", userName);

                    return this._dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                else
                {
                    // The item branch still returns VendorEntity rows, so its result columns must
                    // map onto that type.
                    this._dBContext.ProcedureName = "GetRptVendorAccrualItems";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                    _dBContext.AddParameters("SearchText", searchText);
                    _dBContext.AddParameters("IsInactive", isInactive);

                    return this._dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetRptVendorAccrualReportData load
        /// </summary>
        /// <returns>IEnumerable of GetRptVendorAccrualReportData to return</returns>
        public IEnumerable<RptVendorAccrualReportEntity> GetRptVendorAccrualItemsReportData(String VendorList,DateTime AsatDate)
        {
            try
            {
                this._dBContext.ProcedureName = "GetRptVendorAccrualItemsReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorList", VendorList);
                // The as-at date is sent under the name SQEnd, and there is no start date
                // parameter.
                _dBContext.AddParameters("SQEnd", AsatDate);

                return this._dBContext.ExecWithStoreProcedure<RptVendorAccrualReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetRptVendorAccrualReportData load
        /// </summary>
        /// <returns>IEnumerable of GetRptVendorAccrualReportData to return</returns>
        public IEnumerable<RptVendorAccrualReportEntity> GetRptVendorAccrualVendorReportData(String VendorList, DateTime AsatDate)
        {
            try
            {
                // Takes the same VendorList and as-at date as the items variant; only the
                // procedure differs, and both return RptVendorAccrualReportEntity rows.
                this._dBContext.ProcedureName = "GetRptVendorAccrualVendorReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorList", VendorList);
                _dBContext.AddParameters("SQEnd", AsatDate);

                return this._dBContext.ExecWithStoreProcedure<RptVendorAccrualReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
