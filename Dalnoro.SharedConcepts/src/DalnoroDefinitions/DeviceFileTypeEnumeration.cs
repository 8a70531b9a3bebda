/*
 * Lists device file formats and log kinds, serialized by name. Members 1 to 7 each carry a
 * WebExpositor resource id; the later members carry none.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum DeviceFileTypeEnumeration:short
    {

        [EnumMember]
        [WebExpositor(ResourceId = "ProcessingWorld")]
        Pw = 1,
        [WebExpositor(ResourceId = "Zk")] 
        [EnumMember] Zk = 2,

        [WebExpositor(ResourceId = "StandardFile")]
        [EnumMember]
        StandardFile = 3,

        [EnumMember]
        [WebExpositor(ResourceId = "Pw1880")]
        Pw1880 = 4,

        [WebExpositor(ResourceId = "Pw1830")] 
        [EnumMember]
        Pw1830 = 5,

        [WebExpositor(ResourceId = "StandardExcel")]
        [EnumMember]
        StandardExcel = 6,

        [WebExpositor(ResourceId = "Pw18xx")]
        [EnumMember]
        Pw18xx = 7,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CardNotInSystem = 8,
        /// <summary>
        /// From 8 to 19, the values run one by one in declaration order, and none has a
        /// WebExpositor attribute, unlike 1 to 7.
        /// </summary>
        [EnumMember]
        CardsLogs = 9,
        [EnumMember]
        DeviceRestart = 10,
        [EnumMember]
        ExileNovinTxt = 11,
        [EnumMember]
        GroupChanged = 12,
        [EnumMember]
        NewType = 13,
        [EnumMember]
        SignalReceivings = 14,
        [EnumMember]
        Type99 = 15,
        [EnumMember]
        WithoutCardLogs = 16,
        [EnumMember]
        WorkShiftLogs = 17,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AutoCharge = 18,
        [EnumMember]
        AutoChargeMerged = 19
    }
}
