namespace MELRONIX.Infrastructure.Repository.AccountsPayable.Reports
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using MELRONIX.Domain.Repositories.AccountsPayable.Reports;
    using MELRONIX.Infrastructure.Data.Persistence;
    using Microsoft.EntityFrameworkCore;

    /// <summary>Provides read access for purchasing report output settings.</summary>
    public class PurchasingDocumentReportRepository : IPurchasingDocumentReportRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        /// <summary>Initializes a repository using the given connection provider.</summary>
        public PurchasingDocumentReportRepository(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        /// <summary>Returns whether the company logo is displayed for one exact company key.</summary>
        public async Task<bool> GetDisplayCompanyLogoAsync(string keyValue, CancellationToken cancellationToken)
        {
            // A new context is created for each call and disposed when the method returns.
            using var context = _connectionProvider.CreateContext();

            // The key must match exactly. With no matching row the result is false, so an unknown
            // key means the logo is hidden.
            return await context.CompanyDisplayLogos
                .Where(c => c.Key == keyValue)
                .Select(x => x.DisplayLogo)
                .FirstOrDefaultAsync(cancellationToken);
        }
    }
}
