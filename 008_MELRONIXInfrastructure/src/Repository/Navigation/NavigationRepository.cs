/*
 * Supplies navigation metadata from lists built in code rather than read from any store: a fixed
 * set of navigation groups, and the tabs shown for each module. Both methods put a newly built
 * list into an already completed task with Task.FromResult. Callers can await them like a
 * data-backed repository, but no I/O or asynchronous work takes place. The two methods share no
 * state and need no call order, and each call allocates its own list, so results are never shared
 * between callers. Tabs point to modules through ModuleId, and nothing in this code links tabs to
 * groups.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Navigation;
using MELRONIX.Domain.Repositories.Navigation;

namespace MELRONIX.Infrastructure.Repository.Navigation
{
    public partial class NavigationRepository : INavigationRepository
    {
        /// <summary>
        /// Returns 27 groups whose Ids run from 1 to 27 in ascending order with no gaps, so each Id
        /// equals its list index plus one. Description is the display text. Name is a compact key
        /// that is usually the Description with its spaces removed, for example "BatchSending" for
        /// "Batch Sending". Some entries use the same text for both, and "Projects/Jobs Costings"
        /// keeps its slash and spaces in Name, so code that matches on Name must use these exact
        /// strings.
        /// </summary>
        public Task<IReadOnlyList<NavigationGroup>> GetGroupsAsync()
        {
            // The list is built fresh on every call and wrapped in an already completed task, so
            // awaiting the result finishes at once without yielding. A caller that modifies the
            // underlying list affects only its own copy.
            return Task.FromResult<IReadOnlyList<NavigationGroup>>(new List<NavigationGroup>
            {
                new NavigationGroup { Id = 1, Name = "Processing", Description = "Processing" },
                new NavigationGroup { Id = 2, Name = "Maintenance", Description = "Maintenance" },
                new NavigationGroup { Id = 3, Name = "Projects/Jobs Costings", Description = "Projects / Jobs Costings" },
                new NavigationGroup { Id = 4, Name = "BusinessAdministration", Description = "Business Administration" },
                new NavigationGroup { Id = 5, Name = "ProfitCenters", Description = "Profit Centers" },
                new NavigationGroup { Id = 6, Name = "BatchSending", Description = "Batch Sending" },
                new NavigationGroup { Id = 7, Name = "Assembly", Description = "Assembly" },
                new NavigationGroup { Id = 8, Name = "Picking", Description = "Picking" },
                new NavigationGroup { Id = 9, Name = "Shipping", Description = "Shipping" },
                new NavigationGroup { Id = 10, Name = "Offline", Description = "Offline" },
                new NavigationGroup { Id = 11, Name = "CompanySetup", Description = "Company Setup" },
                new NavigationGroup { Id = 12, Name = "CompanyAdministrator", Description = "Company Administrator" },
                new NavigationGroup { Id = 13, Name = "SystemAdministrator", Description = "System Administrator" },
                new NavigationGroup { Id = 14, Name = "ImportExport", Description = "Import and Export" },
                new NavigationGroup { Id = 15, Name = "DataConversion", Description = "Data Conversion" },
                new NavigationGroup { Id = 16, Name = "HelpSupportOptions", Description = "Help and Support Options" },
                new NavigationGroup { Id = 17, Name = "SoftwareLicensing", Description = "Software and Licensing" },
                new NavigationGroup { Id = 18, Name = "AccreditedPartnerLinks", Description = "Accredited Partner Links" },
                new NavigationGroup { Id = 19, Name = "Orders", Description = "Orders" },
                new NavigationGroup { Id = 20, Name = "Transactions", Description = "Transactions" },
                new NavigationGroup { Id = 21, Name = "Lists", Description = "Lists" },
                new NavigationGroup { Id = 22, Name = "Financials", Description = "Financials" },
                new NavigationGroup { Id = 23, Name = "SMS", Description = "SMS" },
                new NavigationGroup { Id = 24, Name = "Budgets", Description = "Budgets" },
                new NavigationGroup { Id = 25, Name = "Departments", Description = "Departments" },
                new NavigationGroup { Id = 26, Name = "Contracts", Description = "Contracts" },
                new NavigationGroup { Id = 27, Name = "CustomReport", Description = "Custom Report" },
            });
        }

        /// <summary>
        /// A tab is identified by the pair of ModuleId and Id, because Id restarts at 1 in every
        /// module. For example, Id 1 appears thirteen times, once in each of modules 1 to 13. A
        /// lookup by Id alone is therefore ambiguous and must also filter on ModuleId. Within a
        /// module the Ids run 1..n without gaps; module 5, for instance, has Ids 1, 2 and 3. A new
        /// tab takes the next free Id within its own module, not a global one.
        /// </summary>
        public Task<IReadOnlyList<NavigationTab>> GetTabsAsync()
        {
            // The 38 entries follow a fixed TabTypeId pattern. TabTypeId 1 marks each module's
            // single "Menu" tab, which is always Id 1. TabTypeId 2 marks report tabs, and module 1
            // is the only module with two of them. TabTypeId 3 tabs are the only entries that set
            // SPName; every other entry leaves SPName at its default. TabTypeId 4 marks
            // "Dashboard" tabs, which appear only in modules 2, 3, 4, 5 and 9 and always take the
            // last Id of their module. Modules 12 and 13 hold only their Menu tab.
            return Task.FromResult<IReadOnlyList<NavigationTab>>(new List<NavigationTab>
            {
                // Module 1 - Ledger
                new NavigationTab { Id = 1, ModuleId = 1, Name = "Ledger Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 1, Name = "Ledger Reports", TabTypeId = 2 },
                new NavigationTab { Id = 3, ModuleId = 1, Name = "Center Reports", TabTypeId = 2 },
                new NavigationTab { Id = 4, ModuleId = 1, Name = "Ledger Transactions", TabTypeId = 3, SPName = "GetTabLedgerTransactions" },
                new NavigationTab { Id = 5, ModuleId = 1, Name = "Journal Entries", TabTypeId = 3, SPName = "GetTabJournalEntries" },
                
                // Module 2 - Payables
                new NavigationTab { Id = 1, ModuleId = 2, Name = "Payables Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 2, Name = "Payables Reports", TabTypeId = 2 },
                new NavigationTab { Id = 3, ModuleId = 2, Name = "Vendor Transactions", TabTypeId = 3, SPName = "GetTabVendorTransactions" },
                new NavigationTab { Id = 4, ModuleId = 2, Name = "Payments Due", TabTypeId = 3, SPName = "GetTabPaymentDue" },
                new NavigationTab { Id = 5, ModuleId = 2, Name = "Dashboard", TabTypeId = 4 },
                
                // Module 3 - Receivables
                new NavigationTab { Id = 1, ModuleId = 3, Name = "Receivables Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 3, Name = "Receivables Reports", TabTypeId = 2 },
                new NavigationTab { Id = 3, ModuleId = 3, Name = "Customer Transactions", TabTypeId = 3, SPName = "GetTabCustomerTransactions" },
                new NavigationTab { Id = 4, ModuleId = 3, Name = "Receipts Due", TabTypeId = 3, SPName = "GetTabReceiptDue" },
                new NavigationTab { Id = 5, ModuleId = 3, Name = "Dashboard", TabTypeId = 4 },
                
                // Module 4 - Inventory
                new NavigationTab { Id = 1, ModuleId = 4, Name = "Inventory Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 4, Name = "Inventory Reports", TabTypeId = 2 },
                new NavigationTab { Id = 3, ModuleId = 4, Name = "Inventory Transactions", TabTypeId = 3, SPName = "GetTabInventoryTransactions" },
                new NavigationTab { Id = 4, ModuleId = 4, Name = "Inventory Sales", TabTypeId = 3, SPName = "GetTabInventoryTransactions" },
                new NavigationTab { Id = 5, ModuleId = 4, Name = "Dashboard", TabTypeId = 4 },
                
                // Module 5 - Warehouse
                new NavigationTab { Id = 1, ModuleId = 5, Name = "Warehouse Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 5, Name = "Warehouse Reports", TabTypeId = 2 },
                new NavigationTab { Id = 3, ModuleId = 5, Name = "Dashboard", TabTypeId = 4 },
                
                // Module 6 - Manufacturing
                new NavigationTab { Id = 1, ModuleId = 6, Name = "Manufacturing Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 6, Name = "Manufacturing Reports", TabTypeId = 2 },
                
                // Module 7 - Workshop
                new NavigationTab { Id = 1, ModuleId = 7, Name = "Workshop Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 7, Name = "Workshop Reports", TabTypeId = 2 },
                
                // Module 8 - Point Of Sale
                new NavigationTab { Id = 1, ModuleId = 8, Name = "Point Of Sale Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 8, Name = "Point Of Sale Reports", TabTypeId = 2 },
                
                // Module 9 - Business
                new NavigationTab { Id = 1, ModuleId = 9, Name = "Business Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 9, Name = "Business Reports", TabTypeId = 2 },
                new NavigationTab { Id = 3, ModuleId = 9, Name = "Dashboard", TabTypeId = 4 },
                
                // Module 10 - SMS
                new NavigationTab { Id = 1, ModuleId = 10, Name = "SMS Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 10, Name = "SMS Reports", TabTypeId = 2 },
                
                // Module 11 - Fixed Assets
                new NavigationTab { Id = 1, ModuleId = 11, Name = "Fixed Assets Menu", TabTypeId = 1 },
                new NavigationTab { Id = 2, ModuleId = 11, Name = "Fixed Assets Reports", TabTypeId = 2 },
                
                // Module 12 - Control Panel
                new NavigationTab { Id = 1, ModuleId = 12, Name = "Control Panel Menu", TabTypeId = 1 },
                
                // Module 13 - Help
                new NavigationTab { Id = 1, ModuleId = 13, Name = "Help Menu", TabTypeId = 1 }
            });
        }
    }
}
