/*
 * Invoice copy choices held as plain integers rather than single characters.
 */
namespace Palladium.Common.Services
{
    public enum OptionInvoiceCopy
    {
        Reading = 12362, 
        Storage_in_External_SD_card_memory = 13386, 
        Storage_in_External_USB_Flash_memory = 12874
    }
}
