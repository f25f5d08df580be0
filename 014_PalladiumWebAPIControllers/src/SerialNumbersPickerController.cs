/*
 * Supports serial and lot number entry. It checks whether serial or lot numbers are allowed or
 * already exist, and counts lots and dimension profile lines. It also returns serial, lot, expiry,
 * assembly and barcode-breakdown settings for items, and reads lot quantities and bin data. Every
 * action forwards to one SerialNumbersPickersServices instance created in the constructor.
 * Requests arrive as typed entities, single string ids or positional ArrayLists, and each result
 * is produced inside a HandleException lambda typed with the service's return type.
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
    public class SerialNumbersPickerController : Common.ApiController
    {
        private readonly SerialNumbersPickersServices _serialNumbersPickerServices;

        public SerialNumbersPickerController()
        {
            _serialNumbersPickerServices = new SerialNumbersPickersServices();
        }
        public HttpResponseMessage GetLotOverUnder()
        {
            return HandleException<CoOptEntity>(() =>
            {
                return _serialNumbersPickerServices.GetLotOverUnder();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSerialNumbersAlreadyExists(SetSerialNumbersAlreadyExistsEntity setSerialNumbersAlreadyExists)
        {
            return HandleException<GetSerialNumbersAlreadyExistsEntity>(() =>
            {
                // The second argument is fixed at 0 for every request; SerialNumberAllow passes
                // the same 0.
                return _serialNumbersPickerServices.GetSerialNumbersAlreadyExists(setSerialNumbersAlreadyExists, 0);
            });
        }

        public HttpResponseMessage SerialNumberAllow(SetSerialNumbersAlreadyExistsEntity setSerialNumbersAlreadyExists)
        {
            return HandleException<GetSerialNumbersAlreadyExistsEntity>(() =>
            {
                return _serialNumbersPickerServices.SerialNumberAllow(setSerialNumbersAlreadyExists, 0);
            });
        }

        public HttpResponseMessage LotNumberAllow(SetLotNumberAllowEntity setLotNumberAllowData)
        {
            return HandleException<int>(() =>
            {
                // The entity goes to the service as received; the int result is returned
                // unchanged.
                return _serialNumbersPickerServices.LotNumberAllow(setLotNumberAllowData);
            });
        }

        public HttpResponseMessage GetLotNumberCount(string id)
        {
            return HandleException<int>(() =>
            {
                return _serialNumbersPickerServices.GetLotNumberCount(id);
            });
        }

        public HttpResponseMessage GetDimensionsProfileLineCount(string id)
        {
            return HandleException<int>(() =>
            {
                return _serialNumbersPickerServices.GetDimensionsProfileLineCount(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryLotExtForLotNumberAllow(SetLotNumberAllowEntity setLotNumberAllowData)
        {
            return HandleException<string>(() =>
            {
                return _serialNumbersPickerServices.GetInventoryLotExtForLotNumberAllow(setLotNumberAllowData);
            });
        }

        public HttpResponseMessage GetInventorySerialType(string id)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                return _serialNumbersPickerServices.GetInventorySerialType(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventorySerialType(ArrayList paramList)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                // POST form of the GET overload above: the item comes from the first list entry,
                // converted so that a null becomes an empty string.
                return _serialNumbersPickerServices.GetInventorySerialType(Convert.ToString(paramList[0]));
            });
        }


        public HttpResponseMessage GetInventoryLotType(string id)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                return _serialNumbersPickerServices.GetInventoryLotType(id);
            });
        }

        public HttpResponseMessage GetAllInventoryBarcodeBreakdownEnabledRules()
        {
            return HandleException<List<InvSerialTypeEntity>>(() =>
            {
                return _serialNumbersPickerServices.GetAllInventoryBarcodeBreakdownEnabledRules();
            });
        }

        public HttpResponseMessage GetQuantityFromInvLotExt(ArrayList parameterList)
        {
            // These reads run before HandleException. ToString on a null entry throws
            // NullReferenceException. The unboxing cast on entry 3 succeeds only for a boxed long,
            // so a boxed int such as 5 throws InvalidCastException even though its value fits.
            string partNumber = parameterList[0].ToString(), location = parameterList[1].ToString(), lotNumber = parameterList[2].ToString();
            long binID = (long)parameterList[3];

            return HandleException<decimal>(() =>
            {
                return _serialNumbersPickerServices.GetQuantityFromInvLotExt(partNumber, location, lotNumber, binID);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventorySerialLotExtData(SerialNumbersSetEntity serialNumberSetEntity)
        {
            return HandleException<IEnumerable<SerialNumbersListEntity>>(() =>
            {
                return _serialNumbersPickerServices.GetInventorySerialLotExtData(serialNumberSetEntity);
            });
        }


        public HttpResponseMessage GetLotExpiryDateValidationByItem(string id)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                return _serialNumbersPickerServices.GetLotExpiryDateValidationByItem(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetLotExpiryDateValidationByItem(ArrayList paramList)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                // Same conversion as the POST GetInventorySerialType: first entry only, null
                // becomes an empty string.
                return _serialNumbersPickerServices.GetLotExpiryDateValidationByItem(Convert.ToString(paramList[0]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryAssemblyDetails(ArrayList paramList)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                // Only the first entry is read and converted to a string; any further entries are
                // ignored.
                return _serialNumbersPickerServices.GetInventoryAssemblyDetails(Convert.ToString(paramList[0]));
            });
        }

        public HttpResponseMessage GetBinLocationData(string id, string id1, string id2,string binIds)
        {
            return HandleException<InvExtBinEntity>(() =>
            {
                // The three ids and binIds are passed in the order received, with binIds forwarded
                // as a single string.
                return _serialNumbersPickerServices.GetBinLocationData(id, id1, id2,binIds);
            });
        }

    }
}
