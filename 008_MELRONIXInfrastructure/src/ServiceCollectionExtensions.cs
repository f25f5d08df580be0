/*
 * Public entry point that wires the infrastructure layer into the container: persistence from
 * configuration first, then repositories, then services, returning the same collection for
 * chaining.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Repository;
using MELRONIX.Infrastructure.Service;

namespace MELRONIX.Infrastructure
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddInfrastructure(
            this IServiceCollection services,
            IConfiguration configuration)
        {
            services.AddPersistence(configuration);

            services.AddRepositories();

            services.AddServices();

            return services;
        }
    }
}
