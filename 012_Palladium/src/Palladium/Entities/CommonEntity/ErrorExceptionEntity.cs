/*
 * Error details with title, message, a resolution hint and a reporting flag.
 */
namespace Palladium.Entities.CommonEntity
{
    public class ErrorExceptionEntity
    {       
        public string Title { get; set; }
        public string Message { get; set; }
        public string ResolveMessage { get; set; }
        public bool IsReportToObberen { get; set; }
    }
}
