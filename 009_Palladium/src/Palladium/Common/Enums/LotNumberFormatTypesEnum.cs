namespace Palladium.Common.Enums
{
    /// <summary>
    /// Formats of generated lot numbers (the serial type's Format): the numeric part stands alone,
    /// after the first dash, or before it. The values are those InvCountService reads (0, 1, 2).
    /// </summary>
    public enum LotNumberFormatTypesEnum
    {
        eNumericNoDelimeter = 0,
        e10minsNumeric = 1,
        eNumeric1hrMin = 2
    }
}
