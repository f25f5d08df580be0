/*
 * Matches prices by item Number (0) or Barcode (1), with labels named by Resources keys through
 * LocalizedDescription.
 */
using Palladium.Common.Helpers;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Enums
{
    public enum PriceMatch
    {
        [LocalizedDescription(nameof(Resources.txtNumber), typeof(Resources))]
        Number = 0,

        [LocalizedDescription(nameof(Resources.txtBarcode), typeof(Resources))]
        Barcode = 1
    }
}
