/*
 * Exposes rebate import and export over HTTP as a thin layer over one APImportExportRebateService
 * created in the constructor. Each action hands a lambda to HandleException from the shared base
 * controller and returns the HttpResponseMessage it builds. The lookup and grid actions take no
 * arguments and go straight to the service. ImportData is the only action that unpacks a request.
 * It reads four positional entries from an ArrayList body, turns the first three into entity lists
 * and the fourth into an ID, then passes them all to the service in one call.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{

    public class APImportExportRebateController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and shared by every action; no action reassigns it.
        /// </summary>
        APImportExportRebateService _aPImportExportRebateService;

        public APImportExportRebateController()
        {
            _aPImportExportRebateService = new APImportExportRebateService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllInvGroupSubCatList()
        {
            return HandleException(() =>
            {
                return _aPImportExportRebateService.GetAllInvGroupSubCatList();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllInvCatList()
        {
            return HandleException(() =>
            {
                return _aPImportExportRebateService.GetAllInvCatList();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRebateIdCount()
        {
            return HandleException(() =>
            {
                return _aPImportExportRebateService.GetRebateIdCount();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetMainGridData()
        {
            return HandleException(() =>
            {
                return _aPImportExportRebateService.GetMainGridData();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCategoryGridData()
        {
            return HandleException(() =>
            {
                return _aPImportExportRebateService.GetCategoryGridData();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetItemsGridData()
        {
            return HandleException(() =>
            {
                return _aPImportExportRebateService.GetItemsGridData();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllInvSubCatList()
        {
            return HandleException(() =>
            {
                return _aPImportExportRebateService.GetAllInvSubCatList();
            });
        }

        [HttpPost]
        public HttpResponseMessage ImportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Order of the three lists: details, categories to delete, then items to delete.
                IEnumerable<Palladium.Entities.ControlPanel.ImportExport.APImportExportRebateEntity> apVendorRebateDetailData = JsonConvert.DeserializeObject<IEnumerable<Palladium.Entities.ControlPanel.ImportExport.APImportExportRebateEntity>>(Convert.ToString(paramList[0]));
                // Each entry is first turned into text with Convert.ToString and then parsed as
                // JSON, so each of the first three entries must stringify to a JSON array of
                // rebate entities. A body with fewer than four entries makes the ArrayList indexer
                // throw ArgumentOutOfRangeException before the service is reached.
                IEnumerable<Palladium.Entities.ControlPanel.ImportExport.APImportExportRebateEntity> apDeleteRebateCategoriesData = JsonConvert.DeserializeObject<IEnumerable<Palladium.Entities.ControlPanel.ImportExport.APImportExportRebateEntity>>(Convert.ToString(paramList[1]));
                IEnumerable<Palladium.Entities.ControlPanel.ImportExport.APImportExportRebateEntity> apDeleteRebateItemsData = JsonConvert.DeserializeObject<IEnumerable<Palladium.Entities.ControlPanel.ImportExport.APImportExportRebateEntity>>(Convert.ToString(paramList[2]));
                // Convert.ToInt32 accepts a number or numeric text here, so 42 and "42" both give
                // 42; a null entry gives 0, and non-numeric text throws FormatException.
                int apVendorRebateID = Convert.ToInt32(paramList[3]);
                // Reads the same entry as the line above, so the two IDs handed to the service
                // start with the same value, for example 42 and 42.
                int temp_apVendorRebateID = Convert.ToInt32(paramList[3]);
                return _aPImportExportRebateService.ImportData(apVendorRebateDetailData, apDeleteRebateCategoriesData, apDeleteRebateItemsData, apVendorRebateID, temp_apVendorRebateID);
            });
        }

    }

}
