/*
 * Serves workshop lookups by forwarding each request to a readonly CommonWorkshopService built in
 * the constructor. These cover serviceable item type optional fields, the next serviceable item
 * number, document revision numbers and technicians. Each action wraps its service call in the
 * inherited HandleException, which returns the HttpResponseMessage. The optional-field lookup is
 * offered twice: as a GET taking the id directly, and as a POST taking the id as the first element
 * of an ArrayList body.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using System;
using System.Collections;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Common
{
    public class CommonWorkshopController :ApiController
    {
        #region Fields
        private readonly CommonWorkshopService _commonWorkshopService;
        #endregion
        #region Constructor

        /// <summary>
        /// Intiatializes class 
        /// </summary>
        public CommonWorkshopController()
        {
            _commonWorkshopService = new CommonWorkshopService();
        }
        #endregion
        #region HTTPGET

        [HttpGet]
        public HttpResponseMessage GetServiceableItemTypeOptFieldsFromCode(Int64 id)
        {
            return HandleException(() =>
            {
                return _commonWorkshopService.GetServiceableItemTypeOptFieldsFromCode(id);
            });
        }
        #endregion


        #region POST

        /// <summary>
        /// Gets the service item fields from code.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetServiceableItemTypeOptFieldsFromCode(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt64 turns the first body element into the id, so a body of ["42"] or
                // [42] asks for id 42. An empty list fails at paramList[0], and a non-numeric
                // string fails in the conversion, both inside HandleException.
                return _commonWorkshopService.GetServiceableItemTypeOptFieldsFromCode(Convert.ToInt64(paramList[0]));
            });
        }



        /// <summary>
        /// Takes no input; the next number comes entirely from the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetNextServiceableItemNumber()
        {
            return HandleException(() =>
            {
                return _commonWorkshopService.GetNextServiceableItemNumber();
            });
        }

        /// <summary>
        /// The three revision-number actions share the (string id, int id1) signature and pass both
        /// values straight to their matching service methods. The controller gives the two ids no
        /// meaning of its own.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetWorkshopDocRevisionNumber(string id, int id1)
        {
            return HandleException(() =>
            {
                return _commonWorkshopService.GetWorkshopDocRevisionNumber(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckRevisionNumberWorkshop(string id, int id1)
        {
            return HandleException(() =>
            {
                return _commonWorkshopService.CheckRevisionNumberWorkshop(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRevisionNumberWorkshop(string id, int id1)
        {
            return HandleException(() =>
            {
                return _commonWorkshopService.GetRevisionNumberWorkshop(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTechnicians()
        {
            return HandleException(() =>
            {
                return _commonWorkshopService.GetTechnicians();
            });
        }

        

        #endregion
    }
}
