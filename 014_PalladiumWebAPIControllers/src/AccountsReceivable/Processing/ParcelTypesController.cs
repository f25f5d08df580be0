/*
 * Lets clients list, add, edit and delete parcel types through ParcelTypesService. Every action
 * forwards to one service method inside a delegate passed to the base class's HandleException and
 * returns the resulting HttpResponseMessage. The add, edit and delete actions each get a string
 * back from the service.
 */
#region NameSpace
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

#endregion


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class ParcelTypesController : ApiController
    {
        readonly ParcelTypesService _parcelTypesService;
        public ParcelTypesController()
        {
            _parcelTypesService = new ParcelTypesService();
        }
        #region READ

        /// <summary>
        /// Gets all the parcel types
        /// </summary>
        /// <returns>Http Response</returns>

        public HttpResponseMessage GetAllParcelTypes()
        {
            return HandleException<IEnumerable<InvoiceDocParcelsEntity>>(() =>
            {
                return _parcelTypesService.GetAllParcelTypes();

            });

        }

        /// <summary>
        /// Marked as a POST, since it takes a complex type, which Web API binds from the body by
        /// default.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AddParcelType(InvoiceDocParcelsEntity parcelTypeEntity)
        {
            return HandleException<string>(() =>
            {
                return _parcelTypesService.AddParcelType(parcelTypeEntity);
            });

        }

        /// <summary>
        /// Takes two values by position from a JSON array in the body. Element 0 must be a Json.NET
        /// JObject holding the edited entity, or the cast throws InvalidCastException. Element 1 is
        /// read as text and passed on as oldParcelType; Convert.ToString gives an empty string when
        /// it is null.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage EditParcelType(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                var parcelTypeEntity = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<InvoiceDocParcelsEntity>();
                string oldParcelType = Convert.ToString(paramList[1]);

                return _parcelTypesService.EditParcelType(parcelTypeEntity, oldParcelType);

            });
        }

        /// <summary>
        /// The explicit attribute makes this delete reachable with a GET, with id bound from the
        /// URI.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteParcelType(string id)
        {
            return HandleException<string>(() =>
            {

                return _parcelTypesService.DeleteParcelType(id);
            });

        }

        #endregion




    }
}
