/*
 * Choices for an import file: Excel or text/CSV, each with or without a header row, numbered 0 to
 * 3 with matching display labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum ImportFileTypes
    {
        [Description("Excel (With Header)")]
        ExcelWithHeader = 0,

        [Description("Excel (Without Header)")]
        ExcelWithoutHeader = 1,

        [Description("Text/CSV (With Header)")]
        TextCSVWithHeader = 2,

        [Description("Text/CSV (Without Header)")]
        TextCSVWithoutHeader = 3
    }
}
