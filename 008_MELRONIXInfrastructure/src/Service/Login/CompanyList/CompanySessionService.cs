/*
 * Controls per-user sessions in a company database over ICompanySessionRepository, including
 * licence limits and offline point-of-sale terminals. AssessAsync reports whether a new session
 * would be blocked, StartAsync records one under a freshly generated id, and TerminateAsync
 * removes sessions for named users. All three call Validate first and pick the database with
 * ResolveConnectionString: an offline terminal with network uses the offline server, and
 * everything else uses the company database. In AssessAsync and StartAsync, an offline terminal
 * without network skips the repository entirely and gets default results.
 */
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    public sealed class CompanySessionService : ICompanySessionService
    {
        private readonly ICompanySessionRepository _repository;

        public CompanySessionService(ICompanySessionRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        public async Task<CompanySessionAssessment> AssessAsync(
            CompanySessionRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            Validate(request);
            // An offline terminal with no network gets an assessment with every property at its
            // default, so nothing is blocked and no repository call is made; Validate lets this
            // case through even without a connection string.
            if (request.IsOfflinePosTerminal && !request.NetworkAvailable)
                return new CompanySessionAssessment();

            string connection = ResolveConnectionString(request);
            var product = await _repository.GetProductInfoAsync(
                    cancellationToken)
                .ConfigureAwait(false);
            // The name is normalized exactly as in StartAsync, so the existing-session check finds
            // sessions that StartAsync created.
            string userName = NormalizeUserName(request.UserName);
            if (await _repository.HasActiveSessionAsync(
                    connection,
                    userName,
                    product.InstallKey,
                    cancellationToken).ConfigureAwait(false))
            {
                return new CompanySessionAssessment
                {
                    BlockReason = CompanySessionBlockReason.ExistingUserSession,
                    InstallKey = product.InstallKey,
                    IsOfflinePosOnly = product.IsOfflinePosOnly,
                    LicensedUserCount = product.LicensedUserCount
                };
            }

            var result = new CompanySessionAssessment
            {
                InstallKey = product.InstallKey,
                IsOfflinePosOnly = product.IsOfflinePosOnly,
                LicensedUserCount = product.LicensedUserCount
            };
            // A terminal still flagged offline at this point has network. It returns here, and so
            // does any product without an install key. In both cases sessions are not counted,
            // ActiveUserCount keeps its default, and LicensedUserLimit is never set.
            if (request.IsOfflinePosTerminal ||
                string.IsNullOrEmpty(product.InstallKey))
                return result;

            result.ActiveUserCount = await _repository
                .GetActiveSessionCountAsync(
                    connection,
                    product.IsOfflinePosOnly,
                    product.InstallKey,
                    cancellationToken).ConfigureAwait(false);
            // The limit blocks once active sessions reach the licensed count. With
            // LicensedUserCount 5 and ActiveUserCount 5, the check 5 <= 5 sets LicensedUserLimit,
            // while 4 active sessions leave it unblocked. A null LicensedUserCount applies no
            // limit.
            if (product.LicensedUserCount.HasValue &&
                product.LicensedUserCount.Value <= result.ActiveUserCount)
                result.BlockReason =
                    CompanySessionBlockReason.LicensedUserLimit;
            return result;
        }

        public async Task<CompanySessionStartResult> StartAsync(
            CompanySessionRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            Validate(request);
            if (request.IsOfflinePosTerminal && !request.NetworkAvailable)
                return new CompanySessionStartResult();

            var product = await _repository.GetProductInfoAsync(
                    cancellationToken)
                .ConfigureAwait(false);
            // The id is created here, before the repository call, and returned only if
            // CreateSessionAsync completes; an exception from the repository propagates instead.
            // StartAsync performs no session or licence check of its own.
            var sessionId = Guid.NewGuid();
            await _repository.CreateSessionAsync(
                    ResolveConnectionString(request),
                    NormalizeUserName(request.UserName),
                    sessionId,
                    product.IsOfflinePosOnly,
                    product.InstallKey,
                    cancellationToken)
                .ConfigureAwait(false);
            return new CompanySessionStartResult
            {
                Created = true,
                SessionId = sessionId
            };
        }

        public Task TerminateAsync(
            CompanySessionRequest request,
            IReadOnlyCollection<string> userNames,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            Validate(request);
            if (userNames == null)
                throw new ArgumentNullException(nameof(userNames));
            // Names in userNames are passed as given, without NormalizeUserName, so a blank name
            // is not turned into Administrator here.
            return _repository.DeleteSessionsAsync(
                ResolveConnectionString(request),
                userNames,
                cancellationToken);
        }

        private static string ResolveConnectionString(
            CompanySessionRequest request)
        {
            return request.IsOfflinePosTerminal && request.NetworkAvailable
                ? request.OfflineServerConnectionString
                : request.CompanyConnectionString;
        }

        /// <summary>
        /// Maps a blank name or the placeholder "&lt;Select User Name&gt;" to Administrator. Any
        /// other value is returned unchanged, including a differently cased placeholder or one with
        /// surrounding spaces.
        /// </summary>
        private static string NormalizeUserName(string userName)
        {
            return string.IsNullOrWhiteSpace(userName) ||
                   userName == "<Select User Name>"
                ? "Administrator"
                : userName;
        }

        /// <summary>
        /// A connection string is required except for an offline terminal without network, where a
        /// blank one is allowed. AssessAsync and StartAsync return in that case before touching the
        /// repository.
        /// </summary>
        private static void Validate(CompanySessionRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));
            if (string.IsNullOrWhiteSpace(
                    ResolveConnectionString(request)) &&
                (!request.IsOfflinePosTerminal || request.NetworkAvailable))
                throw new ArgumentException(
                    "A company session connection string is required.",
                    nameof(request));
        }
    }
}
