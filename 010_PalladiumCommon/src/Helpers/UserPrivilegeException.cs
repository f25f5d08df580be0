using System;
using System.Diagnostics;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The user privilege exception.
    /// </summary>
    public class UserPrivilegeException : ApplicationException
    {
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>A string.</returns>
        public static string GetErrorMessage(Exception ex)
        {
            // Outside a debugger only the outer message is shown, so users never see inner
            // messages or the stack trace.
            string errorMsg = ex.Message;
            if (Debugger.IsAttached)
            {
                // Walks the whole inner chain, appending each inner message on its own line in
                // order from outermost to innermost.
                for (Exception wkException = ex; wkException.InnerException != null;
                    wkException = wkException.InnerException)
                {
                    errorMsg = string.Format("{0}{1}{2}", errorMsg, Environment.NewLine, wkException.InnerException.Message);
                }

                // The stack trace is that of the outer exception only, added after all messages.
                errorMsg = string.Format("Error: {0}{1} StackTrace: {2}", errorMsg, Environment.NewLine, ex.StackTrace);
            }

            return errorMsg;
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPrivilegeException"/> class. 
        /// </summary>
        public UserPrivilegeException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPrivilegeException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public UserPrivilegeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPrivilegeException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public UserPrivilegeException(string message, Exception inner)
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
            // Fixed text used as the dialog title whenever this exception is shown.
            get { return "User Privilege Level Exceeded"; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Fixed advice text; it does not depend on the message passed to the constructor.
            get { return "The operation you are trying to perform requires privilege levels above your current level. " +
                "Please speak to your system administrator or manager to obtain the necessary system privileges and try again."; }
        }

        #endregion
    }
}
