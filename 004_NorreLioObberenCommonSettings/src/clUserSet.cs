namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// The signed-in user's settings, held with the session's variables.
    /// </summary>
    public class clUserSet
    {
    }
}
