/*
 * Exposes inventory numbering-convention maintenance as HTTP actions that forward to one
 * InvNumConventionsService held by the controller instance. GET actions pass their bound
 * parameters straight to the service. POST actions receive a positional ArrayList and convert each
 * slot by index before the call, so the order in which the client sends values is the contract.
 * Every action runs its service call inside HandleException and returns the HttpResponseMessage
 * that produces.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvNumConventionsController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and shared by every action of this instance; nothing
        /// else writes it.
        /// </summary>
        InvNumConventionsService _invNumConventionsService;
        public InvNumConventionsController()
        {
            _invNumConventionsService = new InvNumConventionsService();
        }

        [HttpGet]
        public HttpResponseMessage GetInvNumConvCount(int type)
        {
            return HandleException(() => _invNumConventionsService.GetInvNumConvCount(type));
        }
        [HttpGet]
        public HttpResponseMessage GetInvCount(string type)
        {
            return HandleException(() => _invNumConventionsService.GetInvCount(type));
        }
        /// <summary>
        /// A delete reached through an HttpGet action; the guid string is forwarded unchanged with
        /// no check here.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteItemSegmentSetupBasedOnInvNumConv(string guid)
        {
            return HandleException(() => _invNumConventionsService.DeleteItemSegmentSetupBasedOnInvNumConv(guid));
        }

        /// <summary>
        /// pageNumber and pageSize are forwarded without range checks, so zero or negative values
        /// reach the service as given.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvNumConvListData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() => _invNumConventionsService.GetInvNumConvListData(isActive, pageNumber, pageSize, searchText));
        }
        /// <summary>
        /// This action and GetItemSegmentSetupSearchBinding both take a whole
        /// ItemSegmentSetupEntity on a GET action and hand it to different service methods.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetItemSegmentSetupSearch(ItemSegmentSetupEntity ItemSegmentSetupEntities)
        {
            return HandleException(() => _invNumConventionsService.GetItemSegmentSetupSearch(ItemSegmentSetupEntities));
        }
        [HttpGet]
        public HttpResponseMessage GetItemSegmentFormatSetupSelect(String invNumConv)
        {
            return HandleException(() => _invNumConventionsService.GetItemSegmentFormatSetupSelect(invNumConv));
        }
        [HttpGet]
        public HttpResponseMessage GetItemSegmentSetupSearchBinding(ItemSegmentSetupEntity itemSegmentSetupList)
        {
            return HandleException(() => _invNumConventionsService.GetItemSegmentSetupSearchBinding(itemSegmentSetupList));
        }
        [HttpGet]
        public HttpResponseMessage GetItemSegmentFormatSetupSelectAllList()
        {
            return HandleException(() => _invNumConventionsService.GetItemSegmentFormatSetupSelectAllList());
        }
        [HttpGet]
        public HttpResponseMessage GetInvNumConvList(bool IsInactiveCheck)
        {
            return HandleException(() => _invNumConventionsService.GetInvNumConvList(IsInactiveCheck));
        }
        /// <summary>
        /// Slot 0 holds the convention guid. Convert.ToString turns a null slot into an empty
        /// string rather than failing, so a missing value still reaches the service.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteItemNumConv(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var guid = Convert.ToString(paramList[0]);
                return _invNumConventionsService.DeleteItemNumConv(guid);
            });
        }
        /// <summary>
        /// Convert.ToInt32 turns a null slot into 0 and numeric text such as "3" into 3.
        /// Non-numeric text throws FormatException inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateInvNumConv(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                int convType = Convert.ToInt32(paramList[0]);
                return _invNumConventionsService.UpdateInvNumConv(convType);
            });
        }
        /// <summary>
        /// Expects 36 ordered slots, 0 through 35, in the same order as the arguments of the
        /// service's InsertInvNumConv. A shorter list throws ArgumentOutOfRangeException at the
        /// first missing index, and extra slots are never read.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertInvNumConv(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Strings sit at slots 0, 1, 6, 11, 16 and 21. Integers sit at 2, 7, 8, 12, 13,
                // 17, 18, 22, 23 and 26 to 34. Booleans sit at 3 to 5, 9, 10, 14, 15, 19, 20, 24
                // and 25, and the date is at 35.
                string convDesc = Convert.ToString(paramList[0]);
                string prefix = Convert.ToString(paramList[1]);
                int chars = Convert.ToInt32(paramList[2]);
                // Convert.ToBoolean accepts bool values and "true"/"false" text in any case, and
                // turns a null slot into false. Text such as "1" throws FormatException.
                bool upperCaseL = Convert.ToBoolean(paramList[3]);
                bool lowerCaseL = Convert.ToBoolean(paramList[4]);
                bool numeric = Convert.ToBoolean(paramList[5]);
                string numPrefix = Convert.ToString(paramList[6]);
                int convCnt1 = Convert.ToInt32(paramList[7]);
                int convCnt2 = Convert.ToInt32(paramList[8]);
                bool upCaseL1 = Convert.ToBoolean(paramList[9]);
                bool lowCaseL1 = Convert.ToBoolean(paramList[10]);
                string prefix1 = Convert.ToString(paramList[11]);
                int chars1 = Convert.ToInt32(paramList[12]);
                int bgValNum1 = Convert.ToInt32(paramList[13]);
                bool numeric1 = Convert.ToBoolean(paramList[14]);
                bool customRange1 = Convert.ToBoolean(paramList[15]);
                string cusPrefix1 = Convert.ToString(paramList[16]);
                int cusCnt1 = Convert.ToInt32(paramList[17]);
                int cusCnt2 = Convert.ToInt32(paramList[18]);
                bool upCaseC1 = Convert.ToBoolean(paramList[19]);
                bool lowCaseC1 = Convert.ToBoolean(paramList[20]);
                string sufPrefix1 = Convert.ToString(paramList[21]);
                int bgValNum2 = Convert.ToInt32(paramList[22]);
                int chars2 = Convert.ToInt32(paramList[23]);
                bool numeric2 = Convert.ToBoolean(paramList[24]);
                bool customRange2 = Convert.ToBoolean(paramList[25]);
                int customRangeEndingChars1 = Convert.ToInt32(paramList[26]);
                int chCntLowerRange1 = Convert.ToInt32(paramList[27]);
                int chCntHigherRange1 = Convert.ToInt32(paramList[28]);
                // Slots 29 to 34 are all read as integers, so text such as "AB" in any of them
                // throws FormatException.
                int nmrPrefix1 = Convert.ToInt32(paramList[29]);
                int blankChar1 = Convert.ToInt32(paramList[30]);
                int nmrPrefix2 = Convert.ToInt32(paramList[31]);
                int cusRangePrefix1 = Convert.ToInt32(paramList[32]);
                int cusRangePrefix2 = Convert.ToInt32(paramList[33]);
                int customNmrRangeEndingChars1 = Convert.ToInt32(paramList[34]);
                // Text is parsed with the server's current culture, so day/month order depends on
                // it. A null slot becomes DateTime.MinValue.
                DateTime ConvAddedDate = Convert.ToDateTime(paramList[35]);

                return _invNumConventionsService.InsertInvNumConv(convDesc, prefix, chars, upperCaseL, lowerCaseL, numeric, numPrefix, convCnt1, convCnt2, upCaseL1, lowCaseL1, prefix1, chars1, bgValNum1, numeric1, customRange1, cusPrefix1, cusCnt1, cusCnt2, upCaseC1, lowCaseC1, sufPrefix1, bgValNum2, chars2, numeric2, customRange2, customRangeEndingChars1, chCntLowerRange1, chCntHigherRange1, nmrPrefix1, blankChar1, nmrPrefix2, cusRangePrefix1, cusRangePrefix2, customNmrRangeEndingChars1,ConvAddedDate);
            });
        }

        /// <summary>
        /// Reads a description at slot 0 and an integer setup id at slot 1. A null id slot becomes
        /// 0 and is still sent to the service.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteItemSegmentSetup(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string convDesc = Convert.ToString(paramList[0]);
                int setupId = Convert.ToInt32(paramList[1]);
                return _invNumConventionsService.DeleteItemSegmentSetup(convDesc, setupId);
            });
        }

        /// <summary>
        /// Both slots are integers here, whereas DeleteSegmentSetup takes a guid string first. A
        /// client that swaps the two values sends invNumConv as the setup id without any conversion
        /// error.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteItemSegmentSetupBySetupId(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                int setupId = Convert.ToInt32(paramList[0]);
                int invNumConv = Convert.ToInt32(paramList[1]);
                return _invNumConventionsService.DeleteItemSegmentSetupBySetupId(setupId, invNumConv);
            });
        }
        /// <summary>
        /// Slot 0 is the description and slot 1 the guid. Both go through Convert.ToString, so
        /// neither conversion throws, and a null slot arrives as an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage updateItemSegmentSetup(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string convDesc = Convert.ToString(paramList[0]);
                string guid = Convert.ToString(paramList[1]);
                return _invNumConventionsService.updateItemSegmentSetup(convDesc, guid);
            });
        }
        [HttpPost]
        public HttpResponseMessage DeleteSegmentSetup(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var guid = Convert.ToString(paramList[0]);
                int invNumConv = Convert.ToInt32(paramList[1]);

                return _invNumConventionsService.DeleteSegmentSetup(guid, invNumConv);
            });
        }
        /// <summary>
        /// Slot 0 is the active flag and slot 1 the search text. These are the same filter values
        /// GetInvNumConvListData takes, without its paging arguments.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvNumConvListDataCount(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isActive = Convert.ToBoolean(paramList[0]);
                string searchText = Convert.ToString(paramList[1]);
                return _invNumConventionsService.GetInvNumConvListDataCount(isActive, searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GettblInvNumConvDetails(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string convDesc = Convert.ToString(paramList[0]);

                return _invNumConventionsService.GettblInvNumConvDetails(convDesc);
            });
        }
        /// <summary>
        /// Slot 0 must carry the entity as JSON text, which Json.NET deserializes, so malformed
        /// JSON throws inside the delegate. Slot 1 is the guid passed alongside it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InvItemSegmentSetupSave(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                ItemSegmentSetupEntity ItemSegmentSetupDetails = JsonConvert.DeserializeObject<ItemSegmentSetupEntity>(Convert.ToString(paramList[0]));
                string guid = Convert.ToString(paramList[1]);

                return _invNumConventionsService.InvItemSegmentSetupSave(ItemSegmentSetupDetails,guid);
            });
        }
    }
}
