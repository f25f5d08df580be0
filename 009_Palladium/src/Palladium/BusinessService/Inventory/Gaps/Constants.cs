namespace Palladium.Common.Constants
{
    /// <summary>
    /// Answers and fixed numbers of the inventory item service.
    /// </summary>
    public static class Constants
    {
        public const string Done = "Done";
        public const int IntegerTwo = 2;
        public const int IntegerSix = 6;
    }

    public static class StringConstants
    {
        public const string StrAddSpace = " ";
    }
}
