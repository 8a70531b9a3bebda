using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    
    /// <summary>
    /// Both bits can be set together, giving 3.
    /// </summary>
    [Flags]
    public enum ShortMessageSoftwareTypeEnumeration : int
    {
        /// <summary>
        /// همراه اصلی
        /// </summary>
        Independent = 1,

        /// <summary>
        /// نصب در محل مشتری
        /// </summary>
        CustomerSite = 2,
    }
}
