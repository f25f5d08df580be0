/*
 * Loads the company's address, contact, fiscal-year, period and account fields as a single
 * CompanyDetailsResult, reading from the Company set without change tracking in a context created
 * and disposed for the call.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.ControlPanel.CompanySetup
{
    public class CompanySetupRepository : ICompanySetupRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        public CompanySetupRepository(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider
                ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        public async Task<CompanyDetailsResult> GetCompanyDetailsAsync(CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                // Projecting inside the query limits the SQL to the listed columns and gives a
                // detached result object rather than an entity. FirstOrDefaultAsync yields null
                // when the Company set has no rows, so callers must handle that. No ordering is
                // applied, so if several rows exist, the database decides which one is returned.
                // Any column added to CompanyDetailsResult has to be mapped here as well, or it
                // stays at its default value.
                return await context.Company
                    .AsNoTracking()
                    .Select(x => new CompanyDetailsResult
                    {
                        Name = x.Name,
                        Street1 = x.Street1,
                        Street2 = x.Street2,
                        City = x.City,
                        Province = x.Province,
                        Postal = x.Postal,
                        Country = x.Country,
                        Phone1 = x.Phone1,
                        Phone2 = x.Phone2,
                        Fax = x.Fax,
                        Email = x.Email,
                        CK = x.CK,
                        VAT = x.VAT,
                        LYStarted = x.LYStarted,
                        LYEnded = x.LYEnded,
                        YearStarts = x.YearStarts,
                        YearEnds = x.YearEnds,
                        EarliestTran = x.EarliestTran,
                        PeriodClose = x.PeriodClose,
                        CountryCode = x.CountryCode,
                        Logo = x.Logo,
                        CoSerial = x.CoSerial,
                        CloudUsername = x.CloudUsername,
                        CloudPassword = x.CloudPassword,
                        Facebook = x.Facebook,
                        LinkedIn = x.LinkedIn,
                        YodleeUser = x.YodleeUser
                    })
                    .FirstOrDefaultAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
        }
    }
}
