using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The inventory number not found exception.
    /// </summary>
    public class InventoryNotFoundException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryNotFoundException"/> class. 
        /// </summary>
        public InventoryNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public InventoryNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public InventoryNotFoundException(string message, Exception inner)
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
            // The bin inventory exception repeats this title and advice word for word.
            get { return "Inventory Item not Found"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Fixed advice; the missing item is expected to be named in Message.
                return "This error can occur when the inventory or service item you are trying to use was not found in the master list. " +
                    "Please check your inventory module and verify that each part is still available there.";
            }
        }

        #endregion
    }
}
