/*
 * Extension method that reports whether a SelfOptionEnumeration value has every bit of the given
 * flags set.
 */
using System.ServiceProcess;
using ZENMEFEN.WebSetup.Definitions;

namespace ZENMEFEN.WebSetup.Utilities
{
    public static class SelfHelper
    {
        /// <summary>
        /// Check if Enum has all parameter
        /// </summary>
        public static bool HasAllFlags(this SelfOptionEnumeration currentApplicationEnum, SelfOptionEnumeration flags)
        {
            // For example, with Current holding bits A and B, asking for A and B gives true, while
            // asking for A and C gives false.
            return (currentApplicationEnum & flags) == flags;
        }
    }
}
