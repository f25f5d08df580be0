/*
 * Reports a server's machine name, edition and whether it can create a database.
 */
namespace MELRONIX.Application.DTOs.Responses.Login.CompanyList
{
    public sealed class CompanyServerAssessment
    {
        public string MachineName { get; set; } = string.Empty;
        public string Edition { get; set; } = string.Empty;
        public bool CanCreateDatabase { get; set; }
    }
}
