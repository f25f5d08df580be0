/*
 * Exposes the accounts-receivable sales-person maintenance operations over HTTP, as thin actions
 * that each forward to one SalesPersonsService created by the controller. Every action hands a
 * lambda to the base class's HandleException, which turns the service result into the
 * HttpResponseMessage that is returned. GET actions take their arguments straight from the route
 * or query. POST actions take an ArrayList whose elements are read by fixed position and
 * converted, so client and server must agree on element order and count. Insert and update unpack
 * four JSON strings into entities before the service call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
using Newtonsoft.Json;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Maintenance
{
    public class SalesPersonsController : ApiController
    {

        /// <summary>
        /// The one service instance serves every action on this controller, and Web API normally
        /// creates a controller per request, so no service state is shared between requests.
        /// </summary>
        private readonly SalesPersonsService _salesPersonsService;

        public SalesPersonsController()
        {
            this._salesPersonsService = new SalesPersonsService();
        }


        /// <summary>
        /// The route value named id is bound as a Boolean flag here, not as a key, and is passed
        /// straight through as the service's first argument.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesPersonList(Boolean id, Boolean IsWorkshopTechnician)
        {
            return this.HandleException<IEnumerable<SalesPersonEntity>>(() =>
            {
                return this._salesPersonsService.GetSalesPersonList(id, IsWorkshopTechnician);
            });
        }

        /// <summary>
        /// Posted rather than sent as a GET so the five filter values can travel in one ordered
        /// ArrayList: active flag, salesperson index, sort option, technician flag, search text.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetSalesPersonData(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<SalesPersonEntity>>(() =>
            {
                // Each Convert call maps a null element to a default (false, 0 or an empty string)
                // instead of throwing, but a list with fewer than five elements throws
                // ArgumentOutOfRangeException from the indexer.
                Boolean activeOnly = Convert.ToBoolean(paramList[0]);
                int indexSalesp = Convert.ToInt32(paramList[1]);
                int SortBy = Convert.ToInt32(paramList[2]);
                Boolean isWorkshopTechnician = Convert.ToBoolean(paramList[3]);
                string searchString = Convert.ToString(paramList[4]);
                return this._salesPersonsService.GetSalesPersonData(activeOnly, indexSalesp, SortBy, isWorkshopTechnician, searchString);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetSalesPersonDetails(string id)
        {
            return this.HandleException<SalesPersonEntity>(() => this._salesPersonsService.GetSalesPersonDetails(id));
        }

        [HttpGet]
        public HttpResponseMessage GetSalesPersonFileDetails(string id)
        {
            return this.HandleException<IEnumerable<CustomSalesPersonFEntity>>(() => this._salesPersonsService.GetSalesPersonFileDetails(id));
        }

        [HttpGet]
        public HttpResponseMessage GetSalesPersonTargetDetails(string id)
        {
            return this.HandleException<SalesPersonsTEntity>(() => this._salesPersonsService.GetSalesPersonTargetDetails(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCountryList()
        {
            return this.HandleException<IEnumerable<String>>(() =>
            {
                return this._salesPersonsService.GetCountryList();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCountryCode(string id)
        {
            return this.HandleException<string>(() => this._salesPersonsService.GetCountryCode(id));
        }

        /// <summary>
        /// Expects a salesperson key string at position 0 and the start and end dates at positions
        /// 1 and 2, converted with Convert.ToDateTime, so a null date element becomes
        /// DateTime.MinValue.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SelectJournalDate(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<DisplayTrendsEntity>>(()
                => this._salesPersonsService.SelectJournalDate(Convert.ToString(paramList[0]), Convert.ToDateTime(paramList[1]), Convert.ToDateTime(paramList[2])));
        }

        [HttpPost]
        public HttpResponseMessage InsertToSalesPerson(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                // Each of the four list elements must be a JSON string: the salesperson at 0, its
                // target record at 1, the file rows at 2 and the commission rows at 3; each
                // freshly constructed object is replaced by the deserialized one before use.
                SalesPersonEntity oSalesPersons = new SalesPersonEntity();
                oSalesPersons = JsonConvert.DeserializeObject<SalesPersonEntity>(Convert.ToString(paramList[0]));

                SalesPersonsTEntity oSalesPersonsT = new SalesPersonsTEntity();
                oSalesPersonsT = JsonConvert.DeserializeObject<SalesPersonsTEntity>(Convert.ToString(paramList[1]));

                ObservableCollection<CustomSalesPersonFEntity> oSalesPersonsF = new ObservableCollection<CustomSalesPersonFEntity>();
                oSalesPersonsF = JsonConvert.DeserializeObject<ObservableCollection<CustomSalesPersonFEntity>>(Convert.ToString(paramList[2]));

                ObservableCollection<SalesPersonsCommissionEntity> oSalesPersonsCommision = new ObservableCollection<SalesPersonsCommissionEntity>();
                oSalesPersonsCommision = JsonConvert.DeserializeObject<ObservableCollection<SalesPersonsCommissionEntity>>(Convert.ToString(paramList[3]));
                // The string returned by the service is passed back as the response payload; no
                // check is done here on the deserialized objects before the call.
                return this._salesPersonsService.InsertToSalesPerson(oSalesPersons, oSalesPersonsT, oSalesPersonsF, oSalesPersonsCommision);
            });
        }

        /// <summary>
        /// Reads the same four positional JSON elements as InsertToSalesPerson, so a client can
        /// build one payload shape for both insert and update.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateToSalesPerson(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                SalesPersonEntity oSalesPersons = new SalesPersonEntity();
                oSalesPersons = JsonConvert.DeserializeObject<SalesPersonEntity>(Convert.ToString(paramList[0]));

                SalesPersonsTEntity oSalesPersonsT = new SalesPersonsTEntity();
                oSalesPersonsT = JsonConvert.DeserializeObject<SalesPersonsTEntity>(Convert.ToString(paramList[1]));

                ObservableCollection<CustomSalesPersonFEntity> oSalesPersonsF = new ObservableCollection<CustomSalesPersonFEntity>();
                oSalesPersonsF = JsonConvert.DeserializeObject<ObservableCollection<CustomSalesPersonFEntity>>(Convert.ToString(paramList[2]));

                ObservableCollection<SalesPersonsCommissionEntity> oSalesPersonsCommision = new ObservableCollection<SalesPersonsCommissionEntity>();
                oSalesPersonsCommision = JsonConvert.DeserializeObject<ObservableCollection<SalesPersonsCommissionEntity>>(Convert.ToString(paramList[3]));
                return this._salesPersonsService.UpdateToSalesPerson(oSalesPersons, oSalesPersonsT, oSalesPersonsF, oSalesPersonsCommision);
            });
        }

        /// <summary>
        /// Deletion is routed as a GET, so the salesperson key arrives in the URI rather than in a
        /// body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteSalesPerson(string id)
        {
            return this.HandleException<string>(() => this._salesPersonsService.DeleteSalesPerson(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryForSalesPerson()
        {
            return this.HandleException<IEnumerable<InvEntity>>(() => this._salesPersonsService.GetInventoryForSalesPerson());
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerForSalesPerson()
        {
            return this.HandleException<IEnumerable<CustomerEntity>>(() => this._salesPersonsService.GetCustomerForSalesPerson());
        }

        [HttpGet]
        public HttpResponseMessage GetARSalesPersonLevel()
        {
            return this.HandleException<Boolean>(() => this._salesPersonsService.GetARSalesPersonLevel());
        }

        /// <summary>
        /// The id is bound as a Guid, so a route value that does not parse as a Guid fails model
        /// binding rather than reaching the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCommissionTargets(Guid id)
        {
            return this.HandleException<IEnumerable<SalesPersonsCommissionEntity>>(() => this._salesPersonsService.GetCommissionTargets(id));
        }

        [HttpGet]
        public HttpResponseMessage DeleteTarget(string id)
        {
            return this.HandleException<string>(() => this._salesPersonsService.DeleteTarget(id));
        }
        [HttpGet]
        public HttpResponseMessage DeleteFileFromTable(string id)
        {
            return this.HandleException<string>(() => this._salesPersonsService.DeleteFileFromTable(id));
        }
        /// <summary>
        /// Both keys come from the route or query string as id and id1 and are passed to the
        /// service in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdateTableInEditMode(string id, string id1)
        {
            return this.HandleException<string>(() => this._salesPersonsService.UpdateTableInEditMode(id, id1));
        }
        /// <summary>
        /// Under Web API's default binding rules a complex parameter such as SPCommissionReport is
        /// read from the request body, while the Boolean id1 comes from the URI, even on this GET
        /// action.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesPersonCommissionData(SPCommissionReport id, Boolean id1)
        {
            return this.HandleException<IEnumerable<SPCommissionReport>>(() => this._salesPersonsService.GetSalesPersonCommissionData(id, id1));
        }
        /// <summary>
        /// The list of inventory rows is a complex type, so by default it is bound from the request
        /// body rather than the query string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveIncludedInvs(List<InvEntity> id)
        {
            return this.HandleException<string>(() => this._salesPersonsService.SaveIncludedInvs(id));
        }
        [HttpGet]
        public HttpResponseMessage SaveIncludedCustomers(List<CustomerEntity> id)
        {
            return this.HandleException<string>(() => this._salesPersonsService.SaveIncludedCustomers(id));
        }
    }
}
