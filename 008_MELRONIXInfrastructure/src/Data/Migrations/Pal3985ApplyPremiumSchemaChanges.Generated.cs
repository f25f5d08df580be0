/*
 * Defines two EF Core migrations for GalsaVikContext, applied in order of their migration IDs. The
 * first does nothing beyond recording its ID in the migrations history table. The second's Up adds
 * a signature column to tblInvoiceDoc and six withholding-tax columns to tblBankManagerBatchDT,
 * and fills those columns from matching vendor and customer payments. It also makes the price
 * tracking foreign key cascade deletes, indexes strSalesName on four detail tables and updates
 * tblVersion. Its Down reverses the schema changes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using MELRONIX.Infrastructure.Data.Persistence;

#nullable disable

namespace MELRONIX.Infrastructure.Data.Migrations
{
    /// <summary>
    /// Up and Down are both empty, so applying this migration only writes its ID to the history
    /// table. Its ID sorts before the next class's, so it runs first.
    /// </summary>
    [DbContext(typeof(GalsaVikContext))]
    [Migration("20260806090000_PremiumPlusLegacyBaseline")]
    public sealed class PremiumPlusLegacyBaseline : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }

    [DbContext(typeof(GalsaVikContext))]
    [Migration("20260806090100_PAL3985_ApplyPremiumSchemaChanges")]
    public sealed class Pal3985ApplyPremiumSchemaChanges : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<byte[]>(
                name: "varDocumentSignature",
                table: "tblInvoiceDoc",
                type: "varbinary(max)",
                nullable: true);

            // The column is non-nullable with a default of false, so SQL Server fills every
            // existing row when it is added. The backfill below then sets it to 1 for lines tied
            // to a withholding payment.
            migrationBuilder.AddColumn<bool>(
                name: "bitIsWHT",
                table: "tblBankManagerBatchDT",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "decLineWHTTaxCode",
                table: "tblBankManagerBatchDT",
                type: "nvarchar(2)",
                maxLength: 2,
                nullable: true);

            // The three money columns default to 0, so a line with no withholding payment reads as
            // zero percent and zero amount rather than NULL.
            migrationBuilder.AddColumn<decimal>(
                name: "decLineWHTPerc",
                table: "tblBankManagerBatchDT",
                type: "money",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "decLineWHTAmt",
                table: "tblBankManagerBatchDT",
                type: "money",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "decLineWHTAmtF",
                table: "tblBankManagerBatchDT",
                type: "money",
                nullable: false,
                defaultValue: 0m);

            // The backfill does not set this column, so every existing line ends with false here
            // even when bitIsWHT becomes 1.
            migrationBuilder.AddColumn<bool>(
                name: "bitIsWHTManualAmt",
                table: "tblBankManagerBatchDT",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // This must follow the AddColumn calls because it writes the new columns. Each
            // statement joins batch lines to payments on lngJourID and dteJournalDate, keeps only
            // payments with a nonzero decWHPerc, and updates the line with the same strBMDocID and
            // intLineNo. Vendor payments are applied first and customer payments second, so a line
            // matched by both ends with the customer values. For example, a line whose journal ID
            // and date match a vendor payment with decWHPerc 15 gets bitIsWHT 1 and decLineWHTPerc
            // 15. Lines with no match keep the defaults.
            migrationBuilder.Sql(@"
UPDATE [dbo].[tblBankManagerBatchDT]
SET [bitIsWHT] = 1,
    [decLineWHTTaxCode] = Z.[WHTaxCode],
    [decLineWHTPerc] = Z.[WHPerc],
    [decLineWHTAmt] = Z.[WithholdTaxAmt],
    [decLineWHTAmtF] = Z.[WithholdTaxAmtF]
FROM
(
    SELECT VP.[strWHTaxCode] AS [WHTaxCode],
           VP.[decWHPerc] AS [WHPerc],
           VP.[decWHAmt] AS [WithholdTaxAmt],
           VP.[decWHAmtF] AS [WithholdTaxAmtF],
           BM.[strBMDocID],
           BM.[intLineNo]
    FROM [dbo].[tblVendPay] VP
    INNER JOIN [dbo].[tblBankManagerBatchDT] BM
        ON BM.[lngJourID] = VP.[lngJourID]
       AND BM.[dteJournalDate] = VP.[dteJournalDate]
    WHERE VP.[decWHPerc] <> 0
) Z
WHERE [dbo].[tblBankManagerBatchDT].[strBMDocID] = Z.[strBMDocID]
  AND [dbo].[tblBankManagerBatchDT].[intLineNo] = Z.[intLineNo];

UPDATE [dbo].[tblBankManagerBatchDT]
SET [bitIsWHT] = 1,
    [decLineWHTTaxCode] = Z.[WHTaxCode],
    [decLineWHTPerc] = Z.[WHPerc],
    [decLineWHTAmt] = Z.[WithholdTaxAmt],
    [decLineWHTAmtF] = Z.[WithholdTaxAmtF]
FROM
(
    SELECT CP.[strWHTaxCode] AS [WHTaxCode],
           CP.[decWHPerc] AS [WHPerc],
           CP.[decWHAmt] AS [WithholdTaxAmt],
           CP.[decWHAmtF] AS [WithholdTaxAmtF],
           BM.[strBMDocID],
           BM.[intLineNo]
    FROM [dbo].[tblCustPay] CP
    INNER JOIN [dbo].[tblBankManagerBatchDT] BM
        ON BM.[lngJourID] = CP.[lngJourID]
       AND BM.[dteJournalDate] = CP.[dteJournalDate]
    WHERE CP.[decWHPerc] <> 0
) Z
WHERE [dbo].[tblBankManagerBatchDT].[strBMDocID] = Z.[strBMDocID]
  AND [dbo].[tblBankManagerBatchDT].[intLineNo] = Z.[intLineNo];");

            // EF Core has no operation that changes a foreign key's rules, so the constraint is
            // dropped and re-added under the same name. Adding it first would clash with the
            // existing name.
            migrationBuilder.DropForeignKey(
                name: "FK_tblInvPriceTracking_tblInv",
                table: "tblInvPriceTracking");

            // With Cascade on delete, removing a tblInv row also removes the tblInvPriceTracking
            // rows that share its strPartNumber, and changes to strPartNumber cascade too.
            migrationBuilder.AddForeignKey(
                name: "FK_tblInvPriceTracking_tblInv",
                table: "tblInvPriceTracking",
                column: "strPartNumber",
                principalTable: "tblInv",
                principalColumn: "strPartNumber",
                onDelete: ReferentialAction.Cascade,
                onUpdate: ReferentialAction.Cascade);

            // These are non-unique indexes on strSalesName for four detail tables; Down drops them
            // by the same names.
            migrationBuilder.CreateIndex(
                name: "IX_tblInvoiceDocDT_strSalesName",
                table: "tblInvoiceDocDT",
                column: "strSalesName");

            migrationBuilder.CreateIndex(
                name: "IX_tblInvoiceDocREVDT_strSalesName",
                table: "tblInvoiceDocREVDT",
                column: "strSalesName");

            migrationBuilder.CreateIndex(
                name: "IX_tblOrderDocDT_strSalesName",
                table: "tblOrderDocDT",
                column: "strSalesName");

            migrationBuilder.CreateIndex(
                name: "IX_tblOrderDocQDT_strSalesName",
                table: "tblOrderDocQDT",
                column: "strSalesName");

            // There is no WHERE clause, so every row of tblVersion receives these values.
            migrationBuilder.Sql(
                "UPDATE [dbo].[tblVersion] SET [intVersion] = 1545, [intYear] = 2024, [strSoftVersion] = N'26.7.1.1';");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "varDocumentSignature",
                table: "tblInvoiceDoc");

            migrationBuilder.DropIndex(
                name: "IX_tblInvoiceDocDT_strSalesName",
                table: "tblInvoiceDocDT");

            migrationBuilder.DropIndex(
                name: "IX_tblInvoiceDocREVDT_strSalesName",
                table: "tblInvoiceDocREVDT");

            migrationBuilder.DropIndex(
                name: "IX_tblOrderDocDT_strSalesName",
                table: "tblOrderDocDT");

            migrationBuilder.DropIndex(
                name: "IX_tblOrderDocQDT_strSalesName",
                table: "tblOrderDocQDT");

            // This is the same drop-and-recreate as in Up. It puts the delete rule back to
            // Restrict, so deleting a tblInv row that still has price tracking rows fails.
            migrationBuilder.DropForeignKey(
                name: "FK_tblInvPriceTracking_tblInv",
                table: "tblInvPriceTracking");

            migrationBuilder.AddForeignKey(
                name: "FK_tblInvPriceTracking_tblInv",
                table: "tblInvPriceTracking",
                column: "strPartNumber",
                principalTable: "tblInv",
                principalColumn: "strPartNumber",
                onDelete: ReferentialAction.Restrict,
                onUpdate: ReferentialAction.Cascade);

            // Dropping these columns discards the backfilled values. Running Up again rebuilds
            // them from the payment tables, but any values set after the backfill are lost.
            migrationBuilder.DropColumn(
                name: "bitIsWHT",
                table: "tblBankManagerBatchDT");

            migrationBuilder.DropColumn(
                name: "decLineWHTTaxCode",
                table: "tblBankManagerBatchDT");

            migrationBuilder.DropColumn(
                name: "decLineWHTPerc",
                table: "tblBankManagerBatchDT");

            migrationBuilder.DropColumn(
                name: "decLineWHTAmt",
                table: "tblBankManagerBatchDT");

            migrationBuilder.DropColumn(
                name: "decLineWHTAmtF",
                table: "tblBankManagerBatchDT");

            migrationBuilder.DropColumn(
                name: "bitIsWHTManualAmt",
                table: "tblBankManagerBatchDT");

            // Only intVersion is reset, in every row; intYear and strSoftVersion keep the values
            // Up wrote.
            migrationBuilder.Sql("UPDATE [dbo].[tblVersion] SET [intVersion] = 1544;");
        }
    }
}
