/*
 * Holds the header of a pick ticket: its document ID, the linked OrdDocID, system, journal and
 * required dates, user, customer and sold-to/ship-to text. It also carries reference, notes,
 * printed, picked and cleared flags, twelve Field text slots, a note and a delivery method code.
 * None of its properties calls OnPropertyChanged.
 */
using System;

namespace Palladium.Entities
{
    public class PickTicketsEntity: BaseEntity
    {
        public PickTicketsEntity() { }
        public string PkTkDocID { get; set; }
        public string OrdDocID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public string CustName { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsPicked { get; set; }
        /// <summary>
        /// Picked is a nullable DateTime while IsPicked is a separate bool. Setting one does not
        /// set the other, so a ticket can carry IsPicked true with Picked still null.
        /// </summary>
        public DateTime? Picked { get; set; }
        public bool IsCleared { get; set; }
        public string SalesName { get; set; }
        public string AddInfo { get; set; }

        /// <summary>
        /// The twelve Field slots are untyped text with no meaning fixed in this class.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }

        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        
        public string PTNote { get; set; }
        public string DelMethodCode { get; set; }
        
        public bool IsDA { get; set; }
    }
}
