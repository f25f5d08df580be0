/*
 * Decides whether a user may enter a company database, using user records read through
 * ICompanyAuthenticationRepository. AssessCompanySwitchAsync loads the user and compares the
 * stored hash with a hash the caller already holds. ValidatePassword hashes a typed password and
 * tracks failed attempts, which the caller must carry between calls. Both build their
 * CompanyAuthenticationOutcome through Outcome, checking for a missing user first, then lockout,
 * then the hash. Hash and FixedEquals serve both paths, so a stored hash must be Base64 SHA-384 of
 * the UTF-16 password to match either one.
 */
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    public sealed class CompanyAuthenticationService
        : ICompanyAuthenticationService
    {
        /// <summary>
        /// Number of failed attempts allowed before AttemptsExceeded is reported; the sixth
        /// consecutive failure, not the fifth, is the first to exceed it.
        /// </summary>
        private const int MaximumPasswordAttempts = 5;
        private readonly ICompanyAuthenticationRepository _repository;

        public CompanyAuthenticationService(
            ICompanyAuthenticationRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        public Task<int> GetUserCountAsync(
            string connectionString,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            return _repository.GetUserCountAsync(
                connectionString,
                cancellationToken);
        }

        public async Task<CompanyAuthenticationOutcome>
            AssessCompanySwitchAsync(
                string connectionString,
                string userName,
                string currentPasswordHash,
                CancellationToken cancellationToken = default(
                    CancellationToken))
        {
            var user = await _repository.GetUserAsync(
                    connectionString,
                    userName,
                    cancellationToken)
                .ConfigureAwait(false);
            // A missing user and a locked account both return before any hash comparison, so a
            // locked account is reported as LockedOut even with a correct hash; attempts stay 0 on
            // this path.
            if (user == null)
                return Outcome(
                    CompanyAuthenticationOutcomeType.UserNotFound,
                    null,
                    0);
            if (user.IsLockedOut)
                return Outcome(
                    CompanyAuthenticationOutcomeType.LockedOut,
                    user,
                    0);

            bool matches = FixedEquals(
                user.PasswordHash,
                currentPasswordHash);
            // A mismatch here yields PasswordRequired, not IncorrectPassword, and is never counted
            // as a failed attempt.
            return Outcome(
                matches
                    ? CompanyAuthenticationOutcomeType.Authenticated
                    : CompanyAuthenticationOutcomeType.PasswordRequired,
                user,
                0);
        }

        public CompanyAuthenticationOutcome ValidatePassword(
            CompanyUserAccount user,
            string password,
            int previousAttempts)
        {
            if (user == null)
                return Outcome(
                    CompanyAuthenticationOutcomeType.UserNotFound,
                    null,
                    previousAttempts);
            if (user.IsLockedOut)
                return Outcome(
                    CompanyAuthenticationOutcomeType.LockedOut,
                    user,
                    previousAttempts);

            // A null or empty password hashes to an empty string, which FixedEquals matches only
            // against a stored hash that is itself null or empty.
            string suppliedHash = Hash(password);
            if (FixedEquals(user.PasswordHash, suppliedHash))
                return Outcome(
                    CompanyAuthenticationOutcomeType.Authenticated,
                    user,
                    previousAttempts);

            // Only failures increment the counter; success returns previousAttempts unchanged.
            // Example: previousAttempts 4 gives 5, which is not above 5, so the result is
            // IncorrectPassword, while previousAttempts 5 gives 6 and AttemptsExceeded. The count
            // accumulates only if the caller passes the returned Attempts back on the next call.
            int attempts = previousAttempts + 1;
            var type = attempts > MaximumPasswordAttempts
                ? CompanyAuthenticationOutcomeType.AttemptsExceeded
                : CompanyAuthenticationOutcomeType.IncorrectPassword;
            return Outcome(type, user, attempts);
        }

        private static CompanyAuthenticationOutcome Outcome(
            CompanyAuthenticationOutcomeType type,
            CompanyUserAccount user,
            int attempts)
        {
            return new CompanyAuthenticationOutcome
            {
                Type = type,
                User = user,
                Attempts = attempts
            };
        }

        /// <summary>
        /// Returns the Base64 form of the SHA-384 digest of the password's UTF-16
        /// (Encoding.Unicode) bytes, a 64-character string; changing the encoding would stop every
        /// stored hash from matching.
        /// </summary>
        private static string Hash(string password)
        {
            if (string.IsNullOrEmpty(password))
                return string.Empty;

            using (var algorithm = SHA384.Create())
                return Convert.ToBase64String(
                    algorithm.ComputeHash(
                        Encoding.Unicode.GetBytes(password)));
        }

        /// <summary>
        /// Compares the UTF-8 bytes of both strings, treating null as empty. Differing lengths
        /// return at once. Otherwise every byte pair is XORed into an accumulator and the loop
        /// never exits early, so the time taken does not depend on where the first differing byte
        /// lies.
        /// </summary>
        private static bool FixedEquals(string left, string right)
        {
            var leftBytes = Encoding.UTF8.GetBytes(left ?? string.Empty);
            var rightBytes = Encoding.UTF8.GetBytes(right ?? string.Empty);
            if (leftBytes.Length != rightBytes.Length)
                return false;

            int difference = 0;
            for (int i = 0; i < leftBytes.Length; i++)
                difference |= leftBytes[i] ^ rightBytes[i];
            return difference == 0;
        }
    }
}
