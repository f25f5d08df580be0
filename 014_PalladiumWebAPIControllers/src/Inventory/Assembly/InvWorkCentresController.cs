/*
 * Work centre endpoints that forward each request to one InvWorkCentresService held in a readonly
 * field. The POST actions read an ArrayList by fixed index. The work centre record itself arrives
 * as JSON text and is deserialized before the call. All work runs inside HandleException lambdas,
 * so conversion errors and service errors both arise within the wrapper.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.Inventory.Assembly
{
    public class InvWorkCentresController : ApiController
    {

        /// <summary>
        /// Because the field is readonly, the service created in the constructor cannot be replaced
        /// later by this class.
        /// </summary>
        private readonly InvWorkCentresService _invWorkCentresService;

        public InvWorkCentresController()
        {
            _invWorkCentresService = new InvWorkCentresService();
        }


        /// <summary>
        /// GetInvWorkCentres
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetInvWorkCentres()
        {
            // No input is read here. The whole result comes from the service.
            return HandleException(() =>
            {
                return _invWorkCentresService.GetInvWorkCentres();
            });
        }


        /// <summary>
        /// GetInvWorkCentresCount
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInvWorkCentresCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is a flag and index 1 the search text. The same flag and text sit at
                // indices 0 and 3 in GetInvWorkCentresList.
                bool searchInvWorkCentre = Convert.ToBoolean(paramList[0]);
                string search = Convert.ToString(paramList[1]);
                return _invWorkCentresService.GetInvWorkCentresCount(searchInvWorkCentre, search);
            });
        }


        /// <summary>
        /// GetInvWorkCentresList
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInvWorkCentresList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool searchInvWorkCentre = Convert.ToBoolean(paramList[0]);
                // Convert.ToInt32 rounds a fractional number to the nearest integer, with ties
                // going to the even value, so 2.5 becomes 2 and 3.5 becomes 4. A value outside the
                // Int32 range throws OverflowException.
                int count = Convert.ToInt32(paramList[1]);
                int countPerPage = Convert.ToInt32(paramList[2]);
                string search = Convert.ToString(paramList[3]);
                return _invWorkCentresService.GetInvWorkCentresList(searchInvWorkCentre, count, countPerPage, search);
            });
        }


        /// <summary>
        /// AddUpdateInvWorkCentre
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage AddUpdateInvWorkCentre(ArrayList paramList)
        {
            return HandleException(() =>
            {
                InvWorkCentreEntity invWorkCentreEntity = new InvWorkCentreEntity();
                // Index 0 is the work centre as JSON text. The deserialized object is what reaches
                // the service, together with the operation type text and the posted flag.
                invWorkCentreEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<InvWorkCentreEntity>(Convert.ToString(paramList[0]));
                string operationalType = Convert.ToString(paramList[1]);
                bool isPosted = Convert.ToBoolean(paramList[2]);
                return _invWorkCentresService.AddUpdateInvWorkCentre(invWorkCentreEntity, operationalType, isPosted);
            });
        }


        /// <summary>
        /// DeleteInvWorkCentre
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage DeleteInvWorkCentre(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the only entry read. It is passed as the key of the record to delete.
                string partNumber = Convert.ToString(paramList[0]);
                return _invWorkCentresService.DeleteInvWorkCentre(partNumber);
            });
        }
    }
}
