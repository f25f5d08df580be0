using System;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// Raised when the product cannot be activated, registered or licensed.
    /// </summary>
    [Serializable]
    public class SoftwareActivationException : Exception
    {
        public SoftwareActivationException(string Message) : base(Message)
        {
        }
    }
}
