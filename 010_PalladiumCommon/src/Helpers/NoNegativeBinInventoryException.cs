using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The no negative bin inventory exception.
    /// </summary>
    public class NoNegativeBinInventoryException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoNegativeBinInventoryException"/> class. 
        /// </summary>
        public NoNegativeBinInventoryException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoNegativeBinInventoryException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public NoNegativeBinInventoryException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoNegativeBinInventoryException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public NoNegativeBinInventoryException(string message, Exception inner)
            : base(message, inner)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the error title.
        /// </summary>
        public string ErrorTitle
        {
            // Same title as the inventory not found exception.
            get { return "Inventory Item not Found"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Same advice as the inventory not found exception; each class keeps its own copy.
                return "This error can occur when the inventory or service item you are trying to use was not found in the master list. " +
                    "Please check your inventory module and verify that each part is still available there.";
            }
        }

        #endregion
    }
}
