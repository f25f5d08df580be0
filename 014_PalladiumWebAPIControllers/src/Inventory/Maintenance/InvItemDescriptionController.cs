/*
 * Offers the item description field lists through POST actions whose arguments arrive as a
 * positional ArrayList. Each action pulls out the slots it needs with Convert and forwards them to
 * InvItemDescriptionService inside the inherited HandleException, which builds the response.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using System;
using System.Collections;
using System.Net.Http;
using HttpPostAttribute = System.Web.Http.HttpPostAttribute;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvItemDescriptionController : ApiController
    {
        private InvItemDescriptionService _invItemDescriptionService;
        public InvItemDescriptionController()
        {
            _invItemDescriptionService = new InvItemDescriptionService();
        }

        [HttpPost]
        public HttpResponseMessage GetItemDescriptionFieldList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is the inactive flag and slot 1 the search text. A null slot becomes
                // false or an empty string, and a missing slot throws ArgumentOutOfRangeException
                // before the service runs.
                bool isInactiveCheck = Convert.ToBoolean(paramList[0]);
                string searchText = Convert.ToString(paramList[1]);
                return _invItemDescriptionService.GetItemDescriptionFieldList(isInactiveCheck, searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetItemDescriptionFieldListbyFieldName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only slot 0, the field name, is read; null becomes an empty string.
                string fieldName = Convert.ToString(paramList[0]);
                return _invItemDescriptionService.GetItemDescriptionFieldListbyFieldName(fieldName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetItemDescriptionList(ArrayList paramList)
        {
            return HandleException(() => _invItemDescriptionService.GetItemDescriptionList());
        }

        [HttpPost]
        public HttpResponseMessage GetItemDescriptionAutoCompleteList(ArrayList paramList)
        {
            return HandleException(() => _invItemDescriptionService.GetItemDescriptionAutoCompleteList());
        }
    }
}
