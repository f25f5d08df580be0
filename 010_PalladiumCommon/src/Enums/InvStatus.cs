/*
 * Filters items by All (0), Active (1) or Inactive (2), with labels named by Resources keys
 * through the LocalizedDescription attribute.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Enums
{
    public enum InvStatus
    {
        [LocalizedDescription(nameof(Resources.txtAll), typeof(Resources))]
        All = 0,

        [LocalizedDescription(nameof(Resources.txtActive), typeof(Resources))]
        Active = 1,

        [LocalizedDescription(nameof(Resources.txtInactive), typeof(Resources))]
        Inactive = 2
    }
}
