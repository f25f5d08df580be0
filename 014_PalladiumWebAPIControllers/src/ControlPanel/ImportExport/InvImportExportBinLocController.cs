/*
 * Reads and imports inventory bin locations through one InvImportExportBinLocService. A bulk
 * import arrives as a positional ArrayList holding a JSON array of bin location entities followed
 * by a location string. The single-item overload takes the entity and the location as separate
 * bound parameters, and both paths end in a service call wrapped by HandleException.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{

    public class InvImportExportBinLocController : Common.ApiController
    {
        private readonly InvImportExportBinLocService _invImportExportBinLocService;

        public InvImportExportBinLocController()
        {
            _invImportExportBinLocService = new InvImportExportBinLocService();
        }

        public HttpResponseMessage GetInventoryBinLocData(string id)
        {
            return HandleException(() =>
            {
                return _invImportExportBinLocService.GetInventoryBinLocData(id);
            });
        }

        public HttpResponseMessage ImportInvBinLoc(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // ToString on entry 0 must yield JSON text that JArray.Parse accepts as an array;
                // a null entry throws NullReferenceException, and an object or scalar makes Parse
                // throw.
                var jsonString = paramList[0].ToString();
                ObservableCollection<InvBinLocEntity> entities = JArray.Parse(jsonString).ToObject<ObservableCollection<InvBinLocEntity>>();
                // A null location entry becomes an empty string rather than null.
                string selectedLocation = Convert.ToString(paramList[1]);
                return _invImportExportBinLocService.ImportInvBinLoc(entities, selectedLocation);
            });
        }

        [HttpPost]
        public HttpResponseMessage ImportInvBinLoc(InvBinLocEntity item, string selectedLocation)
        {
            return HandleException(() =>
            {
                return _invImportExportBinLocService.ImportInvBinLoc(item, selectedLocation);
            });
        }
    }

}
