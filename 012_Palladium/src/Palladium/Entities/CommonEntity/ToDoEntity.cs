/*
 * One to-do item: assigned and entering users with their dates, module, integer Status, title,
 * body and long ID; both dates are non-nullable.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class ToDoEntity : BaseEntity
    {
        public string AssignedUser { get; set; }
        public DateTime DueDate { get; set; }
        public string EnteredUser { get; set; }
        public DateTime EnteredDate { get; set; }
        public string Module { get; set; }
        public int Status { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public long ID { get; set; }
    }
}
