/*
 * Exposes inventory location, bin, lot and serial lookups over Web API by forwarding each request
 * to one InvLocationPickerService instance created in the constructor. Most POST actions take an
 * untyped ArrayList and read its entries by position, so the client must send the values in the
 * exact order and types each action reads. Several lookups also have an overload that takes the
 * same values as separate string arguments. Each action builds its result inside a lambda handed
 * to the base class's HandleException, typed with the service's return type, so argument unpacking
 * and the service call both run when that lambda is invoked.
 */
using Palladium.BusinessService;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class InvLocationPickerController : Common.ApiController
    {
        /// <summary>
        /// Created once per controller instance and used by every action; the controller keeps no
        /// other state.
        /// </summary>
        private readonly InvLocationPickerService _invLocationPickerService;

        public InvLocationPickerController()
        {
            _invLocationPickerService = new InvLocationPickerService();
        }

        [HttpPost]
        public HttpResponseMessage GetInvLocationData(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.InvLocationPickerEntity>>(() =>
            {
                // Direct casts need each entry to already be the exact boxed type: entries 0, 2
                // and 4 must be bools, and entries 1 and 3 must be strings. A null at a bool
                // position throws NullReferenceException on unboxing, while a null at a string
                // position passes through as null. A list with fewer than five entries throws
                // ArgumentOutOfRangeException.
                var InvLocSalesDefaultOnly = (bool)paramList[0];
                var forEndUser = (string)paramList[1];
                var dontGetOnlyPalladiumUsersRights = (bool)paramList[2];
                var UserName = (string)paramList[3];
                var InvLocPOSDefaultOnly = (bool)paramList[4];

                return _invLocationPickerService.GetInvLocationData(
                    InvLocSalesDefaultOnly,
                    forEndUser,
                    dontGetOnlyPalladiumUsersRights,
                    UserName,
                    InvLocPOSDefaultOnly);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvLocationDataMobile(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.InvLocationPickerEntity>>(() =>
            {
                // Uses the same five-entry layout and cast rules as GetInvLocationData; only the
                // service method called differs.
                var InvLocSalesDefaultOnly = (bool)paramList[0];
                var forEndUser = (string)paramList[1];
                var dontGetOnlyPalladiumUsersRights = (bool)paramList[2];
                var UserName = (string)paramList[3];
                var InvLocPOSDefaultOnly = (bool)paramList[4];

                return _invLocationPickerService.GetInvLocationDataMobile(
                    InvLocSalesDefaultOnly,
                    forEndUser,
                    dontGetOnlyPalladiumUsersRights,
                    UserName,
                    InvLocPOSDefaultOnly);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvBinLocationData(InvBinExtEntity request)
        {
            return HandleException<IEnumerable<InvBinExtEntity>>(() =>
            {

                return _invLocationPickerService.GetInvBinLocationData(request);
            });
        }
        /// <summary>
        /// Positional form of the POST overload below; the three strings go to the service in the
        /// order id, id1, id2.
        /// </summary>
        public HttpResponseMessage GetInvLotExt(string id, string id1, string id2)
        {
            return HandleException<IEnumerable<Entities.InvLotExtEntity>>(() =>
            {
                return _invLocationPickerService.GetInvLotExt(id, id1, id2);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvLotExt(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.InvLotExtEntity>>(() =>
            {
                // Convert.ToString turns a null entry into an empty string and a non-string entry,
                // such as the number 5, into its text "5". Unlike the direct casts above, this
                // accepts loosely typed values. Entries after the third are ignored.
                return _invLocationPickerService.GetInvLotExt(Convert.ToString(paramList[0]),
                    Convert.ToString(paramList[1]),
                    Convert.ToString(paramList[2]));
            });
        }
        public HttpResponseMessage GetInvSerialExt(string id, string id1, string id2)
        {
            return HandleException<IEnumerable<Entities.InvSerialExtEntity>>(() =>
            {

                return _invLocationPickerService.GetInvSerialExt(id, id1, id2);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvSerialExt(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.InvSerialExtEntity>>(() =>
            {
                // Same three-entry unpacking as the POST GetInvLotExt: null becomes an empty
                // string, and the list needs at least three entries.
                return _invLocationPickerService.GetInvSerialExt(Convert.ToString(paramList[0]),
                    Convert.ToString(paramList[1]),
                    Convert.ToString(paramList[2]));
            });
        }
        public HttpResponseMessage GetBinsByLocation(string id)
        {
            return HandleException<IEnumerable<Entities.CommonEntity.InvBinLocationPickerEntity>>(() =>
            {
                return _invLocationPickerService.GetBinsByLocation(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetBinsByLocation(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.CommonEntity.InvBinLocationPickerEntity>>(() =>
            {
                // Only the first entry is read. A missing entry throws, and a null one becomes an
                // empty string.
                return _invLocationPickerService.GetBinsByLocation(Convert.ToString(paramList[0]));
            });
        }

        public HttpResponseMessage GetInvLocationDataForNonExistingItem() 
        {

            return HandleException<IEnumerable<Entities.InvLocationPickerEntity>>(() =>
            {
                return _invLocationPickerService.GetInvLocationDataForNonExistingItem();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryLocationListByName(ArrayList paramList) {
          return HandleException<IEnumerable<string>>(() =>
          {
            // Reads six positional entries, all converted rather than cast. Entry 4 goes through
            // Convert.ToBoolean, so "true" gives true and null gives false, while a string such as
            // "yes" throws FormatException.
            string Name=Convert.ToString(paramList[0]);
            string UserName =Convert.ToString(paramList[1]);
            string filterBy = Convert.ToString(paramList[2]);
            string searchText = Convert.ToString(paramList[3]);
            bool InvLocPOSDefaultOnly= Convert.ToBoolean(paramList[4]);
            string tableName = Convert.ToString(paramList[5]);

            return _invLocationPickerService.GetInventoryLocationListByName(Name, UserName, filterBy,searchText, InvLocPOSDefaultOnly, tableName);
          });
        }

        [HttpPost]
        public HttpResponseMessage GetRelatedCompanyInv(ArrayList paramList)
        {
            return HandleException<IEnumerable<Entities.InvVendorEntity>>(() =>
            {
                // Direct cast: a non-string entry such as a number throws InvalidCastException
                // instead of being converted.
                string accountNumber = (string)paramList[0];

                return _invLocationPickerService.GetRelatedCompanyInv(accountNumber);
            });
        }
    }
}
