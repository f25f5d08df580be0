/*
 * Holds one display/value pair for a category list with its description and minimum-margin
 * settings: a use flag, a display string and an alert mode enum.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class CategoryItems : BaseEntity
    {
        public string DisplayMemValue { get; set; }
        public string ValueMemValue { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool IsUseMinMarginPerc { get; set; }
        public string DisplayMinMarginPerc { get; set; }
        public NorreLio.Obberen.Common.Settings.mEnums.PL_InvAlertOnMinMarginPerc InvAlertOnMinMarginPerc { get; set; }
    }
}
