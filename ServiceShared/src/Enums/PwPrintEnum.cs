using System.Runtime.Serialization;

namespace ServiceShared.Enums
{
    /// <summary>
    /// How many tickets a pw self-service device prints per meal; the device takes the number as
    /// it is (the driver sends it as a short), so no value is named here.
    /// </summary>
    [DataContract]
    public enum PwPrintEnum : short
    {
    }
}
