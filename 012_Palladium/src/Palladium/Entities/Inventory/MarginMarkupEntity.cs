namespace Palladium.Entities.Inventory
{
    /// <summary>
    /// Id and name pair for a margin or markup choice.
    /// </summary>
    public class MarginMarkupEntity
    {
        public int ID { get; set; }

        public string ItemName { get; set; }
    }
}
