/*
 * Reads production-schedule data over HTTP through one ManufactureProductionScheduleService. Every
 * action is a read: it forwards its filters unchanged and wraps the service call in
 * HandleException<T>, which builds the HttpResponseMessage. The work-centre list comes back as
 * plain strings that a caller can use as the WCCode for the other actions.
 */
using Palladium.BusinessService.Inventory;
using Palladium.BusinessService.Manufacturing;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Entities.Manufacturing;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Manufacturing.Processing
{
    public class ManufactureProductionScheduleController : ApiController
    {
        #region :: GLOBAL VARIABLE AND OBJECT DECLEARTIONS ::
        private ManufactureProductionScheduleService _manufactureProductionScheduleService;
        #endregion
        #region<<CONSTRUCTOR>>
        public ManufactureProductionScheduleController()
        {
            _manufactureProductionScheduleService = new ManufactureProductionScheduleService();
        }
        #endregion
        #region METHODS

        /// <summary>
        /// The int Type is passed through as is; what each value selects is defined in the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManufactureJobDataByWCCode(string WCCode, int Type)
        {
            return HandleException<IEnumerable<ProductionScheduleEntity>>(() =>
            {
                return _manufactureProductionScheduleService.GetManufactureJobDataByWCCode(WCCode, Type);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetWorkCentreList()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _manufactureProductionScheduleService.GetWorkCentreList();
            });
        }
        /// <summary>
        /// Adds two bool switches to the WCCode and Type of the previous action. All four go to the
        /// service in their declared order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManJobDataByWCCode(string WCCode, int Type, bool IsWorkCentreCount, bool IsJobStatusCount)
        {
            return HandleException<IEnumerable<ProductionScheduleEntity>>(() =>
            {
                return _manufactureProductionScheduleService.GetManJobDataByWCCode(WCCode, Type, IsWorkCentreCount, IsJobStatusCount);
            });
        }
        /// <summary>
        /// Returns a collection of WorkCentreCapacity, while the work-centre controller returns a
        /// single one for a WCCode.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManWorkCapacityData(string WCCode, bool IsWorkCentreCount)
        {
            return HandleException<IEnumerable<WorkCentreCapacity>>(() =>
            {
                return _manufactureProductionScheduleService.GetManWorkCapacityData(WCCode, IsWorkCentreCount);
            });
        }
        #endregion
    }
}
