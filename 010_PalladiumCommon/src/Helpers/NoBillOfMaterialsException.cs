using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The no bill of materials exception.
    /// </summary>
    public class NoBillOfMaterialsException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoBillOfMaterialsException"/> class. 
        /// </summary>
        public NoBillOfMaterialsException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoBillOfMaterialsException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public NoBillOfMaterialsException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoBillOfMaterialsException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public NoBillOfMaterialsException(string message, Exception inner)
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
            // Fixed title shown when a build item has an empty materials list.
            get { return "Bill of Materials List not Found"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Advice text only; it names a likely cause but the class does not check it.
                return "This error can occur when an inventory item in the current transaction has a bill of materials list set, " +
                    "but the materials list is empty. This is usually caused by the build items being removed and therefore have been removed " +
                    "from the bills list. Please check the inventory item itself and verify that the bill of materials is correct for this build item.";
            }
        }

        #endregion
    }
}
