/*
 * Exposes bill-of-materials operations over HTTP through one ManufactureBillOfMaterialsService.
 * The GET actions bind simple values from the request and forward them unchanged. The four POST
 * actions instead take a single positional ArrayList: they convert its first element to an int BOM
 * ID, then either deserialize the next two elements from JSON text into typed collections or read
 * them as strings. Every service call runs inside HandleException<T>, which produces the
 * HttpResponseMessage. Depending on the action, the BOM ID is passed as a long, an int or a
 * string.
 */
using Palladium.BusinessService.Manufacturing;
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Manufacturing.Maintenance
{
    #region <summary>ManufactureBillofMaterialsController</summary>
    public class ManufactureBillofMaterialsController : ApiController
    {
        #region <Global variable and object decleartions>
        private ManufactureBillOfMaterialsService _manufactureBillOfMaterialsService;
        #endregion
        #region <CONSTRUCTOR>
        /// <summary>
        /// Each controller instance builds its own service object, and this is the only place the
        /// field is assigned.
        /// </summary>
        public ManufactureBillofMaterialsController()
        {
            _manufactureBillOfMaterialsService = new ManufactureBillOfMaterialsService();
        }
        #endregion
        #region GETMETHODS
        [HttpGet]
        public HttpResponseMessage FetchStockUnit(string docNumber)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.FetchStockUnit(docNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage FetchInvLocation(string partNumber, string location)
        {
            return HandleException<IEnumerable<InventoryLocationEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.FetchInvLocation(partNumber, location);
            });
        }
        /// <summary>
        /// The only action that returns a CustomerPayEntity. It forwards the long BomID and adds
        /// nothing of its own.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDataForUserForm(long BomID)
        {
            return HandleException<CustomerPayEntity>(() =>
            {
                return _manufactureBillOfMaterialsService.GetDataForUserForm(BomID);
            });
        }
        /// <summary>
        /// Takes a whole entity collection as a GET action argument and leaves its binding to the
        /// framework. The POST actions below work differently: they parse JSON text out of an
        /// ArrayList themselves.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage InsertBOMWorkCentreData(int BomID, ObservableCollection<ManufactureWorkCentreEntity> workCentreEntites)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.InsertBOMWorkCentreData(BomID, workCentreEntites);
            });
        }
        /// <summary>
        /// Identifies the item by Number and SelectedLocation, while DeleteBOMItems below needs
        /// only a long BOMID. Both return the service's string result.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteBOMItem(string Number, string SelectedLocation)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.DeleteBOMItem(Number, SelectedLocation);
            });
        }
        [HttpGet]
        public HttpResponseMessage DeleteBOMItems(long BOMID)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.DeleteBOMItems(BOMID);
            });
        }
        /// <summary>
        /// WorkCentreCode holds a collection of work-centre entities, not a single code. All four
        /// arguments pass through in their declared order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage InsertBOMInventoryData(int BOMID, ObservableCollection<ManufactureWorkCentreEntity> WorkCentreCode, string LocationName, ObservableCollection<InventoryEntity> inventoryEntities)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.InsertBOMInventoryData(BOMID, WorkCentreCode, LocationName, inventoryEntities);
            });
        }
        [HttpGet]
        public HttpResponseMessage FetchImageData(string docNumber)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.FetchImageData(docNumber);
            });
        }
        /// <summary>
        /// Twelve arguments go to the service in exactly the declared order: four strings, a date,
        /// a decimal and five bool flags. Changing the order in this signature or the service's
        /// without the other would silently swap same-typed bool or string values.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage InsertBOMItem(long BOMID, string number, string desc, string location, DateTime revDate, decimal qty, string username, bool isInactiveChecked, bool bitRevision, bool bitPrintInv, bool bitPrintSO, bool bitPrintDN)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.InsertBOMItem(BOMID, number, desc, location, revDate, qty, username,isInactiveChecked,bitRevision,bitPrintInv,bitPrintSO,bitPrintDN);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetLocationName(string username, string patnumber)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.GetLocationName(username, patnumber);
            });
        }
        /// <summary>
        /// Returns the resolved ID as a string, not a number. GetLngManBOMID and GetLngManBOMIDs
        /// below also return strings, even though they receive a long BOMID.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManufactureBOMID(string number, string location,DateTime requiredDate)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.GetManufactureBOMID(number, location, requiredDate);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetLngManBOMID(long BOMID, string number, string location, DateTime RevDate)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.GetLngManBOMID(BOMID, number, location, RevDate);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetLngManBOMIDs(long BOMID)
        {
            return HandleException<string>(() =>
            {
                return _manufactureBillOfMaterialsService.GetLngManBOMIDs(BOMID);
            });
        }
        /// <summary>
        /// Forwards the current BOMID with isPrevious and returns another long ID from the service.
        /// A caller can pass that value back into this action; the int-typed readers below accept
        /// it only if it fits in an int.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage NavigateDocumentNumberByCustomer(long BOMID, bool isPrevious)
        {
            return HandleException<long>(() =>
            {
                return _manufactureBillOfMaterialsService.NavigateDocumentNumberByCustomer(BOMID,isPrevious);
            });
        }
        /// <summary>
        /// This action and the five readers after it each take the same int BOMID and return one
        /// collection. None depends on another having run, so they can be called in any order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetBOMLabourData(int BOMID)
        {
            return HandleException<IEnumerable<LabourEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMLabourData(BOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMItems(int BOMID)
        {
            return HandleException<IEnumerable<ManufactureBillOfMaterialsEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMItems(BOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMWorkCenterData(int BOMID)
        {
            return HandleException<IEnumerable<ManufactureWorkCentreEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMWorkCenterData(BOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMMachineryData(int BOMID)
        {
            return HandleException<IEnumerable<ManufactureMachineryEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMMachineryData(BOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMRecoveryCostData(int BOMID)
        {
            return HandleException<IEnumerable<AccountPickerDisplayEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMRecoveryCostData(BOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMInventoryData(int BOMID)
        {
            return HandleException<IEnumerable<InventoryEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMInventoryData(BOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMAllData()
        {
            return HandleException<IEnumerable<ManufactureBillOfMaterialsEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMAllData();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMItemCategories(bool IsActive)
        {
            return HandleException<IEnumerable<ManufactureBillOfMaterialsEntity>>(() =>
            {
                return _manufactureBillOfMaterialsService.GetBOMItemCategories(IsActive);
            });
        }       
        /// <summary>
        /// BomID is a string here but an int in GetFillBOMStockData. Both return a DataSet straight
        /// from the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetFillBOMData(string BomID)
        {
            return HandleException<DataSet>(() =>
            {
                return _manufactureBillOfMaterialsService.GetFillBOMData(BomID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetFillBOMStockData(int BomID)
        {
            return HandleException<DataSet>(() =>
            {
                return _manufactureBillOfMaterialsService.GetFillBOMStockData(BomID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetCompanyData()
        {
            return HandleException<CompanyEntity>(() =>
            {
                return _manufactureBillOfMaterialsService.GetCompanyData();
            });
        }
        /// <summary>
        /// Returns a long, the same type as the BOMID taken by InsertBOMItem and DeleteBOMItems.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetMaxBOMID()
        {
            return HandleException<long>(() =>
            {
                return _manufactureBillOfMaterialsService.GetMaxBOMID();
            });
        }
        /// <summary>
        /// Returns an int count for a Partnumber and Location pair; both strings are forwarded as
        /// bound.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManJobByProdCount(string Partnumber, string Location)
        {
            return HandleException<int>(() =>
            {
                return _manufactureBillOfMaterialsService.GetManJobByProdCount(Partnumber, Location);
            });
        }

        #endregion
        #region POSTMETHODS
        /// <summary>
        /// paramList is positional: slot 0 holds the BOM ID, slot 1 the work-centre collection and
        /// slot 2 the labour collection. If the list has fewer than three elements, the ArrayList
        /// indexer throws ArgumentOutOfRangeException inside HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertLabourData(System.Collections.ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Convert.ToInt32 takes a number or a numeric string. For example, 12 or "12" give
                // 12, a double 12.7 rounds to 13, a null element gives 0, "12.7" throws
                // FormatException, and any value above int.MaxValue throws OverflowException.
                int BOMID = Convert.ToInt32(paramList[0]);
                // Convert.ToString turns the element into text before parsing, so the element must
                // be JSON text or an object whose string form is JSON. Malformed JSON makes
                // JsonConvert throw before the service is called.
                ObservableCollection<ManufactureWorkCentreEntity> workCentreEntites = JsonConvert.DeserializeObject<ObservableCollection<ManufactureWorkCentreEntity>>(Convert.ToString(paramList[1])); ;               
                // Both collections are fully parsed before the service call, so bad JSON in either
                // slot stops the insert before anything reaches the service.
                ObservableCollection<LabourEntity> labourEntites = JsonConvert.DeserializeObject<ObservableCollection<LabourEntity>>(Convert.ToString(paramList[2]));               
                return _manufactureBillOfMaterialsService.InsertLabourData(BOMID, workCentreEntites, labourEntites);
            });
        }

        /// <summary>
        /// Uses the same three-slot layout as InsertLabourData, with machinery entities in slot 2.
        /// The client must send the slots in this order.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertMachineryData(System.Collections.ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                int BOMID = Convert.ToInt32(paramList[0]);
                ObservableCollection<ManufactureWorkCentreEntity> workCentreEntites = JsonConvert.DeserializeObject<ObservableCollection<ManufactureWorkCentreEntity>>(Convert.ToString(paramList[1])); ;              
                ObservableCollection<ManufactureMachineryEntity> manufactureMachineryEntities = JsonConvert.DeserializeObject<ObservableCollection<ManufactureMachineryEntity>>(Convert.ToString(paramList[2]));              
                return _manufactureBillOfMaterialsService.InsertMachineryData(BOMID, workCentreEntites, manufactureMachineryEntities);
            });
        }

        /// <summary>
        /// Uses the same three-slot layout, with AccountPickerDisplayEntity items deserialized from
        /// slot 2.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertRecoveryCostData(System.Collections.ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                 int BOMID = Convert.ToInt32(paramList[0]);
                ObservableCollection<ManufactureWorkCentreEntity> workCentreEntites = JsonConvert.DeserializeObject<ObservableCollection<ManufactureWorkCentreEntity>>(Convert.ToString(paramList[1]));  ;               
                ObservableCollection<AccountPickerDisplayEntity> accountPickerDisplayEntities = JsonConvert.DeserializeObject<ObservableCollection<AccountPickerDisplayEntity>>(Convert.ToString(paramList[2]));              
                return _manufactureBillOfMaterialsService.InsertRecoveryCostData(BOMID, workCentreEntites, accountPickerDisplayEntities);
            });
        }

        /// <summary>
        /// Unlike the insert actions, slots 1 and 2 here are plain strings, not JSON.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateBOMItemStatus(System.Collections.ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                int BOMID = Convert.ToInt32(paramList[0]);
                // Convert.ToString returns an empty string for a null element, so a missing Number
                // or location reaches the service as "" rather than null.
                string Number = Convert.ToString(paramList[1]);
                string loc = Convert.ToString(paramList[2]);
                return _manufactureBillOfMaterialsService.UpdateBOMItemStatus(BOMID, Number,loc);
            });
        }

        #endregion

    }
    #endregion

}
