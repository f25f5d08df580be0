/*
 * Describes a unit conversion for a part, from one unit to another by a factor, with barcodes and
 * flags, and derives from BaseEntity. ConversionType, UseFor and DefaultUOM call OnPropertyChanged
 * after storing a value, and the rest are plain auto-properties.
 */
using Palladium.Entities;

namespace Palladium.Entities
{
    public class UOMEntity : BaseEntity
    {
        public string PartNumber { get; set; }

        public string FromUnit { get; set; }

        /// <summary>
        /// This public auto-property is the store behind ConversionType, so assigning
        /// _conversionType directly changes the value without calling OnPropertyChanged. _useFor
        /// behaves the same way for UseFor.
        /// </summary>
        public string _conversionType { get; set; }
        public string ConversionType
        {
            get { return _conversionType; }
            set
            {
                _conversionType = value;
                OnPropertyChanged("ConversionType");
            }
        }      

        /// <summary>
        /// The factor is held as given, and no conversion is computed in this class.
        /// </summary>
        public decimal ConversionFactor { get; set; }

        public string ToUnit { get; set; }

        public long UOMId { get; set; }

        public string _useFor { get; set; }
        public string UseFor
        {
            get { return _useFor; }
            set
            {
                _useFor = value;
                OnPropertyChanged("UseFor");
            }
        }

        public string BarCode { get; set; }

        public string BarCode2 { get; set; }

        public bool Inactive { get; set; }

        private bool _defaultUOM;
        public bool DefaultUOM
        {
            get { return _defaultUOM; }
            set
            {
                _defaultUOM = value;
                OnPropertyChanged("DefaultUOM");
            }
        }

        public decimal PricePercentage { get; set; }
    }
}
