/*
 * Declares data-contract classes that carry query criteria as lists, nullable bounds and strings,
 * with no logic of their own. Every property is a reference or nullable type, so a new instance
 * holds no criteria until a caller sets them. The classes share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class PartTimeFilter
    {
        /// <summary>
        /// The constructor sets nothing, so every list and bound starts null.
        /// DataContractSerializer does not call constructors when deserializing, so any setup
        /// placed here would not reach received instances.
        /// </summary>
        public PartTimeFilter()
        {


        }
        /// <summary>
        /// Only members marked DataMember are serialized by the data contract. A property added
        /// without the attribute is dropped on the wire.
        /// </summary>
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public int? YearMonthFrom { get; set; }
        [DataMember]
        public int? YearMonthTo { get; set; }
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
    }
}
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class PayStructureFilter
    {
        public PayStructureFilter()
        {


        }

        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public List<short> PayFormats { get; set; }
        [DataMember]
        public List<int> BranchCodes { get; set; }

    }
}
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class MessageFilter
    {
        public MessageFilter()
        {


        }

        [DataMember]
        public List<long> MessageIds { get; set; }
        [DataMember]
        public List<Guid> FromUserIds { get; set; }
        [DataMember]
        public List<Guid> ToUserIds { get; set; }
        [DataMember]
        public DateTime? SendDateFrom { get; set; }
        [DataMember]
        public DateTime? SendDateTo { get; set; }

        [DataMember]
        public DateTime? ReadDateFrom { get; set; }
        [DataMember]
        public DateTime? ReadDateTo { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string SenderName { get; set; }
        [DataMember]
        public string ReceiverName { get; set; }

        [DataMember]
        public List<int> SenderApplicationIds { get; set; }

        [DataMember]
        public List<int> RecieverApplicationIds { get; set; }

        [DataMember]
        public List<long> ReplyMessageIds { get; set; }

        /// <summary>
        /// As a bool?, this has three states: null, true and false. It is set apart from the
        /// ReplyMessageIds list.
        /// </summary>
        [DataMember]
        public bool? ReplyMessageIdIsNull { get; set;}

    }
}
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class ReportSubtitleFilter
    {
        public ReportSubtitleFilter()
        {


        }

        [DataMember]
        public List<int> ReportCodes { get; set; }

        /// <summary>
        /// This is a single nullable int beside the ReportCodes list, and both can be set at once.
        /// </summary>
        [DataMember]
        public int? ReportCodeLike { get; set; }

        [DataMember]
        public string Subtitle { get; set; }

    }
}
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class OverTimeFilter
    {
        public OverTimeFilter()
        {


        }
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        /// <summary>
        /// OverDate bounds are ints while IssueDate bounds are DateTime, so the two ranges are
        /// filled with different types.
        /// </summary>
        [DataMember]
        public int? OverDateFrom { get; set; }
        [DataMember]
        public int? OverDateTo { get; set; }
        [DataMember]
        public List<int> EzReasonIds { get; set; }
        [DataMember]
        public DateTime? IssueDateFrom { get; set; }
        [DataMember]
        public DateTime? IssueDateTo { get; set; }
    }
}
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class OverFilter
    {
        public OverFilter()
        {


        }
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        /// <summary>
        /// This holds one nullable long, separate from the EmployeeNumbers list.
        /// </summary>
        [DataMember]
        public long? EmployeeNumberLike { get; set; }
        [DataMember]
        public int? OverDateFrom { get; set; }
        [DataMember]
        public int? OverDateTo { get; set; }
    }
}
