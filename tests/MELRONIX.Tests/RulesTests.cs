/*
 * Checks business rules of the MELRONIX services, some resolved from the infrastructure container
 * and some built over small repository fakes written here. Resolve builds a new service provider
 * on every call, so resolved services share no state between tests. Each fake records what a
 * service hands it: CapturingLedgerRepository keeps the converted rows, FakeUpgradeRepository
 * returns whatever status a test sets and counts applies, and FakeIntegrityRepository serves
 * snapshots and keeps the findings sent for repair. InMemoryConnectionProvider lets the real
 * integrity repository run over an EF Core in-memory store, so one test covers the path from the
 * stored records to the applied finding ids.
 */
using System.Security.Cryptography;
using System.Text;
using MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;
using MELRONIX.Application.DTOs.Requests.AccountsReceivable.BatchSending;
using MELRONIX.Application.DTOs.Requests.Inventory.Reports;
using MELRONIX.Application.DTOs.Requests.Manufacturing.Processing;
using MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending;
using MELRONIX.Application.DTOs.Responses.ControlPanel.DataConversion;
using MELRONIX.Application.DTOs.Responses.Login.DataUpgrade;
using MELRONIX.Application.IServices.AccountsPayable.Processing;
using MELRONIX.Application.IServices.AccountsReceivable.BatchSending;
using MELRONIX.Application.IServices.Inventory.Reports;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Application.IServices.Manufacturing.Processing;
using MELRONIX.Application.IServices.Navigation;
using MELRONIX.Application.DTOs.Requests.Navigation.Navigation;
using MELRONIX.Application.DTOs.Responses.Users.Users;
using MELRONIX.Domain.Models.Inventory.Reports;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Models.Login.DataUpgrade;
using MELRONIX.Domain.Repositories.ControlPanel.DataConversion;
using MELRONIX.Domain.Repositories.Login.DataUpgrade;
using MELRONIX.Domain.Models.Inventory.Maintenance;
using MELRONIX.Domain.Repositories.Inventory.Maintenance;
using MELRONIX.Infrastructure.Service.Inventory.Maintenance;
using MELRONIX.Infrastructure;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Repository.Inventory.Maintenance;
using MELRONIX.Infrastructure.Service.ControlPanel.DataConversion;
using MELRONIX.Infrastructure.Service.Login.DataUpgrade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using NPOI.XSSF.UserModel;
using Xunit;
using Persist = MELRONIX.Domain.Persistence;

namespace MELRONIX.Tests;

public class RulesTests
{
    /// <summary>
    /// Builds a fresh container per call and resolves from a created scope, so scoped registrations
    /// resolve as well as singletons.
    /// </summary>
    private static T Resolve<T>() where T : notnull
    {
        // The connection string points at the loopback address with a one-second connect timeout,
        // so a service that does try to open the database fails quickly instead of waiting.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string> { ["ConnectionStrings:Palladium"] = "Server=127.0.0.1;Connect Timeout=1" })
            .Build();
        // GetRequiredService throws InvalidOperationException when AddInfrastructure registers
        // nothing for T.
        return new ServiceCollection().AddInfrastructure(configuration).BuildServiceProvider()
            .CreateScope().ServiceProvider.GetRequiredService<T>();
    }

    [Fact]
    public void PurchasePricingTaxesTheDiscountedOrTheGrossAmount()
    {
        var service = Resolve<IPurchasingService>();
        // Expected figures: 3 × 10.005 = 30.015, asserted as 30.02; less 10% is 27.018, asserted
        // as 27.02; 15% tax on 27.02 is 4.053, asserted as 4.05; and 27.02 + 4.05 = 31.07.
        var request = new PurchasePricingRequest { Quantity = 3, UnitCostExcludingTax = 10.005m, DocumentDiscountPercentage = 10, TaxPercentage = 15, DiscountAffectsTax = true };

        var discounted = service.CalculatePricing(request);
        // The same request is priced again with only the flag changed, so tax falls on the gross
        // 30.02: 30.02 × 0.15 = 4.503, asserted as 4.50.
        request.DiscountAffectsTax = false;
        var gross = service.CalculatePricing(request);

        Assert.Equal(30.02m, discounted.GrossExcludingTax);
        Assert.Equal(27.02m, discounted.NetExcludingTax);
        Assert.Equal(4.05m, discounted.TaxAmount);
        Assert.Equal(31.07m, discounted.TotalIncludingTax);
        Assert.Equal(4.50m, gross.TaxAmount);
        // A discount above 100 percent is refused even when every other field is left at its
        // default.
        Assert.Throws<ArgumentOutOfRangeException>(() => service.CalculatePricing(new PurchasePricingRequest { DocumentDiscountPercentage = 101 }));
    }

    [Fact]
    public void PurchaseReturnOfStockIsNegatedAndNotAllowedAsIs()
    {
        var service = Resolve<IPurchasingService>();

        // A returned quantity comes back negated, 4 becoming -4. With these quantities the stock
        // line is refused, while the same numbers on a discount line are allowed.
        var stock = service.ValidatePurchaseReturnLineQuantity(new PurchaseReturnLineQuantityRequest { Quantity = 4, SourceStockQuantity = 2 });
        var discount = service.ValidatePurchaseReturnLineQuantity(new PurchaseReturnLineQuantityRequest { Quantity = 4, SourceStockQuantity = 2, IsDiscountLine = true });

        Assert.False(stock.IsAllowed);
        Assert.Equal(-4m, stock.NormalizedQuantity);
        Assert.True(discount.IsAllowed);
    }

    [Fact]
    public void PasswordChecksCountAttemptsAndHonourLockOut()
    {
        var service = Resolve<ICompanyAuthenticationService>();
        // The stored hash the service compares against is Base64 text of SHA-384 over the
        // password's UTF-16 little-endian bytes.
        var hash = Convert.ToBase64String(SHA384.HashData(Encoding.Unicode.GetBytes("secret")));
        var user = new CompanyUserAccount { UserName = "ANN", PasswordHash = hash };

        // The last argument is the count of earlier failed attempts: the right password still
        // authenticates after 2 failures.
        Assert.Equal(CompanyAuthenticationOutcomeType.Authenticated, service.ValidatePassword(user, "secret", 2).Type);
        var wrong = service.ValidatePassword(user, "guess", 0);
        // A first wrong password, with 0 earlier failures, reports the attempt count as 1.
        Assert.Equal(CompanyAuthenticationOutcomeType.IncorrectPassword, wrong.Type);
        Assert.Equal(1, wrong.Attempts);
        // At 5 earlier failures a further wrong password reports AttemptsExceeded instead of
        // IncorrectPassword.
        Assert.Equal(CompanyAuthenticationOutcomeType.AttemptsExceeded, service.ValidatePassword(user, "guess", 5).Type);
        // Lock-out is checked ahead of the password: the right password is then refused as
        // LockedOut.
        user.IsLockedOut = true;
        Assert.Equal(CompanyAuthenticationOutcomeType.LockedOut, service.ValidatePassword(user, "secret", 0).Type);
        // A null account yields UserNotFound instead of an exception.
        Assert.Equal(CompanyAuthenticationOutcomeType.UserNotFound, service.ValidatePassword(null, "secret", 0).Type);
    }

    [Fact]
    public async Task LedgerImportFoldsEarlierRowsIntoOpeningBalancesAndMapsThemForTheRepository()
    {
        // The service is built over the capturing fake, so the rows it would insert can be
        // inspected without a database.
        var repository = new CapturingLedgerRepository();
        var service = new LedgerConversionService(repository);
        var yearStart = new DateTime(2025, 3, 1);
        // The year starts on 1 March, so the January and February rows lie before it and the March
        // row stays an ordinary transaction. The currency code is written in two cases to show
        // they are treated as one.
        var rows = new[]
        {
            new LedgerConversionRow { AccountNumber = "1000", AccountType = 1, TransactionDate = new DateTime(2025, 1, 5), Source = "GL", Debit = 1500, ForeignDebit = 1000, Currency = "usd", ExchangeRate = 1.5m },
            new LedgerConversionRow { AccountNumber = "1000", AccountType = 1, TransactionDate = new DateTime(2025, 2, 5), Source = "GL", Credit = 300, ForeignCredit = 200, Currency = "USD", ExchangeRate = 1.5m },
            new LedgerConversionRow { AccountNumber = "5000", AccountType = 4, TransactionDate = new DateTime(2025, 2, 5), Source = "GL", Debit = 50 },
            new LedgerConversionRow { AccountNumber = "1000", AccountType = 1, TransactionDate = new DateTime(2025, 3, 10), Source = "GL", Debit = 10 }
        };

        await service.ImportLedgerHistoryAsync(rows, yearStart);

        // Account 1000 folds its two earlier rows into one opening row: debit 1500 less credit 300
        // gives 1200, foreign 1000 less 200 gives 800, and usd and USD meet as USD. The February
        // row of the account-type-4 account yields no row, which leaves exactly the opening row
        // and the March row.
        Assert.Equal(2, repository.Rows.Count);
        var opening = repository.Rows[0];
        Assert.True(opening.IsOpeningBalance);
        // The opening row is dated at the year start, not at either of the rows it sums.
        Assert.Equal(yearStart, opening.TransactionDate);
        Assert.Equal(1200m, opening.Debit);
        Assert.Equal(800m, opening.ForeignDebit);
        Assert.Equal(1.5m, opening.ExchangeRate);
        Assert.Equal("USD", opening.Currency);
        Assert.Equal(new DateTime(2025, 3, 10), repository.Rows[1].TransactionDate);
        // A negative debit makes the import throw ArgumentException.
        await Assert.ThrowsAsync<ArgumentException>(() => service.ImportLedgerHistoryAsync(new[] { new LedgerConversionRow { TransactionDate = yearStart, Debit = -1 } }));
    }

    [Fact]
    public async Task RestoredDatabaseIsUpgradedOnlyWhenItsStateAllows()
    {
        // The fake returns whatever Status holds and counts ApplyAsync calls, so each case below
        // is set by replacing Status.
        var repository = new FakeUpgradeRepository();
        var service = new DatabaseUpgradeService(repository);
        var target = new CompanyDatabaseTarget { ConnectionString = "Server=127.0.0.1" };

        repository.Status = new Persist.Login.DataUpgrade.DatabaseUpgradeStatus { State = DatabaseUpgradeState.Applied, CurrentVersion = 1546 };
        // A database already in the Applied state is reported Current.
        Assert.Equal(PostRestoreDatabaseUpgradeState.Current, (await service.PrepareRestoredDatabaseAsync(target)).State);

        repository.Status = new Persist.Login.DataUpgrade.DatabaseUpgradeStatus { State = DatabaseUpgradeState.MigrationRequired, CurrentVersion = 1544, RequiresLegacyUpgrade = true };
        // A migration that needs the legacy upgrade is deferred without applying: Applied is still
        // 1 after the next case, which applies once.
        Assert.Equal(PostRestoreDatabaseUpgradeState.DeferredLegacyUpgrade, (await service.PrepareRestoredDatabaseAsync(target)).State);

        repository.Status = new Persist.Login.DataUpgrade.DatabaseUpgradeStatus { State = DatabaseUpgradeState.MigrationRequired, CurrentVersion = 1545 };
        var upgraded = await service.PrepareRestoredDatabaseAsync(target);
        // Only the plain MigrationRequired state, with no legacy upgrade, leads to an applied
        // migration and the Upgraded state.
        Assert.Equal(PostRestoreDatabaseUpgradeState.Upgraded, upgraded.State);
        Assert.Equal(1, repository.Applied);

        repository.Status = new Persist.Login.DataUpgrade.DatabaseUpgradeStatus { State = DatabaseUpgradeState.Invalid, CurrentVersion = 1545, Problems = new[] { "partial" } };
        // An Invalid state that lists problems makes the preparation throw
        // InvalidOperationException.
        await Assert.ThrowsAsync<InvalidOperationException>(() => service.PrepareRestoredDatabaseAsync(target));
    }

    [Fact]
    public void ClosingAMultiBomJobKeepsTheCapturedManufactureValue()
    {
        var service = Resolve<IManufacturingCloseJobService>();

        // For a multi-BOM job with a captured value, the unit cost is derived from the value: 100
        // / 3 gives 33.3333 at four places, and the value 100 is kept.
        var kept = service.RecalculateAfterQuantityChange(new ManufacturingCloseJobQuantityRecalcRequest { IsMultiBomJob = true, ManufactureValueCaptured = true, ManufactureValue = 100m, ManQtyClosed = 3m, UnitCost = 5m });
        // Without those flags the value is recosted from the unit cost: 3 × 5.556 = 16.668,
        // asserted as 16.67.
        var recosted = service.RecalculateAfterQuantityChange(new ManufacturingCloseJobQuantityRecalcRequest { ManufactureValue = 100m, ManQtyClosed = 3m, UnitCost = 5.556m });

        Assert.Equal(33.3333m, kept.UnitCost);
        Assert.Equal(100m, kept.ManufactureValue);
        Assert.Equal(16.67m, recosted.ManufactureValue);
    }

    [Fact]
    public async Task BinReportNeedsALocationAndASelectionForItsMode()
    {
        var service = Resolve<IInventoryReportingService>();

        // Item mode with no part numbers, Bin mode given only part numbers, and SelectAll with a
        // blank location are each refused with ArgumentException; the refusal comes from both the
        // report and the estimate methods.
        await Assert.ThrowsAsync<ArgumentException>(() => service.GetBinReportAsync(new InventoryBinReportQuery { SelectionMode = InventoryBinSelectionMode.Item, Location = "MAIN" }));
        await Assert.ThrowsAsync<ArgumentException>(() => service.EstimateBinReportAsync(new InventoryBinReportQuery { SelectionMode = InventoryBinSelectionMode.Bin, Location = "MAIN", PartNumbers = new[] { "A1" } }));
        await Assert.ThrowsAsync<ArgumentException>(() => service.GetBinReportAsync(new InventoryBinReportQuery { SelectAll = true, Location = " " }));
    }

    [Fact]
    public void OrderWorkbookPricesLinesByContractOrTradeDiscount()
    {
        var service = Resolve<ICustomerOutputService>();
        // A1 has a customer price line, written as a1, valid across the expiry date; B2 has none,
        // so only the trade discount can apply to it.
        var request = new OrderWorkbookRequest
        {
            CustomerCode = "C1",
            ExpiryDate = new DateTime(2026, 6, 30),
            TradeDiscountPercentage = 10,
            ContractPricingCode = "CP",
            Lines = new[] { new OrderWorkbookLine { PartNumber = "A1", SellingPrice = 200 }, new OrderWorkbookLine { PartNumber = "B2", SellingPrice = 50 } },
            CustomerPrices = new[] { new OrderWorkbookPriceLine { PartNumber = "a1", SellingPrice = 150, Discount = 20, StartDate = new DateTime(2026, 1, 1), FinishDate = new DateTime(2026, 12, 31) } }
        };

        // CreateOrderWorkbook returns xlsx bytes that NPOI reads back. NPOI rows and cells count
        // from zero, so row 4 is the fifth sheet row and cell 3 the fourth column.
        using var workbook = new XSSFWorkbook(new MemoryStream(service.CreateOrderWorkbook(request)));
        var order = workbook.GetSheet("Order");

        Assert.Equal("A1", order.GetRow(4).GetCell(0).StringCellValue);
        // A1 matches the lower-case a1 price line and takes its 150 less 20%, giving 120; B2 takes
        // the 10% trade discount off its 200-free price of 50, giving 45.
        Assert.Equal(120d, order.GetRow(4).GetCell(3).NumericCellValue);
        Assert.Equal(45d, order.GetRow(5).GetCell(3).NumericCellValue);
    }

    [Fact]
    public async Task IntegrityPreviewFindsLocationAndItemDifferencesAndSendsOnlyAutomaticRepairs()
    {
        var repository = new FakeIntegrityRepository();
        // The location snapshot differs from its ledger (5 against 7) and from its serial and lot
        // count (5 against 4), but agrees with its bins at 5.
        repository.Snapshots.Add(new Persist.Inventory.Maintenance.InventoryBalanceSnapshot { PartNumber = "A1", Location = "MAIN", CurrentQuantity = 5, LedgerQuantity = 7, BinQuantity = 5, IsSerialLotTracked = true, SerialLotQuantity = 4 });
        // The item-total snapshot agrees on quantity (5 and 5) but differs on value (10 against
        // 12), and carries no location.
        repository.Snapshots.Add(new Persist.Inventory.Maintenance.InventoryBalanceSnapshot { PartNumber = "A1", IsItemTotal = true, CurrentQuantity = 5, LocationQuantity = 5, CurrentValue = 10, LocationValue = 12 });
        var service = new InventoryIntegrityService(repository);

        var preview = await service.PreviewAsync();
        await service.ApplyAsync(preview.Findings);

        // Findings come in the order asserted: the ledger difference, then the serial and lot
        // difference, then the item value. The bin quantity matched, so it yields none.
        Assert.Equal(new[] { InventoryRepairKind.LocationQuantity, InventoryRepairKind.SerialLotQuantity, InventoryRepairKind.ItemValue },
            preview.Findings.Select(x => x.Kind));
        // The expected quantity of a location finding is the ledger figure, 7.
        Assert.Equal(7m, preview.Findings[0].ExpectedValue);
        // Finding ids read part|location|kind, the item total leaving the location empty. The
        // serial and lot finding is absent from what ApplyAsync passed on.
        Assert.Equal(new[] { "A1|MAIN|LocationQuantity", "A1||ItemValue" }, repository.Applied.Select(x => x.FindingId));
    }

    [Fact]
    public async Task IntegrityRepairKeepsItemAndLocationFindingsOfOnePartAndLocationApart()
    {
        // Each provider names its own in-memory store with a new GUID, so this test's records are
        // seen by every context the provider creates and by no other test.
        var provider = new InMemoryConnectionProvider();
        using (var context = provider.CreateContext())
        {
            context.InventoryItems.Add(new Persist.Inventory.Reports.InventoryItemRecord { PartNumber = "A1", ItemType = 1, OnHand = 9 });
            // The location balance uses an empty location, so its finding id and the item finding
            // id share the prefix A1|| and differ only by kind.
            context.InventoryLocationBalances.Add(new Persist.Inventory.Reports.InventoryLocationBalanceRecord { PartNumber = "A1", Location = "", OnHand = 5 });
            context.SaveChanges();
        }
        var service = new InventoryIntegrityService(new InventoryIntegrityRepository(provider));

        // The findings from the preview are applied at once, so none has gone stale in between.
        var result = await service.ApplyAsync((await service.PreviewAsync()).Findings);

        // Item on hand 9 differs from the location's 5, so both findings are raised and both are
        // applied under their own ids.
        Assert.Equal(new[] { "A1||LocationQuantity", "A1||ItemQuantity" }, result.AppliedFindingIds);
        Assert.Empty(result.StaleFindingIds);
    }

    [Fact]
    public async Task NavigationGrantsMenuItemsByRightAndHidesCountryItems()
    {
        var service = Resolve<INavigationService>();

        var clerk = await service.GetNavigationAsync(new GetNavigationRequest { UserPermissions = new UserDto { blnJournal = true } });
        var admin = await service.GetNavigationAsync(new GetNavigationRequest { UserPermissions = new UserDto { blnIsAdmin = true } });

        // Picks the one item of module 1, tab 1 with the given id; Single throws if there is none
        // or more than one.
        bool Access(MELRONIX.Application.DTOs.Responses.Navigation.Navigation.NavigationResponse r, int id)
            => r.Items.Single(x => x.ModuleId == 1 && x.TabId == 1 && x.Id == id).IsAccessed;
        // The journal right grants item 1 but not item 2, while the admin flag grants item 2.
        Assert.True(Access(clerk, 1));
        Assert.False(Access(clerk, 2));
        Assert.True(Access(admin, 2));
        // The item named ZRAManagement is left out of the list even for an administrator.
        Assert.DoesNotContain(admin.Items, x => x.Name == "ZRAManagement");
        Assert.NotEmpty(admin.Tabs);
    }

    /// <summary>
    /// Keeps the last list handed to it instead of writing anywhere.
    /// </summary>
    private sealed class CapturingLedgerRepository : ILedgerConversionRepository
    {
        public IReadOnlyList<Persist.ControlPanel.DataConversion.LedgerConversionRow> Rows { get; private set; } = [];

        public Task InsertConvertedLedgerRowsAsync(IReadOnlyList<Persist.ControlPanel.DataConversion.LedgerConversionRow> rows, CancellationToken cancellationToken)
        {
            Rows = rows;
            return Task.CompletedTask;
        }
    }

    private sealed class FakeUpgradeRepository : ICompanyDatabaseUpgradeRepository
    {
        /// <summary>
        /// Replaced by each test step; the service reads it through GetStatusAsync.
        /// </summary>
        public Persist.Login.DataUpgrade.DatabaseUpgradeStatus Status { get; set; } = new();

        /// <summary>
        /// Counts applies across the whole test, so an earlier case that applied would show in
        /// later assertions.
        /// </summary>
        public int Applied { get; private set; }

        public Task<Persist.Login.DataUpgrade.DatabaseUpgradeStatus> GetStatusAsync(Persist.Login.DataUpgrade.CompanyDatabaseTarget target, CancellationToken cancellationToken = default)
            => Task.FromResult(Status);

        public Task<Persist.Login.DataUpgrade.DatabaseUpgradeResult> ApplyAsync(Persist.Login.DataUpgrade.CompanyDatabaseTarget target, CancellationToken cancellationToken = default)
        {
            Applied++;
            // Every apply reports version 1546 with a migration applied, whatever the target.
            return Task.FromResult(new Persist.Login.DataUpgrade.DatabaseUpgradeResult { DatabaseVersion = 1546, MigrationApplied = true });
        }
    }

    private sealed class InMemoryConnectionProvider : IDbConnectionProvider
    {
        /// <summary>
        /// By default the EF Core in-memory provider raises TransactionIgnoredWarning as an error
        /// when a transaction is begun; ignoring it lets code that opens transactions run here.
        /// </summary>
        private readonly DbContextOptions<GalsaVikContext> _options = new DbContextOptionsBuilder<GalsaVikContext>()
            .UseInMemoryDatabase(Guid.NewGuid().ToString())
            .ConfigureWarnings(x => x.Ignore(InMemoryEventId.TransactionIgnoredWarning))
            .Options;

        public string ConnectionString { get; set; } = string.Empty;

        public GalsaVikContext CreateContext() => new(_options);

        /// <summary>
        /// Each call hands the work a new context over the same store.
        /// </summary>
        public Task ExecuteAsync(Func<GalsaVikContext, Task> work) => work(CreateContext());

        public Task<T> ExecuteAsync<T>(Func<GalsaVikContext, Task<T>> work) => work(CreateContext());
    }

    private sealed class FakeIntegrityRepository : IInventoryIntegrityRepository
    {
        public List<Persist.Inventory.Maintenance.InventoryBalanceSnapshot> Snapshots { get; } = new();

        public IReadOnlyList<Persist.Inventory.Maintenance.InventoryRepairFinding> Applied { get; private set; } = [];

        /// <summary>
        /// Serves the snapshots added by the test, in the order they were added.
        /// </summary>
        public Task<IReadOnlyList<Persist.Inventory.Maintenance.InventoryBalanceSnapshot>> GetBalanceSnapshotsAsync(CancellationToken cancellationToken)
            => Task.FromResult<IReadOnlyList<Persist.Inventory.Maintenance.InventoryBalanceSnapshot>>(Snapshots);

        public Task<Persist.Inventory.Maintenance.InventoryRepairApplyResult> ApplyRepairsAsync(IReadOnlyList<Persist.Inventory.Maintenance.InventoryRepairFinding> findings, CancellationToken cancellationToken)
        {
            // Keeps the findings as sent, so a test can see which of the preview's findings
            // reached the repository.
            Applied = findings;
            return Task.FromResult(new Persist.Inventory.Maintenance.InventoryRepairApplyResult());
        }
    }
}
