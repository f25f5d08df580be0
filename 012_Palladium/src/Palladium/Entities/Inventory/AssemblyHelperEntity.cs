/*
 * Holds the working state of one assembly run as plain auto-properties on top of BaseEntity. It
 * carries the product number, quantity, build date, department, user and comment, plus the
 * document number and next number, cost figures, account and journal id, and reversal and rollback
 * flags. It also holds lists of component and assembled bin-extension rows and observable lists of
 * component and assembly entities. Nothing here checks or computes any value, so callers set and
 * read every field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities.Inventory
{
    public class AssemblyHelperEntity : BaseEntity
    {
        public string ProdNumber { get; set; }
        public bool IsWorkOrder { get; set; }
        public decimal ManQty { get; set; }
        public DateTime BuildDate { get; set; }
        public int DepartmentIndex { get; set; }
        public string SelectedDepartment { get; set; }
        public string CurrentUser { get; set; }
        public string CommentText { get; set; }
        public string DocNumber { get; set; }
        public long NextDocNumber { get; set; }
        public decimal AddCostValue { get; set; }
        public decimal ComponentCosts { get; set; }
        public decimal AssemblyCost { get; set; }
        public string AccountNumber { get; set; }
        public long JournalID { get; set; }
        public bool IsReversal { get; set; }
        public int AsmDocDTLineCounter { get; set; }
        public List<InvExtBinEntity> InvBinExtComponentRowIdList { get; set; }
        public List<InvExtBinEntity> InvBinExtAssembledRowIdList { get; set; }
        /// <summary>
        /// ObservableCollection raises change events on add and remove, so bound lists can follow
        /// edits to these two sets.
        /// </summary>
        public ObservableCollection<InvAssemblyEntity> HelperComponentList { get; set; }
        public ObservableCollection<InvAssemblyEntity> HelperAssemblyList { get; set; }
        public bool IsRollBack { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
    }
}
