using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The mra integration exception.
    /// </summary>
    public class MRAIntegrationException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MRAIntegrationException"/> class. 
        /// </summary>
        public MRAIntegrationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MRAIntegrationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public MRAIntegrationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MRAIntegrationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public MRAIntegrationException(string message, Exception inner)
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
            // Fixed title; the class name and title use different wording for the same case.
            get { return "ESD Warning"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Same wording as the no data advice; each class holds its own copy.
            get { return "No information was found matching the criteria you used or were requesting. Please check your dates and filters and try again."; }
        }

        #endregion
    }
}
