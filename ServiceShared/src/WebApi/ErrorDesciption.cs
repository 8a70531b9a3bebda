/*
 * Mutable error record holding a numeric code, message text and extra detail, all plain
 * auto-properties.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.WebApi
{
    public class ErrorDesciption
    {
        #region Fields

        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// ErrorModel has the same code and message but no field like this one.
        /// </summary>
        public string AdditionalInfo { get; set; }

        #endregion Fields
    }
}
