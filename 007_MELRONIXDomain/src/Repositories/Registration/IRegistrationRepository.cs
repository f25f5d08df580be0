/*
 * Returns whether the given product key is supported.
 */
namespace MELRONIX.Domain.Repositories.Registration;

public interface IRegistrationRepository
{
    Task<bool> GetSupportedStatusAsync(string productKey);
}
