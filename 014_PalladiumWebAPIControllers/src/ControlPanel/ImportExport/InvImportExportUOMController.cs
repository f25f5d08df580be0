/*
 * Serves unit-of-measure and inventory lookups, each a GET that passes its query value straight to
 * one InvImportExportUOMService and returns the result through HandleException.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{

    public class InvImportExportUOMController : ApiController
    {
        /// <summary>
        /// Created in the constructor and used by all four actions.
        /// </summary>
        InvImportExportUOMService _invImportExportUOMService;
        public InvImportExportUOMController()
        {
            _invImportExportUOMService = new InvImportExportUOMService();
        }

        [HttpGet]
        public HttpResponseMessage GetInvUOMsData()
        {
            return HandleException(() =>
            {
                return _invImportExportUOMService.GetInvUOMsData();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryDataList(string BarCode)
        {
            return HandleException(() =>
            {
                return _invImportExportUOMService.GetInventoryDataList(BarCode);
            });
        }

        /// <summary>
        /// Unlike the single-value lookups around it, this action takes an array of part numbers in
        /// one request and forwards the array as is.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvDataList(string[] PartNumber)
        {
            return HandleException(() =>
            {
                return _invImportExportUOMService.GetInvDataList(PartNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvTypeData(string PartNum)
        {
            return HandleException(() =>
            {
                return _invImportExportUOMService.GetInvTypeData(PartNum);
            });
        }
    }

}
