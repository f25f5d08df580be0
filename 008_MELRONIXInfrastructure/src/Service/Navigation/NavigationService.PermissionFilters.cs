/*
 * Builds the navigation lists shown to a user from stored items and tabs, deciding for each
 * whether it appears and whether it is marked as accessible. Items pass a visibility check on
 * company and system settings first; only the survivors get an access flag. Tabs are never
 * removed, only flagged. In both cases an admin gets access outright; otherwise a static rule
 * table keyed by ids decides, falling back to the stored IsAccessed value. Both tables are built
 * once, when the type is first used, and are only read afterwards.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Application.DTOs.Requests.Navigation.Navigation;
using MELRONIX.Application.DTOs.Responses.Navigation.Navigation;
using MELRONIX.Application.DTOs.Responses.Users.Users;
using MELRONIX.Application.IServices.Navigation;
using MELRONIX.Application.Mappers.Navigation;
using MELRONIX.Domain.Models.Navigation;

namespace MELRONIX.Infrastructure.Service.Navigation
{
    public partial class NavigationService : INavigationService
    {
        /// <summary>
        /// Item access rules keyed by (ModuleId, TabId, Id); an item with no entry keeps its stored
        /// IsAccessed value.
        /// </summary>
        private static readonly Dictionary<(int, int, int), Func<UserDto, CompanyOptionsDto, SystemContextDto, bool>> _itemPermissions = BuildItemPermissions();

        /// <summary>
        /// Tab access rules keyed by (ModuleId, Id); tabs of a module with no entry here, such as
        /// (6, 3), fall back to their stored flag.
        /// </summary>
        private static readonly Dictionary<(int, int), Func<UserDto, SystemContextDto, bool>> _tabPermissions = BuildTabPermissions();

        private static Dictionary<(int, int), Func<UserDto, SystemContextDto, bool>> BuildTabPermissions()
        {
            return new Dictionary<(int, int), Func<UserDto, SystemContextDto, bool>>
            {
                // The first number is the module id and the second the tab id, so tab 5 of module
                // 2 is accessible only when blnDashAP is set.
                [(1, 2)]  = (u, s) => HasAnyGLLedgerReports(u),
                [(1, 3)]  = (u, s) => HasAnyGLCenterReports(u),
                [(1, 4)]  = (u, s) => u.blnGLTransactionReports,
                [(1, 5)]  = (u, s) => u.blnGLJournalReports,

                [(2, 2)]  = (u, s) => HasAnyPayablesReports(u),
                [(2, 3)]  = (u, s) => u.blnAPTransactionsReports,
                [(2, 4)]  = (u, s) => u.blnAPPaymentsReports,
                [(2, 5)]  = (u, s) => u.blnDashAP,

                [(3, 2)]  = (u, s) => HasAnyReceivablesReports(u),
                [(3, 3)]  = (u, s) => u.blnARTransactionsReports,
                [(3, 4)]  = (u, s) => u.blnARReceiptsReports,
                [(3, 5)]  = (u, s) => u.blnDashAR,

                [(4, 2)]  = (u, s) => HasAnyInventoryReports(u),
                [(4, 3)]  = (u, s) => u.blnITransactionsReports,
                [(4, 4)]  = (u, s) => u.blnISalesReports,
                [(4, 5)]  = (u, s) => u.blnDashInventory,

                [(5, 2)]  = (u, s) => HasAnyWarehouseReports(u),
                [(5, 3)]  = (u, s) => u.blnDashWarehouse,

                [(6, 2)]  = (u, s) => HasAnyManufacturingReports(u),

                [(7, 2)]  = (u, s) => HasAnyWorkshopReports(u),

                [(8, 2)]  = (u, s) => HasAnyPOSReports(u),

                [(9, 2)]  = (u, s) => HasAnyBusinessReports(u),
                [(9, 3)]  = (u, s) => u.blnDashBusiness,

                [(10, 2)] = (u, s) => HasAnySMSReports(u),

                [(11, 2)] = (u, s) => HasAnyFixedAssetsReports(u),
            };
        }

        /// <summary>
        /// Hidden items are dropped from the result, while denied items stay in it with IsAccessed
        /// false; input order is kept.
        /// </summary>
        private static List<NavigationItemDto> ApplyItemPermissions(
            IReadOnlyList<NavigationItem> items,
            UserDto user,
            CompanyOptionsDto company,
            SystemContextDto sys)
        {
            // The input count is an upper bound on the size, since filtering can only shrink the
            // list.
            var result = new List<NavigationItemDto>(items.Count);
            var isAdmin = user.blnIsAdmin;

            foreach (var item in items)
            {
                // Visibility is decided before access, so an item hidden by company settings is
                // excluded even for admins.
                if (!ShouldIncludeItem(item, user, company, sys))
                    continue;

                var key = (item.ModuleId, item.TabId, item.Id);
                bool accessed;

                // Admin access short-circuits, so the rule table is not consulted for admins.
                if (isAdmin)
                    accessed = true;
                else if (_itemPermissions.TryGetValue(key, out var fn))
                    accessed = fn(user, company, sys);
                else
                    accessed = item.IsAccessed;

                // The computed flag overwrites whatever the mapping copied into the DTO.
                var dto = item.ToDto();
                dto.IsAccessed = accessed;
                result.Add(dto);
            }

            return result;
        }

        private static bool ShouldIncludeItem(
            NavigationItem item,
            UserDto user,
            CompanyOptionsDto company,
            SystemContextDto sys)
        {
            // The match is on the exact, case-sensitive item name; any name not listed is always
            // included.
            switch (item.Name)
            {
                case "ZRAManagement":
                case "ZRAVatTransactions":
                case "ZRAVendorPurchases":
                    return IsEsdCountry(company, "Zambia");

                case "POSZRAManagement":
                    // Needs both a terminal context and Zambia ESD, so the same company on a
                    // non-terminal hides it.
                    return sys.IsTerminal && IsEsdCountry(company, "Zambia");

                case "ETIMSPurchasesTrans":
                    return IsEsdCountry(company, "Kenya");

                case "ServerPassword":
                    return sys.IsServerOptionVisible;

                case "ItemNumConvention":
                    return sys.PL_ItemNumConvention;

                case "BinTransfer":
                    return sys.PL_BinAllow;

                case "IRApproveDocuments":
                    return company.IRApprovalsEnable;

                case "POApproveDocuments":
                    return company.POApprovalsEnable;

                case "POApprovalsSetup":
                case "POApprovalDocuments":
                    // Shown when either approval flow is enabled.
                    return company.POApprovalsEnable || company.IRApprovalsEnable;

                case "RebateStatements":
                    return sys.IsMLMEnabled;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Requires ESD to be enabled and the country to match ignoring case, so "zambia" matches
        /// "Zambia"; a null ESDCountry simply does not match.
        /// </summary>
        private static bool IsEsdCountry(CompanyOptionsDto company, string country)
            => company.IsESDEnabled && string.Equals(company.ESDCountry, country, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Unlike items, tabs have no visibility step and take no company options, so every input
        /// tab appears in the result.
        /// </summary>
        private static List<NavigationTabDto> ApplyTabPermissions(
            IReadOnlyList<NavigationTab> tabs,
            UserDto user,
            SystemContextDto sys)
        {
            var result = new List<NavigationTabDto>(tabs.Count);
            var isAdmin = user.blnIsAdmin;

            foreach (var tab in tabs)
            {
                var key = (tab.ModuleId, tab.Id);
                bool accessed;

                if (isAdmin)
                    accessed = true;
                else if (_tabPermissions.TryGetValue(key, out var fn))
                    accessed = fn(user, sys);
                else
                    accessed = tab.IsAccessed;

                var dto = tab.ToDto();
                dto.IsAccessed = accessed;
                result.Add(dto);
            }

            return result;
        }
    }
}
