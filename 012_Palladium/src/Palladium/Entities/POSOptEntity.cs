/*
 * Holds point-of-sale options as bindable properties. Each public property wraps a private
 * auto-property backing store and, after storing the value, passes its own name to
 * OnPropertyChanged. Three getters substitute values: DropWarn turns a stored zero into 10,
 * DropReq turns it into 20, and EmbFlag turns null into an empty string. The rest return what was
 * stored. No setter validates, compares with the old value or touches another property, so paired
 * values such as DisablePOS and InverseDisablePOS, or IsDropWarn and DropWarn, are set one by one
 * by the caller in any order.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    /// <summary>
    /// Point-of-sale options. Most getters return the stored value as it is. DropWarn, DropReq and
    /// EmbFlag replace an unset value on read.
    /// </summary>
    public class POSOptEntity : BaseEntity
    {
        /// <summary>
        /// Nothing is set here. A new instance therefore reads false for every flag, 0 for every
        /// int and for DCRounding, null for every string but EmbFlag, and DateTime.MinValue for the
        /// sync time. DropWarn still reads 10 and DropReq 20 because of their getters.
        /// </summary>
        public POSOptEntity()
        {

        }
        #region DisablePOS
        /// <summary>
        /// Like every backing store in this class, this is a private auto-property. Writing it from
        /// inside the class skips OnPropertyChanged, so listeners hear of a change only through the
        /// public setter.
        /// </summary>
        private bool _DisablePOS { get; set; }
       
        public bool DisablePOS
        {
            get { return _DisablePOS; }
            set
            {
                // The setter never compares with the old value, so setting DisablePOS to true
                // twice raises two notifications.
                _DisablePOS = value;               
                OnPropertyChanged("DisablePOS");
            }
        }
        #endregion

        #region AllowDisc
        private bool  _AllowDisc { get; set; }
        /// <summary>
        /// Each Allow flag stands alone. No setter here reads or changes another flag, so
        /// AllowDisc, AllowReturns, AllowVoids and the rest can take any combination.
        /// </summary>
        public bool AllowDisc
        {
            get { return _AllowDisc; }
            set
            {
                _AllowDisc = value;
                OnPropertyChanged("AllowDisc");
            }
        }
        #endregion

        #region AllowAcctSales
        private bool _AllowAcctSales { get; set; }

        public bool AllowAcctSales
        {
            get { return _AllowAcctSales; }
            set
            {
                _AllowAcctSales = value;
                OnPropertyChanged("AllowAcctSales");
            }
        }

        #endregion AllowAcctSales

        #region AllowReturns
        private bool _AllowReturns { get; set; }

        public bool AllowReturns
        {
            get { return _AllowReturns; }
            set
            {
                _AllowReturns = value;
                OnPropertyChanged("AllowReturns");
            }
        }

        #endregion AllowReturns

        #region AllowVoids
        private bool _AllowVoids { get; set; }

        public bool AllowVoids
        {
            get { return _AllowVoids; }
            set
            {
                _AllowVoids = value;
                OnPropertyChanged("AllowVoids");
            }
        }

        #endregion AllowVoids

        #region POSPrcOpts
        private int _POSPrcOpts { get; set; }

        /// <summary>
        /// POSPrcOpts is a plain int with no range check. Any int, negative ones included, is
        /// stored and returned unchanged.
        /// </summary>
        public int POSPrcOpts
        {
            get { return _POSPrcOpts; }
            set
            {
                _POSPrcOpts = value;
                OnPropertyChanged("POSPrcOpts");
            }
        }

        #endregion POSPrcOpts

        #region CashMode
        private bool _CashMode { get; set; }

        public bool CashMode
        {
            get { return _CashMode; }
            set
            {
                _CashMode = value;
                OnPropertyChanged("CashMode");
            }
        }

        #endregion CashMode

        #region CustName
        private string _CustName { get; set; }

        /// <summary>
        /// CustName has no Required or StringLength attribute, so null, empty and long text are all
        /// held as given.
        /// </summary>
        public string CustName
        {
            get { return _CustName; }
            set
            {
                _CustName = value;
                OnPropertyChanged("CustName");
            }
        }

        #endregion CustName

        #region IsDropWarn
        private bool _IsDropWarn { get; set; }

        /// <summary>
        /// IsDropWarn is stored apart from DropWarn. Clearing this flag leaves DropWarn reading its
        /// stored amount, or 10 if that amount is zero.
        /// </summary>
        public bool IsDropWarn
        {
            get { return _IsDropWarn; }
            set
            {
                _IsDropWarn = value;
                OnPropertyChanged("IsDropWarn");
            }
        }

        #endregion IsDropWarn

        #region DropWarn
        private decimal _DropWarn { get; set; }

        public decimal DropWarn
        {
            get 
            {
                // A stored 0 reads back as 10. This means a warning level of zero can never be
                // set. The notification still fires with the stored 0, but readers see 10.
                if (_DropWarn == 0)
                    return 10;
                
                // Any nonzero amount passes straight through. A stored 0.00 compares equal to 0
                // and reads 10, while -5 reads -5 and 12.5 reads 12.5.
                return _DropWarn; 
            }
            set
            {
                // The raw value is stored, so the backing store can hold 0 while every reader sees
                // 10.
                _DropWarn = value;
                OnPropertyChanged("DropWarn");
            }
        }

        #endregion DropWarn

        #region IsDropReq
        private bool _IsDropReq { get; set; }

        /// <summary>
        /// IsDropReq is likewise kept apart from DropReq, and setting one leaves the other
        /// unchanged.
        /// </summary>
        public bool IsDropReq
        {
            get { return _IsDropReq; }
            set
            {
                _IsDropReq = value;
                OnPropertyChanged("IsDropReq");
            }
        }

        #endregion IsDropReq

        #region DropReq
        private decimal _DropReq { get; set; }

        public decimal DropReq
        {
            get
            {
                // A stored 0 reads back as 20, the same way as DropWarn. For example, setting
                // DropReq to 0 and reading it back gives 20.
                if (_DropReq == 0)
                    return 20;

                // Nothing ties the two thresholds together. With DropWarn set to 50 and DropReq
                // left at 0, the getters return 50 and 20, so the warning level is above the
                // required level.
                return _DropReq;
            }
            set
            {
                // As with DropWarn, storing 0 leaves the backing store at 0. The substitution
                // happens only on read.
                _DropReq = value;
                OnPropertyChanged("DropReq");
            }
        }

        #endregion DropReq

        #region AllowCheque
        private bool _AllowCheque { get; set; }

        public bool AllowCheque
        {
            get { return _AllowCheque; }
            set
            {
                _AllowCheque = value;
                OnPropertyChanged("AllowCheque");
            }
        }

        #endregion AllowCheque

        #region AllowCC
        private bool _AllowCC { get; set; }

        public bool AllowCC
        {
            get { return _AllowCC; }
            set
            {
                _AllowCC = value;
                OnPropertyChanged("AllowCC");
            }
        }

        #endregion AllowCC

        #region AllowGC
        private bool _AllowGC { get; set; }

        public bool AllowGC
        {
            get { return _AllowGC; }
            set
            {
                _AllowGC = value;
                OnPropertyChanged("AllowGC");
            }
        }

        #endregion AllowGC

        #region AutoPrint
        private bool _AutoPrint { get; set; }

        public bool AutoPrint
        {
            get { return _AutoPrint; }
            set
            {
                _AutoPrint = value;
                OnPropertyChanged("AutoPrint");
            }
        }

        #endregion AutoPrint

        #region EmbeddedEnabled
        private bool _EmbeddedEnabled { get; set; }

        /// <summary>
        /// EmbeddedEnabled is its own flag. The Emb position and count values keep whatever was
        /// stored, whether this flag is true or false.
        /// </summary>
        public bool EmbeddedEnabled
        {
            get { return _EmbeddedEnabled; }
            set
            {
                _EmbeddedEnabled = value;
                OnPropertyChanged("EmbeddedEnabled");
            }
        }

        #endregion EmbeddedEnabled

        #region EmbFlag
        private string _EmbFlag { get; set; }

        public string EmbFlag
        {
            get
            {
                // Null reads back as an empty string, so callers can use the value without a null
                // check. Setting an empty string also gives an empty string.
                if (_EmbFlag == null)
                    return "";

                // Only null is replaced. A value made of spaces is returned with its spaces.
                return _EmbFlag;
            }
            set
            {
                // The setter keeps null as null, so the backing store still tells null from empty
                // even though the getter does not.
                _EmbFlag = value;
                OnPropertyChanged("EmbFlag");
            }
        }

        #endregion EmbFlag

        #region EmbBarSt
        /// <summary>
        /// The embedded start and end positions and decimal counts are unchecked ints. Nothing here
        /// keeps a start at or below its end, or any of them at zero or above.
        /// </summary>
        private int _EmbBarSt { get; set; }

        public int EmbBarSt
        {
            get { return _EmbBarSt; }
            set
            {
                _EmbBarSt = value;
                OnPropertyChanged("EmbBarSt");
            }
        }

        #endregion EmbBarSt

        #region EmbBarEnd
        private int _EmbBarEnd { get; set; }

        /// <summary>
        /// For example, EmbBarSt 8 with EmbBarEnd 3 is stored and read back as 8 and 3.
        /// </summary>
        public int EmbBarEnd
        {
            get { return _EmbBarEnd; }
            set
            {
                _EmbBarEnd = value;
                OnPropertyChanged("EmbBarEnd");
            }
        }

        #endregion EmbBarEnd

        #region EmbType
        private int _EmbType { get; set; }

        /// <summary>
        /// EmbType is an unchecked int. Nothing in this class gives its values a meaning or limits
        /// them.
        /// </summary>
        public int EmbType
        {
            get { return _EmbType; }
            set
            {
                _EmbType = value;
                OnPropertyChanged("EmbType");
            }
        }

        #endregion EmbType

        #region EmbQtySt
        private int _EmbQtySt { get; set; }

        public int EmbQtySt
        {
            get { return _EmbQtySt; }
            set
            {
                _EmbQtySt = value;
                OnPropertyChanged("EmbQtySt");
            }
        }

        #endregion EmbQtySt

        #region EmbQtyEnd
        private int _EmbQtyEnd { get; set; }

        /// <summary>
        /// EmbQtySt and EmbQtyEnd form a pair in the same way as the bar positions, and nothing
        /// checks one against the other.
        /// </summary>
        public int EmbQtyEnd
        {
            get { return _EmbQtyEnd; }
            set
            {
                _EmbQtyEnd = value;
                OnPropertyChanged("EmbQtyEnd");
            }
        }

        #endregion EmbQtyEnd

        #region EmbQtyDec
        private int _EmbQtyDec { get; set; }

        /// <summary>
        /// A negative count such as -2 is stored and read back as -2. EmbPriceDec behaves the same.
        /// </summary>
        public int EmbQtyDec
        {
            get { return _EmbQtyDec; }
            set
            {
                _EmbQtyDec = value;
                OnPropertyChanged("EmbQtyDec");
            }
        }

        #endregion EmbQtyDec
        #region EmbPriceSt
        private int _EmbPriceSt { get; set; }

        public int EmbPriceSt
        {
            get { return _EmbPriceSt; }
            set
            {
                _EmbPriceSt = value;
                OnPropertyChanged("EmbPriceSt");
            }
        }

        #endregion EmbPriceSt

        #region EmbPriceEnd
        private int _EmbPriceEnd { get; set; }

        /// <summary>
        /// The price start and end follow the same pattern as the quantity pair, with no check
        /// between them.
        /// </summary>
        public int EmbPriceEnd
        {
            get { return _EmbPriceEnd; }
            set
            {
                _EmbPriceEnd = value;
                OnPropertyChanged("EmbPriceEnd");
            }
        }

        #endregion EmbPriceEnd

        #region EmbPriceDec
        private int _EmbPriceDec { get; set; }

        public int EmbPriceDec
        {
            get { return _EmbPriceDec; }
            set
            {
                _EmbPriceDec = value;
                OnPropertyChanged("EmbPriceDec");
            }
        }

        #endregion EmbPriceDec

        #region IsDCRounding
        private bool _IsDCRounding { get; set; }

        public bool IsDCRounding
        {
            get { return _IsDCRounding; }
            set
            {
                _IsDCRounding = value;
                OnPropertyChanged("IsDCRounding");
            }
        }

        #endregion IsDCRounding

        #region DCRounding
        /// <summary>
        /// Only holds the rounding amount. IsDCRounding is a separate flag, and setting one does
        /// not change the other.
        /// </summary>
        private decimal _DCRounding { get; set; }

        public decimal DCRounding
        {
            // Unlike DropWarn and DropReq, this getter makes no substitution, so a stored 0 reads
            // 0.
            get { return _DCRounding; }
            set
            {
                _DCRounding = value;
                OnPropertyChanged("DCRounding");
            }
        }

        #endregion DCRounding

        #region RefReq
        private int _RefReq { get; set; }

        /// <summary>
        /// RefReq and CNReasonReq are ints rather than bools. Any int is held, and nothing here
        /// limits them to 0 or 1.
        /// </summary>
        public int RefReq
        {
            get { return _RefReq; }
            set
            {
                _RefReq = value;
                OnPropertyChanged("RefReq");
            }
        }

        #endregion RefReq

        #region ProcessingMode
        private int _ProcessingMode { get; set; }

        public int ProcessingMode
        {
            get { return _ProcessingMode; }
            set
            {
                _ProcessingMode = value;
                OnPropertyChanged("ProcessingMode");
            }
        }

        #endregion ProcessingMode

        #region CNReasonReq
        private int _CNReasonReq { get; set; }

        public int CNReasonReq
        {
            get { return _CNReasonReq; }
            set
            {
                _CNReasonReq = value;
                OnPropertyChanged("CNReasonReq");
            }
        }

        #endregion CNReasonReq

        #region ReturnsRequireInvoice
        private bool _ReturnsRequireInvoice { get; set; }

        /// <summary>
        /// ReturnsRequireInvoice is not linked to AllowReturns. Setting either one leaves the other
        /// as it was.
        /// </summary>
        public bool ReturnsRequireInvoice
        {
            get { return _ReturnsRequireInvoice; }
            set
            {
                _ReturnsRequireInvoice = value;
                OnPropertyChanged("ReturnsRequireInvoice");
            }
        }

        #endregion ReturnsRequireInvoice

        #region TouchscreenPOS
        private bool _TouchscreenPOS { get; set; }

        public bool TouchscreenPOS
        {
            get { return _TouchscreenPOS; }
            set
            {
                _TouchscreenPOS = value;
                OnPropertyChanged("TouchscreenPOS");
            }
        }

        #endregion TouchscreenPOS

        #region POSAIBC
        private bool _POSAIBC { get; set; }

        /// <summary>
        /// POSAIBC is stored and notified like the other flags, and no other member of this class
        /// reads it.
        /// </summary>
        public bool POSAIBC
        {
            get { return _POSAIBC; }
            set
            {
                _POSAIBC = value;
                OnPropertyChanged("POSAIBC");
            }
        }

        #endregion POSAIBC
        #region PosPricelist
        private string _PosPricelist { get; set; }

        /// <summary>
        /// PosPricelist and UsePosPricelist are stored apart. The list name is kept even while
        /// UsePosPricelist is false.
        /// </summary>
        public string PosPricelist
        {
            get { return _PosPricelist; }
            set
            {
                _PosPricelist = value;
                OnPropertyChanged("PosPricelist");
            }
        }

        #endregion PosPricelist
        #region UsePosPricelist
        private bool _UsePosPricelist { get; set; }

        public bool UsePosPricelist
        {
            get { return _UsePosPricelist; }
            set
            {
                _UsePosPricelist = value;
                OnPropertyChanged("UsePosPricelist");
            }
        }

        #endregion UsePosPricelist

        #region ActivateERPIntegration
        /// <summary>
        /// From here on, the backing stores start with a lower-case letter. Each notification still
        /// uses the public property name, such as "ActivateERPIntegration".
        /// </summary>
        private bool _activateERPIntegration { get; set; }

        public bool ActivateERPIntegration
        {
            get { return _activateERPIntegration; }
            set
            {
                _activateERPIntegration = value;
                OnPropertyChanged("ActivateERPIntegration");
            }
        }
        #endregion ActivateERPIntegration

        #region ERPAR
        private bool _eRPAR { get; set; }

        /// <summary>
        /// ERPAR and ERPPOS do not depend on ActivateERPIntegration. Either can be true while it is
        /// false.
        /// </summary>
        public bool ERPAR
        {
            get { return _eRPAR; }
            set
            {
                _eRPAR = value;
                OnPropertyChanged("ERPAR");
            }
        }
        #endregion ERPAR

        #region ERPPOS
        private bool _eRPPOS { get; set; }

        public bool ERPPOS
        {
            get { return _eRPPOS; }
            set
            {
                _eRPPOS = value;
                OnPropertyChanged("ERPPOS");
            }
        }
        #endregion ERPPOS
        #region ERPSystem
        private string _eRPSystem { get; set; }

        /// <summary>
        /// ERPSystem, ERPURL and ERPUser are unvalidated strings. The URL is held as text, and its
        /// format is not checked.
        /// </summary>
        public string ERPSystem
        {
            get { return _eRPSystem; }
            set
            {
                _eRPSystem = value;
                OnPropertyChanged("ERPSystem");
            }
        }
        #endregion ERPSystem

        #region ERPURL
        private string _eRPURL { get; set; }

        public string ERPURL
        {
            get { return _eRPURL; }
            set
            {
                _eRPURL = value;
                OnPropertyChanged("ERPURL");
            }
        }
        #endregion ERPURL
        #region ERPUser
        private string _eRPUser { get; set; }

        public string ERPUser
        {
            get { return _eRPUser; }
            set
            {
                _eRPUser = value;
                OnPropertyChanged("ERPUser");
            }
        }
        #endregion ERPUser
        #region ERPPassword
        /// <summary>
        /// Kept as plain text in a bindable property, and it raises a change notification like
        /// every other field.
        /// </summary>
        private string _eRPPassword { get; set; }

        public string ERPPassword
        {
            get { return _eRPPassword; }
            set
            {
                _eRPPassword = value;
                OnPropertyChanged("ERPPassword");
            }
        }
        #endregion ERPPassword

        #region LastUpdatedSynchTime
        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue, not null.
        /// </summary>
        private DateTime _lastUpdatedSynchTime { get; set; }

        public DateTime LastUpdatedSynchTime
        {
            get { return _lastUpdatedSynchTime; }
            set
            {
                _lastUpdatedSynchTime = value;
                OnPropertyChanged("LastUpdatedSynchTime");
            }
        }
        #endregion LastUpdatedSynchTime
        #region NumberOfHoursFromLastSynch
        private int _numberOfHoursFromLastSynch { get; set; }

        public int NumberOfHoursFromLastSynch
        {
            // NumberOfHoursFromLastSynch is stored, not computed from LastUpdatedSynchTime.
            // Setting the time leaves the hour count unchanged.
            get { return _numberOfHoursFromLastSynch; }
            set
            {
                _numberOfHoursFromLastSynch = value;
                OnPropertyChanged("NumberOfHoursFromLastSynch");
            }
        }
        #endregion NumberOfHoursFromLastSynch
        #region AllowPayouts
        private bool _allowPayouts { get; set; }

        public bool AllowPayouts
        {
            get { return _allowPayouts; }
            set
            {
                _allowPayouts = value;
                OnPropertyChanged("AllowPayouts");
            }
        }

        #endregion AllowPayouts


        #region InverseDisablePOS
        private bool _InverseDisablePOS { get; set; }

        /// <summary>
        /// Stored separately from DisablePOS. Setting either one does not update the other.
        /// </summary>
        public bool InverseDisablePOS
        {
            get { return _InverseDisablePOS; }
            set
            {
                // For example, DisablePOS and InverseDisablePOS can both be true at once. A caller
                // that needs them to be opposite must set both.
                _InverseDisablePOS = value;             
                OnPropertyChanged("InverseDisablePOS");
            }
        }
        #endregion
    }
}
