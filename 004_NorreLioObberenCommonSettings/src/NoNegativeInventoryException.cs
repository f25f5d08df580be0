using System;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// Raised when a transaction would take an item's stock below zero where that is not allowed.
    /// </summary>
    [Serializable]
    public class NoNegativeInventoryException : ApplicationException
    {
        public NoNegativeInventoryException(string Message, string ErrorTitle = "", string Resolve = "") : base(Message)
        {
            this.ErrorTitle = ErrorTitle;
            this.Resolve = Resolve;
        }

        public string ErrorTitle { get; }

        public string Resolve { get; }
    }
}
