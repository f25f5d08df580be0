/*
 * Maps the inventory reporting record types onto existing tables through the Entity Framework Core
 * fluent API, so that readable property names can differ from the stored column names. The single
 * static Configure method registers twelve entity types on the ModelBuilder it is given, and for
 * each one it sets the table, the key and the column names. It holds no state, and it has to run
 * while the model is still being built. No relationships are declared, so queries must state any
 * join between these tables themselves (for example, bin balance lngBinID to bin lngID).
 */
using MELRONIX.Domain.Persistence.Inventory.Reports;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Reports
{
    internal static class InventoryReportingConfiguration
    {
        /// <summary>
        /// Each Entity&lt;T&gt; lambda only sets up metadata on the builder and touches no
        /// database; the order of the blocks does not matter because no block refers to another
        /// entity.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            // --- InventoryItemRecord (tblInv) ---
            modelBuilder.Entity<InventoryItemRecord>(entity =>
            {
                entity.ToTable("tblInv");
                // Part number is the only key, so EF's change tracker expects one item row per
                // part; two rows with the same part number would clash as the same entity.
                entity.HasKey(x => x.PartNumber);

                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber").HasMaxLength(50);
                entity.Property(x => x.Description).HasColumnName("strDesc");
                entity.Property(x => x.OnHand).HasColumnName("decSumOnHand");
                entity.Property(x => x.Value).HasColumnName("decSumValue");
                entity.Property(x => x.OpeningQuantity).HasColumnName("decSumOpenQty");
                entity.Property(x => x.OpeningValue).HasColumnName("decSumOpenValue");
                entity.Property(x => x.Category).HasColumnName("strCategory");
                entity.Property(x => x.IsOtherCompany).HasColumnName("bitOtherCmp");
                entity.Property(x => x.RowUpdated).HasColumnName("dteRowUpdated");
                entity.Property(x => x.IsInactive).HasColumnName("bitInactive");
                // The explicit tinyint store type limits ItemType to what that column type holds
                // (0 to 255 on SQL Server), so larger enum or int values will not fit.
                entity.Property(x => x.ItemType).HasColumnName("intType").HasColumnType("tinyint");
                entity.Property(x => x.HasSerialLotTracking).HasColumnName("bitInvSerialType");
                // IsRequired(false) lets both bar code columns hold null even when the property
                // type would otherwise make EF treat them as required.
                entity.Property(x => x.BarCode).HasColumnName("strBarCode").HasMaxLength(300).IsRequired(false);
                entity.Property(x => x.BarCode2).HasColumnName("strBarCode2").HasMaxLength(300).IsRequired(false);
            });

            // --- InventoryLocationBalanceRecord (tblInvExt) ---
            modelBuilder.Entity<InventoryLocationBalanceRecord>(entity =>
            {
                entity.ToTable("tblInvExt");
                // A composite key of part and location means there is one balance row for each
                // part at each location, for example part A at two locations gives two tracked
                // entities.
                entity.HasKey(x => new { x.PartNumber, x.Location });

                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
                entity.Property(x => x.Location).HasColumnName("strLocName");
                entity.Property(x => x.Available).HasColumnName("decAvail");
                entity.Property(x => x.Allocated).HasColumnName("decAlloc");
                entity.Property(x => x.OnHand).HasColumnName("decOnHand");
                entity.Property(x => x.Value).HasColumnName("decValue");
                entity.Property(x => x.OpeningQuantity).HasColumnName("decOpenQty");
                entity.Property(x => x.OpeningValue).HasColumnName("decOpenValue");
                entity.Property(x => x.AccountSet).HasColumnName("strAcctSet").IsRequired(false);
                entity.Property(x => x.RowUpdated).HasColumnName("dteRowUpdated");
                entity.Property(x => x.IsInactive).HasColumnName("bitInactive");
            });

            // --- InventoryBinRecord (tblInvLocBin) ---
            modelBuilder.Entity<InventoryBinRecord>(entity =>
            {
                entity.ToTable("tblInvLocBin");
                // The bin's own key is the numeric lngID; the bin balance, serial, lot and
                // tracking-bin tables point to it through their lngBinID columns.
                entity.HasKey(x => x.BinId);

                entity.Property(x => x.BinId).HasColumnName("lngID");
                entity.Property(x => x.Location).HasColumnName("strLocName");
                entity.Property(x => x.BinCode).HasColumnName("strBinCode");
                entity.Property(x => x.Description).HasColumnName("strDescription");
            });

            // --- InventoryBinBalanceRecord (tblInvExtBin) ---
            modelBuilder.Entity<InventoryBinBalanceRecord>(entity =>
            {
                entity.ToTable("tblInvExtBin");
                // The key adds BinId to part and location, so one part at one location can have
                // several bin balance rows, one for each bin.
                entity.HasKey(x => new { x.PartNumber, x.Location, x.BinId });

                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
                entity.Property(x => x.Location).HasColumnName("strLocName");
                entity.Property(x => x.BinId).HasColumnName("lngBinID");
                entity.Property(x => x.Available).HasColumnName("decAvail");
                entity.Property(x => x.Allocated).HasColumnName("decAlloc");
                entity.Property(x => x.OnHand).HasColumnName("decOnHand");
                // This property is configured by name and type instead of by lambda; if the record
                // has no matching CLR property, EF keeps it as a shadow property that can only be
                // read through EF.Property<decimal>(entity, "OpeningQuantity").
                entity.Property<decimal>("OpeningQuantity").HasColumnName("decOpenQty");
                entity.Property(x => x.IsAllowed).HasColumnName("bitAllowed");
                entity.Property(x => x.IsDefault).HasColumnName("bitDefault");
            });

            // --- InventorySerialBalanceRecord (tblInvSerialExt) ---
            modelBuilder.Entity<InventorySerialBalanceRecord>(entity =>
            {
                entity.ToTable("tblInvSerialExt");
                // Serial rows are keyed by part, serial, location and bin, so the same serial
                // number for a part can appear once in each location and bin pair.
                entity.HasKey(x => new { x.PartNumber, x.SerialNumber, x.Location, x.BinId });

                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
                entity.Property(x => x.SerialNumber).HasColumnName("strSerialNumber");
                entity.Property(x => x.Location).HasColumnName("strLocName");
                entity.Property(x => x.BinId).HasColumnName("lngBinID");
                entity.Property(x => x.Quantity).HasColumnName("decQty");
                // Both dimension columns are mapped by name in the same way as the opening
                // quantity above, with bool and string types given explicitly.
                entity.Property<bool>("DimensionExists").HasColumnName("bitDimensionExist");
                entity.Property<string>("Dimension").HasColumnName("strDimension");
            });

            // --- InventoryLotBalanceRecord (tblInvLotExt) ---
            modelBuilder.Entity<InventoryLotBalanceRecord>(entity =>
            {
                entity.ToTable("tblInvLotExt");
                // Lot rows use the same four-part key shape as serial rows, with the lot number in
                // place of the serial number.
                entity.HasKey(x => new { x.PartNumber, x.LotNumber, x.Location, x.BinId });

                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
                entity.Property(x => x.LotNumber).HasColumnName("strLotNumber");
                entity.Property(x => x.Location).HasColumnName("strLocName");
                entity.Property(x => x.BinId).HasColumnName("lngBinID");
                entity.Property(x => x.Quantity).HasColumnName("decQty");
                entity.Property<bool>("HasExpiryDate").HasColumnName("bitExpiryDate");
                // The expiry date is typed as nullable DateTime, so a lot with no expiry stores
                // null.
                entity.Property<System.DateTime?>("ExpiryDate").HasColumnName("dteExpiryDate");
            });

            // --- InventoryTrackingHeaderRecord (tblInvTracking) ---
            modelBuilder.Entity<InventoryTrackingHeaderRecord>(entity =>
            {
                entity.ToTable("tblInvTracking");
                // Each tracking header is identified by lngInvTrackID alone, and the tracking
                // lines below repeat that id as the first part of their own key.
                entity.HasKey(x => x.TrackingId);

                entity.Property(x => x.TrackingId).HasColumnName("lngInvTrackID");
                entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate");
                entity.Property(x => x.JournalId).HasColumnName("lngJourID");
                entity.Property(x => x.Module).HasColumnName("intModule");
                entity.Property(x => x.Source).HasColumnName("strSource");
                entity.Property(x => x.Comment).HasColumnName("strComment");
            });

            // --- InventoryTrackingLineRecord (tblInvTrackingDT) ---
            modelBuilder.Entity<InventoryTrackingLineRecord>(entity =>
            {
                entity.ToTable("tblInvTrackingDT");
                // A line is unique by tracking id, part, location and line number, so one tracking
                // header can hold many lines, even for the same part and location.
                entity.HasKey(x => new { x.TrackingId, x.PartNumber, x.Location, x.LineNumber });

                entity.Property(x => x.TrackingId).HasColumnName("lngInvTrackID");
                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
                entity.Property(x => x.Location).HasColumnName("strLocName");
                entity.Property(x => x.LineNumber).HasColumnName("intLineNo");
                // The main line number is a nullable int mapped by name; null means the line has
                // no main line.
                entity.Property<int?>("MainLineNumber").HasColumnName("intMainLineNo");
                entity.Property(x => x.Quantity).HasColumnName("decQty");
                entity.Property(x => x.QuantityIn).HasColumnName("decQtyIn");
                entity.Property(x => x.QuantityOut).HasColumnName("decQtyOut");
                entity.Property(x => x.Value).HasColumnName("decValue");
                entity.Property(x => x.ValueIn).HasColumnName("decValueIn");
                entity.Property(x => x.ValueOut).HasColumnName("decValueOut");
                entity.Property(x => x.Revenue).HasColumnName("decRevenue");
                entity.Property(x => x.TranType).HasColumnName("intTranType");
            });

            // --- InventoryLocationRecord (tblInvLoc) ---
            modelBuilder.Entity<InventoryLocationRecord>(entity =>
            {
                entity.ToTable("tblInvLoc");
                // Location names are limited to 10 characters both here and in the location
                // security key, which keeps the two mappings consistent.
                entity.HasKey(x => x.Location);

                entity.Property(x => x.Location).HasColumnName("strLocName").HasMaxLength(10);
                entity.Property(x => x.Type).HasColumnName("intType");
            });

            // --- InventoryLocationSecurityRecord (tblInvLocSec) ---
            modelBuilder.Entity<InventoryLocationSecurityRecord>(entity =>
            {
                entity.ToTable("tblInvLocSec");
                // Pairing location with user name allows many users for each location and many
                // locations for each user, with one row for each pair.
                entity.HasKey(x => new { x.Location, x.UserName });

                entity.Property(x => x.Location).HasColumnName("strLocName").HasMaxLength(10);
                entity.Property(x => x.UserName).HasColumnName("strUserName").HasMaxLength(20);
            });

            // --- InventoryTrackingBinRecord (tblInvTrackingDTBin) ---
            modelBuilder.Entity<InventoryTrackingBinRecord>(entity =>
            {
                entity.ToTable("tblInvTrackingDTBin");
                // Unlike the tracking lines, bin tracking rows use a surrogate lngID key, so
                // several bin rows can share the same tracking id and line number, for example one
                // line split across two bins.
                entity.HasKey(x => x.RowId);

                entity.Property(x => x.RowId).HasColumnName("lngID");
                entity.Property(x => x.TrackingId).HasColumnName("lngInvTrackID");
                entity.Property(x => x.LineNumber).HasColumnName("intLineNo");
                entity.Property(x => x.MainLineNumber).HasColumnName("intMainLineNo");
                entity.Property(x => x.BinId).HasColumnName("lngBinID");
                entity.Property(x => x.Quantity).HasColumnName("decQty");
            });

            // --- InventoryAccountSetRecord (tblAccountSets) ---
            modelBuilder.Entity<InventoryAccountSetRecord>(entity =>
            {
                entity.ToTable("tblAccountSets");
                // The account set code is the key here; tblInvExt stores the same code in its
                // nullable strAcctSet column, but no foreign key is configured between them.
                entity.HasKey(x => x.AccountSet);

                entity.Property(x => x.AccountSet).HasColumnName("strAcctSet");
                entity.Property(x => x.Description).HasColumnName("strDesc");
                entity.Property(x => x.AssetAccount).HasColumnName("intGLAsset");
                entity.Property(x => x.IsService).HasColumnName("blnService");
                entity.Property(x => x.IsBuyout).HasColumnName("blnBuyout");
            });
        }
    }
}
