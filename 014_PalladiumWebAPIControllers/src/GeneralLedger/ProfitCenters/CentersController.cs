/*
 * Handles profit-center maintenance through a CentersService created with the controller. GET
 * actions look up picker data, account numbers and center details, taking a nullable Guid where a
 * center id is involved. POST actions unpack a positional ArrayList, deserializing
 * ProfitCentersEntity records or AccountPickerDisplayEntity collections from JSON text and parsing
 * center ids with Guid.Parse. Each action's work runs in a lambda given to HandleException, so a
 * malformed GUID or bad JSON fails there before the service is called.
 */
using Newtonsoft.Json;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.ProfitCenters

{
    public class CentersController : ApiController
    {
        /// <summary>
        /// Created in the constructor, so each controller instance has its own service.
        /// </summary>
        private Palladium.BusinessService.GeneralLedger.CentersService _centersService;

        public CentersController()
        {
            _centersService = new Palladium.BusinessService.GeneralLedger.CentersService();
        }

        #region DataFetch

        /// <summary>
        /// searchText goes to the service as bound, which is null when the request omits it.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCenterPickerData(string searchText)
        {
            return HandleException(() =>
            {
                return _centersService.GetCenterPickerData(searchText);
            });
        }

        /// <summary>
        /// Takes no input, so the whole result comes from the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAccountNumber()
        {
            return HandleException(() =>
            {
                return _centersService.GetAccountNumber();
            });
        }

        /// <summary>
        /// centerId is nullable, so a request without it reaches the service as null instead of
        /// failing binding.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAccountNumberByCenterID(Guid? centerId)
        {
            return HandleException(() =>
            {
                return _centersService.GetAccountNumberByCenterID(centerId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetProfitCenterData(Guid? centerId)
        {
            return HandleException(() =>
            {
                return _centersService.GetProfitCenterData(centerId);
            });
        }
        #endregion

        [HttpPost]
        public HttpResponseMessage InsertProfitCenterCurrentYearData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is JSON for one ProfitCentersEntity. The last-year insert below reads the
                // same shape from the same slot.
                ProfitCentersEntity obReturnProfitcenterdetails = JsonConvert.DeserializeObject<Palladium.Entities.GeneralLedger.ProfitCentersEntity>(Convert.ToString(paramList[0]));
                return _centersService.InsertProfitCenterCurrentYearData(obReturnProfitcenterdetails);
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertProfitCenterLastYearData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                ProfitCentersEntity obReturnProfitcenterdetails = JsonConvert.DeserializeObject<Palladium.Entities.GeneralLedger.ProfitCentersEntity>(Convert.ToString(paramList[0]));
                return _centersService.InsertProfitCenterLastYearData(obReturnProfitcenterdetails);
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertProfitCenterDataByUser(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is JSON for the chosen accounts and slot 1 the profit center id as GUID
                // text. Guid.Parse throws FormatException on text that is not a GUID.
                ObservableCollection<AccountPickerDisplayEntity> ObAccs = JsonConvert.DeserializeObject<ObservableCollection<AccountPickerDisplayEntity>>(Convert.ToString(paramList[0]));
                Guid pProfitCentreId = Guid.Parse(Convert.ToString(paramList[1]));
                return _centersService.InsertProfitCenterDataByUser(ObAccs, pProfitCentreId);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteProfitCenterData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the center id is read, and it must parse as a GUID.
                Guid pProfitCentreId = Guid.Parse(Convert.ToString(paramList[0]));
                return _centersService.DeleteProfitCenterData(pProfitCentreId);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateProfitCenterLevel(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is the highest level as an int and slot 1 the center id kept as a string,
                // not parsed to Guid as in the other actions. Slot 2 is a JSON array of level
                // strings.
                int maxLevel = Convert.ToInt32(paramList[0]);
                string profitCentreId = Convert.ToString(paramList[1]);
                string[] profitCenterLevels = JsonConvert.DeserializeObject<string[]>(Convert.ToString(paramList[2]));
                return _centersService.UpdateProfitCenterLevel(maxLevel, profitCentreId, profitCenterLevels);
            });
        }
        [HttpPost]
        public HttpResponseMessage UpdateProfitCenterdata(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The whole center record arrives as JSON in slot 0 and goes to the service
                // unchanged.
                ProfitCentersEntity paccnt = JsonConvert.DeserializeObject<Palladium.Entities.GeneralLedger.ProfitCentersEntity>(Convert.ToString(paramList[0]));

                return _centersService.UpdateProfitCenterdata(paccnt);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetCenterID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is a level number and slot 1 a JSON ProfitCentersEntity. The entity sits
                // in slot 1 here but in slot 0 in GetCenterIDBasedOnName.
                int Level = Convert.ToInt32(paramList[0]);
                ProfitCentersEntity ProfitCenterDetails = JsonConvert.DeserializeObject<Palladium.Entities.GeneralLedger.ProfitCentersEntity>(Convert.ToString(paramList[1]));
                return _centersService.GetCenterID(Level, ProfitCenterDetails);
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertProfitCenterSubItemEditData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                ObservableCollection<AccountPickerDisplayEntity> ObAccs = JsonConvert.DeserializeObject<ObservableCollection<AccountPickerDisplayEntity>>(Convert.ToString(paramList[0]));
                // Uses the same slot layout as InsertProfitCenterDataByUser, but the GUID in slot
                // 1 identifies a sub-center.
                Guid pl_Subcenterid = Guid.Parse(Convert.ToString(paramList[1]));
                return _centersService.InsertProfitCenterSubItemEditData(ObAccs, pl_Subcenterid);
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertProfitCenterSubItemDataByUser(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same slot layout again: account list JSON in slot 0 and the profit
                // center GUID in slot 1.
                ObservableCollection<AccountPickerDisplayEntity> ObAccs = JsonConvert.DeserializeObject<ObservableCollection<AccountPickerDisplayEntity>>(Convert.ToString(paramList[0]));
                Guid pProfitCentreId = Guid.Parse(Convert.ToString(paramList[1]));
                return _centersService.InsertProfitCenterSubItemDataByUser(ObAccs, pProfitCentreId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetCenterIDBasedOnName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The lookup by name takes only the entity JSON, and the service decides which of
                // its fields to match.
                ProfitCentersEntity ProfitCenterDetails = JsonConvert.DeserializeObject<Palladium.Entities.GeneralLedger.ProfitCentersEntity>(Convert.ToString(paramList[0]));

                return _centersService.GetCenterIDBasedOnName(ProfitCenterDetails);
            });
        }
    }
}
