using System.ComponentModel.DataAnnotations;

namespace Support
{
    /// <summary>
    /// An IPv4 address in dotted form (four parts of 0 to 255); an empty value passes.
    /// </summary>
    internal class IPv4AddressAttribute : RegularExpressionAttribute
    {
        public IPv4AddressAttribute()
            : base(@"^$|^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$")
        {
        }
    }
}
