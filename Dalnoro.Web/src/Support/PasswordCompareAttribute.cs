using System.ComponentModel.DataAnnotations;

namespace Support
{
    /// <summary>
    /// The value must equal the property named by otherProperty (a repeated password).
    /// </summary>
    internal class PasswordCompareAttribute : CompareAttribute
    {
        public PasswordCompareAttribute(string otherProperty) : base(otherProperty)
        {
        }
    }
}
