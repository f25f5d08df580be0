/*
 * Represents a machine with its code, description, hourly and fixed rates, GL account, department
 * and cost centre. It also carries line-level fields (LineNumber, WCCode, PartNumber, BOMNumber)
 * and posted, to-post and return hours. Some properties keep backing members and pass their own
 * name to BaseEntity's OnPropertyChanged on every set; the rest are auto-properties. Several of
 * those backing members are public, so writing one directly changes the value without the
 * notification.
 */
using System;

namespace Palladium.Entities
{
    public class ManufactureMachineryEntity : BaseEntity
    {
        public string MachCode { get; set; }
        public string MachDesc { get; set; }
        public decimal VariableHourly { get; set; }
        public decimal tempMachVariableHourly { get; set; }
        public decimal FixedSetup { get; set; }
        public decimal FixedBreakdown { get; set; }
        public bool Inactive { get; set; }
        public string GLNumber { get; set; }
        /// <summary>
        /// Dept and CenterID are nullable, so a machine can have no department or centre.
        /// </summary>
        public int? Dept { get; set; }
        public Guid? CenterID { get; set; }
        public string ProfitCenter { get; set; }
        public string GLNumberDesc { get; set; }

        public bool IsSelected { get; set; }
        public decimal SetupHours { get; set; }
        public decimal SetupRate { get; set; }
        public decimal BreakdownHours { get; set; }
        public decimal BreakdownRate { get; set; }
        public decimal VariableRate { get; set; }
        public int LineNumber { get; set; }
        public string WCCode { get; set; }
        public string PartNumber { get; set; }
        public string BOMNumber { get; set; }
        /// <summary>
        /// IsVisible starts true because its backing field _isVisible is initialised to true
        /// further down, so a new instance is visible until set otherwise.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
        public decimal _manVariableHourly;
        public decimal ManVariableHourly
        {
            get { return _manVariableHourly; }
            set
            {
                _manVariableHourly = value;
                OnPropertyChanged("ManVariableHourly");
            }
        }
        /// <summary>
        /// _postVariableHours, _postSetupHours, _postBreakdownHours, _toPostAmount and the _Return*
        /// members are public auto-properties used as backing stores. Assigning any of them skips
        /// the OnPropertyChanged call that its wrapper property makes.
        /// </summary>
        public decimal _postVariableHours { get; set; }
        public decimal PostVariableHours
        {
            get { return _postVariableHours; }
            set
            {
                _postVariableHours = value;
                OnPropertyChanged("PostVariableHours");
            }
        }
        public decimal _postSetupHours { get; set; }
        public decimal PostSetupHours
        {
            get { return _postSetupHours; }
            set
            {
                _postSetupHours = value;
                OnPropertyChanged("PostSetupHours");
            }
        }
        public decimal _postBreakdownHours { get; set; }
        public decimal PostBreakdownHours
        {
            get { return _postBreakdownHours; }
            set
            {
                _postBreakdownHours = value;
                OnPropertyChanged("PostBreakdownHours");
            }
        }

        /// <summary>
        /// These Posted* values, ManAmount, PostedAmount, PostAmount and ManufactureValue are plain
        /// auto-properties, so changing them raises no notification. Note the spelling
        /// PostedVariablesHours when referring to the first one.
        /// </summary>
        public decimal PostedVariablesHours { get; set; }
        public decimal PostedSetupHours { get; set; }
        public decimal PostedBreakdownHours { get; set; }
        public decimal ManAmount { get; set; }
        public decimal PostedAmount { get; set; }
        public decimal PostAmount { get; set; }
        public decimal _toPostAmount { get; set; }
        /// <summary>
        /// ToPostAmount notifies on set but is not computed from the Post* hours or the rates here.
        /// </summary>
        public decimal ToPostAmount { get { return _toPostAmount; } set { _toPostAmount = value; OnPropertyChanged("ToPostAmount"); } }
        public decimal ManufactureValue { get; set; }
        public bool _isVisible = true;
        /// <summary>
        /// The MaxReverse* limits are stored only. The Return* setters do not check against them,
        /// so setting a Return* value applies no cap.
        /// </summary>
        public decimal MaxReverseVariableHours { get; set; }
        public decimal MaxReverseSetupHours { get; set; }
        public decimal MaxReverseBreakDownHours { get; set; }
        public decimal ReturnVariableHours { get { return _ReturnVariableHours; } set { _ReturnVariableHours = value; OnPropertyChanged("ReturnVariableHours"); } }
        public decimal _ReturnVariableHours { get; set; }
        public decimal ReturnSetupHours { get { return _ReturnSetupHours; } set { _ReturnSetupHours = value; OnPropertyChanged("ReturnSetupHours"); } }
        public decimal _ReturnSetupHours { get; set; }
        public decimal ReturnBreakdownHours { get { return _ReturnBreakdownHours; } set { _ReturnBreakdownHours = value; OnPropertyChanged("ReturnBreakdownHours"); } }
        public decimal _ReturnBreakdownHours { get; set; }
        /// <summary>
        /// Lvl1 to Lvl5 hold five level strings as separate properties.
        /// </summary>
        public string Lvl1 { get; set; }
        public string Lvl2 { get; set; }
        public string Lvl3 { get; set; }
        public string Lvl4 { get; set; }
        public string Lvl5 { get; set; }
    }
}
