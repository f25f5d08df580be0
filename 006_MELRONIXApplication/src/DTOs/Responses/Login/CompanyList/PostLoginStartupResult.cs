/*
 * Reports integration availability, a worker connection string and whether to open the local queue
 * window.
 */
namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class PostLoginStartupResult
    {
        public bool IntegrationAvailable { get; set; }
        public string WorkerConnectionString { get; set; } = string.Empty;
        public bool OpenLocalQueueWindow { get; set; }
    }
}
