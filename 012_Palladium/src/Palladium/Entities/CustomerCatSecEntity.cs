/*
 * Pairs a customer category string with a user name string.
 */
namespace Palladium.Entities
{
    public class CustomerCatSecEntity
    {
        public string strCustCategory { get; set; }
        public string strUserName { get; set; }
    }
}
