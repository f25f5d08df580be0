/*
 * Defines one EF Core migration that turns lngAuthTrackID in tblAuthorizeTracking into an IDENTITY
 * column and rewrites the two procedures that insert into that table, plus a Down that reverses
 * both. Up rebuilds the table by copying rows into a new identity table, swapping names and
 * reseeding. It then replaces AuthorizeTrackingInsert and SaveAuthorizeTrackingData so the
 * database supplies the ID, and finally stamps tblVersion. Down rebuilds the table without
 * IDENTITY, keeping every ID, and restores procedure bodies that compute IDs from the current
 * maximum. Each set of procedure bodies only fits the table shape its own rebuild leaves, so the
 * rebuild and the procedures must always move together.
 */
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace MELRONIX.Infrastructure.Data.Migrations;

/// <summary>
/// EF Core binds this migration to GalsaVikContext and orders it by the id string, whose leading
/// timestamp sets where it runs among the other migrations.
/// </summary>
[DbContext(typeof(GalsaVikContext))]
[Migration(Pal4187MigrationIds.ApplyAuthorizeTrackingSchemaChanges)]
public sealed class Pal4187ApplyAuthorizeTrackingSchemaChanges : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // SQL Server cannot add IDENTITY to an existing column, so the table is rebuilt. The
        // foreign keys are dropped only if sys.foreign_keys lists them on this table. Rows are
        // copied into an identically shaped IDENTITY table with IDENTITY_INSERT on, so each
        // lngAuthTrackID keeps its value. The old table is then dropped, and the new table and its
        // primary key are renamed back. IDENTITY_INSERT is switched off again because only one
        // table per session may have it on. Reseeding to the copied maximum sets where generation
        // resumes: with IDs up to 250, the next insert gets 251. ISNULL turns an empty table's
        // NULL maximum into 0. The keys are re-added WITH CHECK, so copied rows are validated
        // against tblAuthorizeReasons and tblInv.
        migrationBuilder.Sql("""
BEGIN TRANSACTION;

-- ============================================================
-- 1. Drop foreign keys from tblAuthorizeTracking
-- ============================================================

IF EXISTS (
    SELECT 1
    FROM sys.foreign_keys
    WHERE name = N'FK_tblAuthorizeTracking_tblAuthorizeReasons'
      AND parent_object_id = OBJECT_ID(N'[dbo].[tblAuthorizeTracking]')
)
BEGIN
    ALTER TABLE [dbo].[tblAuthorizeTracking]
        DROP CONSTRAINT [FK_tblAuthorizeTracking_tblAuthorizeReasons];
END;

IF EXISTS (
    SELECT 1
    FROM sys.foreign_keys
    WHERE name = N'FK_tblAuthorizeTracking_tblInv'
      AND parent_object_id = OBJECT_ID(N'[dbo].[tblAuthorizeTracking]')
)
BEGIN
    ALTER TABLE [dbo].[tblAuthorizeTracking]
        DROP CONSTRAINT [FK_tblAuthorizeTracking_tblInv];
END;

-- ============================================================
-- 2. Create new table with IDENTITY
-- ============================================================

CREATE TABLE [dbo].[tblAuthorizeTracking_new]
(
    [lngAuthTrackID] [bigint] IDENTITY(1,1) NOT NULL,
    [dteSystemDate] [smalldatetime] NOT NULL,
    [strDocID] [nvarchar](50) NOT NULL,
    [intDocType] [int] NOT NULL,
    [bitAdjust] [bit] NOT NULL,
    [strAuthUserName] [nvarchar](20) NOT NULL,
    [strUserName] [nvarchar](20) NOT NULL,
    [intChangeType] [int] NOT NULL,
    [strAuthReasonCode] [nvarchar](20) NULL,
    [strPartNumber] [nvarchar](50) NULL,
    [decOverdueValue] [money] NOT NULL,
    [decTranValue] [money] NOT NULL,
    [strCustomerName] [varchar](255) NULL,

    CONSTRAINT [PK_tblAuthorizeTracking_new]
        PRIMARY KEY CLUSTERED
        (
            [lngAuthTrackID] ASC
        )
        WITH
        (
            PAD_INDEX = OFF,
            STATISTICS_NORECOMPUTE = OFF,
            IGNORE_DUP_KEY = OFF,
            ALLOW_ROW_LOCKS = ON,
            ALLOW_PAGE_LOCKS = ON,
            OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF
        )
);

-- ============================================================
-- 3. Copy existing data and preserve existing IDs
-- ============================================================

SET IDENTITY_INSERT [dbo].[tblAuthorizeTracking_new] ON;

INSERT INTO [dbo].[tblAuthorizeTracking_new]
(
    [lngAuthTrackID],
    [dteSystemDate],
    [strDocID],
    [intDocType],
    [bitAdjust],
    [strAuthUserName],
    [strUserName],
    [intChangeType],
    [strAuthReasonCode],
    [strPartNumber],
    [decOverdueValue],
    [decTranValue],
    [strCustomerName]
)
SELECT
    [lngAuthTrackID],
    [dteSystemDate],
    [strDocID],
    [intDocType],
    [bitAdjust],
    [strAuthUserName],
    [strUserName],
    [intChangeType],
    [strAuthReasonCode],
    [strPartNumber],
    [decOverdueValue],
    [decTranValue],
    [strCustomerName]
FROM [dbo].[tblAuthorizeTracking];

SET IDENTITY_INSERT [dbo].[tblAuthorizeTracking_new] OFF;

-- ============================================================
-- 4. Drop old table
-- ============================================================

DROP TABLE [dbo].[tblAuthorizeTracking];

-- ============================================================
-- 5. Rename new table
-- ============================================================

EXEC sp_rename
    N'dbo.tblAuthorizeTracking_new',
    N'tblAuthorizeTracking';

-- ============================================================
-- 6. Rename the primary key constraint
-- ============================================================

EXEC sp_rename
    N'dbo.PK_tblAuthorizeTracking_new',
    N'PK_tblAuthorizeTracking',
    N'OBJECT';

-- ============================================================
-- 7. Reseed identity
--    Existing IDs are preserved.
--    The next generated ID will be MAX(ID) + 1.
-- ============================================================

DECLARE @maxAuthTrackID BIGINT;

SELECT @maxAuthTrackID =
    ISNULL(MAX([lngAuthTrackID]), 0)
FROM [dbo].[tblAuthorizeTracking];

DBCC CHECKIDENT
(
    N'dbo.tblAuthorizeTracking',
    RESEED,
    @maxAuthTrackID
);

-- ============================================================
-- 8. Recreate foreign key to tblAuthorizeReasons
-- ============================================================

ALTER TABLE [dbo].[tblAuthorizeTracking]
WITH CHECK ADD CONSTRAINT [FK_tblAuthorizeTracking_tblAuthorizeReasons]
FOREIGN KEY ([strAuthReasonCode])
REFERENCES [dbo].[tblAuthorizeReasons] ([strAuthReasonCode])
ON UPDATE CASCADE;

ALTER TABLE [dbo].[tblAuthorizeTracking]
CHECK CONSTRAINT [FK_tblAuthorizeTracking_tblAuthorizeReasons];

-- ============================================================
-- 9. Recreate foreign key to tblInv
-- ============================================================

ALTER TABLE [dbo].[tblAuthorizeTracking]
WITH CHECK ADD CONSTRAINT [FK_tblAuthorizeTracking_tblInv]
FOREIGN KEY ([strPartNumber])
REFERENCES [dbo].[tblInv] ([strPartNumber])
ON UPDATE CASCADE;

ALTER TABLE [dbo].[tblAuthorizeTracking]
CHECK CONSTRAINT [FK_tblAuthorizeTracking_tblInv];

COMMIT TRANSACTION;
""");

        // Stored procedure change #1:
        //
        // Premium legacy code did not explicitly insert lngAuthTrackID.
        // Keep that shape; the IDENTITY column now generates the ID.
        migrationBuilder.Sql("""
CREATE OR ALTER PROCEDURE [dbo].[AuthorizeTrackingInsert]
(
    @tblAuthorizeTrackingTableType AS AuthorizeTrackingTableType READONLY
)
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO [dbo].[tblAuthorizeTracking]
    (
        [dteSystemDate],
        [strDocID],
        [intDocType],
        [bitAdjust],
        [strAuthUserName],
        [strUserName],
        [intChangeType],
        [strAuthReasonCode],
        [strPartNumber],
        [decOverdueValue],
        [decTranValue],
        [strCustomerName]
    )
    SELECT
        [SystemDate],
        [DocID],
        [DocType],
        [IsAdjust],
        [AuthUserName],
        [UserName],
        [ChangeType],
        [AuthReasonCode],
        [PartNumber],
        [OverdueValue],
        [TranValue],
        [CustomerName]
    FROM @tblAuthorizeTrackingTableType;
END;
""");

        // Stored procedure change #2:
        //
        // Premium legacy code explicitly calculated lngAuthTrackID.
        // Keep this procedure shape, but update its body to leverage tblAuthorizeTracking's IDENTITY column.
        migrationBuilder.Sql("""
CREATE OR ALTER PROCEDURE [dbo].[SaveAuthorizeTrackingData]
    (
	  @DocNumber NVARCHAR(50),
      @tblAuthorizeTracking CommonTableType READONLY 
    )
AS
    BEGIN
	IF (SELECT COUNT(*) FROM @tblAuthorizeTracking) > 0
		BEGIN
		INSERT INTO dbo.tblAuthorizeTracking 
		(
		    dteSystemDate ,
		    strDocID ,
		    intDocType ,
		    bitAdjust ,
		    strAuthUserName ,
		    strUserName ,
		    intChangeType ,
		    strAuthReasonCode ,
		    strPartNumber ,
		    decOverdueValue ,
		    decTranValue
		)
		SELECT
		         CONVERT(DATETIME,ISNULL(COL12, GETDATE())) , 
		          @DocNumber, 
		          CONVERT(INT, ISNULL(COL01, 0)) , 
		          CONVERT(BIT, ISNULL(COL02, 0)) , 
		          CONVERT(NVARCHAR(80), ISNULL(COL03, '')) ,
				  CONVERT(NVARCHAR(80), ISNULL(COL04, '')) ,
		          CONVERT(INT, ISNULL(COL05, 0)) ,
		          CASE WHEN ISNULL(COL06, '') = '' THEN NULL ELSE COL06 END , 
		          CASE WHEN ISNULL(COL08, '') = '' THEN NULL ELSE COL07 END ,
		          CONVERT(MONEY, ISNULL(COL09, 0)) , 
		          CONVERT(MONEY, ISNULL(COL10, 0))  
				FROM    @tblAuthorizeTracking;
        END
 END
""");

        // Sets intVersion, intYear and strSoftVersion on every row of tblVersion, since the
        // statement has no WHERE clause. The values equal TargetDatabaseVersion, TargetProductYear
        // and TargetSoftwareVersion in Pal4187MigrationIds, but they are written here as literals
        // rather than read from those constants. A change in one place therefore has to be copied
        // by hand to the other. The statement runs last in Up, after the table rebuild and both
        // procedure batches have been issued, so tblVersion is only changed once those earlier
        // statements have run.
        migrationBuilder.Sql("UPDATE [dbo].[tblVersion] SET [intVersion] = 1546, [intYear] = 2024, [strSoftVersion] = N'26.9.1.0';");
    }

    /// <summary>
    /// Undoes Up in the same order: the table rebuild, the two procedure bodies, then the version
    /// stamp. The procedures must be restored together with the table, because Up's bodies omit
    /// lngAuthTrackID. That NOT NULL column has no IDENTITY after this rebuild, so those inserts
    /// would have nothing to fill it. The restored AuthorizeTrackingInsert numbers its input rows,
    /// ordered by the table type's AuthTrackID, and adds each row's position to the table's current
    /// maximum. With a maximum of 40 and two input rows, the new rows get 41 and 42. CREATE OR
    /// ALTER again lets each batch run whether or not the procedure exists.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Reverses the rebuild into a table without IDENTITY. The foreign keys are dropped only if
        // present, as in Up. Rows are copied with a plain insert; no IDENTITY_INSERT is needed
        // because the target has no identity column. The identity table is then dropped, and the
        // copy and its primary key take back the original names. Every ID survives, including ones
        // generated while Up's schema was in place, so the restored MAX-based numbering continues
        // above them. There is no reseed step, since nothing generates IDs afterwards. Both keys
        // return WITH CHECK and ON UPDATE CASCADE, so changing a reason code or part number in the
        // parent table updates the matching rows here.
        migrationBuilder.Sql("""
BEGIN TRANSACTION;

-- ============================================================
-- 1. Drop foreign keys
-- ============================================================

IF EXISTS (
    SELECT 1
    FROM sys.foreign_keys
    WHERE name = N'FK_tblAuthorizeTracking_tblAuthorizeReasons'
      AND parent_object_id = OBJECT_ID(N'[dbo].[tblAuthorizeTracking]')
)
BEGIN
    ALTER TABLE [dbo].[tblAuthorizeTracking]
        DROP CONSTRAINT [FK_tblAuthorizeTracking_tblAuthorizeReasons];
END;

IF EXISTS (
    SELECT 1
    FROM sys.foreign_keys
    WHERE name = N'FK_tblAuthorizeTracking_tblInv'
      AND parent_object_id = OBJECT_ID(N'[dbo].[tblAuthorizeTracking]')
)
BEGIN
    ALTER TABLE [dbo].[tblAuthorizeTracking]
        DROP CONSTRAINT [FK_tblAuthorizeTracking_tblInv];
END;

-- ============================================================
-- 2. Create non-IDENTITY table
-- ============================================================

CREATE TABLE [dbo].[tblAuthorizeTracking_old]
(
    [lngAuthTrackID] [bigint] NOT NULL,
    [dteSystemDate] [smalldatetime] NOT NULL,
    [strDocID] [nvarchar](50) NOT NULL,
    [intDocType] [int] NOT NULL,
    [bitAdjust] [bit] NOT NULL,
    [strAuthUserName] [nvarchar](20) NOT NULL,
    [strUserName] [nvarchar](20) NOT NULL,
    [intChangeType] [int] NOT NULL,
    [strAuthReasonCode] [nvarchar](20) NULL,
    [strPartNumber] [nvarchar](50) NULL,
    [decOverdueValue] [money] NOT NULL,
    [decTranValue] [money] NOT NULL,
    [strCustomerName] [varchar](255) NULL,

    CONSTRAINT [PK_tblAuthorizeTracking_old]
        PRIMARY KEY CLUSTERED
        (
            [lngAuthTrackID] ASC
        )
        WITH
        (
            PAD_INDEX = OFF,
            STATISTICS_NORECOMPUTE = OFF,
            IGNORE_DUP_KEY = OFF,
            ALLOW_ROW_LOCKS = ON,
            ALLOW_PAGE_LOCKS = ON,
            OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF
        )
);

-- ============================================================
-- 3. Copy data back
-- ============================================================

INSERT INTO [dbo].[tblAuthorizeTracking_old]
(
    [lngAuthTrackID],
    [dteSystemDate],
    [strDocID],
    [intDocType],
    [bitAdjust],
    [strAuthUserName],
    [strUserName],
    [intChangeType],
    [strAuthReasonCode],
    [strPartNumber],
    [decOverdueValue],
    [decTranValue],
    [strCustomerName]
)
SELECT
    [lngAuthTrackID],
    [dteSystemDate],
    [strDocID],
    [intDocType],
    [bitAdjust],
    [strAuthUserName],
    [strUserName],
    [intChangeType],
    [strAuthReasonCode],
    [strPartNumber],
    [decOverdueValue],
    [decTranValue],
    [strCustomerName]
FROM [dbo].[tblAuthorizeTracking];

-- ============================================================
-- 4. Drop identity table
-- ============================================================

DROP TABLE [dbo].[tblAuthorizeTracking];

-- ============================================================
-- 5. Rename old table
-- ============================================================

EXEC sp_rename
    N'dbo.tblAuthorizeTracking_old',
    N'tblAuthorizeTracking';

-- ============================================================
-- 6. Rename primary key
-- ============================================================

EXEC sp_rename
    N'dbo.PK_tblAuthorizeTracking_old',
    N'PK_tblAuthorizeTracking',
    N'OBJECT';

-- ============================================================
-- 7. Recreate FK to tblAuthorizeReasons
-- ============================================================

ALTER TABLE [dbo].[tblAuthorizeTracking]
WITH CHECK ADD CONSTRAINT [FK_tblAuthorizeTracking_tblAuthorizeReasons]
FOREIGN KEY ([strAuthReasonCode])
REFERENCES [dbo].[tblAuthorizeReasons] ([strAuthReasonCode])
ON UPDATE CASCADE;

ALTER TABLE [dbo].[tblAuthorizeTracking]
CHECK CONSTRAINT [FK_tblAuthorizeTracking_tblAuthorizeReasons];

-- ============================================================
-- 8. Recreate FK to tblInv
-- ============================================================

ALTER TABLE [dbo].[tblAuthorizeTracking]
WITH CHECK ADD CONSTRAINT [FK_tblAuthorizeTracking_tblInv]
FOREIGN KEY ([strPartNumber])
REFERENCES [dbo].[tblInv] ([strPartNumber])
ON UPDATE CASCADE;

ALTER TABLE [dbo].[tblAuthorizeTracking]
CHECK CONSTRAINT [FK_tblAuthorizeTracking_tblInv];

COMMIT TRANSACTION;
""");

        // Restore the legacy stored procedure shape, which calculates lngAuthTrackID itself.
        migrationBuilder.Sql("""
CREATE OR ALTER PROCEDURE [dbo].[AuthorizeTrackingInsert]
(
    @tblAuthorizeTrackingTableType AS AuthorizeTrackingTableType READONLY
)
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO [dbo].[tblAuthorizeTracking]
    (
        [lngAuthTrackID],
        [dteSystemDate],
        [strDocID],
        [intDocType],
        [bitAdjust],
        [strAuthUserName],
        [strUserName],
        [intChangeType],
        [strAuthReasonCode],
        [strPartNumber],
        [decOverdueValue],
        [decTranValue],
        [strCustomerName]
    )
    SELECT
        ROW_NUMBER() OVER (ORDER BY [AuthTrackID])
            + (
                SELECT ISNULL(MAX([lngAuthTrackID]), 0)
                FROM [dbo].[tblAuthorizeTracking]
            ),
        [SystemDate],
        [DocID],
        [DocType],
        [IsAdjust],
        [AuthUserName],
        [UserName],
        [ChangeType],
        [AuthReasonCode],
        [PartNumber],
        [OverdueValue],
        [TranValue],
        [CustomerName]
    FROM @tblAuthorizeTrackingTableType;
END;
""");

        // The restored body computes MAX+1 once as @MaxID and numbers the rows it inserts
        // from there. With 3 input rows and MAX 10, the rows get 11, 12 and 13.
        migrationBuilder.Sql("""
CREATE OR ALTER PROCEDURE [dbo].[SaveAuthorizeTrackingData]
    (
	  @DocNumber NVARCHAR(50),
      @tblAuthorizeTracking CommonTableType READONLY 
    )
AS
    BEGIN
	IF (SELECT COUNT(*) FROM @tblAuthorizeTracking) > 0
		BEGIN
		 DECLARE @MaxID AS INT = (SELECT ISNULL(MAX(lngAuthTrackID),0) + 1 FROM tblAuthorizeTracking)
		INSERT INTO dbo.tblAuthorizeTracking 
		        ( lngAuthTrackID ,
		          dteSystemDate ,
		          strDocID ,
		          intDocType ,
		          bitAdjust ,
		          strAuthUserName ,
		          strUserName ,
		          intChangeType ,
		          strAuthReasonCode ,
		          strPartNumber ,
		          decOverdueValue ,
		          decTranValue
		        )
				
		SELECT   @MaxID + ROW_NUMBER() OVER (ORDER BY (SELECT NULL)) - 1 , 
		         CONVERT(DATETIME,ISNULL(COL12, GETDATE())) , 
		          @DocNumber, 
		          CONVERT(INT, ISNULL(COL01, 0)) , 
		          CONVERT(BIT, ISNULL(COL02, 0)) , 
		          CONVERT(NVARCHAR(80), ISNULL(COL03, '')) ,
				  CONVERT(NVARCHAR(80), ISNULL(COL04, '')) ,
		          CONVERT(INT, ISNULL(COL05, 0)) ,
		          CASE WHEN ISNULL(COL06, '') = '' THEN NULL ELSE COL06 END , 
		          CASE WHEN ISNULL(COL08, '') = '' THEN NULL ELSE COL07 END ,
		          CONVERT(MONEY, ISNULL(COL09, 0)) , 
		          CONVERT(MONEY, ISNULL(COL10, 0))  
				FROM    @tblAuthorizeTracking;
        END
 END
""");

        // Restore tblVersion to the PAL-3985 database version (1545) and product year (2024).
        migrationBuilder.Sql("UPDATE [dbo].[tblVersion] SET [intVersion] = 1545, [intYear] = 2024, [strSoftVersion] = N'26.7.1.0';");
    }
}
