using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeeDevice : DtoSelfEmployeeSummaryInformation
    {
        /// <summary>
    /// رمز دستگاه
    /// </summary>
    [DataMember()]
    public String UserDevicePassword { get; set; }

    /// <summary>
    /// شماره دسترسی
    /// </summary>
    [DataMember()]
    public Int16 UserDevicePrivilage { get; set; }



    /// <summary>
    /// No description attached; the value crosses as a plain true or false.
    /// </summary>
    [DataMember()]
    public bool UserDeviceEnabled { get; set; }

    /// <summary>
    /// احراز هویت
    /// </summary>
    [DataMember()]
    public int UserDeviceAuth { get; set; }

    /// <summary>
    /// شماره کارت
    /// </summary>
    [DataMember()]
    public Int64? UserDeviceCardId { get; set; }

    }
}
