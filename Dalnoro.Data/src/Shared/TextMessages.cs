namespace Dalnoro.Data.Shared
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Messages the shared repositories raise when a filter or an entity fails validation; {0} is the
    /// title of the filter or entity.
    /// </summary>
    internal static class TextMessages
    {
        internal const string MissingFilterMessage = "The search filter '{0}' is not valid.";
        internal const string MissingEntityMessage = "The record '{0}' is not valid.";
    }

    internal static class ValidationExtensions
    {
        /// <summary>
        /// Checks the object against its data annotations (all properties) and throws a
        /// ValidationException carrying the given message and the first failure when one does not hold.
        /// </summary>
        internal static void ValidateNormal(this object instance, string message)
        {
            if (instance == null)
                throw new ValidationException(message);
            try
            {
                Validator.ValidateObject(instance, new ValidationContext(instance), true);
            }
            catch (ValidationException exception)
            {
                throw new ValidationException(message + " " + exception.Message, exception);
            }
        }
    }
}
