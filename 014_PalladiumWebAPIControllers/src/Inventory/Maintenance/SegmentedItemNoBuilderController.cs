/*
 * Supports building segmented item numbers through SegmentedItemNoBuilderService. The actions
 * return InvNumConv records for a given invnumconv value, a segment list selected by eight flags
 * and a part number, GetAllItemIntItemNumber data, and the maximum item segment for a set of
 * segment options. GET actions take bound values, while the POST actions read a positional
 * ArrayList whose element order is part of the contract. HandleException turns each service result
 * into the response.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;


namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class SegmentedItemNoBuilderController : ApiController
    {
        SegmentedItemNoBuilderService _segmentedItemNoBuilderService;

        public SegmentedItemNoBuilderController()
        {
            _segmentedItemNoBuilderService = new SegmentedItemNoBuilderService();
        }

        [HttpGet]
        public HttpResponseMessage GetInvNumConvForInvNumConv(string invnumconv)
        {
            return HandleException(() =>
            {
                return _segmentedItemNoBuilderService.GetInvNumConvForInvNumConv(invnumconv);
            });

        }

        [HttpPost]
        public HttpResponseMessage GetAllSegmentList(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Elements 0 to 7 are eight flags forwarded in this order, and element 8 is the
                // part number. For example, [true, false, false, true, false, false, false, false,
                // "A100"] sets only iinventory and vendors. A null flag converts to false, and a
                // body shorter than nine elements throws.
                var iinventory = Convert.ToBoolean(paramList[0]);
                var pricebracket = Convert.ToBoolean(paramList[1]);
                var classcodes = Convert.ToBoolean(paramList[2]);
                var vendors = Convert.ToBoolean(paramList[3]);
                var matrixtype = Convert.ToBoolean(paramList[4]);
                var alternatecode = Convert.ToBoolean(paramList[5]);
                var invlocation = Convert.ToBoolean(paramList[6]);
                var invnumconv = Convert.ToBoolean(paramList[7]);
                var partnumber = Convert.ToString(paramList[8]);
                return _segmentedItemNoBuilderService.GetAllSegmentList(iinventory, pricebracket, classcodes, vendors, matrixtype, alternatecode, invlocation, invnumconv, partnumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetAllItemIntItemNumber()
        {
            return HandleException(() =>
            {
                return _segmentedItemNoBuilderService.GetAllItemIntItemNumber();
            });

        }


        [HttpPost]
        public HttpResponseMessage GetMaxItemSegment(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var invNumConv = Convert.ToString(paramList[0]);
                var startText = Convert.ToString(paramList[1]);
                // The three segment flags at indexes 2 to 4 follow the two strings and are
                // converted the same way as elsewhere: true/false in any case, with null giving
                // false.
                var seg1Checked = Convert.ToBoolean(paramList[2]);
                var seg2Checked = Convert.ToBoolean(paramList[3]);
                var seg3Checked = Convert.ToBoolean(paramList[4]);
                // Convert.ToInt32 accepts a number or numeric text and gives 0 for a null element.
                // Non-numeric text such as "two" throws FormatException before the service is
                // called.
                var lastActiveSegment = Convert.ToInt32(paramList[5]);
                return _segmentedItemNoBuilderService.GetMaxItemSegment(invNumConv, startText, seg1Checked, seg2Checked, seg3Checked, lastActiveSegment);
            });

        }

    }
}
