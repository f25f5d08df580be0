/*
 * Describes one labour code with its hourly, setup and breakdown rates and its ledger coding. It
 * also carries per-line hours for a job: hours already posted, hours to post now, caps named
 * MaxReverse, and hours to return. IsVisible, ManVariableHourly, ToPostAmount and the post and
 * return hours store into public backing members and then call the inherited OnPropertyChanged.
 * Rates, posted figures and caps are plain properties.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    public class LabourEntity : BaseEntity
    {
        #region Constants

        #endregion Constants

        #region Properties

        public string LabourCode { get; set; }

        public string Description { get; set; }

        public decimal VariableHourly { get; set; }

        /// <summary>
        /// tempVariableHourly is a separate value beside VariableHourly, and nothing here syncs the
        /// two.
        /// </summary>
        public decimal tempVariableHourly { get; set; }

        public decimal FixedSetup { get; set; }

        public decimal FixedBreakdown { get; set; }

        public bool Inactive { get; set; }

        public string GLNumber { get; set; }

        public int? Dept { get; set; }

        public Guid? CenterID { get; set; }
        public string ProfitCenter { get; set; }
        public string GLNumberDesc { get; set; }

        /// <summary>
        /// IsVisible starts true, so a new instance counts as visible until a caller clears it.
        /// Setting _isVisible directly skips the notification.
        /// </summary>
        public bool _isVisible = true;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// ManVariableHourly starts at zero and is not computed from VariableHourly or
        /// VariableRate.
        /// </summary>
        public decimal _manVariableHourly = 0;
        public decimal ManVariableHourly
        {
            get
            {
                return _manVariableHourly;
            }
            set
            {
                _manVariableHourly = value;
                OnPropertyChanged("ManVariableHourly");
            }
        }

        /// <summary>
        /// ManAmount, PostAmount, PostedAmount and ManufactureValue are stored as given. Nothing
        /// here multiplies hours by rates, so any amount has to be computed and assigned by the
        /// caller.
        /// </summary>
        public decimal ManAmount { get; set; }

        public bool IsSelected { get; set; }

        public decimal SetupHours { get; set; }

        public decimal SetupRate { get; set; }

        public decimal BreakdownHours { get; set; }

        public decimal BreakdownRate { get; set; }

        public decimal PostAmount { get; set; }

        public decimal PostedAmount { get; set; }

        public decimal ManufactureValue { get; set; }

        public decimal VariableRate { get; set; }

        public int LineNumber { get; set; }

        public string PartNumber { get; set; }

        public string BOMNumber { get; set; }

        public string WCCode { get; set; }

        /// <summary>
        /// The Posted hours are plain properties, while the Post hours below call
        /// OnPropertyChanged, so a change to already-posted hours raises no notification.
        /// </summary>
        public decimal PostedVariablesHours { get; set; }

        public decimal PostedSetupHours { get; set; }

        public decimal PostedBreakdownHours { get; set; }

        public decimal _postVariableHours { get; set; }
        public decimal PostVariableHours
        {
            get
            {
                return _postVariableHours;
            }
            set
            {
                _postVariableHours = value;
                OnPropertyChanged("PostVariableHours");
            }
        }

        public decimal _postSetupHours { get; set; }
        public decimal PostSetupHours
        {
            get
            {
                return _postSetupHours;
            }
            set
            {
                _postSetupHours = value;
                OnPropertyChanged("PostSetupHours");
            }
        }

        public decimal _postBreakdownHours { get; set; }
        public decimal PostBreakdownHours
        {
            get
            {
                return _postBreakdownHours;
            }
            set
            {
                _postBreakdownHours = value;
                OnPropertyChanged("PostBreakdownHours");
            }
        }

        /// <summary>
        /// The return setters below store any decimal without comparing it to these MaxReverse
        /// values, so a value above them, or below zero, is kept as given.
        /// </summary>
        public decimal MaxReverseVariableHours { get; set; }

        public decimal MaxReverseSetupHours { get; set; }

        public decimal MaxReverseBreakDownHours { get; set; }

        /// <summary>
        /// ReturnVariableHours is declared before its backing auto-property, which C# allows, and
        /// the same layout repeats for setup and breakdown hours.
        /// </summary>
        public decimal ReturnVariableHours
        {
            get
            {
                return _ReturnVariableHours;
            }
            set
            {
                _ReturnVariableHours = value;
                OnPropertyChanged("ReturnVariableHours");
            }
        }

        public decimal _ReturnVariableHours { get; set; }

        public decimal ReturnSetupHours
        {
            get
            {
                return _ReturnSetupHours;
            }
            set
            {
                _ReturnSetupHours = value;
                OnPropertyChanged("ReturnSetupHours");
            }
        }

        public decimal _ReturnSetupHours { get; set; }

        public decimal ReturnBreakdownHours
        {
            get
            {
                return _ReturnBreakdownHours;
            }
            set
            {
                _ReturnBreakdownHours = value;
                OnPropertyChanged("ReturnBreakdownHours");
            }
        }

        public decimal _ReturnBreakdownHours { get; set; }

        #region Level
        public string Lvl1 { get; set; }
        public string Lvl2 { get; set; }
        public string Lvl3 { get; set; }
        public string Lvl4 { get; set; }
        public string Lvl5 { get; set; }
        #endregion Level
        public decimal _toPostAmount { get; set; }
        /// <summary>
        /// ToPostAmount calls OnPropertyChanged, unlike PostAmount above, and neither is derived
        /// from the Post hours and rates.
        /// </summary>
        public decimal ToPostAmount
        {
            get
            {
                return _toPostAmount;

            }
            set
            {
                _toPostAmount = value;
                OnPropertyChanged("ToPostAmount");
            }
        }
        #endregion Properties
    }
}
