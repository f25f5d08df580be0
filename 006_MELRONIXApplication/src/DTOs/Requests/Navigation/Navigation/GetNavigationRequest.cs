using MELRONIX.Application.DTOs.Responses.Users.Users;


namespace MELRONIX.Application.DTOs.Requests.Navigation.Navigation
{
    /// <summary>
    /// Request DTO for navigation menu retrieval by Sidebar Component.
    /// All business logic is performed in application layer handlers.
    /// </summary>
    public class GetNavigationRequest
    {
      /// <summary>
      /// Null when no user context is supplied; the nullable annotation marks this as the only
      /// optional member of the request.
      /// </summary>
      public UserDto? UserPermissions { get; set; }     
        public CompanyOptionsDto CompanyOptions { get; set; }
        public SystemContextDto SystemContext { get; set; }
    }

    /// <summary>
    /// System context flags resolved by the application layer.
    /// </summary>
    public class SystemContextDto
    {
        /// <summary>
        /// Each flag is resolved before the request is built, so menu building reads plain booleans
        /// rather than querying settings.
        /// </summary>
        public bool PL_DAFromSO { get; set; }
        public bool PL_LaybyFromSO { get; set; }
        public bool PL_POSDisabled { get; set; }
        public bool PL_ItemNumConvention { get; set; }
        public bool PL_BinAllow { get; set; }
        public bool IsTerminal { get; set; }
        public bool IsFsmEnabled { get; set; }
        public bool IsMLMEnabled { get; set; }
        public bool IsServerOptionVisible { get; set; }
        public bool IsApReturnFromInvoice { get; set; }
    }
}
