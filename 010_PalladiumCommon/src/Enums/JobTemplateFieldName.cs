/*
 * Field names of a job template, numbered 0 to 7 in listing order, each label repeating the member
 * name.
 */
using System.ComponentModel;
namespace Palladium.Common.Enums
{
    public enum JobTemplateFieldName
    {
        [Description("PartNumber")]
        PartNumber = 0,
        [Description("Location")]
        Location = 1,
        [Description("PartDesc")]
        PartDesc = 2,
        [Description("Qty")]
        Qty = 3,
        [Description("Price")]
        Price = 4,
        [Description("Unit")]
        Unit = 5,
        [Description("LineDiscPerc")]
        LineDiscPerc = 6,
        [Description("Amount")]
        Amount = 7
    }
}
