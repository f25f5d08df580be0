/*
 * Plain record of a Code, a Description and a byte Type, with no base class and no logic.
 */
using System;

namespace Palladium.Entities
{
    public class InventoryFilterReportEntity
    {
        #region Constructor

        public InventoryFilterReportEntity()
        {

        }


        #endregion Constructor

        #region Properties
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
        #endregion Properties
    }
}
