/*
 * Supplies the workshop scheduler with process documents from WorkshopScheduleService. It covers
 * data for a selected technician, the scheduler view in GET and POST forms, and a technician job
 * list driven by a posted search entity. Each action runs its service call in a lambda passed to
 * the inherited HandleException.
 */
using Palladium.BusinessService.Workshop;
using Palladium.Entities;
using Palladium.Entities.Workshop;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class WorkshopScheduleController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly WorkshopScheduleService _workshopScheduleService;

        public WorkshopScheduleController()
        {
            _workshopScheduleService = new WorkshopScheduleService();
        }

        [HttpGet]
        public HttpResponseMessage GetSelectedTechnicianData(string id, int id1)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                return _workshopScheduleService.GetSelectedTechnicianData(id, id1);
            }
          );
        }

        [HttpGet]
        public HttpResponseMessage GetWorkshopSchedulerData(string id, int id1)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                return _workshopScheduleService.GetWorkshopSchedulerData(id, id1);
            }
          );
        }

        /// <summary>
        /// POST form of the scheduler query: element 0 becomes the string and element 1 the integer
        /// that the GET overload binds as id and id1.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetWorkshopSchedulerData(ArrayList paramList)
        {

            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                // Convert.ToInt32 rounds a fractional element 1 to even, so 1.5 becomes 2 and 2.5
                // also becomes 2.
                return _workshopScheduleService.GetWorkshopSchedulerData(Convert.ToString(paramList[0]),
                    Convert.ToInt32(paramList[1]));
            }
         );
        }


        [HttpPost]
        public HttpResponseMessage GetTechnicianJobListData(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                return _workshopScheduleService.GetTechnicianJobListData(workshopAdvSearchPickerEntity);
            }
          );
        }
    }
}
