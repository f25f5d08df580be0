using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The single instance exception.
    /// </summary>
    public class SingleInstanceException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleInstanceException"/> class. 
        /// </summary>
        public SingleInstanceException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleInstanceException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SingleInstanceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleInstanceException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SingleInstanceException(string message, Exception inner)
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
            // Fixed title; the constructor message does not change it.
            get { return "Another Instance is Already Running"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Fixed advice shown with the title; the message passed in stays separate from
                // this text.
                return "Palladium Accounting is already running. You can only have one instance of Palladium open at " +
                    "any given time. Please use the already running instance versus trying to start another one.";
            }
        }

        #endregion
    }
}
