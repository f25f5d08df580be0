using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The no send mail to mail server exception.
    /// </summary>
    public class MailMailServerException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MailMailServerException"/> class. 
        /// </summary>
        public MailMailServerException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MailMailServerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public MailMailServerException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MailMailServerException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public MailMailServerException(string message, Exception inner)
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
            // Same title as the Outlook exception; only the Resolve text differs.
            get { return "Unable to Complete Email Operation"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Fixed advice; the error handler shows it with the original message unchanged.
                return "Sending email via direct to mail server failed. Please ensure your internet connection is working and that all" +
                    " settings under company setup are correct.";
            }
        }

        #endregion
    }
}
