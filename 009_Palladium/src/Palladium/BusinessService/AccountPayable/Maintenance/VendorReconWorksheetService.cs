/*
 * Reads vendor reconciliation data from stored procedures through the shared _dBContext, with the
 * same steps each time: set ProcedureName, call CreateParameters, add the parameters, execute.
 * VendorReconWorksheet_SelectAll is offered twice with identical inputs, once as a list of
 * VendorReconWorksheetEntity and once as a DataTable. The report query adds an optional vendor
 * filter and a reconciled flag. Exceptions are rethrown to the caller.
 */
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services.Description;

namespace Palladium.BusinessService.AccountPayable.Maintenance
{
    /// <summary>
    /// Holds no state; it declares only an empty parameterless constructor.
    /// </summary>
    class DatTable
    {
        public DatTable()
        { 
        
        }


    }

    public class VendorReconWorksheetService : BaseService
    {
        public VendorReconWorksheetService() : base(false)
        {
        }

        public IEnumerable<VendorReconWorksheetEntity> VendorReconWorksheetDB(DateTime reconTime, bool blnIsInactive)
        {
            try
            {
                _dBContext.ProcedureName = "VendorReconWorksheet_SelectAll";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("dteReconDate", reconTime);
                // The flag is sent unchanged under the name bitIsActive.
                _dBContext.AddParameters("bitIsActive", blnIsInactive);

                var data = _dBContext.ExecWithStoreProcedure<VendorReconWorksheetEntity>(
                 _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                return data;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable VendorReconWorksheetDBDT(DateTime reconTime, bool blnIsInactive)
        {
            try
            {
                _dBContext.ProcedureName = "VendorReconWorksheet_SelectAll";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("dteReconDate", reconTime);
                _dBContext.AddParameters("bitIsActive", blnIsInactive);

                // Unlike the entity version, this call takes the procedure name and the parameter
                // list itself, not a built command and an array.
                var data = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName,_dBContext.Parameters);
                return data;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable ucRptVendorReconLoadQuery_1(DateTime mdteReconDate, string mstrVendorNo, bool mblnIsReconciled)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptVendorReconLoadQuery";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("dteReconDate", mdteReconDate);

                // Null, empty or whitespace-only vendor numbers are sent as DBNull.Value. Any
                // other value goes through untrimmed, so " V1 " keeps its spaces.
                if (string.IsNullOrWhiteSpace(mstrVendorNo))
                {
                    _dBContext.AddParameters("strVendorNo", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("strVendorNo", mstrVendorNo);
                }

                _dBContext.AddParameters("IsReconciled", mblnIsReconciled);

                var data = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                return data;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
