using System;
using Palladium.Common.Shared;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// The file not found exception.
    /// </summary>
    public class FileNotFoundException : ApplicationException
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FileNotFoundException"/> class. 
        /// </summary>
        public FileNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public FileNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public FileNotFoundException(string message, Exception inner)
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
            // This class hides System.IO.FileNotFoundException for code in this namespace; the
            // error handler names the System.IO type in full.
            get { return ExceptionTitle.FileNotFoundExceptionTitle; }
        }

        /// <summary>
        /// Gets the resolve.
        /// </summary>
        public string Resolve
        {
            // Same resource the error handler uses for the System.IO type, so both show the same
            // advice.
            get { return ExceptionResolveMessage.FileNotFoundExceptionResolve; }
        }

        #endregion
    }
}
