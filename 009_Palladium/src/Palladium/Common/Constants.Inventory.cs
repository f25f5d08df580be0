/*
 * Holds the inventory service's answer text, three integers named by their values, and the
 * separator and message strings kept apart in StringConstants.
 */
namespace Palladium.Common
{
    /// <summary>
    /// Answers and fixed numbers of the inventory item service.
    /// </summary>
    public static partial class Constants
    {
        public const string Done = "Done";
        public const int IntegerZero = 0;
        public const int IntegerTwo = 2;
        public const int IntegerSix = 6;
    }

    public static class StringConstants
    {
        public const string StrAddSpace = " ";
        /// <summary>
        /// A char, unlike the string constants beside it, so it suits char overloads such as Split.
        /// </summary>
        public const char HypenSymbol = '-';
        public const string DupContainerNotAllowed = "This container is already set up for another item.";
        public const string ContainerSavingLocation = "Enter a description for each container.";
    }
}
