/*
 * Starts a data archive for a cutoff date and chosen areas by unpacking a posted ArrayList and
 * passing it to one DataArchiveService; HandleException turns the int result into the response.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class DataArchiveController : Common.ApiController
    {
        private readonly DataArchiveService _dataArchiveService;

        public DataArchiveController()
        {
            _dataArchiveService = new DataArchiveService();
        }

        /// <summary>
        /// Expects four elements in this order: the cutoff DateTime, then the financial, marketing
        /// and inventory flags as bools. Each is unboxed, so a missing, null or wrongly typed
        /// element throws.
        /// </summary>
        public HttpResponseMessage ArchiveData(ArrayList paramList)
        {
            return this.HandleException<int>(() =>
            {
                DateTime cutOffDate = (DateTime)paramList[0];
                bool ArchiveFinancial = (bool)paramList[1];
                bool ArchiveMarketing = (bool)paramList[2];
                bool ArchiveInventory = (bool)paramList[3];
                return _dataArchiveService.ArchiveData(cutOffDate, ArchiveFinancial, ArchiveMarketing,ArchiveInventory);
            });
        }
    }
}
