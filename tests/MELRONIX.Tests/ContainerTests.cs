using MELRONIX.Infrastructure;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace MELRONIX.Tests;

public class ContainerTests
{
    [Fact]
    public void EveryServiceAndRepositoryTheLibraryHoldsResolves()
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ConnectionStrings:Palladium"] = "Server=127.0.0.1;Database=Palladium;Connect Timeout=1;TrustServerCertificate=True"
            })
            .Build();
        using var provider = new ServiceCollection().AddInfrastructure(configuration)
            .BuildServiceProvider(new ServiceProviderOptions { ValidateOnBuild = true, ValidateScopes = true });
        using var scope = provider.CreateScope();

        var held = typeof(ServiceCollectionExtensions).Assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && t.IsPublic &&
                        (t.Namespace!.StartsWith("MELRONIX.Infrastructure.Service.") ||
                         t.Namespace.StartsWith("MELRONIX.Infrastructure.Repository.")))
            .SelectMany(t => t.GetInterfaces().Where(i => i.Namespace!.StartsWith("MELRONIX.")).Select(i => (t, i)))
            .ToList();

        Assert.NotEmpty(held);
        var missing = held.Where(x => scope.ServiceProvider.GetService(x.i)?.GetType() != x.t)
            .Select(x => x.t.Name + " as " + x.i.Name).ToList();
        Assert.Empty(missing);
    }
}
