/*
 * Tests workshop business logic that needs no database: the inventory type sent for each
 * resource-usage filter, and the rows built for two table-valued parameters. The row-building
 * methods are private static members of CreateQuotationService, reached by reflection and invoked
 * with a hand-built WorkshopHelperEntity. The tests then read columns from the returned
 * SqlDataRecord sequence by ordinal.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.SqlServer.Server;
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.Workshop;
using Palladium.Common.Enums;
using Palladium.Entities;
using Xunit;

namespace Palladium.Tests
{
    public class WorkshopTests
    {
        [Fact]
        public void ResourceUsageFilter_SendsTheItemTypeOfNonStockServiceAndBuyoutFilters_AndNoneForTheOthers()
        {
            // This service is built with its constructor, unlike the SOAP services.
            var service = new WSResourceUsageService();
            Assert.Equal((int)mEnums.PL_InvItemType.NonInventoryProduct, service.GetInventoryType(FilterItemsEnum.NonInventory));
            Assert.Equal((int)mEnums.PL_InvItemType.Service, service.GetInventoryType(FilterItemsEnum.Services));
            Assert.Equal((int)mEnums.PL_InvItemType.Buyout, service.GetInventoryType(FilterItemsEnum.Buyouts));
            // The plain Items filter sends 0, meaning no item type restriction.
            Assert.Equal(0, service.GetInventoryType(FilterItemsEnum.Items));
        }

        // A workshop invoice's serial and lot rows go to the database as a table parameter: the
        // line's quantity stays in Qty, and SerialLotQty gets 0 for a sold serial and the
        // positive amount for a sold lot.
        [Fact]
        public void SerialAndLotRows_KeepTheLineQuantity_AndSendTheSerialLotQuantityApart()
        {
            // The lookup names the exact parameter list. If the signature changes, GetMethod
            // returns null and Invoke throws a NullReferenceException.
            var records = typeof(CreateQuotationService).GetMethod("CreateSqlDataRecordsForSerialNumberTracking", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(WorkshopHelperEntity) }, null);
            var helper = new WorkshopHelperEntity
            {
                ProcessDocEntity = new ProcessDocEntity { ProcessDocID = "IJ-000000001", CreatedBy = "admin" },
                SerialNumberAdjusts = new List<SerialNumberAdjustEntity>
                {
                    new SerialNumberAdjustEntity { PartNumber = "A1", SerialNumber = "S1", SerialLotType = (int)SerialLotTypeEnum.Serial, LineNumber = 1, Quantity = -1, Location = "MAIN" },
                    new SerialNumberAdjustEntity { PartNumber = "B1", SerialNumber = "L1", SerialLotType = (int)SerialLotTypeEnum.Lot, LineNumber = 2, Quantity = -3, Location = "MAIN" }
                }
            };

            // Ordinal 7 is Qty and ordinal 4 is SerialLotQty, both read as SQL money values.
            var rows = ((IEnumerable<SqlDataRecord>)records.Invoke(null, new object[] { helper })).Select(record => new[] { record.GetSqlMoney(7).Value, record.GetSqlMoney(4).Value }).ToList();

            // The serial's -1 stays in Qty, and its SerialLotQty is 0.
            Assert.Equal(new[] { -1m, 0m }, rows[0]);
            // The lot's -3 stays in Qty, and its SerialLotQty is the positive 3.
            Assert.Equal(new[] { -3m, 3m }, rows[1]);
        }

        // A workshop invoice's customer transaction rows go to the database as a table parameter
        // whose first column, the line's ID, is a BigInt.
        [Fact]
        public void CustomerTransactionRows_CarryTheLineID()
        {
            // Only the name is given here, so a second overload would make GetMethod throw
            // AmbiguousMatchException.
            var records = typeof(CreateQuotationService).GetMethod("CreateSqlDataRecordsForCustTransDT", BindingFlags.NonPublic | BindingFlags.Static);
            var helper = new WorkshopHelperEntity { ProcessDocEntity = new ProcessDocEntity { SubTotal = 100, VAT = 15, Total = 115, Exchange = 1 } };

            // GetInt64 succeeds only if ordinal 0 really holds a BigInt. ID 42 must come back
            // unchanged.
            var ids = ((IEnumerable<SqlDataRecord>)records.Invoke(null, new object[] { helper, new List<CustTransDTEntity> { new CustTransDTEntity { ID = 42 } } })).Select(record => record.GetInt64(0)).ToList();

            Assert.Equal(new[] { 42L }, ids);
        }
    }
}
