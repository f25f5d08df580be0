/*
 * Flat job row with no base class or notification. Type is an int and TypeDesc a separate string.
 * Theoretical, Actual and Variance are strings, so nothing computes Variance from the other two or
 * parses them as numbers.
 */
using System;

namespace Palladium.Entities
{
   public class ManJobEntity
    {
        public string JBDocID { get; set; }

        public DateTime SystemDate { get; set; }

        public DateTime JournalDate { get; set; }

        public DateTime Required { get; set; }

        public string UserName { get; set; }

        public string Reference { get; set; }

        public string CustName { get; set; }

        public int Type { get; set; }

        public string WorkCentreCode { get; set; }

        public decimal TotPartAmount { get; set; }

        public string CustDesc { get; set; }

        public string ParentBOM { get; set; }

        public bool IsExploded { get; set; }

        public string PartNumber { get; set; }

        public string Desc { get; set; }

        public decimal Qty { get; set; }

        public string TypeDesc { get; set; }
        public string Name { get; set; }
        public string Theoretical { get; set; }

        public string Actual { get; set; }

        public string Variance { get; set; }

    }
}
