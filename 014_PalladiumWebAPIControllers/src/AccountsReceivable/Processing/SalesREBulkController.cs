/*
 * Returns SalesRE bulk data from SalesREBulkService: a list for one user and a partial process
 * entity. Both actions are GET by their Get name prefix, and both pass their service call through
 * the base class's HandleException.
 */
#region NameSpace
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class SalesREBulkController : ApiController
    {
        #region Connection and Life Cycle

        readonly SalesREBulkService _SalesREBulkService;
        public SalesREBulkController()
        {
            _SalesREBulkService = new SalesREBulkService();
        }

        #endregion

        #region GET LIST

        /// <summary>
        /// userName is read from the URI under that name and passed to the service unchanged.
        /// </summary>
        public HttpResponseMessage GetAllSalesREBulkData(string userName)
        {
            return HandleException<IEnumerable<SalesREEntity>>(() =>
            {
                return _SalesREBulkService.GetAllSalesREBulkData(userName);
            });
        }

        #endregion

        public HttpResponseMessage GetSalesREBulkProcessData()
        {
            return HandleException<SalesREBulkPartialEntity>(() =>
            {
                return _SalesREBulkService.GetSalesREBulkProcessData();
            });
        }

    }
}
