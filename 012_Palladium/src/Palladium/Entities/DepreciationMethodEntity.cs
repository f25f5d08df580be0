/*
 * Defines a depreciation method: code, description, percentage, years and initial percentage, with
 * the calculation method kept both as an int and as the mEntEnums.PL_DepreciationCalcMethod enum.
 */
using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities
{
    public class DepreciationMethodEntity : BaseEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }

        private int _calculationMethod;
        public int CalculationMethod
        {
            get { return _calculationMethod; }
            // Setting the int also sets CalcMethod through a plain cast, which keeps the two equal
            // when set this way. C# enum casts do not validate, so an int that matches no member
            // still passes through as that number. Setting CalcMethod directly leaves
            // CalculationMethod unchanged.
            set
            {
                _calculationMethod = value;
                CalcMethod = (mEntEnums.PL_DepreciationCalcMethod)value;
            }
        }
        public bool Isactive { get; set; }
        public decimal Percentage { get; set; }
        public decimal Years { get; set; }
        public decimal InitialPercentage { get; set; }

        private string _calculationMethodDescription;
        public string CalculationMethodDescription
        {
            get { return _calculationMethodDescription; }
            set
            {
                _calculationMethodDescription = value;
                OnPropertyChanged("CalculationMethodDescription");
            }
        }

        public string Value { get; set; }
        public string DisplayValue { get; set; }
        public mEntEnums.PL_DepreciationCalcMethod CalcMethod { get; set; }
    }
}
