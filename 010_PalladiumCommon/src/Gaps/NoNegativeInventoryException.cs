using System;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// Raised when a posting would take an item's stock below zero while negative inventory is not
    /// allowed. ErrorException and the error dialog read its title and advice.
    /// </summary>
    public class NoNegativeInventoryException : ApplicationException
    {
        public NoNegativeInventoryException()
        {
        }

        public NoNegativeInventoryException(string message)
            : base(message)
        {
        }

        public NoNegativeInventoryException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public string ErrorTitle
        {
            get { return "Negative Inventory not Allowed"; }
        }

        public string Resolve
        {
            get
            {
                return "This error can occur when the quantity you are trying to issue is more than the quantity on hand. " +
                    "Please receive or adjust the stock of the item first, or reduce the quantity, and try again.";
            }
        }
    }
}
