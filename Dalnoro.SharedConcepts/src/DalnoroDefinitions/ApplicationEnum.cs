/*
 * Marks applications as int bit flags, so one value can name several applications at once. The
 * single bits run from 0x0001 to 0x20000, and two members are combinations of other bits.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Flags; combined members equal the OR of their parts, e.g. 0x0C is 0x04 | 0x08, so new single
    /// bits must avoid existing ones.
    /// </summary>
    [DataContract]
    [Flags]
    public enum ApplicationEnum
    {
        [EnumMember]
        WebDalnoro = 0x0001,

        [EnumMember]
        WpfDalnoro = 0x0002,

        /// <summary>
        /// This member equals WebDalnoro | WpfDalnoro. HasFlag(WebAndWindowsDalnoro) is true only
        /// when both 0x1 and 0x2 are set, while (value &amp; 0x3) != 0 accepts either bit.
        /// </summary>
        [EnumMember]
        WebAndWindowsDalnoro = 0x0003,

        [EnumMember]
        WebWorkflow = 0x0004,

        [EnumMember]
        WindowsWorkflow = 0x0008,

        [EnumMember]
        WebAndWindowsWorkflow = 0x0C,
        
        [EnumMember]
        ExternalService = 0x0010,
        
        [EnumMember]
        SelleZo = 0x0020,

        [EnumMember]
        PwNet = 0x0040,

        [EnumMember]
        DataConvert = 0x0080,

        [EnumMember]
        MobileApps = 0x0100,

        [EnumMember]
        Self= 0x0200,

        [EnumMember]
        Visitant = 0x0400,

        [EnumMember]
        ShortMessage = 0x0800,

        [EnumMember]
        Admin = 0x1000,

        [EnumMember]
        PpmWeb = 0x2000,

        [EnumMember]
        Reporting = 0x4000,

        [EnumMember]
        Smart = 0x8000,

        [EnumMember]
        Rah = 0x10000,

        /// <summary>
        /// Full is the top bit at 0x20000, so the next free single bit is 0x40000.
        /// </summary>
        [EnumMember]
        Full = 0x20000
    }
}
