namespace Palladium.CustomControls.Keyboard
{
    /// <summary>
    /// Represents the state of the keyboard.
    /// </summary>
    public enum KeyboardState
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// Alphanumeric.
        /// </summary>
        AlphaNumeric,

        /// <summary>
        /// Numeric.
        /// </summary>
        Numeric
    }
}
