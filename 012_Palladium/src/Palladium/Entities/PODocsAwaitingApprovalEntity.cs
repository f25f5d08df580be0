/*
 * Holds one row of documents listed with a type, ID, date, user, number, name, total, reference,
 * extra info and group name. The total is kept as a string, not a number.
 */
using System;

namespace Palladium.Entities
{
    public class PODocsAwaitingApprovalEntity : BaseEntity
    {
        public PODocsAwaitingApprovalEntity() { }
        public string Type { get; set; }
        public string DocumentID { get; set; }
        public DateTime Date { get; set; }
        public string UserName { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string DocumentTotal { get; set; }
        public string Reference { get; set; }
        public string AddInfo { get; set; }
        public string GroupName { get; set; }
    }
}
