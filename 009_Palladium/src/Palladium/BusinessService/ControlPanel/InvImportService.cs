/*
 * Moves inventory between the database and a file layout through two stored procedures run on the
 * _dBContext that BaseService provides. GetInventoryData reads rows for a format and item type.
 * Both ImportInventory overloads pass each item to Import, which sets the procedure name, rebuilds
 * the parameter list and runs the ImportInventory procedure. Every call overwrites ProcedureName
 * and recreates the parameters on that one context, so calls on an instance must not overlap. The
 * collection overload runs all items in one TransactionScope; the single-item overload opens none
 * and reports an error by part number.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Inventory export and import in the client's chosen file layout and item type, through the
    /// GetInventoryData and ImportInventory procedures (as VendorsImportExportService imports vendors).
    /// </summary>
    public class InvImportService : BaseService
    {
        public InvImportService() : base(false) { }

        /// <summary>
        /// Adds five parameters, then ToList runs the procedure and reads every row before
        /// returning, so the caller gets a finished list rather than a deferred query.
        /// </summary>
        public IEnumerable<InvEntity> GetInventoryData(int selectedFormat, int exportImportFormat, int selectedInvType, string invImportPO, string userPathFile, bool isImportChecked)
        {
            _dBContext.ProcedureName = "GetInventoryData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SelectedFormat", selectedFormat);
            _dBContext.AddParameters("ExportImportFormat", exportImportFormat);
            _dBContext.AddParameters("InvType", selectedInvType);
            // A null or empty PO number is sent as SQL NULL rather than an empty string; the
            // object cast lets both branches of the conditional share one type.
            _dBContext.AddParameters("PONumber", string.IsNullOrEmpty(invImportPO) ? (object)DBNull.Value : invImportPO);
            _dBContext.AddParameters("IsImport", isImportChecked);
            return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Imports the items in one transaction and answers how many were imported; a constraint
        /// (547) or truncation (8152) error answers "Error n: position" and rolls the batch back.
        /// </summary>
        public string ImportInventory(ObservableCollection<InvEntity> inventories, int exportImportFormat, int selectedInvType)
        {
            // Incremented before each Import call, so after a failure it holds the 1-based
            // position of the failing item: with items A, B, C and B raising 547, the answer is
            // "Error 547: 2".
            int imported = 0;
            // Without a call to Complete, disposing the scope rolls back every item already sent,
            // including on the early return from the catch block; an empty collection still
            // completes and answers "Success: 0".
            using (var scope = new TransactionScope())
            {
                try
                {
                    foreach (var item in inventories)
                    {
                        imported++;
                        Import(item, exportImportFormat, selectedInvType);
                    }
                    scope.Complete();
                    return "Success: " + imported.ToString();
                }
                catch (SqlException ex)
                {
                    if (ex.Number == 547 || ex.Number == 8152)
                        return "Error " + ex.Number + ": " + imported.ToString();
                    // Any other SqlException, and any non-SQL exception, leaves the using block
                    // with the scope not completed, so the batch is rolled back before it reaches
                    // the caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// Opens no transaction scope; a 547 or 8152 error is answered with the item's PartNumber
        /// instead of a count.
        /// </summary>
        public string ImportInventory(InvEntity inventoryItem, int selectedFormat, int selectedInvType)
        {
            try
            {
                Import(inventoryItem, selectedFormat, selectedInvType);
                return "Done";
            }
            catch (SqlException ex)
            {
                if (ex.Number == 547 || ex.Number == 8152)
                    return "Error " + ex.Number + ": " + inventoryItem.PartNumber;
                throw;
            }
        }

        /// <summary>An item without a type of its own takes the type chosen for the import.</summary>
        private void Import(InvEntity item, int format, int invType)
        {
            _dBContext.ProcedureName = "ImportInventory";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Format", format);
            // Null text values go out as empty strings, so the procedure never receives NULL for
            // these columns.
            _dBContext.AddParameters("PartNumber", item.PartNumber ?? "");
            _dBContext.AddParameters("Description", item.Desc ?? "");
            // A Type of 0 takes the chosen type; Convert.ToByte throws OverflowException for an
            // invType outside 0 to 255.
            _dBContext.AddParameters("Type", item.Type == 0 ? Convert.ToByte(invType) : item.Type);
            _dBContext.AddParameters("Category", item.Category ?? "");
            _dBContext.AddParameters("BuyUnit", item.BuyUnit ?? "");
            _dBContext.AddParameters("StockUnit", item.StockUnit ?? "");
            _dBContext.AddParameters("SellUnit", item.SellUnit ?? "");
            // A zero factor is sent as 1: BuyToStock 0 becomes 1, while 12 stays 12; SellFromStock
            // is treated the same way.
            _dBContext.AddParameters("BuyToStock", item.BuyToStock == 0 ? 1 : item.BuyToStock);
            _dBContext.AddParameters("SellFromStock", item.SellFromStock == 0 ? 1 : item.SellFromStock);
            _dBContext.AddParameters("AcctSet", item.AcctSet ?? "");
            _dBContext.AddParameters("BarCode", item.BarCode ?? "");
            _dBContext.AddParameters("IsInactive", item.IsInactive);
            // Field1 to Field6 become parameters Field1 to Field6, with i + 1 giving the 1-based
            // suffix and null sent as an empty string.
            var fields = new[] { item.Field1, item.Field2, item.Field3, item.Field4, item.Field5, item.Field6 };
            for (int i = 0; i < fields.Length; i++)
                _dBContext.AddParameters("Field" + (i + 1), fields[i] ?? "");
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }
    }
}
