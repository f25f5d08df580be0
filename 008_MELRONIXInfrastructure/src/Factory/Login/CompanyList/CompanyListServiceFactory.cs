/*
 * Builds the services used around company login, each paired with its own new repository. None of
 * these methods takes a connection string, so the repositories are built without a provider,
 * unlike the factories that target a company database. Every call returns a new service and
 * repository, and nothing is shared or cached between calls.
 */
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Infrastructure.Repository.Login.CompanyList;
using MELRONIX.Infrastructure.Service.Login.CompanyList;

namespace MELRONIX.Infrastructure.Factory.Login.CompanyList;

public static class CompanyListServiceFactory
{
    /// <summary>
    /// Every method below uses the same one-line pattern: a new parameterless repository is passed
    /// to a new service.
    /// </summary>
    public static ICompanyAccessService CreateCompanyAccessService()
        => new CompanyAccessService(new CompanyAccessRepository());

    public static ICompanyDiscoveryService CreateCompanyDiscoveryService()
        => new CompanyDiscoveryService(new CompanyDiscoveryRepository());

    public static ICompanySessionService CreateCompanySessionService()
        => new CompanySessionService(new CompanySessionRepository());

    public static IProductRegistrationService CreateProductRegistrationService()
        => new ProductRegistrationService(new ProductRegistrationRepository());

    public static ICompanyAuthenticationService CreateCompanyAuthenticationService()
        => new CompanyAuthenticationService(new CompanyAuthenticationRepository());

    public static ICompanyEditionConversionService CreateCompanyEditionConversionService()
        => new CompanyEditionConversionService(new CompanyEditionConversionRepository());

    public static IGlSegmentationService CreateGlSegmentationService()
        => new GlSegmentationService(new GlSegmentationRepository());

    public static IPostLoginStartupService CreatePostLoginStartupService()
        => new PostLoginStartupService(new PostLoginStartupRepository());
}
