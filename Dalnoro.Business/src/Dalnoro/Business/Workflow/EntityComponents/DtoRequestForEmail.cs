/*
 * Holds the details of a request used to build an email. RequestForSMSDto adds an optional end
 * time on top of these fields, while RequestComponent is declared partial here with no members.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
    }

    public class DtoRequestForEmail
    {
        public int EmpNo { get; set; }
        public short Gender { get; set; }
        public int ActionId { get; set; }
        public string FullName { get; set; }
        public int RequestId { get; set; }
        public string CardTitle { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// A plain int, unlike the SMS subclass's EndTime, which may be null.
        /// </summary>
        public int StartTime { get; set; }
        public string Duration { get; set; }
        public string Email { get; set; }
        public int CardNo { get; set; }
    }

    /// <summary>
    /// Inherits every email field and adds only EndTime.
    /// </summary>
    public class RequestForSMSDto : DtoRequestForEmail
    {
        public int? EndTime { get; set; }
    }
}
