using System;
using Palladium.Common.Properties.languages;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The no data found exception.
    /// </summary>
    public class NoDataFoundException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoDataFoundException"/> class. 
        /// </summary>
        public NoDataFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoDataFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public NoDataFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NoDataFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public NoDataFoundException(string message, Exception inner)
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
            // Title comes from the localized resources, so it follows the current UI culture,
            // unlike the fixed Resolve text.
            get { return Resources.msgCriteriaNotFound; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Fixed English text, not localized like the title.
            get { return "No information was found matching the criteria you used or were requesting. Please check your dates and filters and try again."; }
        }

        #endregion
    }
}
