/*
 * Maps DocumentAttachmentRecord onto tblDocuments. Configure must run while the model is being
 * built, and its entity lambda sets the table, the database-generated key lngDocumentID, and the
 * column names and lengths.
 */
using MELRONIX.Domain.Persistence.Common.Attachments;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Attachments;

/// <summary>
/// EF Core configuration for DocumentAttachmentRecord entity
/// </summary>
internal static class DocumentAttachmentConfiguration
{
    public static void Configure(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DocumentAttachmentRecord>(entity =>
        {
            entity.ToTable("tblDocuments");

            // Primary key
            entity.HasKey(x => x.Id);
            // With ValueGeneratedOnAdd, EF Core lets the database assign the key on insert and
            // reads it back. New records should therefore carry the default Id.
            entity.Property(x => x.Id)
                .HasColumnName("lngDocumentID")
                .ValueGeneratedOnAdd(); // Auto-increment

            // Document number
            entity.Property(x => x.DocumentNumber)
                .HasColumnName("strDocumentNumber")
                .HasMaxLength(50);

            // Attachment type (User-defined DocuType field)
            entity.Property(x => x.Type)
                .HasColumnName("strType")
                .HasMaxLength(100)
                .IsRequired(false);
        });
    }
}
