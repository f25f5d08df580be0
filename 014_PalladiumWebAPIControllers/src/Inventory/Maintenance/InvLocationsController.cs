/*
 * Handles inventory locations and their bins. It lists and pages locations, resolves bin IDs,
 * manages which users may or may not access a location, adds, renames and deletes locations and
 * bins, and lists the items held per bin. Most actions bind plain parameters or entities and
 * forward them unchanged to InvLocationsService inside the inherited HandleException. The other
 * POST actions take a positional ArrayList, so their slot order is part of the contract with the
 * client. Some of them convert slots with Convert and others cast them, which limits the type each
 * slot may carry.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvLocationsController : Common.ApiController
    {
        /// <summary>
        /// Readonly and created in the constructor, so all actions of one controller instance share
        /// it.
        /// </summary>
        private readonly InvLocationsService _invLocationsService;
        public InvLocationsController()
        {
            _invLocationsService = new InvLocationsService();
        }

        public HttpResponseMessage GetInvLocations()
        {
            return HandleException(() => _invLocationsService.GetInvLocations());
        }

        public HttpResponseMessage GetBinIdbyBinAndLocation(string location, string bincode)
        {
            return HandleException(() => _invLocationsService.GetBinIdbyBinAndLocation(location, bincode));
        }

        public HttpResponseMessage GetAllowedUsers(string _textInvLocationName)
        {
            return HandleException(() => _invLocationsService.GetAllowedUsers(_textInvLocationName));
        }

        public HttpResponseMessage GetNoAccessUsers(string _textInvLocationName)
        {
            return HandleException(() => _invLocationsService.GetNoAccessUsers(_textInvLocationName));
        }

        public HttpResponseMessage AddUpdateInvLocation(InvLocationHelper invLocationHalperData)
        {
            return HandleException(() => _invLocationsService.AddUpdateInvLocation(invLocationHalperData));
        }

        public HttpResponseMessage GetStrMsg(IEnumerable<string> NoAccessUserList, string textInvLocatioinName)
        {
            return HandleException(() => _invLocationsService.GetStrMsg(NoAccessUserList, textInvLocatioinName));
        }

        public HttpResponseMessage DeleteLocation(string _invLocationName)
        {
            return HandleException(() => _invLocationsService.DeleteLocation(_invLocationName));
        }

        [HttpGet]
        public HttpResponseMessage GetInvLocationsData(int pageNumber, int pageSize, string searchText)
        {
            // Paging and the text filter are left to the service. GetInvLocationsDataCount reads
            // only this same searchText, so a page and its total can be requested with the same
            // filter.
            return HandleException(() => _invLocationsService.GetInvLocationsData(pageNumber, pageSize, searchText));
        }

        [HttpGet]
        public HttpResponseMessage DeleteInvBin(string LocName, string BinCode)
        {
            return HandleException(() => _invLocationsService.DeleteInvBin(LocName, BinCode));
        }

        [HttpGet]
        public HttpResponseMessage GetBinLocationList(InvBinLocEntity invBinLoc)
        {
            // The entity is bound from the request and passed whole; the service decides which of
            // its fields act as filters.
            return HandleException(() => _invLocationsService.GetBinLocationList(invBinLoc));
        }

        [HttpGet]
        public HttpResponseMessage CheckAllBins()
        {
            return HandleException(() => _invLocationsService.CheckAllBins());
        }

        [HttpGet]
        public HttpResponseMessage GetLocItemsList(InvExtBinEntity invBinLoc)
        {
            return HandleException(() => _invLocationsService.GetLocItemsList(invBinLoc));
        }

        [HttpGet]
        public HttpResponseMessage GetLocItemsAccountSets()
        {
            return HandleException(() => _invLocationsService.GetLocItemsAccountSets());
        }

        [HttpGet]
        public HttpResponseMessage GetLocItemsPartNumber()
        {
            return HandleException(() => _invLocationsService.GetLocItemsPartNumber());
        }

        [HttpGet]
        public HttpResponseMessage DeleteInvBinExtByLocByBinIdByPartNummber(InvExtBinEntity invExtBin)
        {
            return HandleException(() => _invLocationsService.DeleteInvBinExtByLocByBinIdByPartNummber(invExtBin));
        }

        [HttpGet]
        public HttpResponseMessage GetLocItemsCategoryList()
        {
            return HandleException(() => _invLocationsService.GetLocItemsCategoryList());
        }

        [HttpPost]
        public HttpResponseMessage AddUpdateInvBinLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 holds the bin-location entity as JSON, either as a string or as a parsed
                // token, since Convert.ToString yields JSON text for both.
                InvBinLocEntity invBinLocation = JsonConvert.DeserializeObject<InvBinLocEntity>(Convert.ToString(paramList[0]));
                return _invLocationsService.AddUpdateInvBinLocation(invBinLocation);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateTblInvLocBinSec(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // These slots are cast with (string), not converted, so each must already be a
                // string or null; a numeric JSON value here throws InvalidCastException. The slots
                // are 0 the bin ID, 1 the location ID and 2 the user.
                string lngBinID = (string)paramList[0];
                string lngLocationID = (string)paramList[1];
                string strUser = (string)paramList[2];
                return _invLocationsService.UpdateTblInvLocBinSec(lngBinID, lngLocationID, strUser);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSumOfOnHand(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same casting rule as UpdateTblInvLocBinSec: slot 0 is the bin ID and slot 1 the
                // location ID, both as strings or null.
                string lngBinID = (string)paramList[0];
                string lngLocationID = (string)paramList[1];
                return _invLocationsService.GetSumOfOnHand(lngBinID, lngLocationID);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvLocationsDataCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null slot 0 becomes an empty string through Convert.ToString, and a missing
                // slot throws ArgumentOutOfRangeException.
                string searchText = Convert.ToString(paramList[0]);
                return _invLocationsService.GetInvLocationsDataCount(searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateInvLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is _invLocationName and slot 1 is _textInvLocationName. If the client
                // swaps them, the service receives the arguments swapped.
                string _invLocationName = Convert.ToString(paramList[0]);
                string _textInvLocationName = Convert.ToString(paramList[1]);
                return _invLocationsService.UpdateInvLocation(_invLocationName,_textInvLocationName);
            });
        }

        public HttpResponseMessage DefaultLocationChange(string _invLocationName)
        {
            return HandleException(() => _invLocationsService.DefaultLocationChange(_invLocationName));
        }

    }
}
