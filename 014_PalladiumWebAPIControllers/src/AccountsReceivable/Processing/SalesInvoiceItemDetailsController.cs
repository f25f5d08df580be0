/*
 * Serves parcel data for a sales invoice's item details: document parcels, active parcel type
 * names, one parcel type's data and a customer description. Each is read from
 * SalesInvoiceItemDetailsService inside a delegate given to the base class's HandleException.
 */
#region NameSpace
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Http;
using System.Net.Http;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class SalesInvoiceItemDetailsController : ApiController
    {
        readonly SalesInvoiceItemDetailsService _SalesInvoiceItemDetailsService;
        public SalesInvoiceItemDetailsController()
        {
            _SalesInvoiceItemDetailsService = new SalesInvoiceItemDetailsService();
        }

        #region Insert and Update

        [HttpPost]
        public HttpResponseMessage GetDocParcelData(ArrayList paramlist)
        {
            return HandleException<IEnumerable<List<InvoiceDocParcelsEntity>>>(() =>
            {

                // Body element 0 is converted to an int, with null giving 0. Element 1 must not be
                // null, because ToString is called on it. The service returns the parcels as a
                // sequence of lists.
                return _SalesInvoiceItemDetailsService.GetDocParcelData(Convert.ToInt32(paramlist[0]), paramlist[1].ToString());
            });
        }

        /// <summary>
        /// Bound to GET by its Get prefix, and takes no input.
        /// </summary>
        public HttpResponseMessage GetActiveParcelTypes()
        {
            return HandleException<List<string>>(() =>
            {
                return _SalesInvoiceItemDetailsService.GetActiveParcelTypes();

            });
        }

        [HttpGet]
        public HttpResponseMessage GetParcelTypeData(string id)
        {
            return HandleException<InvoiceDocParcelsEntity>(() =>
            {
                return _SalesInvoiceItemDetailsService.GetParcelTypeData(id);
            });
        }

        public HttpResponseMessage GetCustomerDesc(string id)
        {
            return HandleException<string>(() =>
            {
                return _SalesInvoiceItemDetailsService.GetCustomerDesc(id);

            });
        }

        #endregion
    }
}
