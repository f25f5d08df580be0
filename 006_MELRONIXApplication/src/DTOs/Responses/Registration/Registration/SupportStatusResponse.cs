/*
 * Carries a single IsSupported flag, which is false by default.
 */
namespace MELRONIX.Application.DTOs.Responses.Registration.Registration
{
    public class SupportStatusResponse
    {
        public bool IsSupported { get; set; }
    }
}
