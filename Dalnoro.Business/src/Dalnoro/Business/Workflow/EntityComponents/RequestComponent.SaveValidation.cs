/*
 * Validates a mobile request before it is saved, using two status-returning checks and one card
 * check that throws. Each validator reads fields of the DtoMobileRequestForSave through delegate
 * holders and returns the first failing OperationResultStatus read from embedded data; if every
 * check passes, it returns the status read at its end. Both validators may write derived values
 * back onto the request, and later checks read those values, so the order of steps matters.
 * ValidateCardTimeSpan creates a WorkflowCardComponent, compares minutes against a limit on the
 * card, and signals failure by throwing.
 */
using System;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Common;
using System.Data.Entity;
using ExternalResouces;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.SharedConcepts;
using Singletons;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Checks run in a fixed order and the first failing one returns its status, so every path
        /// ends in a returned status rather than an exception. The checks after the middle block
        /// re-read fields that the block may have rewritten on the request.
        /// </summary>
        private OperationResultStatus ValidateSaveRequestDates(DtoMobileRequestForSave request)
        {
            // value is a reused nullable scratch slot passed by ref to the holder calls, so each
            // step reloads it from the request instead of relying on what the previous step left
            // in it.
            int? value = InstanceHolder1519.Invoke(request);
            // When InstanceHolder706 reports false for this first field, nothing below runs; later
            // steps unwrap this field through SingletonHolder04414.
            if (!InstanceHolder706.Call(ref value))
            {
                return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2888);
            }
            // This branch runs for any InstanceHolder10 value other than the one read at 2892. The
            // field from StaticHolder023 is tried first and SentinelType116's field only as a
            // fallback; the request is refused only when both fail the check.
            if ((int)InstanceHolder10.Invoke(request) != EmbeddedDataReader.ReadInt32(2892))
            {
                value = StaticHolder023.Invoke(request);
                if (!InstanceHolder706.Call(ref value))
                {
                    value = SentinelType116.Invoke(request);
                    if (!InstanceHolder706.Call(ref value))
                    {
                        return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2896);
                    }
                }
            }
            // Writes a derived value onto the request. If StaticHolder023's field passes the
            // check, the start combined with that field is stored through SingletonHolder00316.
            // Otherwise the start and SentinelType116's field, plus the constant at 2904, are
            // stored through Holder1173.
            if ((int)InstanceHolder10.Invoke(request) != EmbeddedDataReader.ReadInt32(2900))
            {
                value = StaticHolder023.Invoke(request);
                if (InstanceHolder706.Call(ref value))
                {
                    // target is the same reference as request, so the write below changes the
                    // caller's object.
                    DtoMobileRequestForSave target = request;
                    value = InstanceHolder1519.Invoke(request);
                    int first = SingletonHolder04414.Call(ref value);
                    value = StaticHolder023.Invoke(request);
                    SingletonHolder00316.Invoke(target, new int?(SingletonHolder14514.Call(first, SingletonHolder04414.Call(ref value))));
                }
                else
                {
                    DtoMobileRequestForSave target = request;
                    value = InstanceHolder1519.Invoke(request);
                    int first = SingletonHolder04414.Call(ref value);
                    value = SentinelType116.Invoke(request);
                    Holder1173.Invoke(target, new int?(SingletonHolder0110.Call(first, SingletonHolder04414.Call(ref value), EmbeddedDataReader.ReadInt32(2904))));
                }
            }
            // The comparison reads StaticHolder023's field after the block above, so when that
            // block ran it compares the rewritten value.
            value = StaticHolder023.Invoke(request);
            if (SingletonHolder04414.Call(ref value) < EmbeddedDataReader.ReadInt32(2908))
            {
                return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2912);
            }
            value = SentinelType116.Invoke(request);
            int limit;
            // The limit test applies only when SentinelType116's field passes InstanceHolder706;
            // the single & evaluates both operands, not just the first.
            if (InstanceHolder706.Call(ref value))
            {
                value = SentinelType116.Invoke(request);
                limit = EmbeddedDataReader.ReadInt32(2916);
                if (DefaultHolder093.Call(ref value) < limit & InstanceHolder706.Call(ref value))
                {
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2920);
                }
            }
            // message starts empty and is passed by ref to SingletonHolder0797 along with details;
            // only the boolean result decides the status here, and both texts are discarded.
            string message = string.Empty;
            string details;
            DateTime date;
            DateTime? endDate = default(DateTime?);
            if (SingletonHolder00617.Invoke(request) == EmbeddedDataReader.ReadInt32(2924))
            {
                RequestComponent component = this;
                int personnelId = InstanceHolder03022.Invoke(request);
                date = SingletonHolder12823.Invoke(request);
                DateTime day = InstanceHolder1008.Call(ref date);
                // endDate is reset before the call, so SingletonHolder0797 receives it in that
                // reset state rather than a computed end.
                NullableDateTimeResetter.Reset(ref endDate);
                if (!SingletonHolder0797.Call(component, personnelId, day, endDate, ref message, out details, StaticHolder023.Invoke(request)))
                {
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2928);
                }
            }
            // Only requests where Sentinel43 gives a value above the constant count the matching
            // data files for the same personnel, date and range; a count above the second constant
            // refuses the request.
            if (Sentinel43.Invoke(request) > EmbeddedDataReader.ReadInt32(2932))
            {
                int personnelId = InstanceHolder03022.Invoke(request);
                DateTime requestDate = SingletonHolder12823.Invoke(request);
                value = InstanceHolder1519.Invoke(request);
                int first = SingletonHolder04414.Call(ref value);
                value = SentinelType116.Invoke(request);
                if (CountMatchingDataFiles(personnelId, requestDate, first, SingletonHolder04414.Call(ref value)) > EmbeddedDataReader.ReadInt32(2936))
                {
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2940);
                }
            }
            RequestComponent owner = this;
            date = SingletonHolder12823.Invoke(request);
            DateTime requestDay = InstanceHolder1008.Call(ref date);
            // The personnel id is held as a double here and passed that way to Sentinel007.
            double personnel = InstanceHolder03022.Invoke(request);
            value = InstanceHolder1519.Invoke(request);
            // The overlap check runs for every request. A result above the threshold means
            // the request is refused.
            if (InstanceHolder0605.Invoke(Sentinel007.Call(owner, requestDay, personnel, SingletonHolder04414.Call(ref value), SentinelType116.Invoke(request), Sentinel43.Invoke(request))) > EmbeddedDataReader.ReadInt32(2944))
            {
                return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2948);
            }
            // Reached only when no check above returned.
            return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2952);
        }

        /// <summary>
        /// Follows the same early-exit pattern as ValidateSaveRequestDates, but derives offsets
        /// from the start field and adds a file check with a fixed kind through
        /// SingletonHolder14311 before the Sentinel007 check.
        /// </summary>
        private OperationResultStatus ValidateSaveRequestBranchRules(DtoMobileRequestForSave request)
        {
            int? value = InstanceHolder1519.Invoke(request);
            if (!InstanceHolder706.Call(ref value))
            {
                return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2956);
            }
            value = InstanceHolder1519.Invoke(request);
            // startOffset is computed once and reused twice: in the sum stored at 145 and in the
            // date shift at 148.
            int startOffset = InstanceHolder11714.Call(SingletonHolder04414.Call(ref value));
            if (SingletonHolder00617.Invoke(request) != EmbeddedDataReader.ReadInt32(2960))
            {
                // Only the kind read at 2964, and only when BranchCheckHolder accepts
                // branchConfig, refuses a request whose StaticHolder023 field fails the check. In
                // the other cases, a failing field gets the constant at 2972 through Holder1173.
                if (SingletonHolder00617.Invoke(request) == EmbeddedDataReader.ReadInt32(2964))
                {
                    if (BranchCheckHolder.Invoke(branchConfig))
                    {
                        value = StaticHolder023.Invoke(request);
                        if (!InstanceHolder706.Call(ref value))
                        {
                            return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2968);
                        }
                    }
                }
                value = StaticHolder023.Invoke(request);
                if (!InstanceHolder706.Call(ref value))
                {
                    Holder1173.Invoke(request, new int?(EmbeddedDataReader.ReadInt32(2972)));
                }
                value = StaticHolder023.Invoke(request);
                int endOffset = InstanceHolder11714.Call(SingletonHolder04414.Call(ref value));
                // The sum of both offsets passes through SingletonHolder1017 and overwrites the
                // value stored through SingletonHolder00316. When the kind equals the value at
                // 2960, this whole block is skipped and the request keeps its own value.
                SingletonHolder00316.Invoke(request, new int?(SingletonHolder1017.Call(startOffset + endOffset)));
            }
            DateTime date = SingletonHolder12823.Invoke(request);
            // The request date shifted by startOffset is compared with CurrentTimeProvider's
            // value; a true result refuses the request before any file lookup runs.
            if (InstanceHolder11834.Call(InstanceHolder11216.Call(ref date, startOffset), CurrentTimeProvider.Call()))
            {
                return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2976);
            }
            RequestComponent owner = this;
            date = SingletonHolder12823.Invoke(request);
            DateTime requestDay = InstanceHolder1008.Call(ref date);
            int personnelId = InstanceHolder03022.Invoke(request);
            // fileKind is a constant, so this count is always limited to that one kind.
            int fileKind = EmbeddedDataReader.ReadInt32(2980);
            value = InstanceHolder1519.Invoke(request);
            if (InstanceHolder0605.Invoke(SingletonHolder14311.Call(owner, requestDay, personnelId, fileKind, SingletonHolder04414.Call(ref value), SentinelType116.Invoke(request), Sentinel43.Invoke(request))) > EmbeddedDataReader.ReadInt32(2984))
            {
                return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2988);
            }
            string message = string.Empty;
            string details;
            DateTime? endDate = default(DateTime?);
            if (SingletonHolder00617.Invoke(request) == EmbeddedDataReader.ReadInt32(2992))
            {
                RequestComponent component = this;
                int employeeId = InstanceHolder03022.Invoke(request);
                date = SingletonHolder12823.Invoke(request);
                DateTime day = InstanceHolder1008.Call(ref date);
                NullableDateTimeResetter.Reset(ref endDate);
                if (!SingletonHolder0797.Call(component, employeeId, day, endDate, ref message, out details, StaticHolder023.Invoke(request)))
                {
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(2996);
                }
            }
            // The final overlap check is skipped for the kind read at 3000. Here the end field is
            // unwrapped and rewrapped as a new int?, whereas ValidateSaveRequestDates passes
            // SentinelType116's result directly.
            if (SingletonHolder00617.Invoke(request) != EmbeddedDataReader.ReadInt32(3000))
            {
                RequestComponent checker = this;
                date = SingletonHolder12823.Invoke(request);
                DateTime checkDay = InstanceHolder1008.Call(ref date);
                double employee = InstanceHolder03022.Invoke(request);
                value = InstanceHolder1519.Invoke(request);
                int first = SingletonHolder04414.Call(ref value);
                value = SentinelType116.Invoke(request);
                if (InstanceHolder0605.Invoke(Sentinel007.Call(checker, checkDay, employee, first, new int?(SingletonHolder04414.Call(ref value)), Sentinel43.Invoke(request))) > EmbeddedDataReader.ReadInt32(3004))
                {
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(3008);
                }
            }
            return (OperationResultStatus)EmbeddedDataReader.ReadInt32(3012);
        }

        /// <summary>
        /// Failure is reported by throwing the object built by SingletonHolder00117 from an
        /// OperationResultStatus, so callers must handle an exception rather than a return value.
        /// </summary>
        private void ValidateCardTimeSpan(int personnelId, DateTime date, short leaveKind, int? usedMinutes)
        {
            // When usedMinutes fails the check, InstanceHolder0739 assigns it the constant at 3016
            // through ref before any unwrap below.
            if (!InstanceHolder706.Call(ref usedMinutes))
            {
                InstanceHolder0739.Call(ref usedMinutes, EmbeddedDataReader.ReadInt32(3016));
            }
            // The component is created outside the try and released in finally, so the release
            // runs on both the normal path and the throwing path.
            WorkflowCardComponent cardComponent = TokenGentian.Call(InstanceHolder00229.Call(this), MarkerHolder79.Call(this));
            try
            {
                DtoMobileCard card = SingletonHolder12126.Invoke(cardComponent, leaveKind);
                // Cards whose kind matches the value at 3020 compare the duration already booked
                // via GetRequestDuration plus usedMinutes against the card limit. Other cards
                // compare only usedMinutes, after converting them to a TimeSpan through a text
                // form.
                if (Singleton0942.Invoke(card) == EmbeddedDataReader.ReadInt32(3020))
                {
                    if (Kestrel.Invoke(GetRequestDuration(personnelId, date, new short?(leaveKind))) + SingletonHolder04414.Call(ref usedMinutes) > SingletonSlot128.Invoke(card))
                    {
                        throw SingletonHolder00117.Call((OperationResultStatus)EmbeddedDataReader.ReadInt32(3024));
                    }
                }
                else
                {
                    int minutes = SingletonHolder04414.Call(ref usedMinutes);
                    // The minutes become text, and two substrings of it give the TimeSpan's hours
                    // and minutes; the constant at 3044 fills the seconds argument.
                    string text = Sentinel0524.Call(SingletonHolder1505.Call(ref minutes));
                    TimeSpan span = new TimeSpan(FableHolder.Call(Sentinel0565.Invoke(text, EmbeddedDataReader.ReadInt32(3028), EmbeddedDataReader.ReadInt32(3032))), FableHolder.Call(Sentinel0565.Invoke(text, EmbeddedDataReader.ReadInt32(3036), EmbeddedDataReader.ReadInt32(3040))), EmbeddedDataReader.ReadInt32(3044));
                    if (SingletonHolder05521.Call(ref span) > SingletonSlot128.Invoke(card))
                    {
                        throw SingletonHolder00117.Call((OperationResultStatus)EmbeddedDataReader.ReadInt32(3048));
                    }
                }
            }
            finally
            {
                // Guarded so that a null result from TokenGentian never reaches
                // InstanceHolder00426 during cleanup.
                if (cardComponent != null)
                {
                    InstanceHolder00426.Invoke(cardComponent);
                }
            }
        }
    }
}
