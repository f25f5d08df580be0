/*
 * Links one job document to its WIP document and work centre for a part and location. It holds
 * planned and made quantities, description, revision and journal dates, journal id, next WIP
 * number, parent BOM and document number. RevDate and JournalDate are non-nullable, so each holds
 * DateTime.MinValue until assigned.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ManufactureJobEntity : BaseEntity
    {
        #region Constants

        #endregion Constants

        #region Properties

        public string JobDocID { get; set; }

        public string WIPDocID { get; set; }

        public string WCCode { get; set; }

        public string PartNumber { get; set; }

        public string Location { get; set; }

        public decimal Quantity { get; set; }

        public decimal ManQuantity { get; set; }

        public string Description { get; set; }

        public DateTime RevDate { get; set; }

        public DateTime JournalDate { get; set; }

        public long JournalID { get; set; }

        public long NextWIPNumber { get; set; }

        public string ParentBOM { get; set; }

        public string DocumentNumber { get; set; }

        #endregion Properties
    }
}
