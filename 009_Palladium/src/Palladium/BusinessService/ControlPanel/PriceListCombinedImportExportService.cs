/*
 * Reads and writes combined price list data, either by calling stored procedures through the
 * inherited _dBContext or by querying its LINQ repositories. The first ImportCombinedPriceList
 * overload walks a DataTable whose column 0 holds part numbers and whose columns from index 2
 * onward are headed by price list names, and writes each parsed cell into the matching tblInvPrice
 * row. The second overload handles one row and one header, then follows the chain of price lists
 * linked to that one and recomputes their prices with markup, tax and rounding before writing the
 * changes. Every stored procedure call sets ProcedureName, calls CreateParameters, adds parameters
 * and then executes, so these calls on the shared _dBContext must not interleave.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Collections.ObjectModel;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Entity.Core;
using System.Data.Entity;
using System.Transactions;
using System.Diagnostics.Contracts;
using System.Data.OleDb;
using ExcelLibrary.SpreadSheet;


namespace Palladium.BusinessService.ControlPanel 
{
    /// <summary>
    /// Gets _dBContext from BaseService, and every member here reaches the database through it.
    /// </summary>
    public class PriceListCombinedImportExportService : BaseService
    {
        public PriceListCombinedImportExportService() : base(false)
        {
        }

        /// <summary>
        /// Runs GetCombinedPriceList with the two dates inside a TransactionScope and calls Save
        /// before it returns the mapped rows.
        /// </summary>
        public IEnumerable<PriceListEntity> GetCombinedPriceList(DateTime startDate, DateTime endDate)
        {
            try
            {

                using (TransactionScope transaction = new TransactionScope())
                {

                    // The procedure name must be set before CreateParameters and AddParameters,
                    // because the command text comes from GetExecuteSqlCommand at execution time.
                    _dBContext.ProcedureName = "GetCombinedPriceList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dteStartDate", startDate);
                    _dBContext.AddParameters("dteEndDate", endDate);
                    var priceListEntity = _dBContext.ExecWithStoreProcedure<PriceListEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    return priceListEntity;


                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetInvPriceListByDate through ADONetOperations with an empty parameter list,
        /// reading into a DataTable and converting it to a typed list.
        /// </summary>
        public IEnumerable<PriceListsByDateEntity> GetPriceListByDate()
        {
            try
            {
                List<SqlParameter> parameter = new List<SqlParameter>();
                return ADONetOperations.ConvertToList<PriceListsByDateEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetInvPriceListByDate", parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns how many price cells were written. A column whose header finds no matching date
        /// range is reported in a message box and skipped. An unknown part number, or a missing
        /// tblInvPrice row, throws and ends the whole import.
        /// </summary>
        public int ImportCombinedPriceList(ImportCombinedPriceListEntity combinedPriceListEntity)
        {
            int count = 0;
            try
            {


                var listRows = combinedPriceListEntity.CombinedPriceListEntityExcel;
                var selctedPriceListDetails = combinedPriceListEntity.PriceListsByDate;
                var priceUnit = combinedPriceListEntity.PriceUnit;
                using (TransactionScope tran = new TransactionScope())
                {
                    // Starts at index 2, so columns 0 and 1 are never read as price lists. Column
                    // 0 is read as the part number in the row loop below.
                    for (int i = 2; i < listRows.Columns.Count; i++)
                    {

                        var header = listRows.Columns[i].ColumnName;

                        if (!String.IsNullOrEmpty(header))
                        {
                            // A header matches only an active tblPriceListsByDate row with the
                            // same name whose start and finish dates equal the selected range
                            // exactly.
                            var priceBaseRow = _dBContext.Repository<tblPriceListsByDate>().Table().FirstOrDefault(record => record.bitInactive == false && record.strPricelist == header && record.dteFinishDate == selctedPriceListDetails.FinishDate && record.dteStartDate == selctedPriceListDetails.StartDate);

                            if (priceBaseRow != null)
                            {
                                var uidpriceBasedId = priceBaseRow.uidPriceBasedID;

                                // Every data row is visited once per matched column, so a table
                                // with 3 price columns and 50 rows can write up to 150 cells.
                                foreach (DataRow row in listRows.Rows)
                                {
                                    var partNumber = Convert.ToString(row[0]);
                                    // Rows with a blank part number are skipped without error.
                                    if (!String.IsNullOrEmpty(partNumber))
                                    {
                                        var dataInv = _dBContext.Repository<tblInv>().Table().FirstOrDefault(record => record.strPartNumber == partNumber);

                                        if (dataInv != null)
                                        {
                                            var selltoStock = dataInv.decSellFromStock;

                                            // The cell is read by the header's column name, not by
                                            // the index i.
                                            var temp = Convert.ToString(row[header]);
                                            decimal priceVal = 0;
                                            // TryParse sets priceVal to 0 when it fails, so an
                                            // empty or non-numeric cell stores a price of 0.
                                            decimal.TryParse(temp, out priceVal);
                                            // With "Unit Of Selling" the value is only rounded to
                                            // 4 places. With any other unit it is first multiplied
                                            // by decSellFromStock, so 2.5 with decSellFromStock 12
                                            // gives 30.0000. Decimal Math.Round rounds half to
                                            // even by default.
                                            priceVal = (priceUnit == "Unit Of Selling" ? (Math.Round(priceVal, 4)) : Math.Round(priceVal * selltoStock, 4));
                                            // Negative prices are clamped to 0.
                                            if (priceVal < 0)
                                                priceVal = 0;


                                            // This builds a query without running it. Each
                                            // FirstOrDefault call below runs it again.
                                            var priceListRow = _dBContext.Repository<tblInvPrice>().Table().Where(record => record.strPartNumber == partNumber && record.strPricelist == header && record.uidPriceBasedID == uidpriceBasedId);

                                            if (priceListRow.FirstOrDefault() != null)
                                            {
                                                // Each matched cell is saved as soon as it changes,
                                                // and count grows by one per saved cell.
                                                priceListRow.FirstOrDefault().decSelling = priceVal;
                                                _dBContext.Save();
                                                count++;
                                            }
                                            else
                                            {
                                                // The reported row is the zero-based position of the
                                                // row in the DataTable.
                                                throw new InvalidUserOperationException(string.Format("Item Number or pricelist not matched on Row: {0}. Import Cancelled.", listRows.Rows.IndexOf(row)));
                                            }
                                        }
                                        else
                                        {
                                            // Position 0 is shown as 1 and every other position is
                                            // shown unchanged.
                                            throw new InvalidUserOperationException(string.Format("Item Number or pricelist not matched on Row: {0}. Import Cancelled.", listRows.Rows.IndexOf(row) == 0 ? 1 : listRows.Rows.IndexOf(row)));

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The message names the header, and the loop continues with the
                                // next column.
                                MessageBox.Show(string.Format("The Date Range selected doesn't exist for the Pricelist ({0}).", header), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    // Complete is reached only when no exception was thrown. Otherwise the scope
                    // is disposed uncompleted, and work enlisted in it is rolled back.
                    tran.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            return count;
        }
        /// <summary>
        /// Single-cell version: the caller supplies the row, the price column header and the price
        /// list id. It returns 1 when a price record matches, 0 when the part number is blank, and
        /// throws when the item or price record is missing. A successful match also recomputes and
        /// writes every price list linked to this one.
        /// </summary>
        public int ImportCombinedPriceList(ImportCombinedPriceListEntity combinedPriceListEntity, DataRow row, string header, Guid priceBasedId)
        {
            // Divides stored markup values, which are percentages, so a MarkupPrice of 15 becomes
            // 0.15.
            int con = 100;
            int count = 0;
            try
            {
                var listRows = combinedPriceListEntity.CombinedPriceListEntityExcel;
                var undefined = combinedPriceListEntity.PriceListsByDate;
                var priceUnit = combinedPriceListEntity.PriceUnit;


                var partNumber = Convert.ToString(row[0]);
                if (!String.IsNullOrEmpty(partNumber))
                {
                    // SellFromStock is taken from the first row that GetInvData returns for this
                    // part number.
                    var dataInv = GeInvData(partNumber);
                    if (dataInv != null && dataInv.Count() > 0)
                    {
                        var selltoStock = dataInv.FirstOrDefault().SellFromStock;
                        

                        // Parsing, unit conversion and the clamp to 0 follow the same rules as the
                        // table-wide overload.
                        var temp = Convert.ToString(row[header]);
                        decimal priceVal = 0;
                        decimal.TryParse(temp, out priceVal);
                        priceVal = (priceUnit == "Unit Of Selling" ? (Math.Round(priceVal, 4)) : Math.Round(priceVal * selltoStock, 4));
                        if (priceVal < 0)
                            priceVal = 0;
                        // The computed price is passed to GeInvPriceData as Selling. Any returned
                        // row counts as a match, and an empty result throws.
                        var updatepriceMarkup = new ObservableCollection<InvPriceEntity>(GeInvPriceData(partNumber, header, priceBasedId, priceVal));
                        if (updatepriceMarkup == null || updatepriceMarkup.FirstOrDefault() == null)
                        {
                            throw new InvalidUserOperationException(string.Format("Item Number or pricelist not matched on Row: {0}. Import Cancelled.", listRows.Rows.IndexOf(row)));

                        }
                        else
                        {
                            count++;
                            List<PricelistDetailsEntity> priceListsLinkDetails = new List<PricelistDetailsEntity>();



                            // Loads every price list link row for this part number. The loop below
                            // walks these rows.
                            priceListsLinkDetails.AddRange(GetPriceListDataForUpdatePriceList(partNumber).ToList());


                            var tempresult = new List<PricelistDetailsEntity>();
                            // Parsing the string form gives back the same Guid. It seeds the first
                            // level of the link walk.
                            Guid priceBase = Guid.Parse(priceBasedId.ToString());
                            List<Guid> PricelistGuid = new List<Guid>();
                            PricelistGuid.Add(priceBase);
                            if (PricelistGuid.Count > 0)
                            {
                                // Walks the links breadth first. Rows whose uidLinkPricelisId is
                                // in the current level are collected, and their PriceBaseId values
                                // become the next level. For example, if B links to the imported
                                // list A and C links to B, tempresult ends as [B, C]. The loop
                                // stops only when no row links to the latest level, so it expects
                                // the links to contain no cycle.
                                while (priceListsLinkDetails.Any(x => PricelistGuid.Contains(x.uidLinkPricelisId)))
                                {
                                    List<PricelistDetailsEntity> temp1 = priceListsLinkDetails.Where(x => PricelistGuid.Contains(x.uidLinkPricelisId)).ToList();
                                    PricelistGuid.Clear();
                                    foreach (var _var in temp1)
                                    {

                                        tempresult.Add(_var);
                                        PricelistGuid.Add(_var.PriceBaseId);

                                    }


                                }
                                PricelistGuid.Clear();
                            }


                            if (tempresult.Count > 0)
                            {
                                // sellinPrice is carried from one linked list to the next, so each
                                // list is priced from the value computed for the list before it in
                                // tempresult.
                                decimal sellinPrice = priceVal;
                                decimal privecheck = 0, tempPrice = 0;
                                string templinkedPricelist = string.Empty;
                                decimal tmpcurramt = 0;
                                List<TrackEntity> trackTrackEntities = new List<TrackEntity>();
                                for (int index = 0; index <= tempresult.Count - 1; index++)
                                {
                                    tempPrice = sellinPrice;
                                    // privecheck is the linked list's current selling price. It is
                                    // compared with the new price to decide whether a change is
                                    // recorded.
                                    privecheck = tempresult.ElementAt(index).SellingPrice;
                                    templinkedPricelist = tempresult.ElementAt(index).Pricelist;
                                    priceBase = tempresult.ElementAt(index).PriceBaseId;

                                    // TaxRate is a percentage, so 10 becomes 0.10.
                                    decimal tmptaxRate = Convert.ToDecimal(tempresult.ElementAt(index).TaxRate);
                                    if (tmptaxRate != 0)
                                        tmptaxRate = tmptaxRate / 100;

                                    decimal tempMarkupPrice = 0;
                                    string temppriceLevel = string.Empty;
                                    // These fixed values are passed as they are to
                                    // GetPricelistsLinkDetails to pick the markup row for this
                                    // list and part.
                                    PricelistDetailsEntity templistItem = new PricelistDetailsEntity
                                    {
                                        UidPriceGuid = priceBase,
                                        LinkedPricelist = templinkedPricelist,
                                        PartNumber = partNumber,
                                        PriceLevelTypeFixed = "Fixed %",
                                        SpecificItemsFixedPer = 2,
                                        AllItemsFixedPer = 4
                                    };
                                    List<PricelistDetailsEntity> templistItems = new List<PricelistDetailsEntity>();
                                    // Only types 3 and 4 look up a markup, by category (true) or
                                    // not (false). Any other type leaves tempMarkupPrice at 0, so
                                    // that list is skipped below and sellinPrice does not change.
                                    switch (tempresult.ElementAt(index).PricelistType)
                                    {
                                        case 3:
                                            templistItems = new List<PricelistDetailsEntity>();
                                            templistItems.AddRange(GetPricelistsLinkDetails(templistItem, true));
                                            if (templistItems != null && templistItems.Count > 0)
                                            {
                                                // Only the first returned row supplies the markup
                                                // and its price level.
                                                tempMarkupPrice = Convert.ToDecimal(templistItems.FirstOrDefault().MarkupPrice / (decimal)con);
                                                temppriceLevel = templistItems.FirstOrDefault().PriceLevel;
                                            }

                                            break;
                                        case 4:
                                            List<PricelistDetailsEntity> templistItems1 = new List<PricelistDetailsEntity>();
                                            templistItems1.AddRange(GetPricelistsLinkDetails(templistItem, false));
                                            if (templistItems1 != null && templistItems1.Count > 0)
                                            {
                                                // con is promoted to decimal here, so this is the
                                                // same percentage-to-fraction division as in case 3.
                                                tempMarkupPrice = Convert.ToDecimal(templistItems1.FirstOrDefault().MarkupPrice / con);
                                                temppriceLevel = templistItems1.FirstOrDefault().PriceLevel;
                                            }

                                            break;
                                    }
                                    // A zero markup, whether looked up or left at its default,
                                    // leaves this list untouched and keeps sellinPrice for the
                                    // next one.
                                    if (tempMarkupPrice != 0)
                                    {
                                        // A blank level or "Increase" adds the markup, and any
                                        // other level subtracts it. For example, with a base of
                                        // 10, SellFromStock 1 and markup 0.2, the result is 12
                                        // when increasing and 8 when decreasing.
                                        if (string.IsNullOrWhiteSpace(temppriceLevel) || temppriceLevel == "Increase")
                                            tmpcurramt = (1 + tempMarkupPrice) * (tempPrice * Convert.ToDecimal(tempresult.ElementAt(index).SellFromStock));
                                        else
                                            tmpcurramt = (1 - tempMarkupPrice) * (tempPrice * Convert.ToDecimal(tempresult.ElementAt(index).SellFromStock));
                                        // Tax is applied after the markup, so 12 with a tax rate
                                        // of 0.10 becomes 13.2.
                                        if (Convert.ToBoolean(tempresult.ElementAt(index).IsPriceIncl))
                                        {
                                            tmpcurramt = tmpcurramt * (1 + tmptaxRate);
                                        }
                                        // RoundPrice values other than these five cases leave the
                                        // amount unrounded.
                                        switch (Convert.ToInt32(tempresult.ElementAt(index).RoundPrice))
                                        {
                                            case (int)mEnums.PL_InvPricelistRoundPrices.Nearest_Dollar:
                                                // Decimal rounding here is half to even, so 12.5
                                                // becomes 12.
                                                tmpcurramt = Math.Round(tmpcurramt, 0);

                                                break;
                                            case (int)mEnums.PL_InvPricelistRoundPrices.Nearest_Five_Cents:
                                                // For example, 13.23 divides to 264.6, which rounds
                                                // to 265, and times 0.05 gives 13.25.
                                                tmpcurramt = Math.Round(tmpcurramt, 2);
                                                // The double round trip can add binary fraction
                                                // noise to the decimal result.
                                                tmpcurramt = Convert.ToDecimal(Math.Round(Convert.ToDouble(tmpcurramt) / 0.05, 0) * 0.05);
                                                break;
                                            case (int)mEnums.PL_InvPricelistRoundPrices.Nearest_Fifty_Cent:
                                                tmpcurramt = Math.Round(tmpcurramt, 2);
                                                // For example, 13.2 divides to 26.4, which rounds to
                                                // 26, and times 0.5 gives 13.0.
                                                tmpcurramt = Convert.ToDecimal(Math.Round(Convert.ToDouble(tmpcurramt) / 0.5, 0) * 0.5);
                                                break;
                                            case (int)mEnums.PL_InvPricelistRoundPrices.Up_To_Two_Decimals:
                                                tmpcurramt = Math.Round(tmpcurramt, 2);
                                                break;
                                            case (int)mEnums.PL_InvPricelistRoundPrices.Up_To_Four_Decimals:
                                                tmpcurramt = Math.Round(tmpcurramt, 4);
                                                break;
                                        }

                                        // A change is recorded when the new price is higher than
                                        // the current one, or lower while the list is not limited
                                        // to increases. An equal price is never recorded.
                                        if ((tmpcurramt < privecheck && Convert.ToBoolean(!tempresult.ElementAt(index).IsOnlySellingPriceIncrease)) || tmpcurramt > privecheck)
                                        {

                                            TrackEntity tempTE = new TrackEntity();
                                            tempTE.Pricelist = Convert.ToString(templinkedPricelist);
                                            tempTE.PriceFrom = Convert.ToDecimal(privecheck);
                                            tempTE.PriceTo = Convert.ToDecimal(tmpcurramt);
                                            tempTE.PriceGuid = priceBase;
                                            tempTE.PartNumber = partNumber;
                                            trackTrackEntities.Add(tempTE);
                                        }
                                        // Set whether or not a change was recorded, so the next
                                        // linked list builds on the computed price even when this
                                        // one keeps its stored price.
                                        sellinPrice = tmpcurramt;

                                    }
                                }


                                // Writes happen only after the whole chain is computed, one stored
                                // procedure call and Save per recorded change.
                                foreach (var t in trackTrackEntities)
                                {
                                    UpdateInvPriceBasedOnPricelistTracking(t.Pricelist, t.PriceGuid, t.PartNumber, t.PriceTo);
                                }
                            }

                        }
                    }
                    else
                    {
                        // Position 0 is reported as 1, matching the table-wide overload.
                        throw new InvalidUserOperationException(string.Format("Item Number or pricelist not matched on Row: {0}. Import Cancelled.", listRows.Rows.IndexOf(row) == 0 ? 1 : listRows.Rows.IndexOf(row)));
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            // The value is 1 after a matched price record and 0 when the part number was blank.
            return count;
        }

        /// <summary>
        /// Passes the single part number it is given as PartNumberList. The result is copied into a
        /// collection, so it is read before _dBContext is reused for another procedure.
        /// </summary>
        public IEnumerable<InvEntity> GeInvData(string partNumberList)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumberList", partNumberList);


                var invEntity = new ObservableCollection<InvEntity>(_dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));

                return invEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the part, price list, price list id and computed selling price to GeInvPriceData.
        /// The rows are copied before returning.
        /// </summary>
        public IEnumerable<InvPriceEntity> GeInvPriceData(string partNumber, string pricelist, Guid priceBasedId, decimal selling)
        {
            try
            {
                _dBContext.ProcedureName = "GeInvPriceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Pricelist", pricelist);
                _dBContext.AddParameters("PriceBasedId", priceBasedId);
                _dBContext.AddParameters("Selling", selling);

                var invPriceEntity = new ObservableCollection<InvPriceEntity>(_dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));

                return invPriceEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inner-joins tblInv with tblInvPrice on part number, so an item appears once per price
        /// row. Items with intType 5, bitOtherCmp set or bitInactive set are left out. The query is
        /// returned unexecuted and runs when the caller enumerates it.
        /// </summary>
        public IEnumerable<InventoryEntity> GetInvetoryListForCombinedPriceList()
        {
            try
            {

                var invTable = _dBContext.Repository<tblInv>().Table();
                var invPrice = _dBContext.Repository<tblInvPrice>().Table();

                var data = invTable
                        .Join(invPrice,
                        invtable => invtable.strPartNumber,
                        invPrice => invPrice.strPartNumber,
                        (invtable, invPrice) => new { invtable, invPrice })
                        .Where(x => x.invtable.intType != 5 && x.invtable.bitOtherCmp == false && x.invtable.bitInactive == false)
                        .Select(x => new InventoryEntity()
                        {
                            PartNumber = x.invtable.strPartNumber,
                            Description = x.invtable.strDesc,
                            SellFromStock = x.invtable.decSellFromStock,
                            Unit = x.invPrice.strUnit,
                            uidPriceBasedID = x.invPrice.uidPriceBasedID,
                            IsStockUnit = (bool)x.invPrice.bitStockUnit,
                            Pricelist = x.invPrice.strPricelist
                        });

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the unit flag, date range and status to GetCombinePricelistData and returns its
        /// mapped rows.
        /// </summary>
        public IEnumerable<InventoryEntity> GetCombinePricelistData(bool IsStockUnit, DateTime StartDate, DateTime EndDate, int selectedStatus)
        {
            try
            {
                _dBContext.ProcedureName = "GetCombinePricelistData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsStockUnit", IsStockUnit);
                _dBContext.AddParameters("StartDate", StartDate);
                _dBContext.AddParameters("EndDate", EndDate);
                _dBContext.AddParameters("SelectedStatus", selectedStatus);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the part, unit, price list, price list id and stocking flag to
        /// GetCombinedPriceListDataByPartNumber.
        /// </summary>
        public IEnumerable<InvPriceEntity> GetPriceListByPartNumber(string partnumber, string unit, string pricelist, Guid uidPriceBasedID, bool isStocking)
        {
            try
            {
                _dBContext.ProcedureName = "GetCombinedPriceListDataByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partnumber);
                _dBContext.AddParameters("Unit", unit);
                _dBContext.AddParameters("Pricelist", pricelist);
                _dBContext.AddParameters("UidPriceBasedID", uidPriceBasedID);
                _dBContext.AddParameters("IsStocking", isStocking);
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetInvSellFromStock for a unit and part number and returns the first decimal. First
        /// throws InvalidOperationException when no value comes back.
        /// </summary>
        private decimal GetCustomerName(object unit, string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSellFromStock";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("FromUnit", unit);
                _dBContext.AddParameters("PartNumber", partNumber);
                IEnumerable<decimal> invSellFromStockValue = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return (invSellFromStockValue.First());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the link rows that the second import overload walks to find the price lists
        /// linked to the imported one.
        /// </summary>
        public IEnumerable<PricelistDetailsEntity> GetPriceListDataForUpdatePriceList(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListDataForUpdatePriceList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the linked list name, price list id, part number and the fixed percentage
        /// settings from the entity into parameters, and adds the category flag.
        /// </summary>
        public IEnumerable<PricelistDetailsEntity> GetPricelistsLinkDetails(PricelistDetailsEntity temppriceListDetails, bool IsLinkToOtherPriceListByCategory)
        {
            try
            {
                _dBContext.ProcedureName = "GetPricelistsLinkDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PriceList", temppriceListDetails.LinkedPricelist);
                _dBContext.AddParameters("PriceGUID", temppriceListDetails.UidPriceGuid);
                _dBContext.AddParameters("PartNumber", temppriceListDetails.PartNumber);
                _dBContext.AddParameters("AllItemsFixedPer", temppriceListDetails.AllItemsFixedPer);
                _dBContext.AddParameters("SpecificItemsFixedPer", temppriceListDetails.SpecificItemsFixedPer);
                _dBContext.AddParameters("PriceLevelTypeFixed", temppriceListDetails.PriceLevelTypeFixed);
                _dBContext.AddParameters("IsLinkToOtherPriceListByCategory", IsLinkToOtherPriceListByCategory);
                return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one tracked price change through the stored procedure, then calls Save. The
        /// second import overload calls it once per recorded change.
        /// </summary>
        public void UpdateInvPriceBasedOnPricelistTracking(string pricelist, Guid priceGUID, string partNumber, decimal priceTo)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvPriceBasedOnPricelistTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PriceList", pricelist);
                _dBContext.AddParameters("PriceGUID", priceGUID);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PriceTo", priceTo);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
