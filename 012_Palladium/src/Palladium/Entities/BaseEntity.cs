/*
 * Base class for the entities, supplying a shallow Clone and a PropertyChanged event that derived
 * setters raise through OnPropertyChanged.
 */
using System.ComponentModel;

namespace Palladium.Entities
{
    public class BaseEntity : INotifyPropertyChanged
    {
        public BaseEntity()
        {}

        public BaseEntity Clone()
        {
            // MemberwiseClone copies fields shallowly, so lists, images and even the
            // PropertyChanged subscribers are shared between the original and the copy.
            return (BaseEntity)this.MemberwiseClone();
        }        

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first keeps a subscriber that detaches between the
            // null check and the call from causing a null invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
