/*
 * Holds a server response option, a transaction type option and a free-text message.
 */
namespace Palladium.Common.Services
{
    public class InfoFromLastServerCommunicationRes
    {
        public OptionServerResponse OptionServerResponse { get; set; }
        public OptionTransactionType OptionTransactionType { get; set; }
        public string Message { get; set; }
    }
}
