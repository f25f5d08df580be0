/*
 * Looks up sales-order rows for a copy-sales-order step, forwarding to a PurchasesCopySOService
 * built in the constructor. The search takes a typed entity. The two after-edit actions take a
 * positional ArrayList holding a document id and a part number.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class PurchasesCopySOController : Common.ApiController
    {
        private readonly PurchasesCopySOService _purchasesCopySOService;

        private PurchasesCopySOController()
        {
            _purchasesCopySOService = new PurchasesCopySOService();
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasesCopySOSearch(PurchasesCopySOSearchSetEntity purchasesCopySOSearchSetEntity)
        {
            return HandleException<IEnumerable<PurchasesCopySOSearchGetEntity>>(() =>
            {
                return _purchasesCopySOService.GetPurchasesCopySOSearch(purchasesCopySOSearchSetEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage CopySO_AfterEdit(ArrayList paramList)
        {
            // These reads run before HandleException is called, so a list that is too short throws
            // here, outside the lambda. Convert.ToString makes a null entry an empty string.
            string SQstrOrdPDocID = Convert.ToString(paramList[0]);
            string SQstrPartNumber = Convert.ToString(paramList[1]);
            return HandleException<IEnumerable<PurchasesCopySOSearchGetEntity>>(() =>
            {
                return _purchasesCopySOService.CopySO_AfterEdit(SQstrOrdPDocID, SQstrPartNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage CopySO_AfterEdit_1(ArrayList paramList)
        {
            // Only entry 1, the part number, is used. Entry 0 is skipped but must still exist, so
            // the list needs at least two entries, and this read also runs before HandleException.
            string SQstrPartNumber = Convert.ToString(paramList[1]);
            return HandleException<IEnumerable<PurchasesCopySOSearchGetEntity>>(() =>
            {
                return _purchasesCopySOService.CopySO_AfterEdit_1(SQstrPartNumber);
            });
        }
    }
}
