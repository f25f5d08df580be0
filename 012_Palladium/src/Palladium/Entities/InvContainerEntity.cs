/*
 * Links a part number to a contained item number with a decimal quantity and a round-up flag; no
 * rounding happens in this class.
 */
using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities
{
    public class InvContainerEntity : BaseEntity
    {
        #region Constructor
        public InvContainerEntity() { }
        #endregion

        #region AutoGen Properties
        public string PartNumber { get; set; }
        public string PartItemNumber { get; set; }
        public decimal Quantity { get; set; }
        public bool IsRoundUp { get; set; }
        #endregion
    }
}
