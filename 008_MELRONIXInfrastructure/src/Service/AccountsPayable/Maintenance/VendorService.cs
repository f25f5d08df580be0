/*
 * Provides one vendor lookup: GetVendorTaxNamesAsync rejects a missing vendor name and otherwise
 * returns whatever tax-name sequence IVendorRepository yields for that name.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.IServices.AccountsPayable.Maintenance;
using MELRONIX.Domain.Repositories.AccountsPayable.Maintenance;

namespace MELRONIX.Infrastructure.Service.AccountsPayable.Maintenance
{
    /// <summary>
    /// Infrastructure-layer implementation of <see cref="IVendorService"/>.
    /// Delegates data access to <see cref="IVendorRepository"/> and enforces
    /// input validation before any database round-trip.
    /// </summary>
    public class VendorService : IVendorService
    {
        // ------------------------------------------------------------------
        //  Dependencies
        // ------------------------------------------------------------------

        private readonly IVendorRepository _repository;

        /// <param name="repository">The data-access abstraction for vendor storage.</param>
        public VendorService(IVendorRepository repository)
        {
            // A null repository fails here at construction, not later at the first lookup.
            _repository = repository
                          ?? throw new ArgumentNullException(nameof(repository));
        }

        // ------------------------------------------------------------------
        //  IVendorService members
        // ------------------------------------------------------------------

        /// <inheritdoc />
        public async Task<IEnumerable<string>> GetVendorTaxNamesAsync(
            string vendorName,
            CancellationToken cancellationToken = default)
        {
            // Null, "" and whitespace-only names such as "   " all throw ArgumentException, so the
            // repository never receives a blank name.
            if (string.IsNullOrWhiteSpace(vendorName))
                throw new ArgumentException("Vendor name is required.", nameof(vendorName));

            // Passes the caller's token through, so cancelling stops the repository call;
            // exceptions from the repository reach the caller unchanged.
            return await _repository.GetVendorTaxNamesAsync(vendorName, cancellationToken);
        }
    }
}
