/*
 * Records one customer that failed to sync, identified by Guid and name, with the reason as text.
 */
using System;

namespace Palladium.Model.Zaltetro.Errors
{
    public class CustomerSyncErrorModel
    {
        public Guid CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string ReasonForFailure { get; set; }
    }
}
