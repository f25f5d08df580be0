/*
 * Holds a customer name, a description and an active flag for a picker list, and does not derive
 * from BaseEntity.
 */
namespace Palladium.Entities
{
    public class UserPickerSalesCyclesEntity
    {
        /// <summary>
        /// Leaves both strings null and IsActive false.
        /// </summary>
        public UserPickerSalesCyclesEntity()
        { }
        /// <summary>
        /// Sets all three values in a single call.
        /// </summary>
        public UserPickerSalesCyclesEntity(string custName, string custDesc, bool isActive)
        {
            CustName = custName;
            CustDesc = custDesc;
            IsActive = isActive;
        }

        public string CustName { get; set; }

        public string CustDesc { get; set; }

        public bool IsActive { get; set; }
    }

}
