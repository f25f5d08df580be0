/*
 * BOM header row: id, part, description, location, revision date, quantity, inactive flag, stock
 * unit and standard cost. Plain auto-properties; no value is checked or derived.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class RptManuReportEntity
    {
        #region Contract
        public long lngManBOMID { get; set; }
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strLocation { get; set; }
        public DateTime dteRevDate { get; set; }
        public decimal decQty { get; set; }
        public bool bitInactive { get; set; }
        public string strStockUnit { get; set; }
        public decimal decStandardCost { get; set; }

        #endregion
    }
}
