/*
 * Serves work-centre records over HTTP through one ManufactureWorkCentreService. The actions cover
 * paging, a count, lookups by WCCode for the work centre and its labour, machinery and capacity,
 * deletes, and a combined add-or-update. Each one forwards its arguments unchanged and passes the
 * call as a lambda to HandleException<T>, which builds the HttpResponseMessage. The controller
 * keeps no state between calls other than the service instance.
 */
using Palladium.BusinessService.Manufacturing;
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Manufacturing.Maintenance
{
    public class ManufactureWorkCentreController : ApiController
    {
        #region :: GLOBAL VARIABLE AND OBJECT DECLEARTIONS ::
        private ManufactureWorkCentreService _manufactureWorkCentreService;
        #endregion
        #region<<CONSTRUCTOR>>
        public ManufactureWorkCentreController()
        {
            // Set once per controller instance and never replaced.
            _manufactureWorkCentreService = new ManufactureWorkCentreService();
        }
        #endregion
        #region METHODS

        /// <summary>
        /// The filter here is named isInactive, while GetWorkCentersDataCount takes isActive and a
        /// SearchText this action lacks. A caller pairing the two for paging must pass matching
        /// values itself.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetWorkCentres(bool isInactive, int pageNumber, int pageSize)
        {
            return HandleException<IEnumerable<ManufactureWorkCentreEntity>>(() =>
            {
                return _manufactureWorkCentreService.GetWorkCentres(isInactive, pageNumber, pageSize);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManPickerWorkCentres(string WCSet)
        {
            return HandleException<IEnumerable<ManufactureWorkCentreEntity>>(() =>
            {

                return _manufactureWorkCentreService.GetManPickerWorkCentres(WCSet);
            });
        }
        /// <summary>
        /// Takes a single code and returns the service's string result; nothing here checks for
        /// dependent records first.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteWorkCentre(string WorkCentreCode)
        {
            return HandleException<string>(() =>
            {
                return _manufactureWorkCentreService.DeleteWorkCentre(WorkCentreCode);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetWorkCentreByCode(string WCCode)
        {
            return HandleException<ManufactureWorkCentreEntity>(() =>
            {
                return _manufactureWorkCentreService.GetWorkCentreByCode(WCCode);
            });
        }
        /// <summary>
        /// This lookup and the two that follow each take the same WCCode and are independent of one
        /// another and of GetWorkCentreByCode.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetWorkCentreLaboursByCode(string WCCode)
        {
            return HandleException<IEnumerable<LabourEntity>>(() =>
            {
                return _manufactureWorkCentreService.GetWorkCentreLaboursByCode(WCCode);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetWorkCentreMachineryByCode(string WCCode)
        {
            return HandleException<IEnumerable<ManufactureMachineryEntity>>(() =>
            {
                return _manufactureWorkCentreService.GetWorkCentreMachineryByCode(WCCode);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetWorkCentreCapacityByCode(string WCCode)
        {
            return HandleException<WorkCentreCapacity>(() =>
            {
                return _manufactureWorkCentreService.GetWorkCentreCapacityByCode(WCCode);
            });
        }
        /// <summary>
        /// DeleteOldLabourData and DeleteOldMachData are separate actions. Nothing in this
        /// controller ties them to AddUpdateWorkCentre, so the caller decides the order of those
        /// calls.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteOldLabourData(string WCCode)
        {
            return HandleException<string>(() =>
            {
                return _manufactureWorkCentreService.DeleteOldLabourData(WCCode);
            });
        }
        [HttpGet]
        public HttpResponseMessage DeleteOldMachData(string WCCode)
        {
            return HandleException<string>(() =>
            {
                return _manufactureWorkCentreService.DeleteOldMachData(WCCode);
            });
        }
        /// <summary>
        /// The argument order here is OldWCCode and then IsEdit, the reverse of SaveLabour and
        /// SaveMachinery. A caller that reuses their order would bind the wrong values only if the
        /// names are not matched.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage AddUpdateWorkCentre(ManufactureWorkCentreEntity workCentreEntity, string OldWCCode, bool IsEdit)
        {
            return HandleException<string>(() =>
            {
                return _manufactureWorkCentreService.AddUpdateWorkCentre(workCentreEntity, OldWCCode, IsEdit);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetWorkCentersDataCount(bool isActive, string SearchText)
        {
            return HandleException<int>(() =>
            {
                return _manufactureWorkCentreService.GetWorkCentersDataCount(isActive,SearchText);
            });
        }
        #endregion
    }
}
