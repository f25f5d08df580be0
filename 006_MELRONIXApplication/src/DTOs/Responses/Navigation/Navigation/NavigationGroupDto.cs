/*
 * Holds a group id, name and description. The strings have no initializer, so they start as null.
 */
namespace MELRONIX.Application.DTOs.Responses.Navigation.Navigation
{
    public class NavigationGroupDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
