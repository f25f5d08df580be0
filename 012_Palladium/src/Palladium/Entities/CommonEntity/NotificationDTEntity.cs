/*
 * Carries the data for one approval notification: the recipient's contact details, labels and
 * preferred channel, the document number and total, who created and approved it and who is next,
 * the vendor, and any decline reason code and description.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class NotificationDTEntity : BaseEntity
    {
        public string AccountType { get; set; }
        public string DefalutLabel { get; set; }
        public string CustomLabel { get; set; }
        public string Email { get; set; }
        public string CellNumber { get; set; }
        public string PreferredNotification { get; set; }
        public string DocNumber { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string CreatedUserName { get; set; }
        public decimal DocTotal { get; set; }
        public string ApprovedUserName { get; set; }
        /// <summary>
        /// Not nullable, so before approval this reads DateTime.MinValue rather than null;
        /// CreatedDateTime behaves the same way.
        /// </summary>
        public DateTime ApprovedDateTime { get; set; }
        public string NextUserName { get; set; }
        public string VendNumber { get; set; }
        public string VendName { get; set; }
        public string DeclineReasonCode { get; set; }
        public string DeclineReasonDesc { get; set; }


    }
}
