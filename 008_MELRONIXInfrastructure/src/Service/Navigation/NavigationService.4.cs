using MELRONIX.Application.IServices.Navigation;

namespace MELRONIX.Infrastructure.Service.Navigation
{
    public partial class NavigationService : INavigationService
    {
    }
}
