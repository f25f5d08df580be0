/*
 * Row model for one inventory adjustment line, holding item identity, quantities, bin and
 * location, costs, budget state and attached serial data. A few setters pass their own property
 * name to the inherited OnPropertyChanged; the rest are plain auto-properties that raise nothing.
 * BinIdString is the only property whose setter writes another property. UserData starts null,
 * since the constructor assigns nothing.
 */
namespace Palladium.Entities.Inventory
{
    using System.Collections.Generic;

    public class InvAdjustmentsDocEntity : BaseEntity
    {
        /// <summary>
        /// Backing store for BinIdString; BinId receives the same value on each set.
        /// </summary>
        private string _binIdString;
        private string _serialLot;
        private string _bin;

        public InvAdjustmentsDocEntity()
        { }

        public int LineNo { get; set; }

        public int RowID { get; set; }

        public object Col0 { get; set; }

        public string Number { get; set; }
        
        public string Desc { get; set; }
        
        /// <summary>
        /// Nullable, so an unset required quantity can be told apart from zero.
        /// </summary>
        public decimal? ReqQty { get; set; }
        
        public decimal Qty { get; set; }
        
        public decimal QtyRemaining { get; set; }
        
        public decimal LastPPUnit { get; set; }
        
        public decimal OldQty { get; set; }

        public decimal OpenQty { get; set; }

        public string BinCode { get; set; }

        public string LocName { get; set; }

        public object BinId { get; set; }

        public string OldLocation { get; set; }

        /// <summary>
        /// Setting this copies the string into BinId, so BinId then holds a string; assigning BinId
        /// directly leaves this property unchanged.
        /// </summary>
        public string BinIdString
        {
            get { return _binIdString; }
            set
            {
                _binIdString = value;
                BinId = _binIdString;
            }
        }

        /// <summary>
        /// Public backing value for Unit; writing it directly skips the OnPropertyChanged call that
        /// the Unit setter makes.
        /// </summary>
        public string _unit { get; set; }

        public string Unit
        {
            get { return _unit;}
            set
            {
                _unit = value; OnPropertyChanged("Unit");
            }
        }

        public decimal NewUnitCost { get; set; }

        public decimal CurrentUnitCost { get; set; }

        public decimal OnHandQty { get; set; }

        public decimal CurrentValue { get; set; }

        public decimal NewValue { get; set; }

        /// <summary>
        /// Public backing value for Amount, so, like _unit, a direct write here raises no change
        /// call.
        /// </summary>
        public decimal _amount { get; set; }

        public decimal Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public string SerialLot
        {
            get { return _serialLot; }
            set
            {
                _serialLot = value;
                OnPropertyChanged("SerialLot");
            }
        }

        public bool InventorySerialNumber { get; set; }

        public bool IsMethod { get; set; }

        public string Project { get; set; }

        public bool SerDimExist { get; set; }

        /// <summary>
        /// Unlike Unit, Amount, SerialLot and Cost, this setter stores the value without calling
        /// OnPropertyChanged.
        /// </summary>
        public string Bin
        {
            get { return _bin; }
            set { _bin = value; }
        }

        public string Employee { get; set; }

        public decimal Value { get; set; }

        public decimal OnHand { get; set; }

        public decimal Avail { get; set; }

        public decimal Available { get; set; }

        public decimal FillTo { get; set; }

        public decimal OnOrder { get; set; }

        public decimal OnPurchaseOrder { get; set; }

        public decimal MaxLevel { get; set; }

        public decimal SellQty { get; set; }

        public decimal BudgetQty { get; set; }

        public decimal BudgetFrequency { get; set; }

        public decimal UsedQty { get; set; }

        public bool IsBudgetedItem { get; set; }

        public string OverBudgetRefNo { get; set; }

        public string NonBudgetRefNo { get; set; }

        public bool OverBudApp { get; set; }

        public bool NonBudApp { get; set; }

        public string StockUnit { get; set; }

        public string FromUnit { get; set; }

        public decimal BuyToStock { get; set; }

        /// <summary>
        /// Public backing value for Cost; direct writes bypass the notification made in Cost.
        /// </summary>
        public decimal _cost { get; set; }

        public decimal Cost
        {
            get { return _cost; }
            set
            {
                _cost = value;
                OnPropertyChanged("Cost");
            }
        }

        public string EmpName { get; set; }

        public string FactorType { get; set; }

        public string ConversionType { get; set; }

        public decimal ConversionFactor { get; set; }


        public int Dept { get; set; }

        /// <summary>
        /// Null until a caller assigns a list.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }
    }
}
