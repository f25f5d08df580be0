/*
 * Gathers what a drawer close works with: per-tender rows, cash tab rows, the selected cash
 * tender, reason notes, drawer name, opening balance, petty cash and closing user. Both
 * collections are observable, so bound views see rows added or removed.
 */
using Palladium.Entities;
using System.Collections.ObjectModel;

namespace Palladium.Entities.PointOfSale
{
    public class POSCloseDrawerHelperEntity : BaseEntity
    {
        public ObservableCollection<POSDrsSplitPmtEntity> TenderTypesEntities { get; set; }

        public ObservableCollection<DepositSlipsDEntity> CashTabData { get; set; }

        public string ReasonNotesText { get; set; }

        public string DrawerName { get; set; }
        public decimal OpenBal { get; set; }
        public decimal PettyCash { get; set; }

        public POSDrsSplitPmtEntity SelectedCashTenderType { get; set; }

        public string ClosedUser { get; set; }
    }
}
