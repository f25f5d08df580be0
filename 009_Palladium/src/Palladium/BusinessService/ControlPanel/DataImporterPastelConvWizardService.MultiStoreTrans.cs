/*
 * Turns every row of a DataTable into a SqlDataRecord with one fixed 807-column layout of
 * NVarChar, DateTime, Money, Int and Bit columns, and streams the records as an
 * IEnumerable<SqlDataRecord>, the shape SqlClient accepts for a structured (table-valued)
 * parameter. The metadata and a single record object are built once per enumeration. Each DataRow
 * then overwrites 604 ordinals of that record, reading DataTable columns by name and writing
 * record fields by position, before the record is yielded. Because the method is an iterator,
 * nothing runs until the caller enumerates, and each shared record must be consumed before the
 * next step overwrites it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using Palladium.Model;
#endregion


namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Business Service instance for holding import activities within the control panel.
    /// </summary>
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        #region Private Methods

        /// <summary>
        /// Creates the sq data records for the UtilityPervMultiStoreTrn datatable.
        /// </summary>
        /// <param name="utilityPervMultiStoreTrnEntityCollection">The utility perv multi store TRN entity collection.</param>
        /// <returns>An IEnumerable of SqlDataRecords</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervMultiStoreTrnDT(DataTable utilityPervMultiStoreTrnEntityCollection)
        {

            // Maximum lengths, in characters, for the four NVarChar columns declared next; they
            // are the only columns given a length, because the other SqlDbType values used are
            // fixed-size. The record built below holds the schema for the whole enumeration. SQL
            // Server binds table-valued parameter columns by ordinal, so the position of each
            // SqlMetaData entry, not its name, decides which table column a value lands in. Every
            // hard-coded index in the loop depends on this order, so inserting or removing an
            // entry shifts every later ordinal.
            const int storeCode = 20, invGroup = 3, itemCode = 400, bin = 15;
            // Define a SqlDataRecord 'rows' to reflect params
            var lineRow = new SqlDataRecord(
                                                new SqlMetaData("[StoreCode]", SqlDbType.NVarChar, storeCode),
                                                new SqlMetaData("[InvGroup]", SqlDbType.NVarChar, invGroup),
                                                new SqlMetaData("[ItemCode]", SqlDbType.NVarChar, itemCode),
                                                new SqlMetaData("[Bin]", SqlDbType.NVarChar, bin),
                                                new SqlMetaData("[LastInvDate]", SqlDbType.DateTime),
                                                new SqlMetaData("[LastPurchDate]", SqlDbType.DateTime),
                                                new SqlMetaData("[LastPurchAmt]", SqlDbType.Money),
                                                new SqlMetaData("[ReorderLevel]", SqlDbType.Int),
                                                new SqlMetaData("[MaximumLevel]", SqlDbType.Int),
                                                new SqlMetaData("[OpeningQty]", SqlDbType.Money),
                                                new SqlMetaData("[ActualQty]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl01]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl02]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl03]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl04]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl05]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl06]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl07]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl08]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl09]", SqlDbType.Money),
                                                new SqlMetaData("[SellExcl10]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl01]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl02]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl03]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl04]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl05]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl06]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl07]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl08]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl09]", SqlDbType.Money),
                                                new SqlMetaData("[SellIncl10]", SqlDbType.Money),
                                                new SqlMetaData("[SpecialPriceExcl]", SqlDbType.Money),
                                                new SqlMetaData("[SpecialPriceIncl]", SqlDbType.Money),
                                                new SqlMetaData("[SpecialStartDate]", SqlDbType.DateTime),
                                                new SqlMetaData("[SpecailEndDate]", SqlDbType.DateTime),
                                                new SqlMetaData("[NewExcl01]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl02]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl03]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl04]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl05]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl06]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl07]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl08]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl09]", SqlDbType.Money),
                                                new SqlMetaData("[NewExcl10]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl01]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl02]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl03]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl04]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl05]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl06]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl07]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl08]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl09]", SqlDbType.Money),
                                                new SqlMetaData("[NewIncl10]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis01]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis02]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis03]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis04]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis05]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis06]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis07]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis08]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis09]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis10]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis11]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis12]", SqlDbType.Money),
                                                new SqlMetaData("[CostThis13]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis01]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis02]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis03", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis04]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis05]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis06]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis07]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis08]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis09]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis10]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis11]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis12]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis13]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis01]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis02]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis03]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis04]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis05]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis06]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis07]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis08]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis09]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis10]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis11]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis12]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis13]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis01]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis02]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis03]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis04]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis05]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis06]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis07]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis08]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis09]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis10]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis11]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis12]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis13]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis01]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis02]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis03]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis04]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis05]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis06]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis07]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis08]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis09]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis10]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis11]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis12]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellThis13]", SqlDbType.Money),
                                                new SqlMetaData("[CostLast]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyLast]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustLast]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellLast]", SqlDbType.Money),
                                                new SqlMetaData("[AmtSellLast]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis14]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis15]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis16]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis17]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis18]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis19]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis20]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis21]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis22]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis23]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis24]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis25]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis26]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis27]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis28]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis29]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis30]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis31]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis32]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis33]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis34]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis35]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis36]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis37]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis38]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis39]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis40]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis41]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis42]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis43]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis44]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis45]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis46]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis47]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis48]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis49]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis50]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis51]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis52]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis53]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis54]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis55]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis56]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis57]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis58]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis59]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis60]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis61]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis62]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis63]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis64]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis65]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis66]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis67]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis68]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis69]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis70]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis71]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis72]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis73]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis74]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis75]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis76]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis77]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis78]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis79]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis80]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis81]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis82]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis83]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis84]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis85]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis86]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis87]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis88]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis89]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis90]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis91]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis92]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis93]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis94]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis95]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis96]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis97]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis98]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis99]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis14]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis15]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis16]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis17]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis18]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis19]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis20]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis21]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis22]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis23]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis24]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis25]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis26]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis27]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis28]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis29]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis30]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis31]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis32]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis33]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis34]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis35]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis36]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis37]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis38]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis39]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis40]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis41]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis42]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis43]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis44]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis45]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis46]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis47]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis48]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis49]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis50]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis51]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis52]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis53]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis54]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis55]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis56]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis57]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis58]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis59]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis60]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis61]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis62]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis63]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis64]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis65]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis66]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis67]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis68]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis69]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis70]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis71]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis72]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis73]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis74]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis75]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis76]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis77]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis78]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis79]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis80]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis81]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis82]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis83]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis84]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis85]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis86]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis87]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis88]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis89]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis90]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis91]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis92]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis93]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis94]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis95]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis96]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis97]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis98]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis99]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis14]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis15]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis16]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis17]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis18]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis19]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis20]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis21]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis22]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis23]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis24]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis25]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis26]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis27]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis28]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis29]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis30]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis31]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis32]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis33]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis34]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis35]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis36]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis37]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis38]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis39]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis40]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis41]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis42]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis43]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis44]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis45]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis46]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis47]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis48]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis49]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis50]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis51]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis52]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis53]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis54]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis55]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis56]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis57]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis58]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis59]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis60]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis61]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis62]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis63]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis64]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis65]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis66]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis67]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis68]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis69]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis70]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis71]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis72]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis73]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis74]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis75]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis76]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis77]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis78]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis79]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis80]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis81]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis82]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis83]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis84]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis85]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis86]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis87]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis88]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis89]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis90]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis91]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis92]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis93]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis94]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis95]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis96]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis97]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis98]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis99]", SqlDbType.Money),
                                                new SqlMetaData("[bitEvo]", SqlDbType.Bit),
                                                new SqlMetaData("[QtyBuyThis100]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis101]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis102]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis103]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis104]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis105]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis106]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis107]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis108]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis109]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis110]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis111]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis112]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis113]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis114]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis115]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis116]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis117]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis118]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis119]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis120]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis121]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis122]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis123]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis124]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis125]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis126]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis127]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis128]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis129]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis130]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis131]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis132]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis133]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis134]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis135]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis136]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis137]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis138]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis139]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis140]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis141]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis142]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis143]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis144]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis145]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis146]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis147]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis148]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis149]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis150]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis151]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis152]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis153]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis154]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis155]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis156]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis157]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis158]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis159]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis160]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis161]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis162]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis163]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis164]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis165]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis166]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis167]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis168]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis169]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis170]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis171]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis172]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis173]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis174]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis175]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis176]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis177]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis178]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis179]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis180]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis181]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis182]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis183]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis184]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis185]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis186]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis187]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis188]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis189]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis190]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis191]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis192]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis193]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis194]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis195]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis196]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis197]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis198]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis199]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis200]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis100]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis101]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis102]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis103]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis104]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis105]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis106]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis107]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis108]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis109]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis110]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis111]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis112]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis113]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis114]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis115]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis116]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis117]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis118]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis119]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis120]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis121]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis122]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis123]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis124]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis125]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis126]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis127]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis128]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis129]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis130]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis131]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis132]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis133]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis134]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis135]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis136]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis137]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis138]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis139]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis140]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis141]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis142]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis143]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis144]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis145]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis146]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis147]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis148]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis149]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis150]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis151]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis152]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis153]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis154]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis155]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis156]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis157]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis158]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis159]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis160]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis161]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis162]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis163]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis164]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis165]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis166]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis167]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis168]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis169]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis170]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis171]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis172]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis173]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis174]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis175]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis176]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis177]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis178]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis179]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis180]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis181]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis182]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis183]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis184]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis185]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis186]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis187]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis188]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis189]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis190]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis191]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis192]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis193]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis194]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis195]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis196]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis197]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis198]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis199]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis200]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis100]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis101]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis102]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis103]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis104]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis105]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis106]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis107]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis108]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis109]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis110]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis111]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis112]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis113]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis114]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis115]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis116]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis117]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis118]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis119]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis120]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis121]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis122]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis123]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis124]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis125]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis126]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis127]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis128]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis129]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis130]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis131]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis132]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis133]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis134]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis135]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis136]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis137]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis138]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis139]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis140]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis141]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis142]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis143]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis144]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis145]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis146]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis147]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis148]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis149]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis150]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis151]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis152]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis153]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis154]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis155]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis156]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis157]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis158]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis159]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis160]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis161]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis162]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis163]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis164]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis165]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis166]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis167]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis168]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis169]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis170]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis171]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis172]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis173]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis174]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis175]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis176]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis177]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis178]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis179]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis180]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis181]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis182]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis183]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis184]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis185]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis186]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis187]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis188]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis189]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis190]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis191]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis192]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis193]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis194]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis195]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis196]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis197]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis198]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis199]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis200]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis201]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis202]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis203]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis204]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis205]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis206]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis207]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis208]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis209]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis210]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis211]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis212]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis213]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis214]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis215]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis216]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis217]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis218]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis219]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis220]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis221]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis222]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis223]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis224]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis225]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis226]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis227]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis228]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis229]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis230]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis231]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis232]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis233]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis234]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis235]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis236]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis237]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis238]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis239]", SqlDbType.Money),
                                                new SqlMetaData("[QtyBuyThis240]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis201]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis202]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis203]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis204]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis205]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis206]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis207]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis208]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis209]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis210]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis211]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis212]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis213]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis214]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis215]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis216]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis217]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis218]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis219]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis220]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis221]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis222]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis223]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis224]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis225]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis226]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis227]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis228]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis229]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis230]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis231]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis232]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis233]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis234]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis235]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis236]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis237]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis238]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis239]", SqlDbType.Money),
                                                new SqlMetaData("[QtyAdjustThis240]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis201]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis202]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis203]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis204]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis205]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis206]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis207]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis208]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis209]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis210]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis211]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis212]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis213]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis214]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis215]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis216]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis217]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis218]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis219]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis220]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis221]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis222]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis223]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis224]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis225]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis226]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis227]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis228]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis229]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis230]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis231]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis232]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis233]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis234]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis235]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis236]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis237]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis238]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis239]", SqlDbType.Money),
                                                new SqlMetaData("[QtySellThis240]", SqlDbType.Money));

            // Rows are visited in DataRowCollection order, so records come out in the same order
            // as the table's rows, and a table with no rows yields an empty sequence. A row in the
            // Deleted state throws DeletedRowInaccessibleException on its first column read. The
            // table should therefore hold only current rows by the time the caller starts
            // enumerating.
            foreach (DataRow dr in utilityPervMultiStoreTrnEntityCollection.Rows)
            {
                // Ordinal 0 is StoreCode, NVarChar(20). The helper's result is turned into text
                // with ToString before the implicit conversion to SqlString, so whatever type it
                // returns reaches the record in its string form; a numeric 7, for instance, is
                // written as "7". Ordinal 1 (InvGroup) is not written by this loop, so the next
                // write goes to ordinal 2.
                lineRow.SetSqlString(0, CheckForDBNullValueForString(dr["StoreCode"]).ToString());
                // Ordinal 2 is ItemCode, declared NVarChar(400), the widest text column in the
                // layout. The DataRow indexer looks the column up by name, and a DataTable with no
                // ItemCode column throws ArgumentException here. That happens on the first row,
                // before any record has been yielded. Ordinals 3 through 65 cover Bin, the date,
                // price and level columns, and CostThis01 to CostThis11; none of them is assigned
                // in this loop.
                lineRow.SetSqlString(2, CheckForDBNullValueForString(dr["ItemCode"]).ToString());
                // CostThis12 lands on ordinal 66. The CostThis block starts at 55, after 11 fixed
                // columns, 10 SellExcl, 10 SellIncl, 4 special-price columns, 10 NewExcl and 10
                // NewIncl, and 55 + (12 - 1) = 66. The value passes through the decimal helper,
                // then Convert.ToDecimal, then the implicit decimal-to-SqlMoney conversion that
                // SetSqlMoney's parameter needs. A decimal outside the SqlMoney range of about
                // plus or minus 922 trillion makes that last step throw OverflowException.
                lineRow.SetSqlMoney(66, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["CostThis12"])));
                // The QtyBuyThis01 to 13 block occupies ordinals 68 to 80, so period n goes to 67
                // + n: QtyBuyThis01 gives 68 and QtyBuyThis13 gives 80. Ordinal 67 (CostThis13)
                // lies between this block and the cost write above. Quantities are declared Money
                // like the amounts, so they carry four decimal places of scale; a quantity of 2.5
                // arrives as 2.5000.
                lineRow.SetSqlMoney(68, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis01"])));
                lineRow.SetSqlMoney(69, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis02"])));
                lineRow.SetSqlMoney(70, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis03"])));
                lineRow.SetSqlMoney(71, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis04"])));
                lineRow.SetSqlMoney(72, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis05"])));
                // QtyBuyThis06 maps to 67 + 6 = 73. Convert.ToDecimal(object) accepts any
                // IConvertible value: an int 4 becomes 4m, a double 1.25 becomes 1.25m, and a
                // string such as "3.5" is parsed with the current thread culture. Under a
                // decimal-comma culture that same string is read differently or rejected. Text
                // that is not numeric throws FormatException and stops the enumeration at this
                // row.
                lineRow.SetSqlMoney(73, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis06"])));
                lineRow.SetSqlMoney(74, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis07"])));
                // QtyBuyThis08 maps to 67 + 8 = 75. Its adjust and sell counterparts for period 08
                // are written at 88 and 101, each thirteen ordinals further on, because every
                // 01-13 block holds 13 columns.
                lineRow.SetSqlMoney(75, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis08"])));
                lineRow.SetSqlMoney(76, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis09"])));
                lineRow.SetSqlMoney(77, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis10"])));
                // QtyBuyThis11 maps to 67 + 11 = 78. Each setter targets one ordinal, so the order
                // of these calls within a row does not change the record's content. What matters
                // is that every index used here names a column declared as Money above, because
                // the SqlDataRecord setters check the call's SQL type against the column metadata
                // for that ordinal.
                lineRow.SetSqlMoney(78, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis11"])));
                lineRow.SetSqlMoney(79, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis12"])));
                lineRow.SetSqlMoney(80, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis13"])));
                // QtyAdjustThis01 to 13 sit directly after QtyBuyThis13, at ordinals 81 to 93, so
                // period n maps to 80 + n and QtyAdjustThis01 gives 81. The three 13-period blocks
                // written here (buy, adjust, sell) are contiguous, 39 ordinals from 68 to 106.
                // That is why the index rises by exactly one per call through this stretch.
                lineRow.SetSqlMoney(81, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis01"])));
                lineRow.SetSqlMoney(82, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis02"])));
                lineRow.SetSqlMoney(83, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis03"])));
                // QtyAdjustThis04 maps to 80 + 4 = 84. The buy value for the same period was
                // written at 71, and the sell value follows at 97.
                lineRow.SetSqlMoney(84, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis04"])));
                lineRow.SetSqlMoney(85, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis05"])));
                // QtyAdjustThis06 maps to 80 + 6 = 86. If the helper returns null,
                // Convert.ToDecimal returns 0, so the field is written as 0.0000 rather than as a
                // database NULL. A DBNull value that reaches Convert.ToDecimal instead throws
                // InvalidCastException.
                lineRow.SetSqlMoney(86, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis06"])));
                lineRow.SetSqlMoney(87, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis07"])));
                lineRow.SetSqlMoney(88, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis08"])));
                lineRow.SetSqlMoney(89, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis09"])));
                // QtyAdjustThis10 maps to 80 + 10 = 90. Source names use two digits for periods 01
                // to 13, the same spelling as the metadata names at those ordinals. Each lookup
                // key can therefore be checked against the metadata entry at the same position:
                // entry 90 in the SqlMetaData list is [QtyAdjustThis10].
                lineRow.SetSqlMoney(90, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis10"])));
                lineRow.SetSqlMoney(91, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis11"])));
                lineRow.SetSqlMoney(92, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis12"])));
                lineRow.SetSqlMoney(93, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis13"])));
                // QtySellThis01 to 13 fill ordinals 94 to 106, mapping period n to 93 + n, so
                // QtySellThis13 gives 106. After this block the writes skip ordinals 107 to 124,
                // which hold the thirteen AmtSellThis columns and the five CostLast, QtyBuyLast,
                // QtyAdjustLast, QtySellLast and AmtSellLast columns. Writing resumes at 125 with
                // QtyBuyThis14.
                lineRow.SetSqlMoney(94, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis01"])));
                lineRow.SetSqlMoney(95, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis02"])));
                lineRow.SetSqlMoney(96, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis03"])));
                lineRow.SetSqlMoney(97, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis04"])));
                lineRow.SetSqlMoney(98, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis05"])));
                // QtySellThis06 maps to 93 + 6 = 99. Every iteration shares one record object, so
                // each ordinal still holds the previous row's value until its setter runs again.
                // Every row runs the same 604 setters unconditionally, so no written field can
                // carry one row's value into the next row's record.
                lineRow.SetSqlMoney(99, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis06"])));
                lineRow.SetSqlMoney(100, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis07"])));
                lineRow.SetSqlMoney(101, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis08"])));
                lineRow.SetSqlMoney(102, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis09"])));
                // QtySellThis10 maps to 93 + 10 = 103. An exception thrown by any conversion in
                // this body surfaces from the caller's MoveNext. By then, the records for all
                // earlier rows have already been handed out, and this method cannot take them
                // back.
                lineRow.SetSqlMoney(103, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis10"])));
                lineRow.SetSqlMoney(104, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis11"])));
                lineRow.SetSqlMoney(105, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis12"])));
                // QtySellThis13 maps to 93 + 13 = 106, the last ordinal of the contiguous 68-106
                // range. Adding a period to the 01-13 blocks would move every later ordinal,
                // including the 125-onward blocks and bitEvo at 383. The metadata and all
                // hard-coded indexes that follow would then have to shift together.
                lineRow.SetSqlMoney(106, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis13"])));
                // Periods 14 to 99 of QtyBuyThis take ordinals 125 to 210, so period n maps to 111
                // + n: 14 gives 125 and 99 gives 210, 86 columns in all. They start at 125 because
                // ordinals 0 to 124 hold the fixed columns, the price blocks, the 13-period blocks
                // and the five Last columns.
                lineRow.SetSqlMoney(125, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis14"])));
                lineRow.SetSqlMoney(126, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis15"])));
                lineRow.SetSqlMoney(127, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis16"])));
                lineRow.SetSqlMoney(128, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis17"])));
                lineRow.SetSqlMoney(129, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis18"])));
                lineRow.SetSqlMoney(130, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis19"])));
                // QtyBuyThis20 maps to 111 + 20 = 131. For period 20 the adjust and sell ordinals
                // are 217 and 303, each 86 further on.
                lineRow.SetSqlMoney(131, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis20"])));
                lineRow.SetSqlMoney(132, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis21"])));
                lineRow.SetSqlMoney(133, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis22"])));
                lineRow.SetSqlMoney(134, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis23"])));
                lineRow.SetSqlMoney(135, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis24"])));
                // QtyBuyThis25 maps to 111 + 25 = 136. From period 14 on, the gap between a name's
                // numeric suffix and its ordinal depends on the block. The gap is 111 for buy, 197
                // for adjust and 283 for sell, because each 86-column block is stacked after the
                // previous one.
                lineRow.SetSqlMoney(136, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis25"])));
                lineRow.SetSqlMoney(137, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis26"])));
                lineRow.SetSqlMoney(138, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis27"])));
                lineRow.SetSqlMoney(139, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis28"])));
                lineRow.SetSqlMoney(140, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis29"])));
                lineRow.SetSqlMoney(141, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis30"])));
                lineRow.SetSqlMoney(142, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis31"])));
                lineRow.SetSqlMoney(143, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis32"])));
                lineRow.SetSqlMoney(144, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis33"])));
                lineRow.SetSqlMoney(145, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis34"])));
                // QtyBuyThis35 maps to 111 + 35 = 146. Convert.ToDecimal turns a bool into 1 for
                // true and 0 for false. A boolean column in the DataTable under one of these names
                // is therefore written as 1.0000 or 0.0000, and nothing fails.
                lineRow.SetSqlMoney(146, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis35"])));
                lineRow.SetSqlMoney(147, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis36"])));
                lineRow.SetSqlMoney(148, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis37"])));
                lineRow.SetSqlMoney(149, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis38"])));
                lineRow.SetSqlMoney(150, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis39"])));
                lineRow.SetSqlMoney(151, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis40"])));
                lineRow.SetSqlMoney(152, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis41"])));
                lineRow.SetSqlMoney(153, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis42"])));
                lineRow.SetSqlMoney(154, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis43"])));
                lineRow.SetSqlMoney(155, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis44"])));
                // QtyBuyThis45 maps to 111 + 45 = 156. A DateTime that reaches Convert.ToDecimal
                // throws InvalidCastException, because DateTime has no conversion to decimal. A
                // source column holding such values ends the enumeration at the first row that
                // carries one.
                lineRow.SetSqlMoney(156, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis45"])));
                lineRow.SetSqlMoney(157, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis46"])));
                lineRow.SetSqlMoney(158, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis47"])));
                lineRow.SetSqlMoney(159, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis48"])));
                lineRow.SetSqlMoney(160, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis49"])));
                lineRow.SetSqlMoney(161, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis50"])));
                lineRow.SetSqlMoney(162, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis51"])));
                lineRow.SetSqlMoney(163, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis52"])));
                lineRow.SetSqlMoney(164, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis53"])));
                lineRow.SetSqlMoney(165, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis54"])));
                // QtyBuyThis55 maps to 111 + 55 = 166. The string indexer resolves the column by
                // name on every call, so each row performs 604 name lookups. Columns belong to the
                // table, not to a row, so every row must have the full set of names used here.
                lineRow.SetSqlMoney(166, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis55"])));
                lineRow.SetSqlMoney(167, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis56"])));
                lineRow.SetSqlMoney(168, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis57"])));
                lineRow.SetSqlMoney(169, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis58"])));
                lineRow.SetSqlMoney(170, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis59"])));
                lineRow.SetSqlMoney(171, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis60"])));
                lineRow.SetSqlMoney(172, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis61"])));
                lineRow.SetSqlMoney(173, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis62"])));
                lineRow.SetSqlMoney(174, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis63"])));
                lineRow.SetSqlMoney(175, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis64"])));
                // QtyBuyThis65 maps to 111 + 65 = 176. The string indexer returns the row's
                // current version of the value. A row that was modified but not yet accepted
                // therefore supplies its new value, not its original one.
                lineRow.SetSqlMoney(176, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis65"])));
                lineRow.SetSqlMoney(177, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis66"])));
                lineRow.SetSqlMoney(178, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis67"])));
                lineRow.SetSqlMoney(179, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis68"])));
                lineRow.SetSqlMoney(180, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis69"])));
                lineRow.SetSqlMoney(181, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis70"])));
                lineRow.SetSqlMoney(182, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis71"])));
                lineRow.SetSqlMoney(183, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis72"])));
                lineRow.SetSqlMoney(184, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis73"])));
                lineRow.SetSqlMoney(185, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis74"])));
                // QtyBuyThis75 maps to 111 + 75 = 186. Convert.ToDecimal rounds a double to the
                // nearest decimal it can represent. NaN, or a double beyond decimal's range,
                // throws OverflowException before the SqlMoney step is reached.
                lineRow.SetSqlMoney(186, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis75"])));
                lineRow.SetSqlMoney(187, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis76"])));
                lineRow.SetSqlMoney(188, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis77"])));
                lineRow.SetSqlMoney(189, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis78"])));
                lineRow.SetSqlMoney(190, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis79"])));
                lineRow.SetSqlMoney(191, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis80"])));
                lineRow.SetSqlMoney(192, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis81"])));
                lineRow.SetSqlMoney(193, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis82"])));
                lineRow.SetSqlMoney(194, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis83"])));
                lineRow.SetSqlMoney(195, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis84"])));
                // QtyBuyThis85 maps to 111 + 85 = 196. A worked pass through the whole chain: the
                // helper returns an int 12, Convert.ToDecimal gives 12m, and the implicit operator
                // gives SqlMoney 12.0000. That is the value ordinal 196, declared [QtyBuyThis85]
                // in the metadata, holds when the record is yielded.
                lineRow.SetSqlMoney(196, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis85"])));
                lineRow.SetSqlMoney(197, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis86"])));
                lineRow.SetSqlMoney(198, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis87"])));
                lineRow.SetSqlMoney(199, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis88"])));
                lineRow.SetSqlMoney(200, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis89"])));
                lineRow.SetSqlMoney(201, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis90"])));
                lineRow.SetSqlMoney(202, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis91"])));
                lineRow.SetSqlMoney(203, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis92"])));
                lineRow.SetSqlMoney(204, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis93"])));
                lineRow.SetSqlMoney(205, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis94"])));
                lineRow.SetSqlMoney(206, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis95"])));
                lineRow.SetSqlMoney(207, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis96"])));
                lineRow.SetSqlMoney(208, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis97"])));
                lineRow.SetSqlMoney(209, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis98"])));
                // QtyBuyThis99 maps to 111 + 99 = 210, the end of the 14-99 buy block. Names above
                // 99 have three digits, and period 100 comes in the ordinals only after the adjust
                // and sell blocks for 14-99 and the bitEvo flag.
                lineRow.SetSqlMoney(210, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis99"])));
                // QtyAdjustThis14 to 99 occupy ordinals 211 to 296, period n mapping to 197 + n:
                // 14 gives 211 and 99 gives 296. The block starts one past the 210 that closed the
                // buy block.
                lineRow.SetSqlMoney(211, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis14"])));
                lineRow.SetSqlMoney(212, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis15"])));
                lineRow.SetSqlMoney(213, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis16"])));
                lineRow.SetSqlMoney(214, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis17"])));
                lineRow.SetSqlMoney(215, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis18"])));
                lineRow.SetSqlMoney(216, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis19"])));
                lineRow.SetSqlMoney(217, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis20"])));
                lineRow.SetSqlMoney(218, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis21"])));
                lineRow.SetSqlMoney(219, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis22"])));
                lineRow.SetSqlMoney(220, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis23"])));
                // QtyAdjustThis24 maps to 197 + 24 = 221. Adjust columns share the Money type with
                // the buy and sell quantities, so negative values pass through unchanged; -3
                // becomes SqlMoney -3.0000 at this ordinal.
                lineRow.SetSqlMoney(221, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis24"])));
                lineRow.SetSqlMoney(222, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis25"])));
                lineRow.SetSqlMoney(223, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis26"])));
                lineRow.SetSqlMoney(224, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis27"])));
                lineRow.SetSqlMoney(225, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis28"])));
                lineRow.SetSqlMoney(226, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis29"])));
                lineRow.SetSqlMoney(227, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis30"])));
                lineRow.SetSqlMoney(228, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis31"])));
                lineRow.SetSqlMoney(229, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis32"])));
                lineRow.SetSqlMoney(230, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis33"])));
                // QtyAdjustThis34 maps to 197 + 34 = 231. Convert.ToDecimal parses strings with
                // number styles that allow a sign and thousands grouping. For example, "1,250"
                // under an English culture becomes 1250.
                lineRow.SetSqlMoney(231, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis34"])));
                lineRow.SetSqlMoney(232, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis35"])));
                lineRow.SetSqlMoney(233, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis36"])));
                lineRow.SetSqlMoney(234, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis37"])));
                lineRow.SetSqlMoney(235, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis38"])));
                lineRow.SetSqlMoney(236, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis39"])));
                lineRow.SetSqlMoney(237, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis40"])));
                lineRow.SetSqlMoney(238, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis41"])));
                lineRow.SetSqlMoney(239, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis42"])));
                lineRow.SetSqlMoney(240, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis43"])));
                // QtyAdjustThis44 maps to 197 + 44 = 241. The same parsing does not accept
                // currency symbols, so text such as "$5" that reaches Convert.ToDecimal throws
                // FormatException.
                lineRow.SetSqlMoney(241, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis44"])));
                lineRow.SetSqlMoney(242, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis45"])));
                lineRow.SetSqlMoney(243, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis46"])));
                lineRow.SetSqlMoney(244, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis47"])));
                lineRow.SetSqlMoney(245, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis48"])));
                lineRow.SetSqlMoney(246, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis49"])));
                lineRow.SetSqlMoney(247, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis50"])));
                lineRow.SetSqlMoney(248, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis51"])));
                lineRow.SetSqlMoney(249, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis52"])));
                lineRow.SetSqlMoney(250, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis53"])));
                // QtyAdjustThis54 maps to 197 + 54 = 251. The two helpers are called 603 times per
                // row, once for every field except bitEvo. Their cost therefore grows with the
                // number of rows multiplied by 603.
                lineRow.SetSqlMoney(251, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis54"])));
                lineRow.SetSqlMoney(252, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis55"])));
                lineRow.SetSqlMoney(253, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis56"])));
                lineRow.SetSqlMoney(254, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis57"])));
                lineRow.SetSqlMoney(255, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis58"])));
                // QtyAdjustThis59 maps to 197 + 59 = 256. That is 86 past QtyBuyThis59 at 170 and
                // 86 before QtySellThis59 at 342.
                lineRow.SetSqlMoney(256, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis59"])));
                lineRow.SetSqlMoney(257, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis60"])));
                lineRow.SetSqlMoney(258, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis61"])));
                lineRow.SetSqlMoney(259, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis62"])));
                lineRow.SetSqlMoney(260, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis63"])));
                // QtyAdjustThis64 maps to 197 + 64 = 261. The iterator reads the DataTable lazily.
                // A value changed after the method is called but before the caller reaches that
                // row is the one that gets written, so each record reflects the table at the
                // moment its row is read.
                lineRow.SetSqlMoney(261, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis64"])));
                lineRow.SetSqlMoney(262, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis65"])));
                lineRow.SetSqlMoney(263, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis66"])));
                lineRow.SetSqlMoney(264, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis67"])));
                lineRow.SetSqlMoney(265, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis68"])));
                lineRow.SetSqlMoney(266, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis69"])));
                lineRow.SetSqlMoney(267, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis70"])));
                lineRow.SetSqlMoney(268, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis71"])));
                lineRow.SetSqlMoney(269, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis72"])));
                lineRow.SetSqlMoney(270, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis73"])));
                // QtyAdjustThis74 maps to 197 + 74 = 271. The metadata and the record are locals
                // of the iterator body, so each enumeration rebuilds both. That includes a second
                // pass over the same returned sequence, and two enumerations never share a record
                // object.
                lineRow.SetSqlMoney(271, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis74"])));
                lineRow.SetSqlMoney(272, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis75"])));
                lineRow.SetSqlMoney(273, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis76"])));
                lineRow.SetSqlMoney(274, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis77"])));
                lineRow.SetSqlMoney(275, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis78"])));
                lineRow.SetSqlMoney(276, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis79"])));
                lineRow.SetSqlMoney(277, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis80"])));
                lineRow.SetSqlMoney(278, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis81"])));
                lineRow.SetSqlMoney(279, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis82"])));
                lineRow.SetSqlMoney(280, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis83"])));
                // QtyAdjustThis84 maps to 197 + 84 = 281. Every integral type up to ulong converts
                // to decimal exactly; a long such as 5000000000 becomes 5000000000m. Overflow for
                // whole numbers can therefore happen only at the SqlMoney step, whose limit is far
                // below decimal's.
                lineRow.SetSqlMoney(281, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis84"])));
                lineRow.SetSqlMoney(282, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis85"])));
                lineRow.SetSqlMoney(283, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis86"])));
                lineRow.SetSqlMoney(284, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis87"])));
                lineRow.SetSqlMoney(285, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis88"])));
                lineRow.SetSqlMoney(286, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis89"])));
                lineRow.SetSqlMoney(287, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis90"])));
                lineRow.SetSqlMoney(288, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis91"])));
                lineRow.SetSqlMoney(289, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis92"])));
                lineRow.SetSqlMoney(290, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis93"])));
                lineRow.SetSqlMoney(291, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis94"])));
                lineRow.SetSqlMoney(292, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis95"])));
                lineRow.SetSqlMoney(293, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis96"])));
                lineRow.SetSqlMoney(294, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis97"])));
                lineRow.SetSqlMoney(295, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis98"])));
                // QtyAdjustThis99 maps to 197 + 99 = 296, which closes the adjust block. The sell
                // block for the same periods begins at the very next ordinal.
                lineRow.SetSqlMoney(296, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis99"])));
                // QtySellThis14 to 99 take ordinals 297 to 382, mapping period n to 283 + n: 14
                // gives 297 and 99 gives 382. With this block the three 86-column blocks end: 3 x
                // 86 = 258 ordinals, from 125 to 382.
                lineRow.SetSqlMoney(297, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis14"])));
                lineRow.SetSqlMoney(298, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis15"])));
                lineRow.SetSqlMoney(299, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis16"])));
                lineRow.SetSqlMoney(300, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis17"])));
                lineRow.SetSqlMoney(301, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis18"])));
                lineRow.SetSqlMoney(302, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis19"])));
                lineRow.SetSqlMoney(303, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis20"])));
                lineRow.SetSqlMoney(304, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis21"])));
                lineRow.SetSqlMoney(305, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis22"])));
                lineRow.SetSqlMoney(306, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis23"])));
                // QtySellThis24 maps to 283 + 24 = 307. A float goes through Convert.ToDecimal
                // like a double, but it keeps only about seven significant digits. For example,
                // 0.1f arrives as 0.1 rather than as its exact binary fraction.
                lineRow.SetSqlMoney(307, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis24"])));
                lineRow.SetSqlMoney(308, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis25"])));
                lineRow.SetSqlMoney(309, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis26"])));
                lineRow.SetSqlMoney(310, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis27"])));
                lineRow.SetSqlMoney(311, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis28"])));
                lineRow.SetSqlMoney(312, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis29"])));
                lineRow.SetSqlMoney(313, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis30"])));
                lineRow.SetSqlMoney(314, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis31"])));
                lineRow.SetSqlMoney(315, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis32"])));
                lineRow.SetSqlMoney(316, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis33"])));
                lineRow.SetSqlMoney(317, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis34"])));
                lineRow.SetSqlMoney(318, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis35"])));
                lineRow.SetSqlMoney(319, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis36"])));
                lineRow.SetSqlMoney(320, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis37"])));
                // QtySellThis38 maps to 283 + 38 = 321. Index and period advance together through
                // this block, so a misplaced value can be traced by subtracting 283 from its
                // ordinal and comparing the result with the name's suffix: 321 - 283 = 38.
                lineRow.SetSqlMoney(321, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis38"])));
                lineRow.SetSqlMoney(322, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis39"])));
                lineRow.SetSqlMoney(323, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis40"])));
                lineRow.SetSqlMoney(324, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis41"])));
                lineRow.SetSqlMoney(325, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis42"])));
                lineRow.SetSqlMoney(326, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis43"])));
                lineRow.SetSqlMoney(327, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis44"])));
                lineRow.SetSqlMoney(328, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis45"])));
                lineRow.SetSqlMoney(329, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis46"])));
                lineRow.SetSqlMoney(330, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis47"])));
                lineRow.SetSqlMoney(331, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis48"])));
                lineRow.SetSqlMoney(332, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis49"])));
                lineRow.SetSqlMoney(333, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis50"])));
                lineRow.SetSqlMoney(334, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis51"])));
                lineRow.SetSqlMoney(335, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis52"])));
                lineRow.SetSqlMoney(336, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis53"])));
                lineRow.SetSqlMoney(337, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis54"])));
                lineRow.SetSqlMoney(338, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis55"])));
                lineRow.SetSqlMoney(339, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis56"])));
                lineRow.SetSqlMoney(340, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis57"])));
                // QtySellThis58 maps to 283 + 58 = 341. A char is not parsed as text:
                // Convert.ToDecimal on a char such as '5' throws InvalidCastException.
                lineRow.SetSqlMoney(341, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis58"])));
                lineRow.SetSqlMoney(342, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis59"])));
                lineRow.SetSqlMoney(343, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis60"])));
                lineRow.SetSqlMoney(344, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis61"])));
                lineRow.SetSqlMoney(345, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis62"])));
                lineRow.SetSqlMoney(346, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis63"])));
                lineRow.SetSqlMoney(347, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis64"])));
                lineRow.SetSqlMoney(348, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis65"])));
                lineRow.SetSqlMoney(349, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis66"])));
                lineRow.SetSqlMoney(350, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis67"])));
                lineRow.SetSqlMoney(351, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis68"])));
                lineRow.SetSqlMoney(352, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis69"])));
                lineRow.SetSqlMoney(353, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis70"])));
                lineRow.SetSqlMoney(354, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis71"])));
                lineRow.SetSqlMoney(355, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis72"])));
                lineRow.SetSqlMoney(356, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis73"])));
                lineRow.SetSqlMoney(357, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis74"])));
                lineRow.SetSqlMoney(358, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis75"])));
                lineRow.SetSqlMoney(359, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis76"])));
                lineRow.SetSqlMoney(360, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis77"])));
                // QtySellThis78 maps to 283 + 78 = 361. The ordinals in this block run
                // consecutively from 297, so the sell columns written for periods 14-99 number 382
                // - 297 + 1 = 86. That matches the 86 entries from [QtySellThis14] to
                // [QtySellThis99] in the metadata.
                lineRow.SetSqlMoney(361, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis78"])));
                lineRow.SetSqlMoney(362, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis79"])));
                lineRow.SetSqlMoney(363, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis80"])));
                lineRow.SetSqlMoney(364, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis81"])));
                lineRow.SetSqlMoney(365, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis82"])));
                lineRow.SetSqlMoney(366, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis83"])));
                lineRow.SetSqlMoney(367, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis84"])));
                lineRow.SetSqlMoney(368, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis85"])));
                lineRow.SetSqlMoney(369, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis86"])));
                lineRow.SetSqlMoney(370, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis87"])));
                lineRow.SetSqlMoney(371, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis88"])));
                lineRow.SetSqlMoney(372, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis89"])));
                lineRow.SetSqlMoney(373, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis90"])));
                lineRow.SetSqlMoney(374, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis91"])));
                lineRow.SetSqlMoney(375, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis92"])));
                lineRow.SetSqlMoney(376, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis93"])));
                lineRow.SetSqlMoney(377, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis94"])));
                lineRow.SetSqlMoney(378, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis95"])));
                lineRow.SetSqlMoney(379, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis96"])));
                lineRow.SetSqlMoney(380, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis97"])));
                lineRow.SetSqlMoney(381, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis98"])));
                // QtySellThis99 maps to 283 + 99 = 382. The next ordinal, 383, is bitEvo, the only
                // Bit column in the layout, placed between the 14-99 and 100-200 period blocks.
                // Every ordinal from 384 onward is offset by this one extra column.
                lineRow.SetSqlMoney(382, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis99"])));
                // Unlike every other field, bitEvo goes straight from the DataRow to
                // Convert.ToBoolean, with no helper in between. DBNull.Value here throws
                // InvalidCastException, and a bool passes through unchanged. Numbers convert as
                // nonzero equals true, so 2 writes true and 0 writes false. Strings must read
                // "True" or "False", in any case; other text throws FormatException. The bool
                // becomes SqlBoolean through the implicit operator.
                lineRow.SetSqlBoolean(383, Convert.ToBoolean(dr["bitEvo"]));
                // Periods 100 to 200 of QtyBuyThis take ordinals 384 to 484, mapping period n to
                // 284 + n: 100 gives 384 and 200 gives 484, 101 columns in all. The block starts
                // at 384, one past bitEvo.
                lineRow.SetSqlMoney(384, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis100"])));
                lineRow.SetSqlMoney(385, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis101"])));
                lineRow.SetSqlMoney(386, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis102"])));
                lineRow.SetSqlMoney(387, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis103"])));
                lineRow.SetSqlMoney(388, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis104"])));
                lineRow.SetSqlMoney(389, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis105"])));
                lineRow.SetSqlMoney(390, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis106"])));
                lineRow.SetSqlMoney(391, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis107"])));
                lineRow.SetSqlMoney(392, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis108"])));
                lineRow.SetSqlMoney(393, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis109"])));
                lineRow.SetSqlMoney(394, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis110"])));
                lineRow.SetSqlMoney(395, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis111"])));
                lineRow.SetSqlMoney(396, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis112"])));
                lineRow.SetSqlMoney(397, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis113"])));
                lineRow.SetSqlMoney(398, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis114"])));
                lineRow.SetSqlMoney(399, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis115"])));
                lineRow.SetSqlMoney(400, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis116"])));
                // QtyBuyThis117 maps to 284 + 117 = 401. Source names pad periods 01 to 09 with a
                // zero and carry no padding above 99. A key built with n.ToString("D2") therefore
                // matches every name used here: it gives "05", "14" and "117" for 5, 14 and 117.
                lineRow.SetSqlMoney(401, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis117"])));
                lineRow.SetSqlMoney(402, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis118"])));
                lineRow.SetSqlMoney(403, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis119"])));
                lineRow.SetSqlMoney(404, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis120"])));
                lineRow.SetSqlMoney(405, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis121"])));
                lineRow.SetSqlMoney(406, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis122"])));
                lineRow.SetSqlMoney(407, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis123"])));
                lineRow.SetSqlMoney(408, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis124"])));
                lineRow.SetSqlMoney(409, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis125"])));
                lineRow.SetSqlMoney(410, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis126"])));
                lineRow.SetSqlMoney(411, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis127"])));
                lineRow.SetSqlMoney(412, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis128"])));
                lineRow.SetSqlMoney(413, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis129"])));
                lineRow.SetSqlMoney(414, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis130"])));
                lineRow.SetSqlMoney(415, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis131"])));
                lineRow.SetSqlMoney(416, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis132"])));
                lineRow.SetSqlMoney(417, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis133"])));
                lineRow.SetSqlMoney(418, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis134"])));
                lineRow.SetSqlMoney(419, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis135"])));
                lineRow.SetSqlMoney(420, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis136"])));
                // QtyBuyThis137 maps to 284 + 137 = 421. The order of records follows row order,
                // not any value in the row. If the table holds duplicate store and item code
                // pairs, each duplicate is yielded as its own record, because nothing here groups
                // or filters rows.
                lineRow.SetSqlMoney(421, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis137"])));
                lineRow.SetSqlMoney(422, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis138"])));
                lineRow.SetSqlMoney(423, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis139"])));
                lineRow.SetSqlMoney(424, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis140"])));
                lineRow.SetSqlMoney(425, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis141"])));
                lineRow.SetSqlMoney(426, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis142"])));
                lineRow.SetSqlMoney(427, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis143"])));
                lineRow.SetSqlMoney(428, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis144"])));
                lineRow.SetSqlMoney(429, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis145"])));
                lineRow.SetSqlMoney(430, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis146"])));
                // QtyBuyThis147 maps to 284 + 147 = 431. The adjust value for period 147 is
                // written at 532 and the sell value at 633.
                lineRow.SetSqlMoney(431, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis147"])));
                lineRow.SetSqlMoney(432, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis148"])));
                lineRow.SetSqlMoney(433, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis149"])));
                lineRow.SetSqlMoney(434, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis150"])));
                lineRow.SetSqlMoney(435, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis151"])));
                lineRow.SetSqlMoney(436, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis152"])));
                lineRow.SetSqlMoney(437, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis153"])));
                lineRow.SetSqlMoney(438, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis154"])));
                lineRow.SetSqlMoney(439, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis155"])));
                lineRow.SetSqlMoney(440, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis156"])));
                // QtyBuyThis157 maps to 284 + 157 = 441. A value equal to the previous row's is
                // still converted and written again. Apart from the shared record, the method
                // keeps no state between rows and no cache of earlier values.
                lineRow.SetSqlMoney(441, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis157"])));
                lineRow.SetSqlMoney(442, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis158"])));
                lineRow.SetSqlMoney(443, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis159"])));
                lineRow.SetSqlMoney(444, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis160"])));
                lineRow.SetSqlMoney(445, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis161"])));
                lineRow.SetSqlMoney(446, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis162"])));
                lineRow.SetSqlMoney(447, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis163"])));
                lineRow.SetSqlMoney(448, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis164"])));
                lineRow.SetSqlMoney(449, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis165"])));
                lineRow.SetSqlMoney(450, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis166"])));
                lineRow.SetSqlMoney(451, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis167"])));
                lineRow.SetSqlMoney(452, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis168"])));
                lineRow.SetSqlMoney(453, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis169"])));
                lineRow.SetSqlMoney(454, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis170"])));
                lineRow.SetSqlMoney(455, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis171"])));
                lineRow.SetSqlMoney(456, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis172"])));
                lineRow.SetSqlMoney(457, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis173"])));
                lineRow.SetSqlMoney(458, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis174"])));
                lineRow.SetSqlMoney(459, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis175"])));
                lineRow.SetSqlMoney(460, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis176"])));
                // QtyBuyThis177 maps to 284 + 177 = 461. The method only reads from the DataTable
                // and never changes a row or column. SqlDataRecord is not disposable, so a caller
                // that stops enumerating early leaves nothing to release.
                lineRow.SetSqlMoney(461, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis177"])));
                lineRow.SetSqlMoney(462, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis178"])));
                lineRow.SetSqlMoney(463, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis179"])));
                lineRow.SetSqlMoney(464, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis180"])));
                lineRow.SetSqlMoney(465, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis181"])));
                lineRow.SetSqlMoney(466, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis182"])));
                lineRow.SetSqlMoney(467, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis183"])));
                lineRow.SetSqlMoney(468, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis184"])));
                lineRow.SetSqlMoney(469, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis185"])));
                lineRow.SetSqlMoney(470, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis186"])));
                lineRow.SetSqlMoney(471, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis187"])));
                lineRow.SetSqlMoney(472, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis188"])));
                lineRow.SetSqlMoney(473, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis189"])));
                lineRow.SetSqlMoney(474, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis190"])));
                lineRow.SetSqlMoney(475, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis191"])));
                lineRow.SetSqlMoney(476, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis192"])));
                lineRow.SetSqlMoney(477, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis193"])));
                lineRow.SetSqlMoney(478, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis194"])));
                lineRow.SetSqlMoney(479, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis195"])));
                lineRow.SetSqlMoney(480, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis196"])));
                lineRow.SetSqlMoney(481, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis197"])));
                lineRow.SetSqlMoney(482, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis198"])));
                lineRow.SetSqlMoney(483, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis199"])));
                // QtyBuyThis200 maps to 284 + 200 = 484, the last buy ordinal written. Ordinal 485
                // begins the adjust block for the same 100-200 periods.
                lineRow.SetSqlMoney(484, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyBuyThis200"])));
                // QtyAdjustThis100 to 200 take ordinals 485 to 585, mapping period n to 385 + n:
                // 100 gives 485 and 200 gives 585.
                lineRow.SetSqlMoney(485, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis100"])));
                lineRow.SetSqlMoney(486, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis101"])));
                lineRow.SetSqlMoney(487, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis102"])));
                lineRow.SetSqlMoney(488, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis103"])));
                lineRow.SetSqlMoney(489, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis104"])));
                lineRow.SetSqlMoney(490, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis105"])));
                lineRow.SetSqlMoney(491, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis106"])));
                lineRow.SetSqlMoney(492, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis107"])));
                lineRow.SetSqlMoney(493, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis108"])));
                lineRow.SetSqlMoney(494, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis109"])));
                lineRow.SetSqlMoney(495, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis110"])));
                lineRow.SetSqlMoney(496, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis111"])));
                lineRow.SetSqlMoney(497, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis112"])));
                lineRow.SetSqlMoney(498, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis113"])));
                lineRow.SetSqlMoney(499, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis114"])));
                lineRow.SetSqlMoney(500, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis115"])));
                lineRow.SetSqlMoney(501, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis116"])));
                lineRow.SetSqlMoney(502, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis117"])));
                lineRow.SetSqlMoney(503, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis118"])));
                lineRow.SetSqlMoney(504, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis119"])));
                lineRow.SetSqlMoney(505, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis120"])));
                // QtyAdjustThis121 maps to 385 + 121 = 506. The yielded record reports 807 fields,
                // of which this loop writes 604 per row. Code that reads the record by name must
                // use the metadata names exactly as declared, brackets included, such as
                // "[QtyAdjustThis121]".
                lineRow.SetSqlMoney(506, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis121"])));
                lineRow.SetSqlMoney(507, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis122"])));
                lineRow.SetSqlMoney(508, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis123"])));
                lineRow.SetSqlMoney(509, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis124"])));
                lineRow.SetSqlMoney(510, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis125"])));
                lineRow.SetSqlMoney(511, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis126"])));
                lineRow.SetSqlMoney(512, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis127"])));
                lineRow.SetSqlMoney(513, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis128"])));
                lineRow.SetSqlMoney(514, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis129"])));
                lineRow.SetSqlMoney(515, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis130"])));
                lineRow.SetSqlMoney(516, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis131"])));
                lineRow.SetSqlMoney(517, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis132"])));
                lineRow.SetSqlMoney(518, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis133"])));
                lineRow.SetSqlMoney(519, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis134"])));
                lineRow.SetSqlMoney(520, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis135"])));
                lineRow.SetSqlMoney(521, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis136"])));
                lineRow.SetSqlMoney(522, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis137"])));
                lineRow.SetSqlMoney(523, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis138"])));
                lineRow.SetSqlMoney(524, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis139"])));
                lineRow.SetSqlMoney(525, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis140"])));
                lineRow.SetSqlMoney(526, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis141"])));
                lineRow.SetSqlMoney(527, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis142"])));
                lineRow.SetSqlMoney(528, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis143"])));
                lineRow.SetSqlMoney(529, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis144"])));
                lineRow.SetSqlMoney(530, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis145"])));
                // QtyAdjustThis146 maps to 385 + 146 = 531. To find any ordinal from a source
                // name, add an offset to the period. Periods 01-13 use 67, 80 and 93 for buy,
                // adjust and sell. Periods 14-99 use 111, 197 and 283, and periods 100-200 use
                // 284, 385 and 486. Period 146 falls in the last range, so its adjust ordinal is
                // 385 + 146 = 531.
                lineRow.SetSqlMoney(531, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis146"])));
                lineRow.SetSqlMoney(532, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis147"])));
                lineRow.SetSqlMoney(533, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis148"])));
                lineRow.SetSqlMoney(534, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis149"])));
                lineRow.SetSqlMoney(535, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis150"])));
                lineRow.SetSqlMoney(536, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis151"])));
                lineRow.SetSqlMoney(537, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis152"])));
                lineRow.SetSqlMoney(538, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis153"])));
                lineRow.SetSqlMoney(539, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis154"])));
                lineRow.SetSqlMoney(540, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis155"])));
                lineRow.SetSqlMoney(541, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis156"])));
                lineRow.SetSqlMoney(542, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis157"])));
                lineRow.SetSqlMoney(543, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis158"])));
                lineRow.SetSqlMoney(544, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis159"])));
                lineRow.SetSqlMoney(545, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis160"])));
                lineRow.SetSqlMoney(546, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis161"])));
                lineRow.SetSqlMoney(547, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis162"])));
                lineRow.SetSqlMoney(548, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis163"])));
                lineRow.SetSqlMoney(549, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis164"])));
                lineRow.SetSqlMoney(550, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis165"])));
                lineRow.SetSqlMoney(551, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis166"])));
                lineRow.SetSqlMoney(552, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis167"])));
                lineRow.SetSqlMoney(553, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis168"])));
                lineRow.SetSqlMoney(554, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis169"])));
                lineRow.SetSqlMoney(555, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis170"])));
                // QtyAdjustThis171 maps to 385 + 171 = 556. In the 100-200 range, the buy, adjust
                // and sell ordinals for one period are always 101 apart, because each block holds
                // 101 columns. Period 171 sits at 455 for buy, 556 for adjust and 657 for sell.
                lineRow.SetSqlMoney(556, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis171"])));
                lineRow.SetSqlMoney(557, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis172"])));
                lineRow.SetSqlMoney(558, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis173"])));
                lineRow.SetSqlMoney(559, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis174"])));
                lineRow.SetSqlMoney(560, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis175"])));
                lineRow.SetSqlMoney(561, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis176"])));
                lineRow.SetSqlMoney(562, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis177"])));
                lineRow.SetSqlMoney(563, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis178"])));
                lineRow.SetSqlMoney(564, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis179"])));
                lineRow.SetSqlMoney(565, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis180"])));
                lineRow.SetSqlMoney(566, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis181"])));
                lineRow.SetSqlMoney(567, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis182"])));
                lineRow.SetSqlMoney(568, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis183"])));
                lineRow.SetSqlMoney(569, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis184"])));
                lineRow.SetSqlMoney(570, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis185"])));
                lineRow.SetSqlMoney(571, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis186"])));
                lineRow.SetSqlMoney(572, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis187"])));
                lineRow.SetSqlMoney(573, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis188"])));
                lineRow.SetSqlMoney(574, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis189"])));
                lineRow.SetSqlMoney(575, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis190"])));
                lineRow.SetSqlMoney(576, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis191"])));
                lineRow.SetSqlMoney(577, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis192"])));
                lineRow.SetSqlMoney(578, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis193"])));
                lineRow.SetSqlMoney(579, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis194"])));
                lineRow.SetSqlMoney(580, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis195"])));
                lineRow.SetSqlMoney(581, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis196"])));
                lineRow.SetSqlMoney(582, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis197"])));
                lineRow.SetSqlMoney(583, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis198"])));
                lineRow.SetSqlMoney(584, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis199"])));
                // QtyAdjustThis200 maps to 385 + 200 = 585, which closes the adjust block. The
                // sell block for periods 100-200 follows at 586.
                lineRow.SetSqlMoney(585, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtyAdjustThis200"])));
                // QtySellThis100 to 200 take ordinals 586 to 686, mapping period n to 486 + n: 100
                // gives 586 and 200 gives 686. This is the highest ordinal the loop writes. The
                // metadata continues to 806 with the 201-240 periods for buy, adjust and sell, 40
                // columns each.
                lineRow.SetSqlMoney(586, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis100"])));
                lineRow.SetSqlMoney(587, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis101"])));
                lineRow.SetSqlMoney(588, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis102"])));
                lineRow.SetSqlMoney(589, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis103"])));
                lineRow.SetSqlMoney(590, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis104"])));
                lineRow.SetSqlMoney(591, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis105"])));
                lineRow.SetSqlMoney(592, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis106"])));
                lineRow.SetSqlMoney(593, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis107"])));
                lineRow.SetSqlMoney(594, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis108"])));
                lineRow.SetSqlMoney(595, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis109"])));
                lineRow.SetSqlMoney(596, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis110"])));
                lineRow.SetSqlMoney(597, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis111"])));
                lineRow.SetSqlMoney(598, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis112"])));
                lineRow.SetSqlMoney(599, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis113"])));
                lineRow.SetSqlMoney(600, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis114"])));
                lineRow.SetSqlMoney(601, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis115"])));
                lineRow.SetSqlMoney(602, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis116"])));
                lineRow.SetSqlMoney(603, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis117"])));
                lineRow.SetSqlMoney(604, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis118"])));
                lineRow.SetSqlMoney(605, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis119"])));
                lineRow.SetSqlMoney(606, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis120"])));
                lineRow.SetSqlMoney(607, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis121"])));
                lineRow.SetSqlMoney(608, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis122"])));
                lineRow.SetSqlMoney(609, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis123"])));
                lineRow.SetSqlMoney(610, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis124"])));
                // QtySellThis125 maps to 486 + 125 = 611. The span 384-686 holds 303 ordinals, 3 x
                // 101, which matches the 303 setters from QtyBuyThis100 to QtySellThis200.
                lineRow.SetSqlMoney(611, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis125"])));
                lineRow.SetSqlMoney(612, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis126"])));
                lineRow.SetSqlMoney(613, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis127"])));
                lineRow.SetSqlMoney(614, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis128"])));
                lineRow.SetSqlMoney(615, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis129"])));
                lineRow.SetSqlMoney(616, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis130"])));
                lineRow.SetSqlMoney(617, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis131"])));
                lineRow.SetSqlMoney(618, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis132"])));
                lineRow.SetSqlMoney(619, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis133"])));
                lineRow.SetSqlMoney(620, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis134"])));
                // QtySellThis135 maps to 486 + 135 = 621. The buy and adjust values for period 135
                // sit at 419 and 520.
                lineRow.SetSqlMoney(621, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis135"])));
                lineRow.SetSqlMoney(622, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis136"])));
                lineRow.SetSqlMoney(623, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis137"])));
                lineRow.SetSqlMoney(624, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis138"])));
                lineRow.SetSqlMoney(625, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis139"])));
                lineRow.SetSqlMoney(626, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis140"])));
                lineRow.SetSqlMoney(627, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis141"])));
                lineRow.SetSqlMoney(628, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis142"])));
                lineRow.SetSqlMoney(629, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis143"])));
                lineRow.SetSqlMoney(630, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis144"])));
                lineRow.SetSqlMoney(631, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis145"])));
                lineRow.SetSqlMoney(632, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis146"])));
                lineRow.SetSqlMoney(633, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis147"])));
                lineRow.SetSqlMoney(634, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis148"])));
                lineRow.SetSqlMoney(635, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis149"])));
                // QtySellThis150 maps to 486 + 150 = 636. Blocks in the other ranges are spaced
                // differently. In the 14-99 range, one period's buy, adjust and sell ordinals are
                // 86 apart: period 50 sits at 161, 247 and 333. In the 01-13 range they are 13
                // apart: period 5 sits at 72, 85 and 98.
                lineRow.SetSqlMoney(636, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis150"])));
                lineRow.SetSqlMoney(637, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis151"])));
                lineRow.SetSqlMoney(638, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis152"])));
                lineRow.SetSqlMoney(639, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis153"])));
                lineRow.SetSqlMoney(640, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis154"])));
                lineRow.SetSqlMoney(641, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis155"])));
                lineRow.SetSqlMoney(642, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis156"])));
                lineRow.SetSqlMoney(643, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis157"])));
                lineRow.SetSqlMoney(644, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis158"])));
                lineRow.SetSqlMoney(645, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis159"])));
                lineRow.SetSqlMoney(646, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis160"])));
                lineRow.SetSqlMoney(647, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis161"])));
                lineRow.SetSqlMoney(648, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis162"])));
                lineRow.SetSqlMoney(649, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis163"])));
                lineRow.SetSqlMoney(650, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis164"])));
                lineRow.SetSqlMoney(651, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis165"])));
                lineRow.SetSqlMoney(652, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis166"])));
                lineRow.SetSqlMoney(653, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis167"])));
                lineRow.SetSqlMoney(654, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis168"])));
                lineRow.SetSqlMoney(655, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis169"])));
                lineRow.SetSqlMoney(656, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis170"])));
                lineRow.SetSqlMoney(657, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis171"])));
                lineRow.SetSqlMoney(658, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis172"])));
                lineRow.SetSqlMoney(659, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis173"])));
                lineRow.SetSqlMoney(660, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis174"])));
                // QtySellThis175 maps to 486 + 175 = 661. If a conversion throws partway through a
                // row, the shared record holds this row's values in some ordinals and the previous
                // row's in the rest. That half-written record is never yielded, because the
                // exception leaves the iterator before the yield below.
                lineRow.SetSqlMoney(661, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis175"])));
                lineRow.SetSqlMoney(662, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis176"])));
                lineRow.SetSqlMoney(663, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis177"])));
                lineRow.SetSqlMoney(664, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis178"])));
                lineRow.SetSqlMoney(665, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis179"])));
                lineRow.SetSqlMoney(666, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis180"])));
                lineRow.SetSqlMoney(667, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis181"])));
                lineRow.SetSqlMoney(668, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis182"])));
                lineRow.SetSqlMoney(669, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis183"])));
                lineRow.SetSqlMoney(670, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis184"])));
                lineRow.SetSqlMoney(671, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis185"])));
                lineRow.SetSqlMoney(672, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis186"])));
                lineRow.SetSqlMoney(673, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis187"])));
                lineRow.SetSqlMoney(674, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis188"])));
                lineRow.SetSqlMoney(675, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis189"])));
                lineRow.SetSqlMoney(676, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis190"])));
                lineRow.SetSqlMoney(677, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis191"])));
                lineRow.SetSqlMoney(678, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis192"])));
                lineRow.SetSqlMoney(679, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis193"])));
                lineRow.SetSqlMoney(680, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis194"])));
                lineRow.SetSqlMoney(681, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis195"])));
                lineRow.SetSqlMoney(682, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis196"])));
                lineRow.SetSqlMoney(683, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis197"])));
                lineRow.SetSqlMoney(684, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis198"])));
                lineRow.SetSqlMoney(685, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis199"])));
                // QtySellThis200 maps to 486 + 200 = 686, the last of the 604 writes per row.
                // These are 2 strings, 1 cost, 39 quantities for periods 01-13, 258 for 14-99, the
                // bitEvo flag and 303 for 100-200.
                lineRow.SetSqlMoney(686, Convert.ToDecimal(CheckForDBNullValueForDecimal(dr["QtySellThis200"])));

                // The same SqlDataRecord instance is yielded for every row, and its fields are
                // overwritten in place on the next MoveNext. A consumer that reads or sends each
                // record before advancing, as SqlClient does when streaming a table-valued
                // parameter, sees every row correctly. A consumer that buffers the sequence, for
                // example with ToList, instead gets many references to one object, all showing
                // only the last row's values.
                yield return lineRow;
            }
        }
        #endregion
    }
}
