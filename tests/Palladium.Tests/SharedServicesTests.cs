/*
 * Tests two export helpers. CommonService writes a stock count to a temporary .xls file, which is
 * then read back with NPOI. ZambiaVSDCRegisterConfigService turns a list of classification codes
 * into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using Palladium.BusinessService;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.CommonEntity.ZambiaEntity;
using Xunit;

namespace Palladium.Tests
{
    public class SharedServicesTests
    {
        [Fact]
        public void ScannedItemsWorkbook_SumsScansOfOneBinAndPart_AndListsEachLot()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            // The first two items differ only in letter case and share one Adjustment row, 2 + 3 =
            // 5. The B2 item gets its own row, and only the first item has a lot.
            var count = new StockCountEntity
            {
                StockCountItemEntitys = new List<StockCountItemEntity>
                {
                    new StockCountItemEntity { LocationName = "L1", BinName = "B1", PartNumber = "A1", Qty = 2, LotNumber = "LOT1" },
                    new StockCountItemEntity { LocationName = "l1", BinName = "b1", PartNumber = "a1", Qty = 3 },
                    new StockCountItemEntity { LocationName = "L1", BinName = "B2", PartNumber = "A1", Qty = 4 },
                }
            };

            new CommonService().CreateExcelForScannedItems(count, file);

            using (var stream = File.OpenRead(file))
            {
                var book = new HSSFWorkbook(stream);
                var adjustment = book.GetSheet("Adjustment");
                // Data rows are read from index 1, with the summed quantity in cell 5 and the bin
                // in cell 6.
                Assert.Equal(5, adjustment.GetRow(1).GetCell(5).NumericCellValue);
                Assert.Equal("B2", adjustment.GetRow(2).GetCell(6).StringCellValue);
                // Index 3 holds an empty first cell rather than a third item, since the
                // case-folded scans make only two rows.
                Assert.Equal("", adjustment.GetRow(3).GetCell(0).StringCellValue);
                var lots = book.GetSheet("Serial Lot Num");
                Assert.Equal("LOT1", lots.GetRow(1).GetCell(3).StringCellValue);
                // The lot sheet has one data row, for LOT1; the items with no lot add none.
                Assert.Null(lots.GetRow(2));
            }
            // Deleted only after the using block has closed the read stream.
            File.Delete(file);
        }

        [Fact]
        public void ZambiaClassificationCodes_BecomeTableRows_WithAMissingTaxTypeAsNull()
        {
            // The second item has no tax type, to show how a missing value is stored.
            var table = new ZambiaVSDCRegisterConfigService().ConvertToDataTable(new List<ItemClsList>
            {
                new ItemClsList { itemClsCd = "5020230", itemClsNm = "Beverages", itemClsLvl = 4, taxTyCd = "B" },
                new ItemClsList { itemClsCd = "10101500", itemClsNm = "Livestock", itemClsLvl = 3 },
            });

            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(4, table.Rows[0]["intItemClsLvl"]);
            Assert.Equal("B", table.Rows[0]["strTaxTyCd"]);
            // A missing tax type becomes DBNull.Value, not a null reference, as table parameters
            // expect.
            Assert.Equal(DBNull.Value, table.Rows[1]["strTaxTyCd"]);
        }
    }
}
