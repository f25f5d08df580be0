/*
 * Maps CompanyOptionsRecord as a keyless, read-only entity over tblCoOpts, binding each property
 * to its column name.
 */
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.CompanySetup
{
    internal static class CompanyOptionsConfiguration
    {
        public static void Configure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CompanyOptionsRecord>(entity =>
            {
                // Without a key, EF Core cannot track these rows, so they can be queried but not
                // inserted or updated through SaveChanges.
                entity.HasNoKey();
                // ToView keeps migrations from creating or altering tblCoOpts.
                entity.ToView("tblCoOpts");
                // The property name and column name differ here, and this mapping alone links
                // them.
                entity.Property(x => x.SortByDescription).HasColumnName("bitSortInvDesc");
                entity.Property(x => x.APRefReq).HasColumnName("intAPRefReq");
                entity.Property(x => x.APRefChk).HasColumnName("intAPRefChk");
                entity.Property(x => x.PDepartmentReq).HasColumnName("intPDepartmentReq");
                entity.Property(x => x.RefReq).HasColumnName("intRefReq");
                entity.Property(x => x.RefChk).HasColumnName("intRefChk");
                entity.Property(x => x.RDepartmentReq).HasColumnName("intRDepartmentReq");
            });
        }
    }
}
