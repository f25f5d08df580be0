/*
 * Builds stock-count spreadsheets from scanned or compared counts, saves them in an upload folder
 * for the session's database, and records each file through the InsertWmsImport procedure; it also
 * runs lookups for asset types, sales names, status types, credit-note reasons and project
 * pickers. Both save methods take the same path: build a virtual and a physical path, keep the
 * file name inside the folder with CombineInsideFolder, write the workbook with the matching
 * CreateExcel method, read the bytes back and insert the import record. Every stored-procedure
 * call uses the shared _dBContext in one order: set ProcedureName, call CreateParameters, add
 * parameters, then execute with GetExecuteSqlCommand and the collected Parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Transactions;
using ExcelLibrary.SpreadSheet;
using Palladium.Entities;
using System.Data.Common;
using Palladium.Model;
using Palladium.Entities.CommonEntity;
using Palladium.Common;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {

        /// <summary>
        /// Saves a scanned stock count as an .xls workbook and records it as a WMS import. It
        /// returns true on success and rethrows any failure, so it never returns false.
        /// </summary>
        public bool SaveScannedData(StockCountEntity stockCountEntity)
        {
            try
            {
                // The version is read once here and checked later to decide whether the file bytes
                // go to the import procedure.
                var DBVersions = MobileDatabaseVersion;

                List<InventoryEntity> inventory = new List<InventoryEntity>();

                // Only the description lookup runs inside this TransactionScope. The import insert
                // further down runs after the scope has completed, outside it.
                using (TransactionScope scope = new TransactionScope())
                {
                    // Only items with a null or empty Description are included, joined with
                    // commas. For example, parts P1 and P2 with no description give "P1,P2"; if
                    // every item has a description, an empty string is passed.
                    var partNo = string.Join(",", stockCountEntity.StockCountItemEntitys.Where(x => string.IsNullOrEmpty(x.Description)).Select(p => p.PartNumber.ToString()));

                    _dBContext.ProcedureName = "GetPartNumberDescription";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("partNo", partNo);
                    inventory = _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();

                    scope.Complete();
                }

                // The virtual path is kept for the database record, and the mapped physical path
                // is used for disk I/O. If the session has no dbName, the ?. yields null and the
                // folder becomes "~/WMSUpload/" itself.
                string sFilePath = "~/WMSUpload/" + HttpContext.Current.Session["dbName"]?.ToString();
                string mapPath = HttpContext.Current.Server.MapPath(sFilePath);
                if (!Directory.Exists(mapPath))
                {
                    Directory.CreateDirectory(mapPath);
                }

                // The timestamp has one-second resolution, so two saves by the same user and count
                // type within the same second produce the same file name.
                string fileName = stockCountEntity.StockCountType + "_" + stockCountEntity.UserName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                sFilePath = sFilePath + "/" + fileName;
                // The physical path is routed through CombineInsideFolder, so a StockCountType or
                // UserName that contains path separators or ".." throws instead of writing outside
                // the upload folder.
                mapPath = CombineInsideFolder(mapPath, fileName);
                if (!File.Exists(mapPath))
                {
                    // File.Create returns an open stream. Disposing it at once releases the
                    // handle, so the workbook save below can open the same file.
                    FileStream stream = File.Create(mapPath);
                    stream.Dispose();
                }

                CreateExcelForScannedItems(stockCountEntity, mapPath);

                byte[] array;

                // The whole finished workbook is read into memory so it can be sent as a
                // parameter. The cast to int limits this to files under 2 GB.
                using (System.IO.FileStream file = new System.IO.FileStream(mapPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    array = new byte[file.Length];
                    file.Read(array, 0, (int)file.Length);
                }
                try
                {
                    _dBContext.ProcedureName = "InsertWmsImport";
                    _dBContext.CreateParameters();
                    // The stored path is the virtual "~/WMSUpload/..." form, not the physical
                    // mapped path.
                    _dBContext.AddParameters("strFilePath", sFilePath);
                    _dBContext.AddParameters("strUserName", stockCountEntity.UserName);
                    _dBContext.AddParameters("dteCreatedDateTime", DateTime.Now);
                    // The file content is added only when MobileDatabaseVersion is greater than
                    // 1321. Otherwise the procedure receives just the path, user and time.
                    if(DBVersions > 1321)
                    {
                        _dBContext.AddParameters("varFile", array);
                    }
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                }
                catch (Exception exInner)
                {
                    throw exInner;
                }

                return true;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same path as SaveScannedData but writes a stock-count difference workbook,
        /// with a fixed "StockCountDifference" prefix in the file name. It does no description
        /// lookup and uses no TransactionScope.
        /// </summary>
        public bool SaveStockCountDifference(StockCountDifferenceEntity stockCountDifferenceEntity)
        {
            try
            {
                var DBVersions = MobileDatabaseVersion;
                string sFilePath = "~/WMSUpload/" + HttpContext.Current.Session["dbName"]?.ToString();
                string mapPath = HttpContext.Current.Server.MapPath(sFilePath);
                if (!Directory.Exists(mapPath))
                {
                    Directory.CreateDirectory(mapPath);
                }

                // Only UserName varies in this name, so CombineInsideFolder below rejects it if it
                // contains separators or "..".
                string fileName = "StockCountDifference" + "_" + stockCountDifferenceEntity.UserName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                sFilePath = sFilePath + "/" + fileName;
                mapPath = CombineInsideFolder(mapPath, fileName);
                if (!File.Exists(mapPath))
                {
                    FileStream stream = File.Create(mapPath);
                    stream.Dispose();
                }

                CreateExcelForStockCountDiff(stockCountDifferenceEntity, mapPath);

                byte[] array;

                using (System.IO.FileStream file = new System.IO.FileStream(mapPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    array = new byte[file.Length];
                    file.Read(array, 0, (int)file.Length);
                }
                try
                {
                    _dBContext.ProcedureName = "InsertWmsImport";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strFilePath", sFilePath);
                    _dBContext.AddParameters("strUserName", stockCountDifferenceEntity.UserName);
                    _dBContext.AddParameters("dteCreatedDateTime", DateTime.Now);
                    // As in SaveScannedData, the file bytes are sent only when the database
                    // version is greater than 1321.
                    if (DBVersions > 1321)
                    {
                        _dBContext.AddParameters("varFile", array);
                    }

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                }
                catch (Exception exInner)
                {
                    throw exInner;
                }

                return true;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static string CombineInsideFolder(string folder, string fileName)
        {
            // Trailing separators are trimmed so the base matches the form that
            // Path.GetDirectoryName returns for the combined path.
            string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!string.Equals(Path.GetDirectoryName(fullPath), basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Invalid file name.");
            }
            return fullPath;
        }

        /// <summary>
        /// Writes two sheets to filenameWithPath. "Adjustment" holds one row per distinct bin,
        /// location and part with the summed quantity. "Serial Lot Num" holds one unmerged row for
        /// each item that has a lot number.
        /// </summary>
        public void CreateExcelForScannedItems(StockCountEntity stockCountEntity, string filenameWithPath)
        {
            //Create file
            Workbook workBook = new Workbook();
            Worksheet workSheetAdj = new Worksheet("Adjustment");
            Worksheet workSheetLotNum = new Worksheet("Serial Lot Num");

            workSheetLotNum.Cells[0, 0] = new Cell("strLocName");
            workSheetLotNum.Cells[0, 1] = new Cell("strCategory");
            workSheetLotNum.Cells[0, 2] = new Cell("strPartNumber");
            workSheetLotNum.Cells[0, 3] = new Cell("strSerialLotNum");
            workSheetLotNum.Cells[0, 4] = new Cell("decQty");
            workSheetLotNum.Cells[0, 5] = new Cell("dteExpiryDate");
            workSheetLotNum.Cells[0, 6] = new Cell("strBinLocName");

            // sheetRow starts at 1 because row 0 holds the headers. The same counter is reused
            // later for the Adjustment sheet.
            int sheetRow = 1;
            List<StockCountItemEntity> tempItemList = new List<StockCountItemEntity>();
            foreach (var item in stockCountEntity.StockCountItemEntitys)
            {
                try
                {
                    // Items without a lot number are left off the lot sheet, but they still count
                    // toward the Adjustment totals below.
                    if (!string.IsNullOrEmpty(item.LotNumber))
                    {
                        var j = 0;
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.LocationName));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.Category));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.PartNumber));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.LotNumber));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToDecimal(item.Qty));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.ExpiryDate));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.BinName));

                        sheetRow++;
                    }

                    // Merges items on BinName, LocationName and PartNumber without regard to case.
                    // ToLower is called on all three, so each item needs them non-null. For
                    // example, P1 in bin A qty 2 and p1 in bin a qty 3 become one row with qty 5,
                    // keeping the first item's spelling, Category and Description.
                    var result = tempItemList.Where(x => x.BinName.ToLower() == item.BinName.ToLower() && x.LocationName.ToLower() == item.LocationName.ToLower() && x.PartNumber.ToLower() == item.PartNumber.ToLower()).FirstOrDefault();

                    if (result == null)
                    {
                        // A copy is stored so that adding to Qty on later duplicates does not
                        // change the caller's item.
                        tempItemList.Add(new StockCountItemEntity
                        {
                            LocationName = item.LocationName,
                            Category = item.Category,
                            PartNumber = item.PartNumber,
                            Description = item.Description,
                            Qty = item.Qty,
                            BinName = item.BinName
                        });
                    }
                    else
                    {
                        result.Qty += item.Qty;
                    }

                }
                catch (Exception ex) { throw ex; }
            }

            workSheetAdj.Cells[0, 0] = new Cell("strLocName");
            workSheetAdj.Cells[0, 1] = new Cell("strCategory");
            workSheetAdj.Cells[0, 2] = new Cell("strPartNumber");
            workSheetAdj.Cells[0, 3] = new Cell("strDesc");
            workSheetAdj.Cells[0, 4] = new Cell("decOnHand");
            workSheetAdj.Cells[0, 5] = new Cell("decActual");
            workSheetAdj.Cells[0, 6] = new Cell("strBinLocName");

            sheetRow = 1;
            foreach (var item in tempItemList)
            {
                var i = 0;
                workSheetAdj.Cells[sheetRow, i++] = new Cell(item.LocationName);
                workSheetAdj.Cells[sheetRow, i++] = new Cell(item.Category);
                workSheetAdj.Cells[sheetRow, i++] = new Cell(item.PartNumber);
                workSheetAdj.Cells[sheetRow, i++] = new Cell(item.Description);
                // The on-hand column is written as 0 for every row; only the actual column carries
                // the counted quantity.
                workSheetAdj.Cells[sheetRow, i++] = new Cell(0);
                workSheetAdj.Cells[sheetRow, i++] = new Cell(item.Qty);
                workSheetAdj.Cells[sheetRow, i++] = new Cell(item.BinName);

                sheetRow++;
            }

            // Pads the Adjustment sheet with empty cells in column 0 up to row 100. For example, 3
            // items leave sheetRow at 4, so rows 4 to 100 are filled; at 100 or more nothing is
            // added.
            if (sheetRow < 100)
            {
                while (sheetRow <= 100)
                {
                    workSheetAdj.Cells[sheetRow, 0] = new Cell("");
                    sheetRow++;
                }
            }

            // Sheets are added in this order, so Adjustment is the first sheet in the workbook.
            workBook.Worksheets.Add(workSheetAdj);
            workBook.Worksheets.Add(workSheetLotNum);

            workBook.Save(filenameWithPath);
        }

        /// <summary>
        /// Writes the difference workbook in the same layout as CreateExcelForScannedItems, but
        /// with two count columns and their difference, and with the bin column second instead of
        /// last.
        /// </summary>
        public void CreateExcelForStockCountDiff(StockCountDifferenceEntity stockCountDifferenceEntity, string filenameWithPath)
        {
            //Create file
            Workbook workBook = new Workbook();
            Worksheet workSheetAdj = new Worksheet("Adjustment");
            Worksheet workSheetLotNum = new Worksheet("Serial Lot Num");

            workSheetLotNum.Cells[0, 0] = new Cell("strLocName");
            workSheetLotNum.Cells[0, 1] = new Cell("strBinLocName");
            workSheetLotNum.Cells[0, 2] = new Cell("strCategory");
            workSheetLotNum.Cells[0, 3] = new Cell("strPartNumber");
            workSheetLotNum.Cells[0, 4] = new Cell("strSerialLotNum");
            workSheetLotNum.Cells[0, 5] = new Cell("decStockCount1");
            workSheetLotNum.Cells[0, 6] = new Cell("decStockCount2");
            workSheetLotNum.Cells[0, 7] = new Cell("decStockCountDifference");

            int sheetRow = 1;
            List<StockCountDifferenceItemEntity> tempItemList = new List<StockCountDifferenceItemEntity>();
            foreach (var item in stockCountDifferenceEntity.StockCountDifference)
            {
                try
                {
                    if (!string.IsNullOrEmpty(item.LotNumber))
                    {
                        var j = 0;
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.LocationName));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.BinName));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.Category));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.PartNumber));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToString(item.LotNumber));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToDecimal(item.StockCount1));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToDecimal(item.StockCount2));
                        workSheetLotNum.Cells[sheetRow, j++] = new Cell(Convert.ToDecimal(item.StockCountDiff));

                        sheetRow++;
                    }

                    // Uses the same case-insensitive merge key as the scanned sheet, with the same
                    // need for non-null bin, location and part values.
                    var result = tempItemList.Where(x => x.BinName.ToLower() == item.BinName.ToLower() && x.LocationName.ToLower() == item.LocationName.ToLower() && x.PartNumber.ToLower() == item.PartNumber.ToLower()).FirstOrDefault();

                    if (result == null)
                    {
                        // A new entry copies the item's own StockCountDiff as given. Only merged
                        // entries get a recomputed difference.
                        tempItemList.Add(new StockCountDifferenceItemEntity
                        {
                            LocationName = item.LocationName,
                            BinName = item.BinName,
                            Category = item.Category,
                            PartNumber = item.PartNumber,
                            Description = item.Description,
                            StockCount1 = item.StockCount1,
                            StockCount2 = item.StockCount2,
                            StockCountDiff = item.StockCountDiff
                        });
                    }
                    else
                    {
                        result.StockCount1 += item.StockCount1;
                        result.StockCount2 += item.StockCount2;
                        // After merging, the difference is recomputed as the absolute gap between
                        // the summed counts. For example, 5/3 followed by 2/6 gives sums 7 and 9,
                        // so the difference is 2.
                        result.StockCountDiff = Math.Abs(result.StockCount1 - result.StockCount2);
                    }
                }
                catch (Exception ex) { throw ex; }
            }

            workSheetAdj.Cells[0, 0] = new Cell("strLocName");
            workSheetAdj.Cells[0, 1] = new Cell("strBinLocName");
            workSheetAdj.Cells[0, 2] = new Cell("strCategory");
            workSheetAdj.Cells[0, 3] = new Cell("strPartNumber");
            workSheetAdj.Cells[0, 4] = new Cell("strDesc");
            workSheetAdj.Cells[0, 5] = new Cell("decStockCount1");
            workSheetAdj.Cells[0, 6] = new Cell("decStockCount2");
            workSheetAdj.Cells[0, 7] = new Cell("decStockCountDifference");

            sheetRow = 1;
            foreach (var item in tempItemList)
            {
                var i = 0;
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToString(item.LocationName));
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToString(item.BinName));
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToString(item.Category));
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToString(item.PartNumber));
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToString(item.Description));
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToDecimal(item.StockCount1));
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToDecimal(item.StockCount2));
                workSheetAdj.Cells[sheetRow, i++] = new Cell(Convert.ToDecimal(item.StockCountDiff));

                sheetRow++;
            }

            // Pads with empty rows up to row 100, exactly as in the scanned-items sheet.
            if (sheetRow < 100)
            {
                while (sheetRow <= 100)
                {
                    workSheetAdj.Cells[sheetRow, 0] = new Cell("");
                    sheetRow++;
                }
            }

            workBook.Worksheets.Add(workSheetAdj);
            workBook.Worksheets.Add(workSheetLotNum);

            workBook.Save(filenameWithPath);
        }

        /// <summary>
        /// Returns one page of asset types that match the optional filters in assetType, plus the
        /// active flag and search text.
        /// </summary>
        public IEnumerable<AssetTypeEntity> GetAssetTypePaginationList(bool? isActive, int pageNumber, int pageSize, string searchText, AssetTypeEntity assetType)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAssetTypePaginationList";
                    _dBContext.CreateParameters();
                    // Each nullable filter is sent as DBNull.Value when unset, so the procedure
                    // receives SQL NULL rather than a missing parameter.
                    _dBContext.AddParameters("strCode", assetType.Code ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("strDescription", assetType.Description ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("intDepAccNo", assetType.DepAccNo ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("intExpAccNo", assetType.ExpAccNo ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("intAssetAccNo", assetType.AssetAccNo ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("intRepairAccNo", assetType.RepairAccNo ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("strProfitLossOnSaleAccNo", assetType.ProfitLossOnSaleAccNo ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode1", assetType.DepreciationCode1 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode1", assetType.UpdateGLCode1 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode2", assetType.DepreciationCode2 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode2", assetType.UpdateGLCode2 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode3", assetType.DepreciationCode3 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode3", assetType.UpdateGLCode3 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode4", assetType.DepreciationCode4 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode4", assetType.UpdateGLCode4 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("strDepreciationCode5", assetType.DepreciationCode5 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnUpdateGLCode5", assetType.UpdateGLCode5 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay1", assetType.NBVDisplay1 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay2", assetType.NBVDisplay2 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay3", assetType.NBVDisplay3 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay4", assetType.NBVDisplay4 ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("blnNBVDisplay5", assetType.NBVDisplay5 ?? (Object)DBNull.Value);
                    // isActive is passed under the parameter name InActive, the same name
                    // GetAssetTypeDataCount uses.
                    _dBContext.AddParameters("InActive", isActive ?? (Object)DBNull.Value);
                    _dBContext.AddParameters("PageNumber", pageNumber);
                    _dBContext.AddParameters("PageSize", pageSize);
                    _dBContext.AddParameters("Search", searchText ?? (Object)DBNull.Value);

                    // ToList runs the procedure inside the scope, so the rows are read before
                    // Complete and the return.
                    var result = _dBContext.ExecWithStoreProcedure<AssetTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return result;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends the same InActive and Search values as the paged list, without the field filters
        /// or paging, and returns the first integer the procedure yields, or 0 if it yields no
        /// rows.
        /// </summary>
        public int GetAssetTypeDataCount(bool? isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssetTypeDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive ?? (Object)DBNull.Value);
                _dBContext.AddParameters("Search", SearchText ?? (Object)DBNull.Value);
                
                
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

            }
            catch (Exception exInner)
            {
                throw exInner;
            }
        }


        /// <summary>
        /// Returns the names of sales people who are active and not flagged as workshop
        /// technicians, sorted by name.
        /// </summary>
        public IEnumerable<string> GetActiveSalesNames()
        {
            try
            {
                // The query is deferred. It runs when the caller enumerates the result, after this
                // method and its catch have returned.
                return _dBContext.Repository<tblSalesPerson>().Table().Where(s => !s.bitInactive && s.bitIsWorkshopTechnician == false).OrderBy(s => s.strSalesName).Select(s => s.strSalesName);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the codes of active status types in code order, as a deferred query like
        /// GetActiveSalesNames.
        /// </summary>
        public IEnumerable<string> GetActiveStatusTypes()
        {
            try
            {
                return _dBContext.Repository<tblStatusType>().Table().Where(s => !s.bitInactive).OrderBy(s => s.strStatusTypeCode).Select(s => s.strStatusTypeCode);
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Returns the codes of active credit-note reasons in code order, as a deferred query.
        /// </summary>
        public IEnumerable<string> GetActiveCNReasons()
        {
            try
            {
                return _dBContext.Repository<tblCreditNoteReason>().Table().Where(s => !s.bitInactive).OrderBy(s => s.strCNReasonCode).Select(s => s.strCNReasonCode);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns project picker rows, with the three flags passed unchanged to the
        /// GetProjectsPickerData procedure.
        /// </summary>
        public IEnumerable<ProjectsPickerEntity> GetProjectsPickerData(bool isAll, bool isActive, bool isInactive)
        {
            try
            {

                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetProjectsPickerData";


                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("isAll", isAll);
                    _dBContext.AddParameters("isActive", isActive);
                    _dBContext.AddParameters("isInactive", isInactive);
                    

                    // The rows are materialised with ToList before the scope completes, so the
                    // returned list does not depend on the open command.
                    var result = _dBContext.ExecWithStoreProcedure<ProjectsPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return result;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }

}
