/*
 * Runs two report stored procedures through the database context inherited from BaseService and
 * returns their rows as typed entity sequences. Each method sets the procedure name, prepares
 * parameters, adds its arguments by name, then executes. Because this context state is held on the
 * instance, calls on one instance should not interleave.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities.Business;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptProjectMatrixService : BaseService
    {
        public RptProjectMatrixService() : base(false)
        {
        }

        public IEnumerable<RptProjectMatrixEntity> RptProjectMatrixGrid(string SQSearchBy, bool OptSearch, bool ChkInactive)
        {
            try
            {
                _dBContext.ProcedureName = "RptProjectMatrixGrid";
                // Must come before the AddParameters calls below, which fill the set it prepares.
                _dBContext.CreateParameters();
                // These strings are the procedure's parameter names, so renaming a C# argument
                // leaves them unchanged.
                _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                _dBContext.AddParameters("OptSearch", OptSearch);
                _dBContext.AddParameters("ChkInactive", ChkInactive);

                // Builds the command from the procedure name set above and maps each returned row
                // to the entity type.
                return _dBContext.ExecWithStoreProcedure<RptProjectMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<RptCombinedMatrixReportEntity> RptBusinessComMatrixReport(DateTime SQAsAt, string SQProjNum, int SQPayType, int SQRecType)
        {
            try
            {
                _dBContext.ProcedureName = "RptBusinessComMatrixReport";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAsAt", SQAsAt);
                _dBContext.AddParameters("SQProjNum", SQProjNum);
                _dBContext.AddParameters("SQPayType", SQPayType);
                _dBContext.AddParameters("SQRecType", SQRecType);

                // Same execution path as the grid query, but rows map to the combined matrix
                // entity instead.
                return _dBContext.ExecWithStoreProcedure<RptCombinedMatrixReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
