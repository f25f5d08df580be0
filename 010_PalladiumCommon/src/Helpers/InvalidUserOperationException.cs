using System;
using Palladium.Common.Shared;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The invalid user operation exception.
    /// </summary>
    public class InvalidUserOperationException : ApplicationException
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidUserOperationException"/> class. 
        /// </summary>
        public InvalidUserOperationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidUserOperationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public InvalidUserOperationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidUserOperationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public InvalidUserOperationException(string message, Exception inner)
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
            // The error handler reads a different title member for this exception, so changing
            // this property does not change that dialog.
            get { return ExceptionTitle.InvalidUserOperationTitle; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Shared advice text taken from the resource class.
            get { return ExceptionResolveMessage.InvalidUserOperationResolve; }
        }

        #endregion
    }
}
