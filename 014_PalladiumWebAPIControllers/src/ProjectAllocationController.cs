/*
 * Manages project allocations through ProjectAllocationService: it reads a setting, and it lists,
 * deletes and records allocations, running each service call inside HandleException. Most actions
 * carry no verb attribute, so Web API chooses the HTTP method from the prefix of the action name.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class ProjectAllocationController : Common.ApiController
    {
        private readonly ProjectAllocationService _projectAllocationService;

        private ProjectAllocationController()
        {
            _projectAllocationService = new ProjectAllocationService();
        }
        /// <summary>
        /// The "Get" prefix makes this a GET action, and the method group is passed as the
        /// delegate.
        /// </summary>
        public HttpResponseMessage GetProjAllowPostInactive()
        {
            return HandleException(_projectAllocationService.GetProjAllowPostInactive);
        }

        public HttpResponseMessage GetAllProjectAllocations(byte id, string id1)
        {
            return HandleException(() => _projectAllocationService.GetAllProjectAllocations(id, id1));
        }

        /// <summary>
        /// The "Delete" prefix maps this action to HTTP DELETE.
        /// </summary>
        public HttpResponseMessage DeleteProjectAllocation(byte id, string id1)
        {
            return HandleException(() => _projectAllocationService.DeleteProjectAllocation(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage GetProjectAllocationStage(string projNumber)
        {
            return HandleException(() => _projectAllocationService.GetProjectAllocationStage(projNumber));
        }

        /// <summary>
        /// The name has no verb prefix, so Web API treats this action as POST by default.
        /// </summary>
        public HttpResponseMessage RecordProjectAllocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var rLines = ((JArray)paramList[0]).ToObject<List<ProjectAllocationEntity>>();
                // Convert.ToByte throws OverflowException for values above 255 or below 0.
                // Convert.ToString turns a null element into an empty string rather than null.
                var progressMode = Convert.ToByte(paramList[1]);
                var stage = Convert.ToString(paramList[2]);

                return _projectAllocationService.RecordProjectAllocation(rLines, progressMode, stage);
            });
        }
    }
}
