/*
 * Builds the infrastructure services over an in-memory Palladium connection string and resolves
 * the company setup service from a scope. It then prints the company's name and city and returns
 * exit code 0, or prints the error message and returns 1 when the database cannot be reached.
 */
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

// The Palladium connection string points at SQL Server on this machine and gives up after a few
// seconds when none answers.
var configuration = new ConfigurationBuilder()
    .AddInMemoryCollection(new Dictionary<string, string>
    {
        ["ConnectionStrings:Palladium"] =
            "Server=127.0.0.1;Database=Palladium;User Id=sa;Password=Palladium;Connect Timeout=3;TrustServerCertificate=True"
    })
    .Build();

using var provider = new ServiceCollection()
    .AddInfrastructure(configuration)
    .BuildServiceProvider();
using var scope = provider.CreateScope();
var companySetup = scope.ServiceProvider.GetRequiredService<ICompanySetupService>();

try
{
    // A null result means there is no company row, and the program still exits with 0.
    var company = await companySetup.GetCompanyDetailsAsync(CancellationToken.None);
    Console.WriteLine(company == null ? "No company row." : $"Company: {company.Name}, {company.City}");
    return 0;
}
catch (Exception ex) when (ex is Microsoft.Data.SqlClient.SqlException || ex is InvalidOperationException)
{
    Console.WriteLine($"Could not reach the company database: {ex.Message}");
    return 1;
}
