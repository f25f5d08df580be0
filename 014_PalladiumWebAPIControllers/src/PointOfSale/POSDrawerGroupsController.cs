/*
 * Manages drawer groups and their per-user security records by passing requests straight to a
 * POSDrawerGroupsService created with each controller instance. Read and delete actions take a
 * plain id or user name from the query string. The insert and update actions instead receive an
 * ArrayList body whose first element holds the JSON of the entity or collection to store. Each
 * action runs its service call inside the inherited HandleException, which produces the response
 * message.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class POSDrawerGroupsController : ApiController
    {
        /// <summary>
        /// Initialised inline, so each controller instance gets its own service object without
        /// needing a constructor.
        /// </summary>
        private readonly POSDrawerGroupsService _pOSDrawerGroupsService = new POSDrawerGroupsService();

        [HttpGet]
        public HttpResponseMessage GetAllDrawerGroups(string userName)
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.GetAllDrawerGroups(userName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetUserList()
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.GetUserList();
            });
        }

        /// <summary>
        /// The id is passed on as a raw string, and this controller does not check its format or
        /// whether it is empty.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteDrawerGroup(string id)
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.DeleteDrawerGroup(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage DeleteDrawerGroupSec(string id)
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.DeleteDrawerGroupSec(id);
            });
        }

        /// <summary>
        /// Expects the body to be an array whose element 0 is a drawer group. Convert.ToString
        /// renders that element as text so Json.NET can parse it into a POSDrawerGroupEntity. An
        /// empty array makes the index throw inside the HandleException lambda.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertDrawerGroup(ArrayList paramList)
        {
            return HandleException(() =>
            {
                POSDrawerGroupEntity drawerGroupHelper = new POSDrawerGroupEntity();
                drawerGroupHelper = JsonConvert.DeserializeObject<POSDrawerGroupEntity>(Convert.ToString(paramList[0]));
                return _pOSDrawerGroupsService.InsertDrawerGroup(drawerGroupHelper);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateDrawerGroup(ArrayList paramList)
        {
            return HandleException(() =>
            {
                POSDrawerGroupEntity drawerGroupHelper = new POSDrawerGroupEntity();
                // Parsing works the same way as in InsertDrawerGroup; only element 0 is read, so
                // any further array elements are ignored.
                drawerGroupHelper = JsonConvert.DeserializeObject<POSDrawerGroupEntity>(Convert.ToString(paramList[0]));
                return _pOSDrawerGroupsService.UpdateDrawerGroup(drawerGroupHelper);
            });
        }

        /// <summary>
        /// Element 0 must hold a JSON array of security entries. It is parsed into an
        /// ObservableCollection and handed to the service in one call, so all entries of a request
        /// travel together.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertToDrawerGroupSec(ArrayList paramList)
        {
            return HandleException(() =>
            {
                ObservableCollection<POSDrawerGroupSecEntity> drawerGroupSecHelper = new ObservableCollection<POSDrawerGroupSecEntity>();
                drawerGroupSecHelper = JsonConvert.DeserializeObject<ObservableCollection<POSDrawerGroupSecEntity>>(Convert.ToString(paramList[0]));
                return _pOSDrawerGroupsService.InsertToDrawerGroupSec(drawerGroupSecHelper);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDrawerGroup(string id)
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.GetDrawerGroup(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetrDrawerGroupUserNoAccessList(string id)
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.GetrDrawerGroupUserNoAccessList(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllDrawerGroupsSec()
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.GetAllDrawerGroupsSec();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAssignedDrawerList(string id)
        {
            return HandleException(() =>
            {
                return _pOSDrawerGroupsService.GetAssignedDrawerList(id);
            });
        }

    }
}
