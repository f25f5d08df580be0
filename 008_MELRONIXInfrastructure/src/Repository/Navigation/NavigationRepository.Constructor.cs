/*
 * Parameterless constructor part of the navigation repository, and it does nothing.
 */
using MELRONIX.Domain.Repositories.Navigation;
namespace MELRONIX.Infrastructure.Repository.Navigation
{
    public partial class NavigationRepository : INavigationRepository
    {
        public NavigationRepository() { }
    }
}
