/*
 * Holds an internal class whose only member is an empty parameterless constructor.
 */
namespace Palladium.BusinessService.Inventory
{
    class tblCoOpts
    {
        public tblCoOpts()
        {
            
        }
    }
}
