/*
 * Manages the inventory numbering-convention segments: it deletes a segment setup and counts
 * conventions for a given type. Both actions take a positional ArrayList and convert its slots
 * before calling InvNumConventionService inside HandleException.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.Inventory;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvNumConventionController : ApiController
    {
        private InvNumConventionService _invNumConventionService;
        public InvNumConventionController()
        {
            _invNumConventionService = new InvNumConventionService();
        }

        [HttpPost]
        public HttpResponseMessage DeleteSegmentSetup(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is the segment and slot 1 the integer type. Convert.ToInt32 turns a null
                // slot into 0 and throws FormatException on non-numeric text.
                string psSeg = Convert.ToString(paramList[0]);
                int Type = Convert.ToInt32(paramList[1]);

                return _invNumConventionService.DeleteSegmentSetup(psSeg, Type);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvNumConvCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 carries the same integer type that DeleteSegmentSetup reads from slot 1.
                int Type = Convert.ToInt32(paramList[0]);

                return _invNumConventionService.GetInvNumConvCount(Type);
            });
        }
    }
}
