using System;

namespace Palladium.Entities
{
    /// <summary>
    /// The profit centre linked to a customer or vendor (a row of tblCustomerCenter).
    /// </summary>
    public class CustomerCenterEntity
    {
        public long lngID { get; set; }
        public string strCustName { get; set; }
        public Guid uidCenterID { get; set; }
    }
}
