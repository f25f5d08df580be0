/*
 * Bundles navigation items, groups and tabs as read-only lists. None is initialized, so each is
 * null until assigned.
 */
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Responses.Navigation.Navigation
{
    public class NavigationResponse
    {
        public IReadOnlyList<NavigationItemDto> Items { get; set; }
        public IReadOnlyList<NavigationGroupDto> Groups { get; set; }
        public IReadOnlyList<NavigationTabDto> Tabs { get; set; }
    }
}
