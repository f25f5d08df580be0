/*
 * Passes supported-status lookups straight to an IRegistrationSoapClient, which is either injected
 * (null is rejected) or, through the parameterless constructor, a newly built
 * PalladiumRegistrationSoapClient.
 */
using System;
using System.Threading.Tasks;
using MELRONIX.Domain.Repositories.Registration;

namespace MELRONIX.Infrastructure.Repository.Registration
{
    public class RegistrationRepository : IRegistrationRepository
    {

        private readonly IRegistrationSoapClient _soapClient;

        public RegistrationRepository() : this(new PalladiumRegistrationSoapClient()) { }

        public RegistrationRepository(IRegistrationSoapClient soapClient)
        {
            _soapClient = soapClient ?? throw new ArgumentNullException(nameof(soapClient));
        }

        public Task<bool> GetSupportedStatusAsync(string productKey)
        {
            return _soapClient.GetSupportedStatusAsync(productKey);
        }
    }
}
