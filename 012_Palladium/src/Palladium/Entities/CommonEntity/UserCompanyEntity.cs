/*
 * Extends BaseEntity with a company's database name, name, logo and period dates, plus version and
 * user details. It repeats every field of CompanyDetails except CompanyId.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class UserCompanyEntity : BaseEntity
    {
        public string DatabaseName { get; set; }
        public string CompanyName { get; set; }
        public DateTime LYStarted { get; set; }
        public DateTime LYEnded { get; set; }
        public DateTime YearStarts { get; set; }
        public DateTime YearEnds { get; set; }
        public VersionEntity VersionDetails { get; set; }
        public UserEntity UserDetails { get; set; }
        public byte[] CompanyImage { get; set; }
    }
}
