/*
 * One row of a job list with a selection flag, job id, date, reference, work centre, type, status,
 * id and customer name. TotalRows and TotalPages are stored on each row and are not computed here.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class ManufactureTransferJobsEntity
    {
        #region Constants

        #endregion Constants

        #region Properties

        public bool IsSelected { get; set; }

        public string JBDocID { get; set; }

        public DateTime JournalDate { get; set; }

        public string Reference { get; set; }

        public bool IsReference { get; set; }

        public string WCCode { get; set; }

        public int Type { get; set; }

        public string Status { get; set; }

        public int lngID { get; set; }

        public string CustName { get; set; }

        public int TotalRows { get; set; }

        public int TotalPages { get; set; }
        #endregion Properties
    }
}
