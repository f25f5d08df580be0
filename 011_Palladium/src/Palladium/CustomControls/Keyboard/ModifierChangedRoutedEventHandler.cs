namespace Palladium.CustomControls.Keyboard
{
    /// <summary>
    /// Represents the method that will handle the modifier changed event.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="e">The event arguments</param>
    public delegate void ModifierChangedRoutedEventHandler(object sender, ModifierChangedRoutedEventArgs e);
}
