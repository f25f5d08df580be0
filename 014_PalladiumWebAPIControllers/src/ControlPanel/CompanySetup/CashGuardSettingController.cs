/*
 * Manages cash guard settings through CashGuardSettingService. It lists all settings, lists them
 * for one user name, and lists users for a given id. It also deletes, inserts or updates single
 * settings. The write actions take an untyped ArrayList whose first element carries the payload,
 * and the lambda unpacks it before calling the service. Because that unpacking happens inside the
 * lambda given to the base class's HandleException, any conversion failure is raised within that
 * call as well.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Entities.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class CashGuardSettingController : ApiController
    {
        private CashGuardSettingService _cashGuardSettingService;


        public CashGuardSettingController()
        {
            _cashGuardSettingService = new CashGuardSettingService();
        }

        [HttpGet]
        public HttpResponseMessage GetCashGuardSettingsList()
        {
            return HandleException(() => _cashGuardSettingService.GetCashGuardSettingsList());
        }

        [HttpGet]
        public HttpResponseMessage GetCashGuardSettingsListByUserName(string UserName)
        {
            return HandleException(() => _cashGuardSettingService.GetCashGuardSettingsListByUserName(UserName));
        }

        [HttpGet]
        public HttpResponseMessage GetUserListForCashGuard(long id)
        {
            return HandleException(() => _cashGuardSettingService.GetUserListForCashGuard(id));
        }

        [HttpPost]
        public HttpResponseMessage DeleteCashGuardSetting(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the first element is read, as the setting id. Convert.ToInt64 gives 0 for a
                // null element and converts "12" to 12, but throws FormatException on "abc". An
                // empty list throws on the index.
                long _Id = Convert.ToInt64(paramList[0]);
                return _cashGuardSettingService.DeleteCashGuardSetting(_Id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertCashGuardSetting(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first element is turned into text with Convert.ToString and parsed as JSON
                // with Json.NET. It can therefore arrive either as a JSON string or as a JSON
                // object token that prints back to JSON. The entity is passed on without checks.
                CashGuardSettingEntity cashGuardEntity = JsonConvert.DeserializeObject<CashGuardSettingEntity>(Convert.ToString(paramList[0]));
                return _cashGuardSettingService.InsertCashGuardSetting(cashGuardEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateCashGuardSetting(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Unpacking is the same as in InsertCashGuardSetting, and only the service method
                // differs.
                CashGuardSettingEntity cashGuardEntity = JsonConvert.DeserializeObject<CashGuardSettingEntity>(Convert.ToString(paramList[0]));
                return _cashGuardSettingService.UpdateCashGuardSetting(cashGuardEntity);
            });
        }
    }
}
