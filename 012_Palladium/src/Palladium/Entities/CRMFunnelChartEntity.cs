/*
 * Holds one funnel chart point: a string Argument used as its label and a decimal Value, each
 * passed by name to BaseEntity's OnPropertyChanged when set.
 */
namespace Palladium.Entities
{
    public class CRMFunnelChartEntity : BaseEntity
    {
        public CRMFunnelChartEntity()
            : base()
        {
        }
        private string _argument;

        public string Argument
        {
            get { return _argument; }
            set { _argument = value; OnPropertyChanged("Argument"); }
        }

        private decimal _value;

        public decimal Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged("Value"); }
        }

    }
}
