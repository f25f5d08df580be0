/*
 * Entity carrying only an int ID, which is 0 until set.
 */
namespace Palladium.Entities.ControlPanel
{
    public class InsertPQEntity : BaseEntity
    {
        public int ID { get; set; } 
    }
}
