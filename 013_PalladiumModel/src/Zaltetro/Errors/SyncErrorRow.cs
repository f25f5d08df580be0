/*
 * One failed-sync row, identified by customer number, name and reference number, with the reason
 * as text.
 */
namespace Palladium.Model.Zaltetro.Errors
{
    public  class SyncErrorRow
    {
        public string CustomerNumber { get; set; }

        public string CustomerName { get; set; }

        public string ReferenceNumber { get; set; }

        public string ReasonForFailure { get; set; }
    }
}
