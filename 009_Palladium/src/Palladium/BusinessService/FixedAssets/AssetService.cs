/*
 * Wraps the fixed-asset stored procedures in one service: asset master records, images, files,
 * locations, sub-assets, repairs, usage, depreciation history and option settings. Nearly every
 * method follows the same sequence on the inherited _dBContext. It sets ProcedureName, calls
 * CreateParameters, adds named parameters (usually turning a null value into DBNull.Value), then
 * runs GetExecuteSqlCommand() through ExecWithStoreProcedure<T> to read rows or
 * ExecuteWithStoreProcedure to write, and usually calls Save. Because the procedure name and
 * parameter list live on that shared context, these steps must run in this order and calls on one
 * instance must not interleave. Writes run inside a TransactionScope that is completed only after
 * Save, and most of them report success with the string "Done".
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.FixedAssets
{
    /// <summary>
    ///  Assets
    /// </summary>
    public class AssetService : BaseService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssetService" /> class.
        /// </summary>
        public AssetService() : base(false)
        {
        }


        /// <summary>
        /// Gets the assets list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AssetEntity> GetAssetsList()
        {
            // Lists the rows from GetAllAssets, which takes no parameters, so the command is
            // executed without passing Parameters; ToList reads every row before Save is called.
            try
            {
                // Setting ProcedureName first matters, because GetExecuteSqlCommand builds the
                // command from it; the same order is repeated in each method below.
                _dBContext.ProcedureName = "GetAllAssets";
                _dBContext.CreateParameters();
                var result = _dBContext.ExecWithStoreProcedure<AssetEntity>(_dBContext.GetExecuteSqlCommand()).ToList();

                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                // The public methods all end this way: the caught exception is thrown again, so
                // callers receive the same exception object the context raised.
                throw exception;
            }
        }

        /// <summary>
        /// Returns the number of assets that match the status, the active flag and the disposal
        /// filter, taken as the first value of the single-column result; when no rows come back,
        /// FirstOrDefault yields 0. Unlike the list methods, it opens no TransactionScope and does
        /// not call Save.
        /// </summary>
        public int GetGetAssetsDataCount(string status, bool? isActive = null, int assetDisposalFilterValue = 0)
        {
            try
            {
                _dBContext.ProcedureName = "GetGetAssetsDataCount";
                _dBContext.CreateParameters();
                // isActive is sent under the parameter name InActive; an unset nullable bool boxes
                // to null, so the coalesce sends DBNull.Value instead.
                _dBContext.AddParameters("InActive", isActive ?? (object)DBNull.Value);
                _dBContext.AddParameters("Status", status ?? (object)DBNull.Value);
                // The disposal filter defaults to 0 when the caller omits it, so the procedure
                // receives a number for it.
                _dBContext.AddParameters("AssetDisposalFilterValue", (object)assetDisposalFilterValue ?? DBNull.Value);


                // Each returned row is mapped to an int and only the first is kept, so if the
                // procedure returns several rows, only the first counts.
                var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Gets the assets pagination list.
        /// </summary>
        /// <param name="inActive">if set to <c>true</c> [in active].</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="assetDisposalStatusValue">The asset disposal status value.</param>
        /// <returns></returns>
        public IEnumerable<AssetEntity> GetAssetsPaginationList(bool? inActive, int pageNumber, int pageSize, string assetDisposalStatusValue)
        {
            try
            {
                // The using declaration keeps the scope open until the method returns; if anything
                // throws before Complete, disposing the uncompleted scope rolls the transaction
                // back.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "GetAssetsPaginationList";
                _dBContext.CreateParameters();
                // Page number and size go to the procedure as given and are not checked here; for
                // example, page 3 with size 25 is sent as exactly 3 and 25, and the procedure does
                // the paging.
                _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                _dBContext.AddParameters("InActive", inActive ?? (object)DBNull.Value);
                // A null disposal status is sent as SQL NULL rather than as an empty string.
                _dBContext.AddParameters("AssetDisposalStatusValue", assetDisposalStatusValue ?? (object)DBNull.Value);


                // ToList makes the procedure run and its rows be read while the scope is still
                // open, before Save and Complete.
                var result = _dBContext.ExecWithStoreProcedure<AssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                scope.Complete();

                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the assets list data.
        /// </summary>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="searchText">The search text.</param>
        /// <returns></returns>
        public IEnumerable<AssetEntity> GetAssetsListData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // Same shape as the paging query above, but filtered by free-text search instead
                // of disposal status, and it reads inside a scope that is completed after Save.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "GetAssetsListData";
                _dBContext.CreateParameters();
                // isActive is a non-nullable bool here, so InActive always carries true or false.
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                // A null searchText is sent as SQL NULL under the parameter name Search.
                _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<AssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                scope.Complete();

                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the assets list data count.
        /// </summary>
        /// <param name="isActive">if set to <c>true</c> [is active].</param>
        /// <param name="SearchText">The search text.</param>
        /// <returns></returns>
        public int GetAssetsListDataCount(bool isActive, string SearchText)
        {
            try
            {

                // Takes the same InActive and Search inputs as GetAssetsListData and returns the
                // first integer the procedure yields, or 0 when it returns no rows; like the other
                // count, it uses no scope and no Save.
                _dBContext.ProcedureName = "GetAssetsListDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the history search items.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DepreciationHistoryEntity> GetHistorySearchItems()
        {
            try
            {
                // Fetches depreciation history rows from a procedure that takes no parameters, so
                // the command is executed without a parameter array.
                _dBContext.ProcedureName = "NonDisposedAssetsDepreciationHistory_Search";
                _dBContext.CreateParameters();

                var result = _dBContext.ExecWithStoreProcedure<DepreciationHistoryEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();

                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Deprecs the items to insert.
        /// </summary>
        /// <param name="depreciationHistory">The depreciation history.</param>
        /// <returns></returns>
        public IEnumerable<DepreciationHistoryEntity> GetHistorySearchItemsToInsert(DepreciationHistoryEntity depreciationHistory)
        {
            try
            {
                // Builds a search in which each criterion is either a real value or SQL NULL, and
                // the rule depends on the type. For example, lngID 0, strAssetCode "A1", no date
                // and only decOtherValue2 = 12.5 send lngID NULL, strAssetCode A1,
                // dteDepreciationDate NULL, decOtherValue2 12.5, and NULL for the other four
                // decimals.
                _dBContext.ProcedureName = "prDepreciationHistory_Search";
                _dBContext.CreateParameters();


                // An ID of zero or below counts as no ID, so it is sent as NULL.
                if (depreciationHistory.lngID <= 0)
                {
                    _dBContext.AddParameters("lngID", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("lngID", depreciationHistory.lngID);
                }
                // A null asset code becomes SQL NULL; an empty string is not null and is sent as
                // given.
                if (depreciationHistory.strAssetCode != null)
                {
                    _dBContext.AddParameters("strAssetCode", depreciationHistory.strAssetCode);
                }
                else
                {
                    _dBContext.AddParameters("strAssetCode", DBNull.Value);
                }
                // A null date becomes SQL NULL; any date that is set is passed as given.
                if (depreciationHistory.dteDepreciationDate != null)
                {
                    _dBContext.AddParameters("dteDepreciationDate", depreciationHistory.dteDepreciationDate);
                }
                else
                {
                    _dBContext.AddParameters("dteDepreciationDate", DBNull.Value);
                }
                // A value of exactly 0 becomes NULL, so 0 can never be passed as a criterion here;
                // values 2 to 5 follow the same rule.
                if (depreciationHistory.decOtherValue1 != 0)
                {
                    _dBContext.AddParameters("decOtherValue1", depreciationHistory.decOtherValue1);
                }
                else
                {
                    _dBContext.AddParameters("decOtherValue1", DBNull.Value);
                }
                if (depreciationHistory.decOtherValue2 != 0)
                {
                    _dBContext.AddParameters("decOtherValue2", depreciationHistory.decOtherValue2);
                }
                else
                {
                    _dBContext.AddParameters("decOtherValue2", DBNull.Value);
                }
                if (depreciationHistory.decOtherValue3 != 0)
                {
                    _dBContext.AddParameters("decOtherValue3", depreciationHistory.decOtherValue3);
                }
                else
                {
                    _dBContext.AddParameters("decOtherValue3", DBNull.Value);
                }
                if (depreciationHistory.decOtherValue4 != 0)
                {
                    _dBContext.AddParameters("decOtherValue4", depreciationHistory.decOtherValue4);
                }
                else
                {
                    _dBContext.AddParameters("decOtherValue4", DBNull.Value);
                }
                if (depreciationHistory.decOtherValue5 != 0)
                {
                    _dBContext.AddParameters("decOtherValue5", depreciationHistory.decOtherValue5);
                }
                else
                {
                    _dBContext.AddParameters("decOtherValue5", DBNull.Value);
                }

                // Unlike most reads in this class, the result is returned without ToList, in
                // whatever form ExecWithStoreProcedure produced it.
                var result = _dBContext.ExecWithStoreProcedure<DepreciationHistoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();


                return result;
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Inserts the depreciation history tracking.
        /// </summary>
        /// <param name="history">The depreciation history.</param>
        /// <returns></returns>
        public string InsertDepreciationHistoryTracking(DepreciationHistoryEntity history)
        {
            try
            {
                // Writes a tracking row for a history entry: the entry's five values go in as the
                // old values, every new value is 0, and intType is DepHistTrack.Deleted. For
                // example, values 100, 0, 0, 0, 0 are logged as old 100 and new 0 for value 1, and
                // as 0 to 0 for the other four.
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "DepreciationHistoryInsert";
                _dBContext.CreateParameters();
                // The edit time comes from DateTime.Now, the local clock of the machine running
                // this code, not from the database.
                _dBContext.AddParameters("dteEditedDateTime", DateTime.Now);
                _dBContext.AddParameters("strUserName", history.UserName);
                // Code, user name and date are passed as the entity holds them, with no mapping
                // from null to DBNull.
                _dBContext.AddParameters("strAssetCode", history.strAssetCode);
                _dBContext.AddParameters("dteDepreciationDate", history.dteDepreciationDate);
                _dBContext.AddParameters("decOtherValue1_OldValue", history.decOtherValue1);
                // Each new value is the literal 0, whatever the entity holds.
                _dBContext.AddParameters("decOtherValue1_NewValue", 0);
                _dBContext.AddParameters("decOtherValue2_OldValue", history.decOtherValue2);
                _dBContext.AddParameters("decOtherValue2_NewValue", 0);
                _dBContext.AddParameters("decOtherValue3_OldValue", history.decOtherValue3);
                _dBContext.AddParameters("decOtherValue3_NewValue", 0);
                _dBContext.AddParameters("decOtherValue4_OldValue", history.decOtherValue4);
                _dBContext.AddParameters("decOtherValue4_NewValue", 0);
                _dBContext.AddParameters("decOtherValue5_OldValue", history.decOtherValue5);
                _dBContext.AddParameters("decOtherValue5_NewValue", 0);
                _dBContext.AddParameters("intType", AssetEnums.DepHistTrack.Deleted);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Deletes the depreciation histoy.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public string DeleteDepreciationHistoy(long id)
        {
            try
            {
                // Removes one depreciation history row by ID inside its own transaction. No
                // tracking row is written here; InsertDepreciationHistoryTracking is a separate
                // call, so a caller that wants both must make both.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prDepreciationHistory_Delete";
                _dBContext.CreateParameters();
                // The long ID is passed as given; it is not checked for being above zero here.
                _dBContext.AddParameters("lngID", id);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();


                return "Done";
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Deletes the asset.
        /// </summary>
        /// <param name="assetCode">The asset code.</param>
        /// <returns></returns>
        public string DeleteAsset(string assetCode)
        {
            try
            {


                // Deletes the asset by code in one transaction. Images and files have their own
                // delete methods in this class; whether the procedure also clears related rows is
                // decided in the database.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssets_Delete";
                _dBContext.CreateParameters();
                // assetCode is passed as given, without the null-to-DBNull mapping that the read
                // methods use.
                _dBContext.AddParameters("strAssetCode", assetCode);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";


            }

            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Deletes the asset images.
        /// </summary>
        /// <param name="assetCode">The asset code.</param>
        /// <returns></returns>
        public string DeleteAssetImages(string assetCode)
        {
            try
            {

                // Removes all images for an asset code in a single procedure call, not one image
                // at a time.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "DeleteAssetImages";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetCode);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Assets the save.
        /// </summary>
        /// <param name="asset">The asset.</param>
        /// <returns></returns>
        public string AssetSave(AssetEntity asset)
        {
            try
            {

                // Sends every asset field to prAssets_Save in a single call. When a value is
                // missing, the fallback depends on the field: an empty string, SQL NULL, false or
                // 0. These fallbacks must be kept as they are when parameters are added or moved,
                // because the procedure receives different values for each.
                using var scope = new TransactionScope();

                // Whether a save inserts or updates is decided inside the procedure; this method
                // always makes the same call.
                _dBContext.ProcedureName = "prAssets_Save";
                _dBContext.CreateParameters();

                // SaveMethod
                #region Save Asset Master data

                _dBContext.AddParameters("strAssetCode", asset.AssetCode ?? "");
                // Description and type code fall back to an empty string, like the asset code
                // above, so these three always reach the procedure as strings.
                _dBContext.AddParameters("strAssetDesc", asset.AssetDesc ?? "");
                _dBContext.AddParameters("strAssetTypeCode", asset.AssetTypeCode ?? "");
                // Centre, project, quantity, depreciation start, serial and tag numbers and the
                // three disposal fields are sent as SQL NULL when missing.
                _dBContext.AddParameters("uidCenterID", asset.CenterID ?? (object)DBNull.Value);
                _dBContext.AddParameters("strProjNumber", asset.ProjNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("decQuantity", asset.Quantity ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteDepreciateFrom", asset.DepreciateFrom ?? (object)DBNull.Value);
                _dBContext.AddParameters("strSerialNumber", asset.SerialNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("strTagNumber", asset.TagNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteDisposalDate", asset.DisposalDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDisposalCode", asset.DisposalCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("decDisposalAmount", asset.DisposalAmount ?? (object)DBNull.Value);
                _dBContext.AddParameters("strVendNumber", asset.VendNumber ?? "");
                // From the vendor number to the depreciable value, a missing value becomes an
                // empty string, even for dates and numbers; the cast to object lets an empty
                // nullable value box to null and reach the ?? fallback.
                _dBContext.AddParameters("dtePurchaseDate", (object)asset.PurchaseDate ?? "");
                _dBContext.AddParameters("strFinanceMethod", asset.FinanceMethod ?? "");
                _dBContext.AddParameters("decIntRate", (object)asset.IntRate ?? "");
                _dBContext.AddParameters("intPeriod", (object)asset.Period ?? "");
                _dBContext.AddParameters("strAccNumber", asset.AccNumber ?? "");
                _dBContext.AddParameters("strCapexOrder", asset.CapexOrder ?? "");
                _dBContext.AddParameters("decPurchasePrice", (object)asset.PurchasePrice ?? "");
                _dBContext.AddParameters("decResidualValue", (object)asset.ResidualValue ?? "");
                _dBContext.AddParameters("decInsuredValue", (object)asset.InsuredValue ?? "");
                _dBContext.AddParameters("decSalvageValue", (object)asset.SalvageValue ?? "");
                _dBContext.AddParameters("decReplacementValue", (object)asset.ReplacementValue ?? "");
                _dBContext.AddParameters("decDepreciableValue", (object)asset.DepreciableValue ?? "");
                // Revaluation value, last depreciation date and remaining value go back to the SQL
                // NULL fallback.
                _dBContext.AddParameters("decRevaluationValue", asset.RevaluationValue ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteLastDeprecationDate", asset.LastDeprecationDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("decRemainingValue", asset.RemainingValue ?? (object)DBNull.Value);

                // The twelve numbered text fields and the notes fall back to an empty string.
                _dBContext.AddParameters("strField1", asset.Field1 ?? "");
                _dBContext.AddParameters("strField2", asset.Field2 ?? "");
                _dBContext.AddParameters("strField3", asset.Field3 ?? "");
                _dBContext.AddParameters("strField4", asset.Field4 ?? "");
                _dBContext.AddParameters("strField5", asset.Field5 ?? "");
                _dBContext.AddParameters("strField6", asset.Field6 ?? "");
                _dBContext.AddParameters("strField7", asset.Field7 ?? "");
                _dBContext.AddParameters("strField8", asset.Field8 ?? "");
                _dBContext.AddParameters("strField9", asset.Field9 ?? "");
                _dBContext.AddParameters("strField10", asset.Field10 ?? "");
                _dBContext.AddParameters("strField11", asset.Field11 ?? "");
                _dBContext.AddParameters("strField12", asset.Field12 ?? "");
                _dBContext.AddParameters("strNotes", asset.Notes ?? "");
                // The two flags default to false instead of NULL, so an asset saved without them
                // has both flags stored as false.
                _dBContext.AddParameters("bitInactive", asset.Inactive ?? (object)false);
                _dBContext.AddParameters("bitIsSubAsset", asset.IsSubAsset ?? (object)false);
                // Journal ID, the revaluation-active flag and profit or loss on sale are left as
                // SQL NULL when missing; unlike the two flags above, the flag gets no false
                // default.
                _dBContext.AddParameters("lngJourID", asset.JourID ?? (object)DBNull.Value);
                _dBContext.AddParameters("bitIsRevaluationValueActive", asset.IsRevaluationValueActive ?? (object)DBNull.Value);
                _dBContext.AddParameters("decProfitOrLossOnSale", asset.ProfitOrLossOnSale ?? (object)DBNull.Value);
                // The five opening accumulated depreciation amounts default to 0 rather than NULL.
                _dBContext.AddParameters("decOpeningAccumulatedDepreciation1", asset.OpeningAccumulatedDepreciation1 ?? (object)0);
                _dBContext.AddParameters("decOpeningAccumulatedDepreciation2", asset.OpeningAccumulatedDepreciation2 ?? (object)0);
                _dBContext.AddParameters("decOpeningAccumulatedDepreciation3", asset.OpeningAccumulatedDepreciation3 ?? (object)0);
                _dBContext.AddParameters("decOpeningAccumulatedDepreciation4", asset.OpeningAccumulatedDepreciation4 ?? (object)0);
                _dBContext.AddParameters("decOpeningAccumulatedDepreciation5", asset.OpeningAccumulatedDepreciation5 ?? (object)0);
                // Bar code, vendor invoice number and the five depreciation codes use the SQL NULL
                // fallback.
                _dBContext.AddParameters("strBarCode", asset.BarCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strVendorInvoiceNumber", asset.VendorInvoiceNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode1", asset.DepreciationCode1 ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode2", asset.DepreciationCode2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode3", asset.DepreciationCode3 ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode4", asset.DepreciationCode4 ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode5", asset.DepreciationCode5 ?? (object)DBNull.Value);
                // The whole master record is saved in one call; Save and Complete follow only if
                // it returns without throwing.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                #endregion
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Assets the image save.
        /// </summary>
        /// <param name="assetImgs">The asset images.</param>
        /// <returns></returns>
        public string AssetImgSave(List<AssetImgEntity> assetImgs)
        {
            try
            {


                // Saves each image in turn under one TransactionScope, so Complete runs only after
                // the last image. If the third of five images fails, the scope is disposed
                // uncompleted and the writes enlisted in it roll back. An empty list makes no
                // calls and still returns Done.
                using var scope = new TransactionScope();

                foreach (var asset in assetImgs)
                {
                    // The procedure name and parameter set are rebuilt on every pass, so each call
                    // is built from this image's values.
                    _dBContext.ProcedureName = "prAssetImg_Save";
                    _dBContext.CreateParameters();


                    // Image_ID is always NULL here, for every image in the list.
                    _dBContext.AddParameters("Image_ID", DBNull.Value);
                    // A null asset code or image content is sent as SQL NULL.
                    _dBContext.AddParameters("strAssetCode", asset.AssetCode ?? (object)DBNull.Value);
                    _dBContext.AddParameters("imgData", asset.imgData ?? (object)DBNull.Value);
                    // DefaultImage is passed as the caller set it; this loop does not check how
                    // many images in the list are marked as default.
                    _dBContext.AddParameters("bitDefaultImage", (object)asset.DefaultImage ?? DBNull.Value);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                    // Save runs after every image, but the scope is completed only once, after the
                    // loop.
                    _dBContext.Save();
                }

                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Assets the select.
        /// </summary>
        /// <param name="assetCode">The asset code.</param>
        /// <returns></returns>
        public AssetEntity AssetSelect(string assetCode)
        {
            try
            {
                // Returns the first row for the asset code, or null when the procedure returns
                // none; a null code is sent as SQL NULL.
                _dBContext.ProcedureName = "prAssets_Select";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetCode ?? (object)DBNull.Value);


                // ToList reads every matching row, and all but the first are discarded below.
                var result = _dBContext.ExecWithStoreProcedure<AssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();

                return result.FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Assets the images search.
        /// </summary>
        /// <param name="assetImageSearch">The asset image search.</param>
        /// <returns></returns>
        public IEnumerable<AssetImgEntity> AssetImagesSearch(AssetImgEntity assetImageSearch)
        {
            try
            {

                // Filters images by ID, asset code and default flag; any that the caller leaves
                // unset is sent as SQL NULL.
                _dBContext.ProcedureName = "prAssetImg_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Image_ID", (object)assetImageSearch.Image_ID ?? DBNull.Value);
                _dBContext.AddParameters("strAssetCode", assetImageSearch.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("bitDefaultImage", (object)assetImageSearch.DefaultImage ?? DBNull.Value);


                // Rows come back as the tblAssetImg model and are copied field by field into
                // AssetImgEntity, renaming strAssetCode to AssetCode and bitDefaultImage to
                // DefaultImage.
                var result = _dBContext.ExecWithStoreProcedure<Palladium.Model.tblAssetImg>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                // The rows are already in a list, but Select is deferred, so new AssetImgEntity
                // objects are built each time the caller enumerates the returned sequence, after
                // Save has run.
                IEnumerable<AssetImgEntity> model = result.Select(item =>
                  new AssetImgEntity
                  {
                      Image_ID = item.Image_ID,
                      AssetCode = item.strAssetCode,
                      imgData = item.imgData,
                      DefaultImage = item.bitDefaultImage,

                  });
                _dBContext.Save();

                return model;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Vendorses the select.
        /// </summary>
        /// <param name="vendNumber">The vendor number.</param>
        /// <returns></returns>
        public VendorEntity VendorsSelect(string vendNumber)
        {
            try
            {

                // Looks up a vendor and returns the first match, or null; it only reads but still
                // runs inside a scope that is completed after Save.
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "GetVendor";
                _dBContext.CreateParameters();
                // vendNumber is sent under the parameter name strVendName; a null value becomes
                // SQL NULL.
                _dBContext.AddParameters("strVendName", vendNumber ?? (object)DBNull.Value);


                var result = _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                scope.Complete();

                return result.FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the cost center.
        /// </summary>
        /// <param name="centerID">The center identifier.</param>
        /// <returns></returns>
        public string GetCostCenter(Guid? centerID)
        {
            try
            {
                // Returns the first string the procedure yields for the centre ID, or null when
                // there is none.
                _dBContext.ProcedureName = "GetCostCenter";
                _dBContext.CreateParameters();
                // A null centre ID is sent as SQL NULL under the name SQCenterID.
                _dBContext.AddParameters("SQCenterID", centerID ?? (object)DBNull.Value);

                // FirstOrDefault is applied directly, without ToList, so only the first value is
                // taken.
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();

                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Assets the type select.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public AssetTypeEntity AssetTypeSelect(string code)
        {
            try
            {
                // Fetches one asset type by code; only the first row is kept, so if several rows
                // share a code, the first one the procedure returns wins.
                _dBContext.ProcedureName = "AssetTypesSelect";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strCode", code ?? (object)DBNull.Value);


                var result = _dBContext.ExecWithStoreProcedure<AssetTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();

                return result.FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Selects the asset images.
        /// </summary>
        /// <param name="assetCode">The asset code.</param>
        /// <returns></returns>
        public IEnumerable<AssetImgEntity> SelectAssetImages(string assetCode)
        {
            try
            {
                // Lists every image for one asset code and copies it into AssetImgEntity the same
                // way as AssetImagesSearch, with the same deferred Select.
                _dBContext.ProcedureName = "GetAssetImages";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetCode ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<Palladium.Model.tblAssetImg>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                var model = result.Select(item => new AssetImgEntity
                {
                    Image_ID = item.Image_ID,
                    AssetCode = item.strAssetCode,
                    imgData = item.imgData,
                    DefaultImage = item.bitDefaultImage
                });

                _dBContext.Save();

                return model;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Inserts the depreciation history tracking.
        /// </summary>
        /// <param name="depreciationHistoryTrackingEntity">The depreciation history tracking entity.</param>
        /// <returns></returns>
        public string InsertDepreciationHistoryTrackingOldNew(DepreciationHistoryTrackingEntity depreciationHistoryTrackingEntity)
        {
            try
            {
                // Uses the same DepreciationHistoryInsert procedure as
                // InsertDepreciationHistoryTracking, but takes both old and new values and the
                // type from the caller instead of fixing new values at 0 and the type at Deleted.
                // For example, a change of value 1 from 100 to 80 is sent as old 100 and new 80,
                // with whatever Type the entity holds.
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "DepreciationHistoryInsert";
                _dBContext.CreateParameters();
                // The timestamp again comes from DateTime.Now on this machine, not from the
                // caller.
                _dBContext.AddParameters("dteEditedDateTime", DateTime.Now);
                _dBContext.AddParameters("strUserName", depreciationHistoryTrackingEntity.UserName);
                // No field in this method is mapped from null to DBNull; every value goes to
                // AddParameters exactly as the entity holds it.
                _dBContext.AddParameters("strAssetCode", depreciationHistoryTrackingEntity.AssetCode);
                _dBContext.AddParameters("dteDepreciationDate", depreciationHistoryTrackingEntity.DepreciationDate);
                _dBContext.AddParameters("decOtherValue1_OldValue", depreciationHistoryTrackingEntity.OtherValue1_OldValue);
                _dBContext.AddParameters("decOtherValue1_NewValue", depreciationHistoryTrackingEntity.OtherValue1_NewValue);
                _dBContext.AddParameters("decOtherValue2_OldValue", depreciationHistoryTrackingEntity.OtherValue2_OldValue);
                _dBContext.AddParameters("decOtherValue2_NewValue", depreciationHistoryTrackingEntity.OtherValue2_NewValue);
                _dBContext.AddParameters("decOtherValue3_OldValue", depreciationHistoryTrackingEntity.OtherValue3_OldValue);
                _dBContext.AddParameters("decOtherValue3_NewValue", depreciationHistoryTrackingEntity.OtherValue3_NewValue);
                _dBContext.AddParameters("decOtherValue4_OldValue", depreciationHistoryTrackingEntity.OtherValue4_OldValue);
                _dBContext.AddParameters("decOtherValue4_NewValue", depreciationHistoryTrackingEntity.OtherValue4_NewValue);
                _dBContext.AddParameters("decOtherValue5_OldValue", depreciationHistoryTrackingEntity.OtherValue5_OldValue);
                _dBContext.AddParameters("decOtherValue5_NewValue", depreciationHistoryTrackingEntity.OtherValue5_NewValue);
                // Type sets intType here, so the same procedure can log different kinds of change.
                _dBContext.AddParameters("intType", depreciationHistoryTrackingEntity.Type);


                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the depreciation methods.
        /// </summary>
        /// <param name="depreciationMethodEntity">The depreciation method entity.</param>
        /// <returns></returns>
        public IEnumerable<DepreciationMethodEntity> GetDepreciationMethods(DepreciationMethodEntity depreciationMethodEntity)
        {
            try
            {
                // Searches depreciation methods by any mix of code, description, calculation
                // method, percentage, years, initial percentage and flag; each field left unset is
                // sent as SQL NULL.
                _dBContext.ProcedureName = "GetDepreciationMethods";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strCode", depreciationMethodEntity.Code ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDescription", depreciationMethodEntity.Description ?? (object)DBNull.Value);
                _dBContext.AddParameters("intCalculationMethod", (object)depreciationMethodEntity.CalculationMethod ?? DBNull.Value);
                _dBContext.AddParameters("decPercentage", (object)depreciationMethodEntity.Percentage ?? DBNull.Value);
                _dBContext.AddParameters("intYears", (object)depreciationMethodEntity.Years ?? DBNull.Value);
                _dBContext.AddParameters("decIniPercentage", (object)depreciationMethodEntity.InitialPercentage ?? DBNull.Value);
                // The entity's Isactive property is passed under the name bitInactive, and the
                // value is not inverted here.
                _dBContext.AddParameters("bitInactive", (object)depreciationMethodEntity.Isactive ?? DBNull.Value);


                var result = _dBContext.ExecWithStoreProcedure<DepreciationMethodEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();


                return result;
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the asset locations.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        public IEnumerable<AssetLocationEntity> GetAssetLocations(AssetLocationEntity location)
        {
            try
            {
                // Filters location records by any of eleven fields; each unset field is sent as
                // SQL NULL.
                _dBContext.ProcedureName = "GetAssetLocations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", location.ID ?? (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", location.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteTransferDate", location.TransferDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("strBuilding", location.Building ?? (object)DBNull.Value);
                // The Floors property is passed under the singular name strFloor.
                _dBContext.AddParameters("strFloor", location.Floors ?? (object)DBNull.Value);
                _dBContext.AddParameters("strRoom", location.Room ?? (object)DBNull.Value);
                _dBContext.AddParameters("intDept", location.Dept ?? (object)DBNull.Value);
                _dBContext.AddParameters("strCustodian", location.Custodian ?? (object)DBNull.Value);
                _dBContext.AddParameters("strContactNo", location.ContactNo ?? (object)DBNull.Value);
                _dBContext.AddParameters("strEmail", location.Email ?? (object)DBNull.Value);
                _dBContext.AddParameters("lngBuildingID", location.BuildingID ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<AssetLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the asset location buildings.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BuildingLocationEntity> GetAssetLocationBuildings()
        {
            try
            {
                // Lists buildings with no filter, so the command runs without parameters.
                _dBContext.ProcedureName = "GetAssetLocationBuildings";
                _dBContext.CreateParameters();

                var result = _dBContext.ExecWithStoreProcedure<BuildingLocationEntity>(_dBContext.GetExecuteSqlCommand()).ToList();

                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the location count.
        /// </summary>
        /// <param name="assetCode">The asset code.</param>
        /// <param name="transferDate">The transfer date.</param>
        /// <param name="locationId">The location identifier.</param>
        /// <returns></returns>
        public string GetLocationCount(string assetCode, DateTime? transferDate, long? locationId)
        {
            try
            {
                // Returns the first integer from the procedure as text, for example "2", or "0"
                // when no row comes back, because FirstOrDefault on ints yields 0.
                _dBContext.ProcedureName = "GetLocationCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AssetCode", assetCode);
                // assetCode and transferDate are passed as given, without null mapping.
                _dBContext.AddParameters("TransferDate", transferDate);
                // The conditional yields a long? holding 0 when locationId is null, so this
                // parameter always carries a number, never NULL.
                _dBContext.AddParameters("LocationId", locationId != null ? locationId : 0);
                var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                _dBContext.Save();
                return result.ToString();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Saves the asset location.
        /// </summary>
        /// <param name="assetLocation">The asset location.</param>
        /// <returns></returns>
        public string SaveAssetLocation(AssetLocationEntity assetLocation)
        {
            try
            {
                // Saves one location record with the same eleven fields that GetAssetLocations
                // filters on, in its own transaction.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssetLocation_Save";
                _dBContext.CreateParameters();
                // A null ID is sent as SQL NULL; every other field below follows the same
                // null-to-NULL rule.
                _dBContext.AddParameters("lngID", assetLocation.ID != null ? assetLocation.ID : (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", assetLocation.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteTransferDate", assetLocation.TransferDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("strBuilding", assetLocation.Building ?? (object)DBNull.Value);
                _dBContext.AddParameters("strFloor", assetLocation.Floors ?? (object)DBNull.Value);
                _dBContext.AddParameters("strRoom", assetLocation.Room ?? (object)DBNull.Value);
                _dBContext.AddParameters("intDept", assetLocation.Dept ?? (object)DBNull.Value);
                _dBContext.AddParameters("strCustodian", assetLocation.Custodian ?? (object)DBNull.Value);
                _dBContext.AddParameters("strContactNo", assetLocation.ContactNo ?? (object)DBNull.Value);
                _dBContext.AddParameters("strEmail", assetLocation.Email ?? (object)DBNull.Value);
                _dBContext.AddParameters("lngBuildingID", assetLocation.BuildingID ?? (object)DBNull.Value);


                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                _dBContext.Save();
                scope.Complete();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Deletes one location by ID inside its own transaction; the nullable id goes to
        /// AddParameters as is, without the DBNull mapping that the save method uses.
        /// </summary>
        public string DeleteAssetLocation(long? id)
        {
            try
            {
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssetLocation_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", id);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the asset files.
        /// </summary>
        /// <param name="assetFile">The asset file.</param>
        /// <returns></returns>
        public IEnumerable<AssetFilesEntity> GetAssetFiles(AssetFilesEntity assetFile)
        {
            try
            {
                // Lists file records for an asset using seven metadata filters; the file content
                // is not one of them, and each unset filter is sent as SQL NULL.
                _dBContext.ProcedureName = "GetAssetFiles";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetFile.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strFileName", assetFile.FileName ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteModified", assetFile.Modified ?? (object)DBNull.Value);
                _dBContext.AddParameters("strType", assetFile.Type ?? (object)DBNull.Value);
                _dBContext.AddParameters("intSize", assetFile.Size ?? (object)DBNull.Value);
                _dBContext.AddParameters("strUserName", assetFile.UserName ?? (object)DBNull.Value);
                // Enc is sent as bitEnc; like the other filters, it is NULL when unset.
                _dBContext.AddParameters("bitEnc", assetFile.Enc ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<AssetFilesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Assets the file save.
        /// </summary>
        /// <param name="assetFile">The asset file.</param>
        /// <returns></returns>
        public string AssetFileSave(AssetFilesEntity assetFile)
        {
            try
            {
                using var scope = new TransactionScope();
                // Stores one file: the seven metadata fields also used by GetAssetFiles, plus the
                // Files content sent as imgFile; each missing value becomes SQL NULL.
                _dBContext.ProcedureName = "prAssetF_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetFile.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strFileName", assetFile.FileName ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteModified", assetFile.Modified ?? (object)DBNull.Value);
                _dBContext.AddParameters("strType", assetFile.Type ?? (object)DBNull.Value);
                _dBContext.AddParameters("intSize", assetFile.Size ?? (object)DBNull.Value);
                _dBContext.AddParameters("strUserName", assetFile.UserName ?? (object)DBNull.Value);
                _dBContext.AddParameters("bitEnc", assetFile.Enc ?? (object)DBNull.Value);
                // The file content is the only parameter here that GetAssetFiles does not send.
                _dBContext.AddParameters("imgFile", assetFile.Files ?? (object)DBNull.Value);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();
                return "Done";


            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Deletes the asset file.
        /// </summary>
        /// <param name="assetCode">The asset code.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public string DeleteAssetFile(string assetCode, string fileName)
        {
            try
            {
                using var scope = new TransactionScope();
                // Deletes the file identified by the asset code and file name together; both are
                // passed as given, without null mapping.
                _dBContext.ProcedureName = "prAssetF_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetCode);
                _dBContext.AddParameters("strFileName", fileName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Assets the file select.
        /// </summary>
        /// <param name="assetCode">The asset code.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public AssetFilesEntity AssetFileSelect(string assetCode, string fileName)
        {
            try
            {
                // Reads one file by the same code and name pair and returns the first row, or
                // null.
                _dBContext.ProcedureName = "GetAssetFile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strFileName", fileName ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<AssetFilesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                return result.FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Gets the sub assets.
        /// </summary>
        /// <param name="subAsset">The sub asset.</param>
        /// <returns></returns>
        public IEnumerable<SubAssetEntity> GetSubAssets(SubAssetEntity subAsset)
        {
            try
            {
                // Lists sub-asset links filtered by parent code, sub-asset code or both; either
                // one left null is sent as SQL NULL.
                _dBContext.ProcedureName = "GetSubAssets";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", subAsset.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strSubAssetCode", subAsset.SubAssetCode ?? (object)DBNull.Value);


                var result = _dBContext.ExecWithStoreProcedure<SubAssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();

                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Searches repair records; any of the nine criteria may be left unset.
        /// </summary>
        public IEnumerable<AssetRepairEntity> GetAssetsRepairData(AssetRepairEntity assetRepair)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssetRepairData";
                _dBContext.CreateParameters();
                // The ID counts only when it is above 0, so 0, a negative or an unset ID is sent
                // as SQL NULL; the eight other fields become NULL when null.
                _dBContext.AddParameters("lngID", assetRepair.ID > 0 ? assetRepair.ID : (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", assetRepair.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteRepairDate", assetRepair.RepairDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("strCostCode", assetRepair.CostCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strVendNumber", assetRepair.VendNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("strInvPDocID", assetRepair.InvPDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("decCost", assetRepair.Cost ?? (object)DBNull.Value);
                _dBContext.AddParameters("strAddInfo", assetRepair.AddInfo ?? (object)DBNull.Value);
                _dBContext.AddParameters("strPartNumber", assetRepair.PartNumber ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<AssetRepairEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Searches usage records with the same ID rule as the repair search.
        /// </summary>
        public IEnumerable<AssetUsageEntity> GetAssetsUsageData(AssetUsageEntity assetUsage)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssetUsageData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("lngID", assetUsage.ID > 0 ? assetUsage.ID : (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", assetUsage.AssetCode ?? (object)DBNull.Value);
                // Years and Months go out as intYear and intMonth, and FromField and ToField as
                // decFrom and decTo.
                _dBContext.AddParameters("intYear", assetUsage.Years ?? (object)DBNull.Value);
                _dBContext.AddParameters("intMonth", assetUsage.Months ?? (object)DBNull.Value);
                _dBContext.AddParameters("strUnit", assetUsage.Unit ?? (object)DBNull.Value);
                _dBContext.AddParameters("decFrom", assetUsage.FromField ?? (object)DBNull.Value);
                _dBContext.AddParameters("decTo", assetUsage.ToField ?? (object)DBNull.Value);
                _dBContext.AddParameters("decTotal", assetUsage.Total ?? (object)DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<AssetUsageEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Deletes one repair line by ID in its own transaction and returns Done once Save and
        /// Complete have run.
        /// </summary>
        public string DeleteAssetRepairItem(long id)
        {
            try
            {
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssetRepairs_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", id);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same steps as the repair delete, against the usage delete procedure.
        /// </summary>
        public string DeleteAssetUsageItem(long id)
        {
            try
            {
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssetUsage_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", id);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Saves a usage record with the same eight parameters as the usage search, in its own
        /// transaction.
        /// </summary>
        public string AssetUsageSave(AssetUsageEntity assetUsage)
        {
            try
            {
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssetUsage_Save";
                _dBContext.CreateParameters();
                // An ID of 0 or below goes out as SQL NULL, the same as an unset ID; for example,
                // ID 15 sends 15 and ID 0 sends NULL.
                _dBContext.AddParameters("lngID", assetUsage.ID > 0 ? assetUsage.ID : (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", assetUsage.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("intYear", assetUsage.Years ?? (object)DBNull.Value);
                _dBContext.AddParameters("intMonth", assetUsage.Months ?? (object)DBNull.Value);
                _dBContext.AddParameters("strUnit", assetUsage.Unit ?? (object)DBNull.Value);
                _dBContext.AddParameters("decFrom", assetUsage.FromField ?? (object)DBNull.Value);
                _dBContext.AddParameters("decTo", assetUsage.ToField ?? (object)DBNull.Value);
                // Total is passed as the entity holds it; this method does not derive it from From
                // and To.
                _dBContext.AddParameters("decTotal", assetUsage.Total ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Saves a repair line with the same fields as the repair search plus LineNo, under the
        /// same above-zero ID rule.
        /// </summary>
        public string AssetRepairSave(AssetRepairEntity assetRepair)
        {
            try
            {
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "prAssetRepairs_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", assetRepair.ID > 0 ? assetRepair.ID : (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", assetRepair.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteRepairDate", assetRepair.RepairDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("strCostCode", assetRepair.CostCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strVendNumber", assetRepair.VendNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("strInvPDocID", assetRepair.InvPDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("decCost", assetRepair.Cost ?? (object)DBNull.Value);
                // Unlike the searches, a null AddInfo is sent as an empty string; every other
                // missing field here becomes SQL NULL.
                _dBContext.AddParameters("strAddInfo", assetRepair.AddInfo ?? "");
                _dBContext.AddParameters("strPartNumber", assetRepair.PartNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("intLineNo", assetRepair.LineNo ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                _dBContext.Save();
                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public IEnumerable<AssetRepairEntity> AssetRepairSearch(AssetRepairEntity assetRepair)
        {
            try
            {
                // Searches repair lines with ten criteria, including LineNo, which
                // GetAssetsRepairData does not send. No Save or Complete is called, so the scope
                // is disposed uncompleted when the method returns, after ToList has read the rows.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssetRepairs_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", assetRepair.ID > 0 ? assetRepair.ID : (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", assetRepair.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteRepairDate", assetRepair.RepairDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("strCostCode", assetRepair.CostCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strVendNumber", assetRepair.VendNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("strInvPDocID", assetRepair.InvPDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("decCost", assetRepair.Cost ?? (object)DBNull.Value);
                _dBContext.AddParameters("strAddInfo", assetRepair.AddInfo ?? (object)DBNull.Value);
                _dBContext.AddParameters("strPartNumber", assetRepair.PartNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("intLineNo", assetRepair.LineNo ?? (object)DBNull.Value);


                var result = _dBContext.ExecWithStoreProcedure<AssetRepairEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public IEnumerable<ExpenseTypeEntity> GetExpenseTypes(ExpenseTypeEntity expenseType)
        {
            try
            {

                // Searches expense types; the ID follows the above-zero rule and the other fields
                // become SQL NULL when unset.
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "GetExpenseTypes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", expenseType.ID > 0 ? expenseType.ID : (object)DBNull.Value);
                _dBContext.AddParameters("strCode", expenseType.Code ?? (object)DBNull.Value);
                _dBContext.AddParameters("strDescription", expenseType.Description ?? (object)DBNull.Value);
                // UnitOfMeasure is sent as strUOM, and Isactive as bitInactive.
                _dBContext.AddParameters("strUOM", expenseType.UnitOfMeasure ?? (object)DBNull.Value);
                _dBContext.AddParameters("bitInactive", (object)expenseType.Isactive ?? DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<ExpenseTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
                scope.Complete();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public IEnumerable<AssetEntity> GetSubAssetsForPicker(AssetEntity assetEntity)
        {
            try
            {
                // Returns assets that match the two flags on the passed entity; only Inactive and
                // IsSubAsset are read from it.
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "GetSubAssetsForPicker";
                _dBContext.CreateParameters();
                // Either flag left null is sent as SQL NULL, not false as in AssetSave.
                _dBContext.AddParameters("bitInactive", assetEntity.Inactive ?? (object)DBNull.Value);
                _dBContext.AddParameters("bitIsSubAsset", assetEntity.IsSubAsset ?? (object)DBNull.Value);


                var result = _dBContext.ExecWithStoreProcedure<AssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                scope.Complete();

                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public string SaveSubAsset(SubAssetEntity subAssetEntity)
        {
            try
            {
                // Links a sub-asset to a parent and, unlike the other writes, reads a status
                // string back from the procedure. Save and Complete are called, and Done returned,
                // only when that text contains "Success". Any other text is returned to the
                // caller, and the uncompleted scope rolls back when it is disposed.
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "SaveSubAsset";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", subAssetEntity.AssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strSubAssetCode", subAssetEntity.SubAssetCode ?? (object)DBNull.Value);

                // Only the first returned string is read as the status.
                var status = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Contains is an ordinal, case-sensitive test, so "Link Success" passes but
                // "success" does not.
                if (status.Contains("Success"))
                {
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
                else
                {
                    return status;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public string DeleteSubAsset(string assetCode, string subAssetCode)
        {
            try
            {
                // Removes one parent-and-sub-asset link identified by both codes, which are passed
                // as given.
                using var scope = new TransactionScope();
                _dBContext.ProcedureName = "prAssetsSub_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAssetCode", assetCode);
                _dBContext.AddParameters("strSubAssetCode", subAssetCode);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        public IEnumerable<DepreciatableAssetEntity> GetDepreciatableAssets()
        {
            try
            {
                // Lists the assets returned by GetDepreciatableAssets; the procedure takes no
                // parameters.
                _dBContext.ProcedureName = "GetDepreciatableAssets";
                _dBContext.CreateParameters();
                var result = _dBContext.ExecWithStoreProcedure<DepreciatableAssetEntity>(_dBContext.GetExecuteSqlCommand()).ToList();

                _dBContext.Save();
                return result;
            }

            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Turns the update list into rows for a table-valued parameter with two columns, a
        /// DateTime and an NVarChar(20) asset code, in that order. As an iterator, it does nothing
        /// until the parameter is enumerated during execution. One SqlDataRecord is created and
        /// overwritten for each item, so each row must be read before the next is requested;
        /// copying the sequence with ToList would give references to a single record holding the
        /// last item.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>
   CreateSqlDataRecordsForAssetUpdate(IEnumerable<AssetUpdateSetCustomEntity> assetUpdateSetCustomEntity)
        {
            //create metadata object for tabletype
            var assetUpdate = new Microsoft.SqlServer.Server.SqlDataRecord(new Microsoft.SqlServer.Server.SqlMetaData("lastDeprecationDate", System.Data.SqlDbType.DateTime)
           , new Microsoft.SqlServer.Server.SqlMetaData("assetCode", System.Data.SqlDbType.NVarChar, 20));

            // ToList copies the input first, so the loop walks over a snapshot of the caller's
            // sequence.
            foreach (AssetUpdateSetCustomEntity dtRow in assetUpdateSetCustomEntity.ToList())
            {
                //set up tabletype schema
                assetUpdate.SetDateTime(0, dtRow.lastDepreciationDate);
                // Ordinal 1 is the assetCode column declared second in the metadata above;
                // ordinals must stay in step with that declaration and with the
                // AssetUpdateTableType table type.
                assetUpdate.SetSqlString(1, dtRow.assetCode);

                //mapping value for tabletype and yield to next record
                yield return
                    (assetUpdate);
            }
        }


        /// <summary>
        /// Updates the asset list.
        /// </summary>
        /// <param name="updateAssetList">The update asset list.</param>
        /// <returns></returns>
        public string UpdateAssetList(IEnumerable<AssetUpdateSetCustomEntity> updateAssetList)
        {
            try
            {
                // Sets the last depreciation date for a batch of assets. On SQL Server, the whole
                // batch goes in one call as a table-valued parameter; with any other provider, the
                // same procedure name is called once per asset with two scalar parameters. For
                // example, three assets make one call on SQL Server and three calls elsewhere, all
                // in one scope that is completed at the end.
                using var scope = new TransactionScope();

                // ProviderType chooses the path; the Structured parameter built below belongs to
                // the SQL Server client.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // The list is copied once, so the count check and the record builder see the
                    // same items even when the caller passes a lazy sequence.
                    var updateAssetListTemp = updateAssetList.ToList();
                    var assetUpdateSqlParameter = new System.Data.SqlClient.SqlParameter();

                    //tabletype structure naming
                    assetUpdateSqlParameter.ParameterName = "@assetUpdateTabletType";
                    //define sqltype
                    assetUpdateSqlParameter.SqlDbType = System.Data.SqlDbType.Structured;
                    if (updateAssetListTemp != null)
                    {
                        // ADO.NET does not accept an empty enumeration of SqlDataRecord as a
                        // table-valued parameter, so an empty list sends null instead of zero
                        // rows.
                        assetUpdateSqlParameter.Value = updateAssetListTemp.ToList().Count > 0
                                   //pass the value and invoke function to build sqldatarecord format
                                   ? CreateSqlDataRecordsForAssetUpdate(updateAssetListTemp)
                                   //if null pass null
                                   : null;
                        // TypeName must match the table type declared in the database, and
                        // ParameterName must match the placeholder in the command text passed
                        // below.
                        assetUpdateSqlParameter.TypeName = "AssetUpdateTableType";
                        // This overload receives command text and the single parameter directly,
                        // so ProcedureName and the shared parameter set are not used on this path.
                        _dBContext.ExecuteWithStoreProcedure(
                            "AssetUpdateWithTableType @assetUpdateTabletType",
                            assetUpdateSqlParameter);
                        _dBContext.Save();
                    }
                }
                else
                {
                    // The fallback sends one call per asset, rebuilding the parameters each time;
                    // a null date or code becomes SQL NULL.
                    foreach (var assetUpdate in updateAssetList.ToList())
                    {
                        _dBContext.ProcedureName = "AssetUpdateWithTableType";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("dteLastDeprecationDate", (object)assetUpdate.lastDepreciationDate ?? DBNull.Value);
                        _dBContext.AddParameters("strAssetCode", assetUpdate.assetCode ?? (object)DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                // Complete is reached only after every call above has returned, so a failure
                // partway through leaves the scope uncompleted and it rolls back.
                scope.Complete();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Savings the specified depreciation history.
        /// </summary>
        /// <param name="depreciationHistory">The depreciation history.</param>
        /// <returns></returns>
        public string DepreciationDataSave(DepreciationHistoryEntity depreciationHistory)
        {
            try
            {
                // Saves one depreciation history row in its own transaction, under the above-zero
                // ID rule.
                using var scope = new TransactionScope();

                _dBContext.ProcedureName = "prDepreciationHistory_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", depreciationHistory.lngID > 0 ? depreciationHistory.lngID : (object)DBNull.Value);
                _dBContext.AddParameters("strAssetCode", depreciationHistory.strAssetCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("dteDepreciationDate", depreciationHistory.dteDepreciationDate ?? (object)DBNull.Value);
                // Unlike GetHistorySearchItemsToInsert, a zero value is not turned into NULL here:
                // 0 is sent as 0, and only a null value, if the property allows one, becomes SQL
                // NULL.
                _dBContext.AddParameters("decOtherValue1", (object)depreciationHistory.decOtherValue1 ?? DBNull.Value);
                _dBContext.AddParameters("decOtherValue2", (object)depreciationHistory.decOtherValue2 ?? DBNull.Value);
                _dBContext.AddParameters("decOtherValue3", (object)depreciationHistory.decOtherValue3 ?? DBNull.Value);
                _dBContext.AddParameters("decOtherValue4", (object)depreciationHistory.decOtherValue4 ?? DBNull.Value);
                _dBContext.AddParameters("decOtherValue5", (object)depreciationHistory.decOtherValue5 ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                scope.Complete();

                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public string GetFirstDepreciationDate(string assetCode)
        {
            try
            {
                // Returns the first string value the procedure yields for the asset, or null when
                // it returns nothing; the date comes back as text, and no Save is called.
                _dBContext.ProcedureName = "GetFirstDepreciationDate";
                _dBContext.CreateParameters();
                // The asset code is passed as given, without null mapping.
                _dBContext.AddParameters("AssetCode", assetCode);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public DataTable GetDepreciationListReportAssets(DateTime? depreciationDate)
        {
            try
            {
                // Returns report rows as a DataTable instead of mapped entities, passing the
                // procedure name and the Parameters collection itself, not an array copy.
                _dBContext.ProcedureName = "GetRunDepreciationAssetsReportData";
                _dBContext.CreateParameters();
                // depreciationDate is added as given, with no DBNull mapping.
                _dBContext.AddParameters("DepreciateDate", depreciationDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public DataTable GetDepreciationListReportDataHistory(DateTime? depreciationDate)
        {
            try
            {
                // Same pattern as the report method above, using a second procedure and the same
                // date parameter.
                _dBContext.ProcedureName = "GetRunDepreciationReportDataHistory";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DepreciateDate", depreciationDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        public DataTable GetDepreciationListReportDataCoOptsN()
        {
            try
            {
                // Reads report data from GetRunDepreciationReportCoOptsN with no parameters into a
                // DataTable.
                _dBContext.ProcedureName = "GetRunDepreciationReportCoOptsN";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public IEnumerable<OptFieldsEntity> GetAssetOptFields()
        {
            try
            {
                // Reads option rows through the repository instead of a stored procedure, mapping
                // the twelve strFA text columns and twelve bitFA flags into FA1 to FA12 and IsFA1
                // to IsFA12. Select is deferred, so the mapping runs when the caller enumerates
                // the result, outside this method's try block; no Save is called.
                return _dBContext.Repository<tblOptField>().Table().Select(optFields => new OptFieldsEntity
                {
                    FA1 = optFields.strFA1,
                    FA2 = optFields.strFA2,
                    FA3 = optFields.strFA3,
                    FA4 = optFields.strFA4,
                    FA5 = optFields.strFA5,
                    FA6 = optFields.strFA6,
                    FA7 = optFields.strFA7,
                    FA8 = optFields.strFA8,
                    FA9 = optFields.strFA9,
                    FA10 = optFields.strFA10,
                    FA11 = optFields.strFA11,
                    FA12 = optFields.strFA12,
                    IsFA1 = optFields.bitFA1,
                    IsFA2 = optFields.bitFA2,
                    IsFA3 = optFields.bitFA3,
                    IsFA4 = optFields.bitFA4,
                    IsFA5 = optFields.bitFA5,
                    IsFA6 = optFields.bitFA6,
                    IsFA7 = optFields.bitFA7,
                    IsFA8 = optFields.bitFA8,
                    IsFA9 = optFields.bitFA9,
                    IsFA10 = optFields.bitFA10,
                    IsFA11 = optFields.bitFA11,
                    IsFA12 = optFields.bitFA12
                });
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        public IEnumerable<CoOptsNEntity> GetAssetsDepreciationFields()
        {
            try
            {
                // Reads the same tblCoOptsN table as GetAssetsLocationFields but fills only the
                // five depreciation method names; this projection sets no other CoOptsNEntity
                // properties.
                return _dBContext.Repository<tblCoOptsN>().Table().Select(optFields => new CoOptsNEntity
                {
                    DepreciationMethod1 = optFields.strDepreciationMethod1,
                    DepreciationMethod2 = optFields.strDepreciationMethod2,
                    DepreciationMethod3 = optFields.strDepreciationMethod3,
                    DepreciationMethod4 = optFields.strDepreciationMethod4,
                    DepreciationMethod5 = optFields.strDepreciationMethod5
                });
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        public IEnumerable<CoOptsNEntity> GetAssetsLocationFields()
        {
            try
            {
                // Fills only the three location labels from tblCoOptsN; as above, the projection
                // is deferred until the caller enumerates it.
                return _dBContext.Repository<tblCoOptsN>().Table().Select(optFields => new CoOptsNEntity
                {
                    AssetLocationLabel1 = optFields.strAssetLocationLabel1,
                    AssetLocationLabel2 = optFields.strAssetLocationLabel2,
                    AssetLocationLabel3 = optFields.strAssetLocationLabel3
                });
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
