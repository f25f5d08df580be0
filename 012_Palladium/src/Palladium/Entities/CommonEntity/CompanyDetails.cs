/*
 * Holds one company's id, database name, display name and logo bytes, with LY and year start and
 * end dates that read DateTime.MinValue until set.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class CompanyDetails
    {

        public int CompanyId { get; set; }
        public string DatabaseName { get; set; }
        public string CompanyName { get; set; }
        public DateTime LYStarted { get; set; }
        public DateTime LYEnded { get; set; }
        public DateTime YearStarts { get; set; }
        public DateTime YearEnds { get; set; }
        public byte[] CompanyImage { get; set; }
    }
}
