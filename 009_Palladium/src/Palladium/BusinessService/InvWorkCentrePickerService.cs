/*
 * Declares an empty service that only runs the BaseService constructor with false.
 */
using Palladium.Model;

namespace Palladium.BusinessService
{
    public class InvWorkCentrePickerService : BaseService
    {
        public InvWorkCentrePickerService() : base(false)
        {
        }
    }
}
