using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The accounts unbalanced exception.
    /// </summary>
    public class AccountsUnbalancedException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsUnbalancedException"/> class. 
        /// </summary>
        public AccountsUnbalancedException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsUnbalancedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public AccountsUnbalancedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountsUnbalancedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public AccountsUnbalancedException(string message, Exception inner)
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
            // This is one of the few custom exceptions the error handler flags to be reported.
            get { return "Transaction would leave accounts unbalanced"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // The text asks the user to report repeat errors, which matches the report flag
                // set for this type.
                return "This error can occur when the transaction you are trying to post does not pass basic accounting rules. " +
                    "Please check your figures and try again. If you continue to receive this error, please report it.";
            }
        }

        #endregion
    }
}
