using System;
using Palladium.Common.Shared;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The arguments exception.
    /// </summary>
    public class ArgumentException : ApplicationException
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ArgumentException"/> class. 
        /// </summary>
        public ArgumentException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArgumentException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public ArgumentException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArgumentException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public ArgumentException(string message, Exception inner)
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
            // This class hides System.ArgumentException wherever this namespace is imported, so
            // the short name means this type there.
            get { return ExceptionTitle.ArgumentExceptionTitle; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Text comes from the shared resolve messages used by the error handler.
            get { return ExceptionResolveMessage.ArgumentExceptionResolve; }
        }

        #endregion
    }
}
