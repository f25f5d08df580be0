/*
 * Declares one asynchronous call that maps a GetNavigationRequest to a NavigationResponse. It has
 * no cancellation token parameter.
 */
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Navigation.Navigation;
using MELRONIX.Application.DTOs.Responses.Navigation.Navigation;

namespace MELRONIX.Application.IServices.Navigation
{
    public interface INavigationService
    {
        Task<NavigationResponse> GetNavigationAsync(GetNavigationRequest request);
    }
}
