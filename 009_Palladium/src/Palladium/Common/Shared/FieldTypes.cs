namespace Palladium.Common.Shared
{
    /// <summary>
    /// The format of a GL account segment (tblGLSegmentFormatSetup.intSegNFormat): a segment that is
    /// switched off, digits only ('0' in the mask), or letters and digits ('A' in the mask).
    /// </summary>
    public enum FieldTypes
    {
        _NotAllowed = 0,
        _Numeric = 1,
        _AlphaNumeric = 2
    }
}
