/*
 * Holds a text string beside a value string, with no link enforced between them.
 */
namespace Palladium.Entities.PointOfSale
{
    public class ComboEditItem
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }
}
