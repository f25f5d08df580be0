using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The no send mail to outlook exception.
    /// </summary>
    public class MailOutlookException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MailOutlookException"/> class. 
        /// </summary>
        public MailOutlookException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MailOutlookException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public MailOutlookException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MailOutlookException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public MailOutlookException(string message, Exception inner)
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
            // Same title as the mail server exception, so the user tells the two apart by the
            // Resolve text.
            get { return "Unable to Complete Email Operation"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // The error handler replaces this text with a shared resource when the message
                // mentions an ActiveX component.
                return "Sending email via Outlook failed. Please ensure you have Microsoft Outlook installed and it is functioning correctly. " +
                "If you don’t have Outlook, please change your email settings (under company setup) to direct to mail server to continue.";
            }
        }

        #endregion
    }
}
