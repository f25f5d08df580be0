/*
 * Lists inventory categories, price lists and selling prices, and writes a new selling price for a
 * part. Category and dated price list reads query the tblInvCat and tblPriceListsByDate
 * repositories directly and project rows into entities. The copy price list, selling price and
 * update calls run stored procedures through the context instead. The constructor chosen decides
 * which database is used: a non-empty connection string replaces the inherited context, and both
 * constructors first load company settings through a CommonService.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class InvPriceUpdaterService : BaseService
    {
        #region Private Vareables

        Entities.MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;
        private string _connectionString = string.Empty;

        #endregion
        public InvPriceUpdaterService() : base(false)
        {
            // An empty connection string is passed here, and the inherited _dBContext is kept as
            // it is.
            _commonService = new CommonService("", false);
            // The field is still null when passed in, since nothing has assigned it yet; the
            // returned value replaces it.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public InvPriceUpdaterService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty connection string leaves the context from BaseService in place, the
            // same as the parameterless constructor.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        public IEnumerable<InvCatEntity> GetInvCategory()
        {
            try
            {
                // The projection runs before filtering, so the Where on InActive and the OrderBy
                // on Category work on the entity fields. Only active categories come back, sorted
                // by Category, and ToList runs the query here.
                var lstData = _dBContext.Repository<tblInvCat>().Table().Select(category => new InvCatEntity
                {
                    Category = category.strCategory,
                    Description = category.strDesc,
                    InActive = category.bitInactive
                }).Where(a => a.InActive == false).OrderBy(a => a.Category).ToList();
                return lstData;
            }
            catch (Exception)
            {
                throw;
            }
        }
      
        public IEnumerable<InvPriceEntity> GetPriceList()
        {
            try
            {
                _dBContext.ProcedureName = "GetCopyPriceListData";
                _dBContext.CreateParameters();               
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<PriceListsByDateEntity> GetPriceListByDate(string SelectedIncDescList)
        {
            try
            {
                // Matches strPricelist exactly against the given name and returns the projection
                // without ToList, so the query runs when the caller enumerates it, not inside this
                // method.
                return _dBContext.Repository<tblPriceListsByDate>().Table().Where(record => record.strPricelist == SelectedIncDescList).Select(priceListsByDate => new PriceListsByDateEntity
                {
                    PriceBasedID = priceListsByDate.uidPriceBasedID,
                    FinishDate = priceListsByDate.dteFinishDate,
                    Inactive = priceListsByDate.bitInactive,
                    PriceList = priceListsByDate.strPricelist,
                    StartDate = priceListsByDate.dteStartDate
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes a price list name and a price-based ID of the kind GetPriceListByDate returns, and
        /// returns the selling prices for that pair as a materialized list.
        /// </summary>
        public IEnumerable<InvPriceEntity> GetSellingPrice(string PriceList, Guid PriceBasedID)
        {
            try
            {
                _dBContext.ProcedureName = "GetSellingPrice";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPriceList", PriceList);
                _dBContext.AddParameters("SQuidPriceBasedID", PriceBasedID);
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public string UpdateInvPrice(decimal newSell, string number, string priceList, Guid priceBaseID)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvPrice";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQSell", newSell == null ? DBNull.Value : (object)newSell);
                // A null part number or price list is sent as DBNull.Value, so the parameter is
                // still passed, carrying an SQL null.
                _dBContext.AddParameters("SQPart", number == null ? DBNull.Value : (object)number);
                _dBContext.AddParameters("SQPricelist", priceList == null ? DBNull.Value : (object)priceList);
                _dBContext.AddParameters("SQuidPriceBasedID", priceBaseID == null ? DBNull.Value : (object)priceBaseID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save is called after the procedure runs; "Done" is returned only when both calls
                // finish without throwing, otherwise the exception goes to the caller.
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
