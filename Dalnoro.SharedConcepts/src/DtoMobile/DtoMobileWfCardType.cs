/*
 * Describes a workflow card type for the mobile client as settable properties, and inherits from
 * BaseCls so its static action helpers can be reached through it.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile {
    public class DtoMobileWfCardType : BaseCls {
        public DtoMobileWfCardType() {
        }
        public short CardTypeCode { get; set; }
        /// <summary>
        /// Casts the stored short code to WFCardTypeEnum; a code with no named member still casts
        /// and gives an unnamed value.
        /// </summary>
        public WFCardTypeEnum CardTypeCodeEnum => (WFCardTypeEnum)CardTypeCode;
        public string Title { get; set; }
        public bool IsPermission { get; set; }
        public int RequestValidDays { get; set; }
        public int LimitCount { get; set; }
        public bool PrintAccess { get; set; }
        public bool SendEmail { get; set; }
        public bool NeedTaker { get; set; }
        public bool NeedDesc { get; set; }
        public int ActionId { get; set; }
        public bool SE2M { get; set; }
        public bool ChangeByMgr { get; set; }
        public bool SenSMS { get; set; }
        public bool IsAttach { get; set; }
    }
}
