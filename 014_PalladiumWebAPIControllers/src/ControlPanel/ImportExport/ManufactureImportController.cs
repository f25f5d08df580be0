/*
 * Handles bill-of-materials import by forwarding requests to one ManufactureBOMImportService.
 * GetManufactureBOM reads the current data. ImportManufactureBOM writes either a single bound
 * entity with a user name, or a positional list that holds a JSON array of entities followed by
 * the user name.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class ManufactureImportController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private Fields

        private readonly ManufactureBOMImportService _manufactureBOMImportService;

        #endregion

        /// <summary>
        /// Constructor
        /// Routes API call requests to ManufactureImportController BL Service for ManufactureBOMImport
        /// </summary>
        public ManufactureImportController()
        {
            _manufactureBOMImportService = new ManufactureBOMImportService();
        }

        #region Manufacture BOM Import

        /// <summary>
        /// To Get the Manufacture BOM details from BOM_TS in Control Panel
        /// </summary>
        /// <returns>Manufacture BOM details</returns>
        public HttpResponseMessage GetManufactureBOM()
        {
            return HandleException(() => _manufactureBOMImportService.GetManufactureBOM());
        }

        // POST api/ManufactureImport/ImportManufactureBOM/
        public HttpResponseMessage ImportManufactureBOM(ManufactureBOMEntity manufactureBOMEntity, string userName)
        {
            // Single-entity form: the entity binds from the body and userName from the query
            // string.
            return HandleException(() =>
            {
                return _manufactureBOMImportService.ImportManufactureBOM(manufactureBOMEntity, userName);
            });
        }

        /// <summary>
        /// This overload shares the action name but takes the whole body as a list, for example
        /// [[{...},{...}], "name"].
        /// </summary>
        public HttpResponseMessage ImportManufactureBOM(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 is rendered to JSON text and parsed again as a collection, so it must
                // be an array. Element 1 must already be a string: a number there throws
                // InvalidCastException, while null passes through.
                var manufactureBOMEntity = JArray.Parse(paramList[0].ToString()).ToObject<ObservableCollection<ManufactureBOMEntity>>();
                var userName = (string) paramList[1];
              return _manufactureBOMImportService.ImportManufactureBOM(manufactureBOMEntity, userName);
            });
        }

        #endregion
    }
}
