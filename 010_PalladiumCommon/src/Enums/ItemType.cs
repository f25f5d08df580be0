/*
 * Items (0), Services (1) and Buyouts (2), with localized labels. The numbers differ from
 * InvItemTypeEnum, where Item is 1 and Services 4.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Enums
{
    public enum ItemType
    {
        [LocalizedDescription(nameof(Resources.txtItems), typeof(Resources))]
        Items = 0,

        [LocalizedDescription(nameof(Resources.txtServices), typeof(Resources))]
        Services = 1,

        [LocalizedDescription(nameof(Resources.txtBuyouts), typeof(Resources))]
        Buyouts = 2
    }
}
