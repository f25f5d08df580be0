/*
 * Serves monthly contract data over HTTP through one MonthlyContractsService created in the
 * constructor. The paged list is a GET whose arguments are bound by name, while the matching
 * count, single-contract lookups, delete and insert are POSTs that read positional ArrayList
 * elements. A client paging the list can pair GetMonthlyContractsData with
 * GetMonthlyContractsDataCount using the same isActive and searchText values. Every service call
 * goes through the inherited HandleException helper.
 */
using System;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities.GeneralLedger;
using System.Collections.ObjectModel;
using System.Collections;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.GeneralLedger
{
    public class MonthlyContractsController : ApiController
    {
        /// <summary>
        /// Only the constructor assigns this field, and every action uses it.
        /// </summary>
        private MonthlyContractsService _monthlyContractsService;
        public MonthlyContractsController()
        {
            this._monthlyContractsService = new MonthlyContractsService();

        }

        #region v2
        [HttpGet]
        public HttpResponseMessage GetMonthlyContractsData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                // pageNumber and pageSize are passed straight to the service without range checks,
                // so their meaning, including zero or negative values, is decided there.
                return this._monthlyContractsService.GetMonthlyContractsData(isActive, pageNumber, pageSize, searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetMonthlyContractsDataCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The count takes the same filter pair as the paged GET, minus the paging values.
                // A null searchText element arrives as an empty string.
                bool isActive = Convert.ToBoolean(paramList[0]);
                string searchText = Convert.ToString(paramList[1]);
                return this._monthlyContractsService.GetMonthlyContractsDataCount(isActive, searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetContractSelectByID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The contract id is read as a long. Both GetContractSelectByID and
                // GetContractSelectDTByID take it from position 0.
                long ContractId = Convert.ToInt64(paramList[0]);
                return this._monthlyContractsService.GetContractSelectByID(ContractId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetContractSelectDTByID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                long ContractId = Convert.ToInt64(paramList[0]);
                return this._monthlyContractsService.GetContractSelectDTByID(ContractId);
            });
        }

        [HttpPost]
        public HttpResponseMessage ContractsDelete(ArrayList paramList)
        {
            return HandleException(() =>
            {
                long ContractId = Convert.ToInt64(paramList[0]);
                return this._monthlyContractsService.ContractsDelete(ContractId);
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertToContract(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 holds one contract as JSON, and element 1 holds a JSON array of
                // contracts that is deserialized into an ObservableCollection. Element 2 is the
                // isAddNew flag, which the service receives as is.
                MonthlyContractsEntity contractsEntity = JsonConvert.DeserializeObject<MonthlyContractsEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<MonthlyContractsEntity> contractList = JsonConvert.DeserializeObject<ObservableCollection<MonthlyContractsEntity>>(Convert.ToString(paramList[1]));
                bool isAddNew = Convert.ToBoolean(paramList[2]);
                return this._monthlyContractsService.InsertToContract(contractsEntity, contractList, isAddNew);
            });
        }
        #endregion



    }
}
