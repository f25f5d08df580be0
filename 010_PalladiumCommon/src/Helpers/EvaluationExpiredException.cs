using System;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The evaluation expired exception.
    /// </summary>
    public class EvaluationExpiredException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EvaluationExpiredException"/> class. 
        /// </summary>
        public EvaluationExpiredException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EvaluationExpiredException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public EvaluationExpiredException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EvaluationExpiredException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public EvaluationExpiredException(string message, Exception inner)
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
            // Fixed title used when the evaluation period ends.
            get { return "Notification of Software Registration"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            get
            {
                // Fixed advice text; it does not depend on the message passed in.
                return "Thank you for evaluating Palladium Accounting. Your evaluation period has expired. Please contact your nearest Palladium Business Partner " +
                    "to purchase a license. We look forward to welcoming you to our family of satisfied clients. If you feel you have reached this message in error, " +
                    "please contact your support personnel to assist you with re-registering the software.";
            }
        }

        #endregion
    }
}
