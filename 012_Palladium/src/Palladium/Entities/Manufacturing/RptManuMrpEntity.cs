/*
 * One row per item: part, description, location, BOM revision date and id, and lngManQty, which is
 * declared as a decimal.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class RptManuMrpEntity
    {
        #region Contsract
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strLocation { get; set; }
        public DateTime dteRevDate { get; set; }
        public long lngManBOMID { get; set; }
        public decimal lngManQty { get; set; }

        #endregion
    }
}
