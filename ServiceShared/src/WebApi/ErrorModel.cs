using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.WebApi
{
    /// <summary>
    /// Pairs a numeric error code with its message, with no further detail attached.
    /// </summary>
    public class ErrorModel
    {
        #region Fields

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public string ErrorMessage { get; set; }

        #endregion Fields
    }
}
