/*
 * Couples a card type's short code and title with the workflow limit-manager DTOs that apply to
 * it; every member is a plain get/set wrapper over a debugger-hidden field.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Web.Models
{
    public class CombinedCardTypeLimit
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short cardTypeCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DtoWorkflowLimitManager> limitManager;

        /// <summary>
        /// Leaves LimitManager null until it is assigned, so check or set it before iterating.
        /// </summary>
        public CombinedCardTypeLimit()
        {
        }

        public short CardTypeCode { get => cardTypeCode; set => cardTypeCode = value; }
        public string Title { get => title; set => title = value; }
        public List<DtoWorkflowLimitManager> LimitManager { get => limitManager; set => limitManager = value; }
    }
}
