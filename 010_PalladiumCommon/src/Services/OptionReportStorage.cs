/*
 * Report storage targets as plain integers, with SD card and USB each having a JSON variant.
 */
namespace Palladium.Common.Services
{
    public enum OptionReportStorage
    {
        Storage_in_External_SD_card_memory = 13386, 
        Storage_in_External_SD_card_memory_for_JSON = 22602, 
        Storage_in_External_USB_Flash_memory = 12874, 
        Storage_in_External_USB_Flash_memory_for_JSON = 30794
    }
}
