/*
 * Pairs an integer code with a description for one dropdown entry.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class ShowAccountDropDown
    {
        public int Code { get; set; }
        public string Description { get; set; }

    }
}
