/*
 * Exposes the fixed-asset maintenance operations over HTTP: assets, images, files, sub-assets,
 * locations, repairs, usage and depreciation history. Each action takes its arguments from the
 * query string, the route or the request body and passes them unchanged to one AssetService held
 * in a field. The service call runs in a delegate given to the inherited HandleException, which
 * builds the HttpResponseMessage from the delegate's return value. Only the actions that read a
 * positional ArrayList do work of their own, and they convert its entries before HandleException
 * is called, so an error in that step is never seen by it.
 */
using Palladium.BusinessService.FixedAssets;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Palladium.WebAPI.Controllers.FixedAssets.Maintenance
{
    /// <summary>
    /// The base type is written out in full because both System.Web.Http and
    /// Palladium.WebAPI.Controllers.Common are imported, so a bare ApiController would be
    /// ambiguous; the project base is where HandleException comes from.
    /// </summary>
    public class AssetController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; every action goes through this one
        /// instance.
        /// </summary>
        private readonly AssetService _assetService;

        /// <summary>
        /// The constructor has no parameters, so the default Web API activator can create the
        /// controller; the service is built here with new.
        /// </summary>
        public AssetController()
        {
            _assetService = new AssetService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllAssets()
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetsList();
            });
        }

        /// <summary>
        /// The status parameter is required to match this action, while isActive has a default and
        /// may be left out, in which case null is passed on. The third service argument is 0 on
        /// every call from here.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetGetAssetsDataCount(string status, bool? isActive = null)
        {
            return HandleException(() =>
            {
                return _assetService.GetGetAssetsDataCount(status, isActive, 0);
            });
        }

        /// <summary>
        /// The active flag is nullable here, unlike GetAssetsListData, so an empty value binds as
        /// null. Page number and size reach the service unchecked, so any range rules live there.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAssetsPaginationList(bool? inActive, int pageNumber, int pageSize, string assetDisposalStatusValue)
        {
            return HandleException(() =>
            {
                return  _assetService.GetAssetsPaginationList(inActive, pageNumber, pageSize, assetDisposalStatusValue);
            });
        }

        /// <summary>
        /// GetAssetsListDataCount takes the same isActive and search-text pair, without the paging
        /// values.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAssetsListData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                return  _assetService.GetAssetsListData(isActive, pageNumber, pageSize, searchText);
            });
        }

        /// <summary>
        /// Takes no input. The field list comes entirely from the service, as it does for
        /// GetAssetsLocationFields.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAssetsDepreciationFields()
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetsDepreciationFields();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAssetsLocationFields()
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetsLocationFields();
            });
        }

        /// <summary>
        /// SearchText is capitalised unlike the other actions, but query-string binding ignores
        /// case, so a client may send searchText.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAssetsListDataCount(bool isActive, string SearchText)
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetsListDataCount(isActive, SearchText);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetHistorySearchItems()
        {
            return HandleException(() =>
            {
                return _assetService.GetHistorySearchItems();
            });
        }

        /// <summary>
        /// The explicit HttpPost overrides the GET that the Get prefix would imply, so the history
        /// entity can come from the body; the other Get actions marked HttpPost below work the same
        /// way.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetHistorySearchItemsToInsert(DepreciationHistoryEntity history)
        {
            return HandleException(() =>
            {
                return _assetService.GetHistorySearchItemsToInsert(history);
            });
        }

        /// <summary>
        /// The posted entity carries the search criteria. If the request has no body, Web API binds
        /// null and that null goes to the service.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AssetRepairSearch(AssetRepairEntity assetRepair)
        {
            return HandleException(() =>
            {
                return _assetService.AssetRepairSearch(assetRepair);
            });
        }

        /// <summary>
        /// Takes a DepreciationHistoryEntity. InsertDepreciationHistoryTrackingOldNew takes a
        /// DepreciationHistoryTrackingEntity instead.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertDepreciationHistoryTracking(DepreciationHistoryEntity history)
        {
            return HandleException(() =>
            {
                return _assetService.InsertDepreciationHistoryTracking(history);
            });
        }
        /// <summary>
        /// History, repair and usage rows are deleted by a long id, while assets and their images
        /// use string ids.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DeleteDepreciationHistoy(long id)
        {
            return HandleException(() =>
            {
                return  _assetService.DeleteDepreciationHistoy(id);
            });
        }


        /// <summary>
        /// The whole asset is bound from the body and handed over without change; images and files
        /// are saved by their own actions.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AssetSave(AssetEntity asset)
        {
            return HandleException(() =>
            {
                return _assetService.AssetSave(asset);
            });
        }

        /// <summary>
        /// Only DeleteAsset is called here. This action does not call DeleteAssetImages, which has
        /// its own endpoint below.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DeleteAsset(string id)
        {
            return HandleException(() =>
            {
                return _assetService.DeleteAsset(id);
            });
        }

        [HttpDelete]
        public HttpResponseMessage DeleteAssetImages(string id)
        {
            return HandleException(() =>
            {
                return _assetService.DeleteAssetImages(id);
            });
        }

        /// <summary>
        /// The body is a JSON array, so several images are saved in one request; an empty array
        /// reaches the service as an empty list.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AssetImgSave(List<AssetImgEntity> assetImg)
        {
            return HandleException(() =>
            {
                return _assetService.AssetImgSave(assetImg);
            });
        }

        /// <summary>
        /// Loads one asset by its string id. SelectAssetImages takes the same kind of id to load
        /// that asset's images.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage AssetSelect(string id)
        {
            return HandleException(() =>
            {
                return _assetService.AssetSelect(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage AssetImagesSearch(AssetImgEntity assetImageSearch)
        {
            return HandleException(() =>
            {
                return _assetService.AssetImagesSearch(assetImageSearch);
            });
        }

        /// <summary>
        /// The id has a default, so a request may omit it and the service then receives the empty
        /// string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage VendorsSelect(string id = "")
        {
            return HandleException(() =>
            {
                return _assetService.VendorsSelect(id);
            });
        }
        /// <summary>
        /// Cost centres are looked up by a nullable Guid, unlike the string and long keys used
        /// elsewhere in this controller.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCostCenter(Guid? id)
        {
            return HandleException(() =>
            {
                return _assetService.GetCostCenter(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage AssetTypeSelect(string id)
        {
            return HandleException(() =>
            {
                return _assetService.AssetTypeSelect(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage SelectAssetImages(string id)
        {
            return HandleException(() =>
            {
                return _assetService.SelectAssetImages(id);
            });
        }

        /// <summary>
        /// This is the tracking-entity variant of InsertDepreciationHistoryTracking; both are POST
        /// with the entity in the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertDepreciationHistoryTrackingOldNew(DepreciationHistoryTrackingEntity depreciationHistoryTrackingEntity)
        {
            return HandleException(() =>
            {
                return _assetService.InsertDepreciationHistoryTrackingOldNew(depreciationHistoryTrackingEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetDepreciationMethods(DepreciationMethodEntity depreciationMethodEntity)
        {
            return HandleException(() =>
            {
                return _assetService.GetDepreciationMethods(depreciationMethodEntity);
            });
        }

        /// <summary>
        /// The posted location entity serves as the lookup input. SaveAssetLocation takes the same
        /// entity type.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAssetLocations(AssetLocationEntity location)
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetLocations(location);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAssetLocationBuildings()
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetLocationBuildings();
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveAssetLocation(AssetLocationEntity assetLocation)
        {
            return HandleException(() =>
            {
                return _assetService.SaveAssetLocation(assetLocation);
            });
        }

        /// <summary>
        /// The id is a nullable long, so an empty value binds as null and is passed on rather than
        /// failing in binding.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DeleteAssetLocation(long? id)
        {
            return HandleException(() =>
            {
                return _assetService.DeleteAssetLocation(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAssetFiles(AssetFilesEntity assetFile)
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetFiles(assetFile);
            });
        }

        /// <summary>
        /// The body is a JSON array of [0] asset code and [1] file name. A null entry becomes an
        /// empty string, so a body of ["A1", null] gives assetCode "A1" and fileName "". A list
        /// shorter than two entries makes the ArrayList indexer throw ArgumentOutOfRangeException
        /// before HandleException is called.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteAssetFile(ArrayList paramList)
        {
            string assetCode = paramList[0] != null ? paramList[0].ToString() : string.Empty;
            string fileName = paramList[1] != null ? paramList[1].ToString() : string.Empty;
            return HandleException(() =>
            {
                return _assetService.DeleteAssetFile(assetCode, fileName);
            });
        }

        [HttpPost]
        public HttpResponseMessage AssetFileSave(AssetFilesEntity assetFile)
        {
            return HandleException(() =>
            {
                return _assetService.AssetFileSave(assetFile);
            });
        }

        /// <summary>
        /// Uses the same two-entry layout and null-to-empty rule as DeleteAssetFile.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AssetFileSelect(ArrayList paramList)
        {
            string assetCode = paramList[0] != null ? paramList[0].ToString() : string.Empty;
            string fileName = paramList[1] != null ? paramList[1].ToString() : string.Empty;
            return HandleException(() =>
            {
                return _assetService.AssetFileSelect(assetCode, fileName);
            });
        }

        /// <summary>
        /// Explicit POST, so the sub-asset filter entity is read from the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetSubAssets(SubAssetEntity subAsset)
        {
            return HandleException(() =>
            {
                return _assetService.GetSubAssets(subAsset);
            });
        }

        /// <summary>
        /// Takes the same SubAssetEntity type that GetSubAssets uses for lookup.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveSubAsset(SubAssetEntity subAssetEntity)
        {
            return HandleException(() =>
            {
                return _assetService.SaveSubAsset(subAssetEntity);
            });
        }

        /// <summary>
        /// Repair and usage lookups each take their own entity type as the filter; rows are removed
        /// with DeleteAssetRepairItem and DeleteAssetUsageItem.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAssetsRepairData(AssetRepairEntity assetRepair)
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetsRepairData(assetRepair);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAssetsUsageData(AssetUsageEntity assetUsage)
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetsUsageData(assetUsage);
            });
        }

        [HttpDelete]
        public HttpResponseMessage DeleteAssetRepairItem(long id)
        {
            return HandleException(() =>
            {
                return _assetService.DeleteAssetRepairItem(id);
            });
        }

        [HttpDelete]
        public HttpResponseMessage DeleteAssetUsageItem(long id)
        {
            return HandleException(() =>
            {
                return _assetService.DeleteAssetUsageItem(id);
            });
        }

        /// <summary>
        /// Saves a usage entry from the body entity, mirroring AssetRepairSave for repairs.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AssetUsageSave(AssetUsageEntity assetUsage)
        {
            return HandleException(() =>
            {
                return _assetService.AssetUsageSave(assetUsage);
            });
        }

        [HttpPost]
        public HttpResponseMessage AssetRepairSave(AssetRepairEntity assetRepair)
        {
            return HandleException(() =>
            {
                return _assetService.AssetRepairSave(assetRepair);
            });
        }

        /// <summary>
        /// This version takes a filter entity and calls AssetService.
        /// ExpenseTypeController.GetExpenseTypes takes no input and uses ExpenseTypeService.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetExpenseTypes(ExpenseTypeEntity expenseType)
        {
            return HandleException(() =>
            {
                return _assetService.GetExpenseTypes(expenseType);
            });
        }

        /// <summary>
        /// Explicit POST, so the asset entity used to choose sub-assets for the picker comes from
        /// the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetSubAssetsForPicker(AssetEntity assetEntity)
        {
            return HandleException(() =>
            {
                return _assetService.GetSubAssetsForPicker(assetEntity);
            });
        }

        /// <summary>
        /// The body is [0] asset code and [1] sub-asset code. Both must be non-null, because
        /// ToString is called on them directly, before HandleException is entered.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteSubAsset(ArrayList paramList)
        {
            string assetCode = paramList[0].ToString();
            string subAssetCode = paramList[1].ToString();
            return HandleException(() =>
            {
                return _assetService.DeleteSubAsset(assetCode,subAssetCode);
            });
        }

        /// <summary>
        /// The body is [0] asset code, [1] transfer date and [2] location id. Entries 1 and 2 may
        /// be null. Otherwise entry 1 must already be a boxed DateTime, because a cast from object
        /// unboxes only the exact type; entry 2 is converted from the posted number.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLocationCount(ArrayList paramList)
        {
            // As in DeleteSubAsset, these conversions run before HandleException. For example,
            // ["A1", null, 7] gives assetCode "A1", transferDate null and locationId 7.
            string assetCode = paramList[0].ToString();
            DateTime? transferDate = paramList[1] != null ? (DateTime?)paramList[1] : null;
            long? locationId = paramList[2] != null ? (long?)Convert.ToInt64(paramList[2]) : null;
            return HandleException(() =>
            {
                return _assetService.GetLocationCount(assetCode,transferDate,locationId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDepreciatableAssets()
        {
            return HandleException(() =>
            { 
             return _assetService.GetDepreciatableAssets();
            });
        }

        /// <summary>
        /// Takes the same DepreciationHistoryEntity type as InsertDepreciationHistoryTracking, but
        /// calls a different service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DepreciationDataSave(DepreciationHistoryEntity history)
        {
            return HandleException(() =>
            { 
                return _assetService.DepreciationDataSave(history);
            });
        }

        /// <summary>
        /// The body is a JSON array of update entities, and the whole sequence goes to the service
        /// in one call.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateAssetList(IEnumerable<AssetUpdateSetCustomEntity> updateAssetList)
        {
            return HandleException(() =>
            {
                return _assetService.UpdateAssetList(updateAssetList);
            });
        }

        /// <summary>
        /// Only entry [0] is read and extra entries are ignored. A missing or null first entry
        /// throws before HandleException is called.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetFirstDepreciationDate(ArrayList paramList)
        {
            string assetCode = paramList[0].ToString();
            return HandleException(() =>
            {
                return _assetService.GetFirstDepreciationDate(assetCode);
            });
        }

        /// <summary>
        /// The nullable date binds from the query string or the route, and an empty value gives
        /// null. GetDepreciationListReportDataHistory binds its date the same way.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDepreciationListReportAssets(DateTime? id)
        {
            return HandleException(() =>
            {
                return _assetService.GetDepreciationListReportAssets(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDepreciationListReportDataHistory(DateTime? id)
        {
            return HandleException(() =>
            {
                return _assetService.GetDepreciationListReportDataHistory(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDepreciationListReportDataCoOptsN()
        {
            return HandleException(() =>
            {
                return _assetService.GetDepreciationListReportDataCoOptsN();
            });
        }

        /// <summary>
        /// There is no verb attribute, so Web API picks GET from the Get prefix of the method name.
        /// </summary>
        public HttpResponseMessage GetAssetOptFields()
        {
            return HandleException(() =>
            {
                return _assetService.GetAssetOptFields(); 
                
            });
        }
    }
}
