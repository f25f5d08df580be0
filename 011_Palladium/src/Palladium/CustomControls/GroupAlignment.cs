namespace Palladium.CustomControls
{
    /// <summary>
    /// Describes how a group is aligned.
    /// </summary>
    public enum GroupAlignment
    {
        /// <summary>
        /// Align left.
        /// </summary>
        Left,

        /// <summary>
        /// Align right.
        /// </summary>
        Right,
    }
}
