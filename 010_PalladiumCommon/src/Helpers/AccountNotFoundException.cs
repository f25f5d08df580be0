using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The account not set up exception.
    /// </summary>
    public class AccountNotFoundException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountNotFoundException"/> class. 
        /// </summary>
        public AccountNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public AccountNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public AccountNotFoundException(string message, Exception inner)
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
            // Fixed title for a missing ledger account.
            get { return "General Ledger Account not Found"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // The missing account is expected to be named in Message.
                return "This error can occur when the transaction you are trying to post uses an invalid account. Please check your account sets, " +
                    "linked accounts, and general ledger to find the missing account and try to process the transaction again.";
            }
        }

        #endregion
    }
}
