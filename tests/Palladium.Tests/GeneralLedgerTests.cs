using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities;
using Xunit;

namespace Palladium.Tests
{
    public class GeneralLedgerTests
    {
        // The profit centre picker's tree, built level by level as GetCenterPickerData does with
        // the rows its search returns.
        private static CentersService BuildTree(List<CenterPickCustomEntity> rows)
        {
            // Levels must be built in order 1, 2, 3. Node ids are handed out as nodes are added,
            // so each parent exists before its children.
            var service = new CentersService();
            // Distinct keeps first-seen order, so ids follow row order within a level.
            service.GetCenterDataWithLevel(rows.Where(a => a.Lvl1 != null).Select(a => a.Lvl1).Distinct().ToList(), rows);
            service.GetCenterDataWithLevel(rows.Where(a => a.Lvl2 != null).Select(a => a.Lvl2).Distinct().ToList(), rows);
            service.GetCenterDataWithLevel(rows.Where(a => a.Lvl3 != null).Select(a => a.Lvl3).Distinct().ToList(), rows);
            return service;
        }

        [Fact]
        public void ProfitCentreTree_HangsEachCentreUnderItsParentNode()
        {
            var rows = new List<CenterPickCustomEntity>
            {
                new CenterPickCustomEntity { CenterID = Guid.NewGuid(), Lvl1 = "North", Lvl2 = "Sales" },
                new CenterPickCustomEntity { CenterID = Guid.NewGuid(), Lvl1 = "North", Lvl2 = "Stock" },
            };
            var service = BuildTree(rows);

            // A root node has parent 0.
            Assert.Equal(0, service.GetParentID("North", rows));
            // North is node 1, so Sales (2) and Stock (3) both hang under it.
            Assert.Equal(1, service.GetParentID("Sales", rows));
            Assert.Equal(1, service.GetParentID("Stock", rows));
        }

        [Fact]
        public void ProfitCentreTree_ParentIsTheNodeOneLevelUp_UnderTheRightRoot()
        {
            // North 1, South 2, Sales 3, Stock 4, Retail 5: Retail hangs under Stock, not a root.
            var rows = new List<CenterPickCustomEntity>
            {
                new CenterPickCustomEntity { CenterID = Guid.NewGuid(), Lvl1 = "North", Lvl2 = "Sales" },
                new CenterPickCustomEntity { CenterID = Guid.NewGuid(), Lvl1 = "South", Lvl2 = "Stock", Lvl3 = "Retail" },
            };
            var service = BuildTree(rows);

            Assert.Equal(2, service.GetParentID("Stock", rows));
            Assert.Equal(4, service.GetParentID("Retail", rows));
        }
    }
}
