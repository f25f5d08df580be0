/*
 * Maps the User entity onto the tblUsers table for Entity Framework Core, keyed by the user-name
 * string, with length limits and required flags on its text columns and renamed columns for four
 * boolean flags.
 */
using MELRONIX.Domain.Persistence.Users.Users;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Users;

public class UserConfiguration : IEntityTypeConfiguration<User>
{
    public void Configure(EntityTypeBuilder<User> builder)
    {
        builder.ToTable("tblUsers");
        // The user name itself is the primary key, so no two users can share one.
        builder.HasKey(u => u.strUserName);

        builder.Property(u => u.strUserName).HasMaxLength(20).IsRequired();
        builder.Property(u => u.strName).HasMaxLength(50).IsRequired();
        builder.Property(u => u.strCellNumber).HasMaxLength(50).IsRequired();
        builder.Property(u => u.strEmail).HasMaxLength(100).IsRequired();
        builder.Property(u => u.strPassword).HasMaxLength(2000).IsRequired();
        builder.Property(u => u.strLocName).HasMaxLength(10).IsRequired();
        // Sales and vendor names have no IsRequired call, so they may be null.
        builder.Property(u => u.strSalesName).HasMaxLength(50);
        builder.Property(u => u.strVendName).HasMaxLength(50);
        // These four flags keep their C# names but read columns named differently in tblUsers.
        builder.Property(u => u.blnMergeAcct).HasColumnName("blnGLMergeAccounts");
        builder.Property(u => u.blnIBTBranchTransfer).HasColumnName("blnIBTBranchTrans");
        builder.Property(u => u.blnIBTBranchTransferOrder).HasColumnName("blnIBTBranchTransOrder");
        builder.Property(u => u.blnIBTBranchTransferReceipt).HasColumnName("blnIBTBranchTransReceipt");
    }

}
