/*
 * Keeps one stored sync-failure record per customer id. Logging inserts a record with a
 * friendlier, normalized reason; removal deletes it; listing returns all records sorted by
 * customer name descending and normalizes each reason again. Logging and removal swallow every
 * exception, so failures there are silent, while listing lets exceptions propagate. The
 * connection-string constructor replaces the inherited context only when the string is non-empty.
 */
using System;
using System.Linq;
using Palladium.Model;
using Palladium.Model.Zaltetro.Errors;
using Palladium.BusinessService.Zaltetro.Helper;

namespace Palladium.BusinessService.Zaltetro
{
    public class ZaltetroErrorService : BaseService
    {
        private string _connectionString = string.Empty;
        /// <summary>
        /// Turns raw failure text into friendlier wording before it is normalized and stored.
        /// </summary>
        private ZaltetroErrorFormatter klipbaordFromatter = new ZaltetroErrorFormatter();

        public ZaltetroErrorService() : base(false) { }

        public ZaltetroErrorService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            // An empty or null connection string keeps the context supplied by the base
            // constructor.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        public void LogCustomerSyncError(Guid customerId, string customerName, string reasonForFailure)
        {
            try
            {
                var friendlyReason = NormalizeErrorMessage(klipbaordFromatter.ToFriendlyText(reasonForFailure));
                var repository = _dBContext.Repository<tblCustomerSyncErrors>();
                // If a record already exists for this customer, the method returns without
                // touching it, so the first stored reason is kept and later reasons are discarded.
                if (repository.Table().FirstOrDefault(x => x.CustomerId == customerId) != null)
                {
                    return;
                }
                var entity = new tblCustomerSyncErrors()
                {
                    CustomerId = customerId,
                    CustomerName = customerName,
                    ReasonForFailure = friendlyReason
                };
                repository.Insert(entity);
                _dBContext.Save();
            }
            catch
            {
            }
        }

        public void RemoveCustomerSyncError(Guid customerId)
        {
            try
            {
                var repository = _dBContext.Repository<tblCustomerSyncErrors>();
                // Deletes only the first record found for the id, and saves only when one exists.
                var entity = repository.Table().FirstOrDefault(x => x.CustomerId == customerId);
                if (entity != null)
                {
                    repository.Delete(entity);
                    _dBContext.Save();
                }
            }
            catch
            {
            }
        }

        public System.Collections.Generic.List<CustomerSyncErrorModel> GetAllCustomerSyncErrors()
        {
            // Sorting and projection run in the query; ToList materializes the results before
            // normalization is applied in memory.
            var errors = _dBContext.Repository<tblCustomerSyncErrors>()
                .Table()
                .OrderByDescending(x => x.CustomerName)
                .Select(x => new CustomerSyncErrorModel()
                {
                    CustomerId = x.CustomerId,
                    CustomerName = x.CustomerName,
                    ReasonForFailure = x.ReasonForFailure
                })
                .ToList();

            foreach (var error in errors)
            {
                // Normalizing again on read means stored text that still contains the original
                // word is shown with the replacement too.
                error.ReasonForFailure = NormalizeErrorMessage(error.ReasonForFailure);
            }

            return errors;
        }

        /// <summary>
        /// Null or whitespace messages are returned unchanged. Otherwise every case-sensitive
        /// occurrence of one fixed word is replaced with another.
        /// </summary>
        private static string NormalizeErrorMessage(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                return message;
            }

            return message.Replace("Obberen", "M&A");
        }

    }
}
