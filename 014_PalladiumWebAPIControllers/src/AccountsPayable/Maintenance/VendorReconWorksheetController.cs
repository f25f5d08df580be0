/*
 * Returns vendor reconciliation worksheet data through three POST actions. One action binds its
 * date and inactive flag as separate parameters, and the other two read values by position from an
 * ArrayList. Every action forwards to one VendorReconWorksheetService and returns its result
 * through HandleException without changing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using Palladium.BusinessService.AccountPayable.Maintenance;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Maintenance
{
    public class VendorReconWorksheetController : ApiController
    {
        VendorReconWorksheetService _vendorReconWorksheetService;

        public VendorReconWorksheetController()
        {
            _vendorReconWorksheetService = new VendorReconWorksheetService();
        }


        /// <summary>
        /// The only action here that takes typed parameters instead of a positional list.
        /// </summary>
        [System.Web.Mvc.HttpPostAttribute]
        public HttpResponseMessage VendorReconWorksheetDB(DateTime reconTime, Boolean blnIsInactive )
        {
            return HandleException(() =>
            {
                IEnumerable<VendorReconWorksheetEntity> vendorReconWorksheetLists;

                vendorReconWorksheetLists = _vendorReconWorksheetService.VendorReconWorksheetDB(reconTime, blnIsInactive);

                return vendorReconWorksheetLists;
            });
        }

        [System.Web.Mvc.HttpPostAttribute]
        public HttpResponseMessage VendorReconWorksheetDBDT(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToBoolean accepts a bool or the strings "True" and "False" in any case,
                // and a null element yields false. A string such as "1" throws FormatException.
                DateTime reconTime = Convert.ToDateTime(paramList[0]);
                Boolean IsInactive = Convert.ToBoolean(paramList[1]);

                // The service result is returned without a typed local, so the response carries
                // whatever type the service declares.
                return _vendorReconWorksheetService.VendorReconWorksheetDBDT(reconTime, IsInactive);
            });
        }

        [System.Web.Mvc.HttpPostAttribute]
        public HttpResponseMessage ucRptVendorReconLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The positions differ from VendorReconWorksheetDBDT: the vendor sits at index 1
                // and the flag moves to index 2. Sending the two-element layout here leaves index
                // 2 missing, and indexing it throws.
                DateTime reconTime = Convert.ToDateTime(paramList[0]);
                string ItemVendor = Convert.ToString(paramList[1]);
                bool IsInactive = Convert.ToBoolean(paramList[2]);

                return _vendorReconWorksheetService.ucRptVendorReconLoadQuery_1(reconTime, ItemVendor, IsInactive);
            });
        }



    }
}
