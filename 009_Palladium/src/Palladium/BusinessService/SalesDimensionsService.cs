/*
 * Reads sales dimension profile data through three stored procedures, each keyed by the same
 * dimension profile code. One returns the profile itself, one its lines and one the default values
 * for those lines. Every method sets the procedure name on the shared _dBContext, creates
 * parameters, adds DimProCode and executes, returning the procedure's rows as typed entities.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Palladium.BusinessService
{
    public class SalesDimensionsService : BaseService
    {
        public SalesDimensionsService() : base(false) { }
        public IEnumerable<DimensionProfilesEntity> GetSalesDimensionsProfilesData(string dimProCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesDimensionsProfilesData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DimProCode", dimProCode);
                return _dBContext.ExecWithStoreProcedure<DimensionProfilesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns line rows as DimProLinesEntity; GetDefaultValuesDimProLines maps its result into
        /// the same type, so both results share one shape.
        /// </summary>
        public IEnumerable<DimProLinesEntity> GetDimProLinesData(string dimProCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetDimProLinesData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DimProCode", dimProCode);
                return _dBContext.ExecWithStoreProcedure<DimProLinesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<DimProLinesEntity> GetDefaultValuesDimProLines(string dimProCode)
        {
            try
            {
                // Only the procedure name differs from GetDimProLinesData; the parameter and the
                // result type are identical.
                _dBContext.ProcedureName = "GetDefaultValuesDimProLines";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DimProCode", dimProCode);
                return _dBContext.ExecWithStoreProcedure<DimProLinesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
