using System.ComponentModel.DataAnnotations;

namespace Support
{
    /// <summary>
    /// An e-mail address (name@domain.tld); an empty value passes. The argument is the error
    /// message's resource key, empty for the default message.
    /// </summary>
    internal class EmailAddressAttribute : RegularExpressionAttribute
    {
        public EmailAddressAttribute(string errorMessageResourceId)
            : base(@"^$|^[^@\s]+@[^@\s]+\.[^@\s]+$")
        {
            ErrorMessageResourceId = errorMessageResourceId;
        }

        public string ErrorMessageResourceId { get; private set; }
    }
}
