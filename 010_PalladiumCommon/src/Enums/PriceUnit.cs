/*
 * Prices are per unit of selling (0) or per unit of stocking (1), with labels looked up from
 * Resources keys through LocalizedDescription.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Enums
{
    public enum PriceUnit
    {
        [LocalizedDescription(nameof(Resources.txtUnitOfSelling), typeof(Resources))]
        UnitOfSelling = 0,

        [LocalizedDescription(nameof(Resources.txtUnitOfStocking), typeof(Resources))]
        UnitOfStocking = 1
    }
}
