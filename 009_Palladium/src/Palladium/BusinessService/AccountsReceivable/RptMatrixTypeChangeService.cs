/*
 * Runs three report stored procedures through the inherited _dBContext and returns their rows as
 * entity sequences: matrix-type change rows, the same kind of rows filtered by search text, an
 * inactive flag and a user name, and a min/max date row set. Each method uses the same order on
 * the shared context: set ProcedureName, call CreateParameters, add named parameters, then execute
 * with the command text from GetExecuteSqlCommand and the parameter array. The procedure name is
 * held on the context, so each call replaces the one set by the previous call.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptMatrixTypeChangeService : BaseService
    {
        public IEnumerable<MatrixTypeChangeEntity> GetMatrixTypeChangeReportData(string matrixType)
        {
            try
            {
                _dBContext.ProcedureName = "GetMatrixTypeChangeReportData";
                _dBContext.CreateParameters();
                // A null or empty matrixType adds no parameter at all, so the procedure is called
                // with no MatrixType argument rather than with DBNull.
                if (!string.IsNullOrEmpty(matrixType))
                    _dBContext.AddParameters("MatrixType", matrixType == null ? (object)DBNull.Value : matrixType);

                return _dBContext.ExecWithStoreProcedure<MatrixTypeChangeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<MatrixTypeChangeEntity> LoadItems(string searchTextItem, bool isCheckedInactiveItem, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetMatrixTypeChangeFilterReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchTextItem", searchTextItem);
                _dBContext.AddParameters("IsCheckedInactiveItem", isCheckedInactiveItem);
                _dBContext.AddParameters("UserName", userName);

                return _dBContext.ExecWithStoreProcedure<MatrixTypeChangeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<RptSerialLotDateEntity> GetMinMaxDate()
        {
            try
            {
                _dBContext.ProcedureName = "GetMinMaxDate";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<RptSerialLotDateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public RptMatrixTypeChangeService() : base(false)
        {
        }
    }
}
