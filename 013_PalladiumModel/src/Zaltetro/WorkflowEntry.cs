/*
 * Represents one workflow row in a list. Setting its selection flag, mandatory flag or required
 * count raises PropertyChanged, so a bound view can refresh. WorkflowId, Name and CurrentState are
 * plain auto-properties and raise no notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Palladium.Model.Zaltetro
{
    public class WorkflowEntry : INotifyPropertyChanged
    {
        public int WorkflowId { get; set; }
        public string Name { get; set; }
        public string CurrentState { get; set; }
        
        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            // Raises the event on every assignment, even when the new value equals the old one.
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
        
        private bool _mandatory;
        public bool Mandatory
        {
            get => _mandatory;
            set
            {
                _mandatory = value;
                OnPropertyChanged(nameof(Mandatory));
            }
        }
        
        private int _numberRequired;
        public int NumberRequired
        {
            get => _numberRequired;
            set
            {
                _numberRequired = value;
                OnPropertyChanged(nameof(NumberRequired));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each setter passes the property name with nameof, so the CallerMemberName default is not
        /// relied on. The null-conditional invoke skips raising the event when no handler is
        /// attached.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
