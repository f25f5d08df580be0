using System;
using Palladium.Common.Shared;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The linked accounts not set up exception.
    /// </summary>
    public class LinkedAccountsNotSetupException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkedAccountsNotSetupException"/> class. 
        /// </summary>
        public LinkedAccountsNotSetupException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkedAccountsNotSetupException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public LinkedAccountsNotSetupException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkedAccountsNotSetupException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public LinkedAccountsNotSetupException(string message, Exception inner)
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
            // Title and advice come from shared resource classes, so wording changes belong there,
            // not here.
            get { return ExceptionTitle.LinkedAccountsNotSetupExceptionTitle; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Shared resolve text, also usable by code that never creates this exception.
            get { return ExceptionResolveMessage.LinkedAccountsNotSetupExceptionResolve; }
        }

        #endregion
    }
}
