/*
 * Job template listing, lookup by numeric ID or code, existence checks, saving with detail rows
 * and removal, all delegated to one JobTemplateService. Each action wraps its service call in a
 * lambda passed to the inherited HandleException, and the lambda's result forms the response. The
 * ID-based lookups exist both as GET actions taking a long and as POST actions reading the ID from
 * element 0 of an ArrayList. Saving requires the header and its detail rows to arrive together in
 * one array as two JSON strings. GetJobTemplateIdFromCode links the two addressing styles by
 * turning a code into the long ID that the other lookups take.
 */
using Palladium.BusinessService;
using Palladium.Common;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;

using System.Collections.ObjectModel;
using Palladium.Entities.Inventory;
using Palladium.Entities.CommonEntity;




using Palladium.BusinessService.Workshop;
using Palladium.Entities.Workshop;



using System.Net.Http;
namespace Palladium.WebAPI.Controllers.Workshop
{
    public class JobTemplateController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region 2 Job Template Entry

        /// <summary>
        /// Created once per controller instance in the constructor and shared by every action of
        /// that instance.
        /// </summary>
        private readonly JobTemplateService _jobTemplateService;
        public JobTemplateController()
        {
            _jobTemplateService = new JobTemplateService();
        }


        [HttpGet]
        public HttpResponseMessage GetJobTemplateList()
        {
            return HandleException(() =>
            {
                IEnumerable<JobTemplateEntity> JobTemplateData = _jobTemplateService.GetJobTemplateList();
                return JobTemplateData;

            });
        }

        [HttpGet]
        public HttpResponseMessage GetLastJobTemplateID()
        {
            return HandleException(() =>
            {
                string JobTemplateData = _jobTemplateService.GetLastJobTemplateID();
                return JobTemplateData;

            });
        }

        [HttpGet]
        public HttpResponseMessage GetJobTemplateFromID(long id)
        {
            return HandleException(() =>
            {
                JobTemplateEntity JobTemplateData = _jobTemplateService.GetJobTemplateFromID(id);
                return JobTemplateData;

            });
        }

        [HttpPost]
        public HttpResponseMessage GetJobTemplateFromID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt64 accepts a number or a numeric string, so "42" becomes 42. A null
                // element becomes 0, and non-numeric text throws FormatException inside the
                // lambda.
                JobTemplateEntity JobTemplateData = _jobTemplateService.GetJobTemplateFromID(Convert.ToInt64(paramList[0]));
                return JobTemplateData;

            });
        }



        [HttpPost]
        public HttpResponseMessage SaveJobTemplate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                JobTemplateEntity ItemMasterData = new JobTemplateEntity();
                // Element 0 must hold the template header as JSON for JobTemplateEntity. Its
                // string form is parsed by Json.NET, and a JSON null yields a null entity that is
                // still passed to the service.
                ItemMasterData = Newtonsoft.Json.JsonConvert.DeserializeObject<JobTemplateEntity>(Convert.ToString(paramList[0]));


                ObservableCollection<JobTemplateDTEntity> Job_DTChanges = new ObservableCollection<JobTemplateDTEntity>();
                // Element 1 must hold the detail rows as a JSON array, so header and rows reach
                // SaveJobTemplate in one call. The service answers with a string result rather
                // than the saved entity.
                Job_DTChanges = Newtonsoft.Json.JsonConvert.DeserializeObject<ObservableCollection<JobTemplateDTEntity>>(Convert.ToString(paramList[1]));


                string JobTemplateSave = _jobTemplateService.SaveJobTemplate(ItemMasterData, Job_DTChanges);
                return JobTemplateSave;

            });
        }

        [HttpPost]
        public HttpResponseMessage RemoveJobTemplate(ArrayList paramList)
        {
            return HandleException(() =>
            {

                // The template to remove is identified by element 0 converted to a string, unlike
                // the lookups, which convert the key to a long.
                string RemoveJobTemplateData = _jobTemplateService.RemoveJobTemplate(Convert.ToString(paramList[0]));
                return RemoveJobTemplateData;
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInventoryDetails(string id)
        {
            return HandleException(() =>
            {
                InvEntity ProcessDocData = _jobTemplateService.GetInventoryDetails(id);
                return ProcessDocData;

            });
        }
        [HttpGet]
        public HttpResponseMessage GetJobTemplateDTFromID(long id)
        {
            return HandleException(() =>
            {
                IEnumerable<JobTemplateDTEntity> JobTemplateData = _jobTemplateService.GetJobTemplateDTFromID(id);
                return JobTemplateData;

            });
        }
        [HttpPost]
        public HttpResponseMessage GetJobTemplateDTFromID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same ID conversion rules as the POST GetJobTemplateFromID above, but this
                // returns only the detail rows for that template.
                IEnumerable<JobTemplateDTEntity> JobTemplateData = _jobTemplateService.GetJobTemplateDTFromID(Convert.ToInt64(paramList[0]));
                return JobTemplateData;

            });
        }
        [HttpGet]
        public HttpResponseMessage GetJobTemplateIDList()
        {
            return HandleException(() =>
            {
                IEnumerable<string> JobTemplateData = _jobTemplateService.GetJobTemplateIDList();
                return JobTemplateData;

            });
        }

        [HttpGet]
        public HttpResponseMessage GetJobTemplateIdFromCode(string id)
        {
            return HandleException(() =>
            {
                // Resolves a template code string to its numeric ID, which the long-based lookups
                // and CheckJobTemplateExists then accept.
                long JobTemplateData = _jobTemplateService.GetJobTemplateIdFromCode(id);
                return JobTemplateData;

            });
        }
        [HttpGet]
        public HttpResponseMessage CheckJobTemplateExists(long id)
        {
            return HandleException(() =>
            {
                // Only a bool is returned, so callers can test for an ID without loading the
                // template itself.
                bool ProcessDocData = _jobTemplateService.CheckJobTemplateExists(id);
                return ProcessDocData;

            });
        }
        #endregion
    }
}
