using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The user session exception.
    /// </summary>
    public class UserSessionException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSessionException"/> class. 
        /// </summary>
        public UserSessionException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSessionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public UserSessionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSessionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public UserSessionException(string message, Exception inner)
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
            // Fixed title; the error handler shows it together with Message and Resolve.
            get { return "User Session Warning"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // This text matches the no data advice word for word; changing one does not change the
            // other.
            get { return "No information was found matching the criteria you used or were requesting. Please check your dates and filters and try again."; }
        }

        #endregion
    }
}
