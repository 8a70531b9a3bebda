using System.ComponentModel.DataAnnotations;

namespace Support
{
    /// <summary>
    /// Digits only, Latin or Persian; an empty value passes.
    /// </summary>
    internal class NumericAttribute : RegularExpressionAttribute
    {
        public NumericAttribute() : base(@"^$|^[0-9۰-۹]+$")
        {
        }
    }
}
