/*
 * Extension methods copy navigation domain models into new response DTOs field by field, with one
 * ToDto overload per model type, so a caller can write item.ToDto() on an item, a group or a tab.
 * Each call builds a fresh DTO from its one argument, and the overloads share no state and need no
 * call order.
 */
using MELRONIX.Application.DTOs.Responses.Navigation.Navigation;
using MELRONIX.Domain.Models.Navigation;

namespace MELRONIX.Application.Mappers.Navigation;

public static class NavigationMapper
{
    public static NavigationItemDto ToDto(this NavigationItem item)
    {
        return new NavigationItemDto
        {
            Id = item.Id,
            ModuleId = item.ModuleId,
            GroupId = item.GroupId,
            TabId = item.TabId,

            Name = item.Name,
            Description = item.Description,
            SubDescription = item.SubDescription,
            ItemTooltip = item.ItemTooltip,

            Icon = item.Icon,
            IsAccessed = item.IsAccessed
        };
    }

    /// <summary>
    /// Only the id, name and description are copied for a group.
    /// </summary>
    public static NavigationGroupDto ToDto(this NavigationGroup group)
    {
        return new NavigationGroupDto
        {
            Id = group.Id,
            Name = group.Name,
            Description = group.Description
        };
    }

    /// <summary>
    /// Unlike items and groups, a tab also carries its TabTypeId and SPName across.
    /// </summary>
    public static NavigationTabDto ToDto(this NavigationTab tab)
    {
        return new NavigationTabDto
        {
            Id = tab.Id,
            ModuleId = tab.ModuleId,
            Name = tab.Name,
            TabTypeId = tab.TabTypeId,
            SPName = tab.SPName,
            IsAccessed = tab.IsAccessed
        };
    }
}
