using System;

namespace CommonLib
{
    /// <summary>
    /// This refers to any business exception
    /// </summary>
    public class ValidationException : Exception
    {
        /// <summary>
        /// Thrown when a business rule fails, and the message should describe the rule.
        /// </summary>
        public ValidationException(string message)
            : base(message)
        {

        }

        public ValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
