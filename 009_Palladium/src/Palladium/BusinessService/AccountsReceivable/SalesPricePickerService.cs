/*
 * Reads sales prices and unit-of-measure price rows for a part by running stored procedures
 * through the inherited _dBContext. Every method follows the same sequence on that shared context:
 * name the procedure, create the parameter set, add named parameters, then execute and copy the
 * rows into a list. The procedure name and parameters stay on the context until execution, so
 * calls on one instance must not overlap.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesPricePickerService : BaseService
    {
        public SalesPricePickerService() : base(false)
        {
        }

        #region Sales Price
        /// <summary>
        /// Takes only the part number and sends no document date, unlike GetSalesPriceData.
        /// </summary>
        public IEnumerable<InvPriceEntity> GetSalesPriceDataMobile(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesPriceDataMobile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // ToList reads every row before returning, so the caller gets a complete list and
                // any read failure surfaces inside this try block.
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same part-number lookup as the mobile variant, with the document date added as
        /// a second parameter named DocDate.
        /// </summary>
        public IEnumerable<InvPriceEntity> GetSalesPriceData(string partNumber, DateTime docDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesPriceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("DocDate", docDate);
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Page index, page size and search text reach the procedure unchanged. Whether paging
        /// starts at zero or one, and how searchText matches, are set there.
        /// </summary>
        public IEnumerable<InvPriceEntity> GetPriceListByPaging(string partNumber, int pageIndex, int pageSize, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListByPaging";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PageIndex", pageIndex);
                _dBContext.AddParameters("PageSize", pageSize);
                _dBContext.AddParameters("SearchText", searchText);
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The unit argument is sent under the name FromUnit. The name passed to AddParameters has
        /// to match the procedure's parameter, not the C# argument name.
        /// </summary>
        public IEnumerable<UOMEntity> GetUOMBaceUnitPriceData(string partNumber, string unit)
        {
            try
            {
                _dBContext.ProcedureName = "GetUOMBaceUnitPriceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("FromUnit", unit);
                return _dBContext.ExecWithStoreProcedure<UOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds the FromUnit filter to the same PageIndex, PageSize and SearchText paging
        /// parameters that GetPriceListByPaging uses.
        /// </summary>
        public IEnumerable<UOMEntity> GetUOMListByPaging(string partNumber, string fromUnit, int pageIndex, int pageSize, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetUOMListByPaging";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("FromUnit", fromUnit);
                _dBContext.AddParameters("PageIndex", pageIndex);
                _dBContext.AddParameters("PageSize", pageSize);
                _dBContext.AddParameters("SearchText", searchText);
                return _dBContext.ExecWithStoreProcedure<UOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
