using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The centers allocation exception.
    /// </summary>
    public class CentersAllocationException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CentersAllocationException"/> class. 
        /// </summary>
        public CentersAllocationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CentersAllocationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CentersAllocationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CentersAllocationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public CentersAllocationException(string message, Exception inner)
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
            // Fixed title for allocation failures.
            get { return "Centers Allocation Could not be Performed"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Advice lists the rules the user must meet; the class itself checks none of them.
                return "When trying to allocate (or view allocations) on documents, those documents must have been processed in the current year or previous year. " +
                    "Documents and transactions older than this cannot be viewed or allocated. Only revenue and expense amounts from each transaction can be allocated. " +
                    "If a particular transaction did not generate revenue or expense, then that transaction cannot be allocated.";
            }
        }

        #endregion
    }
}
