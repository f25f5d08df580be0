/*
 * Holds one account record as a property bag that derives from BaseEntity, so it can be cloned and
 * can raise change notifications. Only IsSelected raises PropertyChanged when assigned. Every
 * other member is a plain auto-property, so a bound view sees a new value for those only when it
 * reads the property again. The two collection properties start as null because nothing here
 * creates them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class Account : BaseEntity
    {
        /// <summary>
        /// Backing field for IsSelected, the only property here with its own stored field.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Typed as string, so account numbers compare and sort as text rather than numerically.
        /// </summary>
        public string intGLNumber { get; set; }
        public string strOldGLNumber { get; set; }
        public string strDesc { get; set; }
        /// <summary>
        /// These three are nullable, so null stands for "not set" and is distinct from 0.
        /// </summary>
        public int? intAccType { get; set; }
        public int? intGroupCode { get; set; }
        public int? intAccClass { get; set; }
        public bool bitInactive { get; set; }
        public decimal decOpenBalance { get; set; }
        public decimal decBalance { get; set; }
        public decimal decLYOpenBalance { get; set; }
        public decimal decLYEndBalance { get; set; }
        public bool bitBank { get; set; }
        public bool bitRecon { get; set; }
        public bool bitInventory { get; set; }
        public bool bitBudget { get; set; }
        public bool bitUsed { get; set; }
        public bool bitUsedLY { get; set; }
        public bool bitLinkREarnings { get; set; }
        public bool bitLinkCEarnings { get; set; }
        public bool bitLinkAP { get; set; }
        public bool bitLinkPurDisc { get; set; }
        public bool bitLinkAR { get; set; }
        public bool bitLinkSalesDisc { get; set; }
        public bool bitLinkAssCosts { get; set; }
        public bool bitLinkAdjWriteOff { get; set; }
        public bool bitIsLinkedAccount { get; set; }
        public bool bitDefBank { get; set; }
        public bool bitLinkDeposit { get; set; }
        public bool bitLinkPrePay { get; set; }
        public string strField1 { get; set; }
        public string strField2 { get; set; }
        public string strField3 { get; set; }
        public string strField4 { get; set; }
        public string strField5 { get; set; }
        public string strField6 { get; set; }
        public bool bitLinkExc { get; set; }
        public bool bitAllowCenters { get; set; }
        /// <summary>
        /// Nullable long, so an account with no number stored here reads as null rather than 0.
        /// </summary>
        public long? intCheqNumber { get; set; }
        public string strCurrency { get; set; }
        public decimal decOpenBalanceF { get; set; }
        public decimal decBalanceF { get; set; }
        public decimal decLYOpenBalanceF { get; set; }
        public decimal decLYEndBalanceF { get; set; }
        public bool bitLinkGRV { get; set; }
        public bool bitLinkAddCost { get; set; }
        public bool bitLinkDelAdvice { get; set; }
        public bool bitLinkWIP { get; set; }
        public bool bitLinkManStandardCost { get; set; }
        public string strSegmentCode { get; set; }
        public string strSegmentDesc { get; set; }
        public int? intSegmentSetupId { get; set; }
        public string strAccountClass { get; set; }
        /// <summary>
        /// This nullable flag and the bool IsDuplicate below are separate properties whose names
        /// differ only in case, and setting one never changes the other.
        /// </summary>
        public bool? isDuplicate { get; set; }

        
        /// <summary>
        /// The collection raises its own notifications when items are added or removed, but
        /// assigning a new collection to this property raises nothing.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> segmentCodesCollection { get; set; }


        /// <summary>
        /// Null until a caller assigns a list, and changes to it raise no notifications.
        /// </summary>
        public System.Collections.Generic.List<string> AccountClasses { get; set; }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the new value equals
        /// the old one.
        /// </summary>
        public Boolean IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsDuplicate { get; set; }
    }
}
