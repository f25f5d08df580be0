/*
 * Serves labour records over HTTP through one LabourService. Each action passes its arguments
 * unchanged to the service, wrapped in a lambda given to HandleException<T>, and
 * HandleException<T> builds the HttpResponseMessage. No action checks its input, so null or empty
 * strings and any paging values reach the service exactly as bound.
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
    public class LabourController : ApiController
    {
        #region :: GLOBAL VARIABLE AND OBJECT DECLEARTIONS ::
        private LabourService _labourService;
        #endregion
        #region<<CONSTRUCTOR>>
        public LabourController()
        {
            // Runs once per controller instance and the field is never reassigned, so every action
            // on that instance uses the same service object.
            _labourService = new LabourService();
        }
        #endregion
        #region METHODS

        /// <summary>
        /// Takes the same isActive and search-text filter as GetLabours, so a caller can combine
        /// this count with pageSize to work out how many pages there are. For example, 45 matches
        /// at pageSize 20 give 3 pages.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetLaboursCount(bool isActive, string SearchText)
        {
            return HandleException<int>(() =>
            {
                return _labourService.GetLaboursCount(isActive, SearchText);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetLabours(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException<IEnumerable<LabourEntity>>(() =>
            {
                return _labourService.GetLabours(isActive, pageNumber, pageSize, searchText);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManPickerLabours()
        {
            return HandleException<IEnumerable<LabourEntity>>(() =>
            {

                return _labourService.GetManPickerLabours();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManPickerLabData(string WCSet)
        {
            return HandleException<IEnumerable<LabourEntity>>(() =>
            {

                return _labourService.GetManPickerLabData(WCSet);
            });
        }
        /// <summary>
        /// Unlike the other actions, this one names the System.Web.Http attribute types explicitly
        /// and accepts both GET and DELETE.
        /// </summary>
        [System.Web.Http.HttpGet, System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteLabour(string LabourCode)
        {
            return HandleException<string>(() =>
            {
                return _labourService.DeleteLabour(LabourCode);
            });
        }
        /// <summary>
        /// The entity, IsEdit and OldLabourCode go to the service together and unchanged. The
        /// choice between inserting and updating is made entirely in LabourService.SaveLabour.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveLabour(LabourEntity labourEntity, bool IsEdit, string OldLabourCode)
        {
            return HandleException<string>(() =>
            {
                return _labourService.SaveLabour(labourEntity, IsEdit, OldLabourCode);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetLabourByCode(string labourCode)
        {
            return HandleException<LabourEntity>(() =>
            {
                return _labourService.GetLabourByCode(labourCode);
            });
        }
        #endregion
    }
}
