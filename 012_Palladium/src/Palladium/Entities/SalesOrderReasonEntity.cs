/*
 * Plain record for a sales order reason code and description; the empty constructor leaves both
 * strings null and Inactive false.
 */
namespace Palladium.Entities
{
    public class SalesOrderReasonEntity : BaseEntity
    {
        public long ID { get; set; }
        public string SOReasonCode { get; set; }
        public string SOReasonDesc { get; set; }
        public bool Inactive { get; set; }

        public SalesOrderReasonEntity()
        {
            
        }

    }
}
