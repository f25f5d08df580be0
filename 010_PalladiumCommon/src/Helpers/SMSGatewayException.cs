using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The sms gateway exception.
    /// </summary>
    public class SMSGatewayException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SMSGatewayException"/> class. 
        /// </summary>
        public SMSGatewayException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SMSGatewayException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SMSGatewayException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SMSGatewayException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SMSGatewayException(string message, Exception inner)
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
            // Fixed title for every gateway failure, whatever message was passed in.
            get { return "SMS Gateway Error"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Generic advice; the specific cause is expected to be in Message, which the user
                // is told to read.
                return "An error was detected while communicating with the SMS gateway. Please read the message and try to resolve the issue. " +
                    "If you continue to receive this message, please contact your local Palladium Business Partner.";
            }
        }

        #endregion
    }
}
