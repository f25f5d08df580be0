/*
 * Holds a start and finish date, an inactive flag, a status and a Guid ID for a matrix type entry.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class MatrixTypeEntity 
    {
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public bool Inactive { get; set; }
        public string Status { get; set; }
        public Guid ValueBasedID { get; set; }

    }
}
