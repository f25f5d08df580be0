/*
 * Adds a single database name string to what BaseEntity already carries.
 */
namespace Palladium.Entities.CommonEntity
{
    public class GetAllGalsaVikEntity : BaseEntity
    {        
        public string DatabaseName { get; set; }
    }
}
