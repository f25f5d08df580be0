/*
 * Serves machinery records over HTTP through one ManufactureMachineryService. Every action
 * forwards its arguments unchanged and passes the service call as a lambda to HandleException<T>,
 * which builds the HttpResponseMessage. The controller does no filtering, paging or validation of
 * its own.
 */
using Palladium.BusinessService.Manufacturing;
using Palladium.Entities;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Manufacturing.Maintenance
{
    public class ManufactureMachineryController : ApiController
    {
        #region :: GLOBAL VARIABLE AND OBJECT DECLEARTIONS ::
        private ManufactureMachineryService _manufactureMachineryService;
        #endregion
        #region<<CONSTRUCTOR>>
        public ManufactureMachineryController()
        {
            // The only assignment of the field, made once per controller instance.
            _manufactureMachineryService = new ManufactureMachineryService();
        }
        #endregion
        #region METHODS

        /// <summary>
        /// The ShowInactive flag goes straight to the service; this action has no paging arguments.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManufactureMachineryList(bool ShowInactive)
        {
            return HandleException<IEnumerable<ManufactureMachineryEntity>>(() =>
            {
                return _manufactureMachineryService.GetManufactureMachineryList(ShowInactive);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManPickerMachinery()
        {
            return HandleException<IEnumerable<ManufactureMachineryEntity>>(() =>
            {

                return _manufactureMachineryService.GetManPickerMachinery();
            });
        }
        /// <summary>
        /// WCSet is forwarded as one string; any splitting or matching of it happens in the
        /// service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManPickerMachData(string WCSet)
        {
            return HandleException<IEnumerable<ManufactureMachineryEntity>>(() =>
            {
                return _manufactureMachineryService.GetManPickerMachData(WCSet);
            });
        }
        [HttpGet]
        public HttpResponseMessage DeleteMachinery(string MachCode)
        {
            return HandleException<string>(() =>
            {
                return _manufactureMachineryService.DeleteMachinery(MachCode);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetMachineryByCode(string MachineCode)
        {
            return HandleException<ManufactureMachineryEntity>(() =>
            {
                return _manufactureMachineryService.GetMachineryByCode(MachineCode);
            });
        }
        /// <summary>
        /// The entity, IsEdit and OldMachCode go to the service together and unchanged, in the same
        /// order as SaveLabour in the labour controller. Whether the call inserts or updates is
        /// decided in the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveMachinery(ManufactureMachineryEntity manufactureMachineryEntity, bool IsEdit, string OldMachCode)
        {
            return HandleException<string>(() =>
            {
                return _manufactureMachineryService.SaveMachinery(manufactureMachineryEntity, IsEdit, OldMachCode);
            });
        }
        #endregion
    }
}
