using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The import data exception.
    /// </summary>
    public class ImportArgumentException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportArgumentException"/> class. 
        /// </summary>
        public ImportArgumentException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportArgumentException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ImportArgumentException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportArgumentException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public ImportArgumentException(string message, Exception inner)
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
            // Fixed title for any import failure.
            get { return "Error During Import"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // The actual row or field problem must be carried in Message, since this text is
                // generic.
                return "An error has occurred trying to process your data for importing. " +
                    "Please read the error message to correct the import data and try again.";
            }
        }

        #endregion
    }
}
