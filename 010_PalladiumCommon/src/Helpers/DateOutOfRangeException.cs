using System;
using Palladium.Common.Shared;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The date out of range exception.
    /// </summary>
    public class DateOutOfRangeException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DateOutOfRangeException"/> class. 
        /// </summary>
        public DateOutOfRangeException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DateOutOfRangeException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public DateOutOfRangeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DateOutOfRangeException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public DateOutOfRangeException(string message, Exception inner)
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
            // Title and advice come from the shared resource classes.
            get { return ExceptionTitle.DateOutOfRangeExceptionTitle; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Shared advice text also used outside this class.
            get { return ExceptionResolveMessage.DateOutOfRangeExceptionResolve; }
        }

        #endregion
    }
}
