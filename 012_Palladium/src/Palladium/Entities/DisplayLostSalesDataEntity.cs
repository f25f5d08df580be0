/*
 * Holds a lost-sales document count for display, with a colour value that a bound view can track.
 */
namespace Palladium.Entities
{
    public class DisplayLostSalesDataEntity : BaseEntity
    {
        private string _colorValue;


        public DisplayLostSalesDataEntity()
        {
        }
        public string SalesDoc { get; set; }
        public long SalesDocCount { get; set; }

        /// <summary>
        /// Of the three properties, only ColorValue raises OnPropertyChanged, so only its changes
        /// reach bindings after construction.
        /// </summary>
        public string ColorValue { 
            get{ 
                return _colorValue;
            }
            set {
                _colorValue = value;
                OnPropertyChanged("ColorValue");
            }
        }


    }
}
