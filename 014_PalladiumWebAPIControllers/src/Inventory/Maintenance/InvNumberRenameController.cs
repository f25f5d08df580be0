/*
 * Supports renaming inventory item numbers. It returns the count from GetCountTblPOSDrs, lists
 * items and numbering conventions, writes a renamed item's data, carries a new item number across
 * the inventory tables, and reads an item number's type. Most actions read a positional ArrayList
 * and convert each slot with Convert before calling InvNumberRenameService inside HandleException.
 * Because of this, the order of the client's slots decides which argument receives which value.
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
    public class InvNumberRenameController : ApiController
    {
        private InvNumberRenameService _invNumberRenameService;
        public InvNumberRenameController()
        {
            _invNumberRenameService = new InvNumberRenameService();
        }

        [HttpPost]
        public HttpResponseMessage GetCountTblPOSDrs(ArrayList paramList)
        {
            return HandleException(() => _invNumberRenameService.GetCountTblPOSDrs());
        }

        [HttpPost]
        public HttpResponseMessage GetInvItemList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is converted to an int and slot 1 to the account set string; null slots
                // become 0 and an empty string.
                int BlankValue = Convert.ToInt32(paramList[0]);
                string AccSet = Convert.ToString(paramList[1]);
                return _invNumberRenameService.GetInvItemList(BlankValue, AccSet);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetItemNumConvList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is Type and slot 1 is NrType, both converted to int, so non-numeric text
                // throws FormatException.
                int Type = Convert.ToInt32(paramList[0]);
                int NrType = Convert.ToInt32(paramList[1]);
                return _invNumberRenameService.GetItemNumConvList(Type, NrType);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // There are eight slots in fixed order: part number, temporary part number, rename
                // flag, type, prefixes, status, condition and comment. A list with fewer than
                // eight elements throws ArgumentOutOfRangeException before the service runs. A
                // null slot becomes an empty string, or false for the rename flag.
                string psPartNumber = Convert.ToString(paramList[0]);
                string psTmpPartNum = Convert.ToString(paramList[1]);
                bool pbRename = Convert.ToBoolean(paramList[2]);
                string psType = Convert.ToString(paramList[3]);
                string psPrefixs = Convert.ToString(paramList[4]);
                string psStatus = Convert.ToString(paramList[5]);
                string psCondition = Convert.ToString(paramList[6]);
                string psComment = Convert.ToString(paramList[7]);

                return _invNumberRenameService.UpdatetblInvData(psPartNumber, psTmpPartNum, pbRename, psType, psPrefixs, psStatus, psCondition, psComment);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateAllInvtbls(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is the current item number and slot 1 the new one, and the service
                // receives them in that order.
                string lsItemNumber = Convert.ToString(paramList[0]);
                string lsNewItemnumber = Convert.ToString(paramList[1]);
                return _invNumberRenameService.UpdateAllInvtbls(lsItemNumber, lsNewItemnumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetItemNumberType(string itemRename)
        {
            return HandleException(() => _invNumberRenameService.GetItemNumberType(itemRename));
        }
    }
}
