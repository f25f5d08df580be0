using System.Windows;

namespace Palladium.CustomControls.Keyboard
{
    /// <summary>
    /// Arguments of the modifier changed event.
    /// </summary>
    public class ModifierChangedRoutedEventArgs : RoutedEventArgs
    {
        public ModifierChangedRoutedEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }
    }
}
