/*
 * Maps the historical journal header record onto the tblJournalHist table for Entity Framework
 * Core, with a composite key of year and journal number and an explicit column name for every
 * property. The static Map method takes the builder for this one entity type and only sets up
 * mapping; it reads no data.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MELRONIX.Domain.Persistence.AccountsPayable.Maintenance;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.AccountsReceivable.Processing;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using MELRONIX.Domain.Persistence.Common.ProjectsAllocations;
using MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Processing;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using MELRONIX.Domain.Persistence.Users.Users;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Reports;
using MELRONIX.Domain.Persistence.Users;

namespace MELRONIX.Infrastructure.Data.Persistence;

internal static partial class PalladiumModelMappings
{
    /// <summary>
    /// General ledger
    /// </summary>
    public static void Map(EntityTypeBuilder<HistoricalJournalHeaderRecord> entity)
    {
        // Table Mapping
        entity.ToTable("tblJournalHist");
        // PK
        entity.HasKey(x => new { x.YearId, x.JournalId });
        // Column Mapping

        entity.Property(x => x.YearId).HasColumnName("uidYearID");
        // Together with YearId this forms the key, so a journal number only has to be unique
        // within a year; journal 5 may exist once in each of two years.
        entity.Property(x => x.JournalId).HasColumnName("lngJourID");
        // Each property is renamed because the columns carry type prefixes (dte, str, int, chr)
        // that the property names drop; without these calls EF Core would look for columns named
        // after the properties.
        entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate");
        entity.Property(x => x.Source).HasColumnName("strSource");
        entity.Property(x => x.Comment).HasColumnName("strComment");
        entity.Property(x => x.EntryType).HasColumnName("intEntryType");
        // No length or required rule is set for this or the other columns here, so EF Core
        // conventions and the property types decide them.
        entity.Property(x => x.LocCode).HasColumnName("chrLocCode");
    }
}
