/*
 * Small static helpers in the Support namespace, each sealed class wrapping exactly one static
 * member. There are five kinds. Reset methods take a struct by ref and overwrite the caller's
 * variable with its default. Holder fields keep one shared value of a given type. TypeHandle
 * methods return a RuntimeTypeHandle. Caster methods convert an object, by hard cast or by `as`.
 * The remaining wrappers compare or concatenate. None of the classes call each other, and none of
 * them enforce a call order; any state lives only in the static holder fields, which have no
 * synchronization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using MD.PersianDateTime;
namespace Support
{
    /// <summary>
    /// Reset writes default(TaskAwaiter&lt;List&lt;DtoEmployeeImageAndThumbnail&gt;&gt;) through
    /// the ref parameter, so the caller's own awaiter variable is changed, not a copy. The default
    /// awaiter holds no task, so the caller's variable stops referring to the task it was waiting
    /// on and is not meant to be queried again.
    /// </summary>
    internal sealed class EmployeeImageAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail>> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail>>);
        }
    }
    /// <summary>
    /// Works the same way as EmployeeImageAwaiterReset, but for an awaiter whose result is
    /// List&lt;DtoEmployeeFixKar&gt;.
    /// </summary>
    internal sealed class EmployeeFixKarAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar>> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeFixKar>>);
        }
    }
    /// <summary>
    /// The cast uses Newtonsoft.Json's user-defined string-to-JToken conversion, which wraps the
    /// text as a JSON string value and does not parse it. For example, "{}" becomes a string token
    /// containing the two braces, not an empty object.
    /// </summary>
    internal sealed class JTokenCaster
    {
        internal static global::Newtonsoft.Json.Linq.JToken Cast(string value) => (global::Newtonsoft.Json.Linq.JToken)value;
    }
    /// <summary>
    /// Returns the runtime handle of FixKarEnumeration. A caller can turn it back into the Type
    /// with Type.GetTypeFromHandle.
    /// </summary>
    internal sealed class FixKarEnumerationTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.FixKarEnumeration).TypeHandle;
    }
    /// <summary>
    /// A single static slot: every caller in the AppDomain reads and overwrites the same
    /// PresenceAbsenceReportModel. Two concurrent requests writing it can therefore observe each
    /// other's value.
    /// </summary>
    internal sealed class PresenceAbsenceReportHolder
    {
        internal static global::Dalnoro.Web.Models.PresenceAbsenceReportModel Value;
    }
    /// <summary>
    /// Shared static slot for a ReceptionViewModel, with the same one-value-per-AppDomain rule as
    /// PresenceAbsenceReportHolder.
    /// </summary>
    internal sealed class ReceptionViewModelHolder
    {
        internal static global::Dalnoro.Web.Models.ReceptionViewModel Value;
    }
    internal sealed class CarUsageEnumerationTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.CarUsageEnumeration).TypeHandle;
    }
    /// <summary>
    /// This is a hard cast, unlike the `as`-based TryCast helpers. An object of any other type
    /// throws InvalidCastException instead of producing null.
    /// </summary>
    internal sealed class SettingsCaster
    {
        internal static global::Dalnoro.Web.Properties.Settings Cast(object value) => (global::Dalnoro.Web.Properties.Settings)value;
    }
    internal sealed class OverWorkSubmissionHolder
    {
        internal static global::Dalnoro.Web.Models.OverWorkSubmissionForOnePersonModel Value;
    }
    /// <summary>
    /// Clears the caller's awaiter over List&lt;DtoUserActivity&gt; through ref, dropping its task
    /// reference as in EmployeeImageAwaiterReset.
    /// </summary>
    internal sealed class UserActivityAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoUserActivity>> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>>);
        }
    }
    /// <summary>
    /// DateTime's &lt;= compares only Ticks and ignores Kind. A UTC value and a local value with
    /// the same ticks therefore count as equal, and this returns true.
    /// </summary>
    internal sealed class DateTimeLessOrEqual
    {
        internal static bool LessThanOrEqual(global::System.DateTime left, global::System.DateTime right) => left <= right;
    }
    /// <summary>
    /// The ordering comes entirely from the &lt;= operator defined by
    /// MD.PersianDateTime.PersianDateTime; nothing here converts to DateTime first.
    /// </summary>
    internal sealed class PersianDateTimeLessOrEqual
    {
        internal static bool LessThanOrEqual(global::MD.PersianDateTime.PersianDateTime left, global::MD.PersianDateTime.PersianDateTime right) => left <= right;
    }
    /// <summary>
    /// Uses MethodInfo's overloaded inequality operator rather than plain reference comparison. Two
    /// nulls give false, one null against a method gives true, and otherwise the result follows
    /// MethodInfo.Equals.
    /// </summary>
    internal sealed class MethodInfoNotEqual
    {
        internal static bool NotEqual(global::System.Reflection.MethodInfo left, global::System.Reflection.MethodInfo right) => left != right;
    }
    /// <summary>
    /// Holds the Task itself, not its result, so every reader gets the same task. Awaiting it again
    /// after it has completed returns the same List instance without rerunning the work.
    /// </summary>
    internal sealed class EmploymentHistoryTaskHolder
    {
        internal static global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Dalnoro.Web.Models.EmploymentHistoryModel>> Value;
    }
    /// <summary>
    /// List&lt;T&gt;.Enumerator is a struct. Assigning default through ref clears the list
    /// reference and version that the caller's enumerator was carrying.
    /// </summary>
    internal sealed class SpecialGroupEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<global::Dalnoro.Web.Models.SpecialGroupModel>.Enumerator value) {
            value = default(System.Collections.Generic.List<Dalnoro.Web.Models.SpecialGroupModel>.Enumerator);
        }
    }
    internal sealed class EmployeePeldaviaManagementHolder
    {
        internal static global::Dalnoro.Web.Models.EmployeePeldaviaManagementModel Value;
    }
    internal sealed class FeedbackViewModelHolder
    {
        internal static global::Dalnoro.Web.Models.FeedbackViewModel Value;
    }
    internal sealed class SectionSummaryHolder
    {
        internal static global::Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation Value;
    }
    /// <summary>
    /// Handle for DeviceKeyEnumeration, usable with Type.GetTypeFromHandle like the other
    /// TypeHandle helpers.
    /// </summary>
    internal sealed class DeviceKeyEnumerationTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceKeyEnumeration).TypeHandle;
    }
    internal sealed class ClockEmployeeOperationResultHolder
    {
        internal static global::Dalnoro.SharedConcepts.Dto.DtoClockEmployeeOperationResult Value;
    }
    /// <summary>
    /// Static slot for a List&lt;OperationalCard&gt;. It starts null until assigned, and because
    /// the list is shared, adding to it affects every reader.
    /// </summary>
    internal sealed class OperationalCardListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.Web.Models.OperationalCard> Value;
    }
    /// <summary>
    /// Returns typeof(DateTime).TypeHandle. DateTime is a value type, so this is the handle of the
    /// struct, not of a boxed or nullable form.
    /// </summary>
    internal sealed class DateTimeTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::System.DateTime).TypeHandle;
    }
    /// <summary>
    /// Resets the caller's enumerator over List&lt;DtoEmployeeEndDate&gt; to its default, dropping
    /// its list reference.
    /// </summary>
    internal sealed class EmployeeEndDateEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate>.Enumerator value) {
            value = default(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeEndDate>.Enumerator);
        }
    }
    internal sealed class BaseReportHolder
    {
        internal static global::Dalnoro.Web.Models.BaseReportModel Value;
    }
    internal sealed class StatisticChartRequestHolder
    {
        internal static global::Dalnoro.Web.Models.StatisticChartRequestViewModel Value;
    }
    /// <summary>
    /// Same ref-based awaiter reset, for a task over List&lt;DtoSectionExtendedInformation&gt;.
    /// </summary>
    internal sealed class SectionExtendedAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation>> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation>>);
        }
    }
    /// <summary>
    /// A shared AutoMapper IMapper. The static field of interface type is null until some caller
    /// assigns it, so mapping through Value before that throws NullReferenceException.
    /// </summary>
    internal sealed class MapperHolder
    {
        internal static global::AutoMapper.IMapper Value;
    }
    /// <summary>
    /// Clears a List&lt;DeviceSpecialCardModel&gt;.Enumerator held by the caller.
    /// </summary>
    internal sealed class DeviceSpecialCardEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<global::Dalnoro.Web.Models.DeviceSpecialCardModel>.Enumerator value) {
            value = default(System.Collections.Generic.List<Dalnoro.Web.Models.DeviceSpecialCardModel>.Enumerator);
        }
    }
    internal sealed class PersonViewModelHolder
    {
        internal static global::Dalnoro.Web.Models.ViewModels.PersonViewModel Value;
    }
    internal sealed class EmployeeOversLimitationHolder
    {
        internal static global::Dalnoro.SharedConcepts.Dto.DtoEmployeeOversLimitation Value;
    }
    internal sealed class HolidayStatusProgramTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.HolidayStatusProgramEnumeration).TypeHandle;
    }
    internal sealed class KardexRecordEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<global::Dalnoro.Web.Models.KardexRecordModel>.Enumerator value) {
            value = default(System.Collections.Generic.List<Dalnoro.Web.Models.KardexRecordModel>.Enumerator);
        }
    }
    internal sealed class EmpTypeListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoEmpType> Value;
    }
    /// <summary>
    /// Clears an awaiter whose result is a single DtoMorMamSaveResult rather than a list.
    /// </summary>
    internal sealed class MorMamSaveAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<Dalnoro.SharedConcepts.Dto.DtoMorMamSaveResult>);
        }
    }
    /// <summary>
    /// Static slot for a List&lt;PersonViewModel&gt;, separate from PersonViewModelHolder, which
    /// keeps one PersonViewModel.
    /// </summary>
    internal sealed class PersonViewModelListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.Web.Models.ViewModels.PersonViewModel> Value;
    }
    /// <summary>
    /// Uses `as`, so a null input or an object that does not implement IDisposable yields null
    /// instead of throwing. The caller can test the result before calling Dispose.
    /// </summary>
    internal sealed class DisposableCaster
    {
        internal static global::System.IDisposable TryCast(object value) => value as System.IDisposable;
    }
    internal sealed class KnockoutGridViewModelHolder
    {
        internal static global::Dalnoro.Web.Models.MdsKnockoutGridViewModel Value;
    }
    /// <summary>
    /// Handle for EmployeeSpecialPropertyEnum, which lives in Dalnoro.Report.Base rather than
    /// DalnoroDefinitions like the other enum handles.
    /// </summary>
    internal sealed class EmployeeSpecialPropertyEnumTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.Report.Base.EmployeeSpecialPropertyEnum).TypeHandle;
    }
    internal sealed class EmployeeModelTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.Web.Models.EmployeeModel).TypeHandle;
    }
    /// <summary>
    /// default(TimeSpan) is TimeSpan.Zero, so after the call the caller's variable holds a zero
    /// duration.
    /// </summary>
    internal sealed class TimeSpanReset
    {
        internal static void Reset(ref global::System.TimeSpan value) {
            value = default(System.TimeSpan);
        }
    }
    internal sealed class SelectiveEmployeesReportHolder
    {
        internal static global::Dalnoro.Web.Models.SelectiveEmployeesReportModel Value;
    }
    /// <summary>
    /// The static string starts as null, not as an empty string, until some caller assigns Text.
    /// </summary>
    internal sealed class StringHolder
    {
        internal static string Text;
    }
    internal sealed class SurveyServHolder
    {
        internal static global::Dalnoro.SharedConcepts.Dto.DtoSurveyServ Value;
    }
    /// <summary>
    /// `as`-based conversion: a null input or any object that is not a
    /// SelectiveEmployeesReportModel gives null.
    /// </summary>
    internal sealed class SelectiveEmployeesReportCaster
    {
        internal static global::Dalnoro.Web.Models.SelectiveEmployeesReportModel TryCast(object value) => value as Dalnoro.Web.Models.SelectiveEmployeesReportModel;
    }
    /// <summary>
    /// String + treats null as empty, so ("a", null, "b") returns "ab", and three nulls return an
    /// empty string rather than null.
    /// </summary>
    internal sealed class StringConcat3
    {
        internal static string Concat(string first, string second, string third) => first + second + third;
    }
    /// <summary>
    /// One static ServicePredicateBuilder&lt;DtoShift&gt; shared by all callers, with the same
    /// sharing rule as the other holders.
    /// </summary>
    internal sealed class ShiftPredicateBuilderHolder
    {
        internal static global::Dalnoro.Common.Predicate.ServicePredicateBuilder<global::Dalnoro.SharedConcepts.Dto.DtoShift> Value;
    }
    /// <summary>
    /// The handle is for Nullable&lt;int&gt;, not int. Type.GetTypeFromHandle gives typeof(int?),
    /// and Nullable.GetUnderlyingType on that Type yields int.
    /// </summary>
    internal sealed class NullableIntTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::System.Nullable<int>).TypeHandle;
    }
    internal sealed class TroubleshootingConditionListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoCalculationDailyTrubleshootingCondition> Value;
    }
    internal sealed class DeviceDeactiveTimeListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.Web.Models.DeviceDeactiveTimeModel> Value;
    }
    /// <summary>
    /// Shared ServicePredicateBuilder&lt;DtoUserActivity&gt;, kept separately from the shift
    /// builder in ShiftPredicateBuilderHolder.
    /// </summary>
    internal sealed class UserActivityPredicateBuilderHolder
    {
        internal static global::Dalnoro.Common.Predicate.ServicePredicateBuilder<global::Dalnoro.SharedConcepts.Dto.DtoUserActivity> Value;
    }
    internal sealed class ChangedDaysStatusListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.Web.Models.ChangedDaysStatusModel> Value;
    }
    /// <summary>
    /// Clears the caller's awaiter over List&lt;DtoUser&gt; through ref.
    /// </summary>
    internal sealed class UserListAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoUser>> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser>>);
        }
    }
    internal sealed class EmployeeMazadAndKasrHolder
    {
        internal static global::Dalnoro.Web.Models.EmployeeMazadAndKasrEsthModel Value;
    }
    /// <summary>
    /// Static slot for a JToken. JTokenCaster can produce a value for it from a string, but nothing
    /// here connects the two.
    /// </summary>
    internal sealed class JTokenHolder
    {
        internal static global::Newtonsoft.Json.Linq.JToken Value;
    }
    internal sealed class XmlNodeHolder
    {
        internal static global::System.Xml.XmlNode Value;
    }
    /// <summary>
    /// One static HttpContext slot shared by all requests, unlike HttpContext.Current, which
    /// resolves to the current request each time it is read.
    /// </summary>
    internal sealed class HttpContextHolder
    {
        internal static global::System.Web.HttpContext Value;
    }
    internal sealed class ClockOperationResultHolder
    {
        internal static global::Dalnoro.SharedConcepts.Dto.DtoClockOperationResult Value;
    }
    internal sealed class DeviceListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoDevice> Value;
    }
    internal sealed class IncludedItemListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoIncludedItem> Value;
    }
    internal sealed class ResourcesTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.Web.Properties.Resources).TypeHandle;
    }
    /// <summary>
    /// Clears a List&lt;EmployeeReemploymentModel&gt;.Enumerator held by the caller.
    /// </summary>
    internal sealed class EmployeeReemploymentEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<global::Dalnoro.Web.Models.EmployeeReemploymentModel>.Enumerator value) {
            value = default(System.Collections.Generic.List<Dalnoro.Web.Models.EmployeeReemploymentModel>.Enumerator);
        }
    }
    /// <summary>
    /// Clears an awaiter whose result is a single DtoEmployeeSummaryInformation;
    /// EmployeeSummaryListAwaiterReset handles the list form.
    /// </summary>
    internal sealed class EmployeeSummaryAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>);
        }
    }
    /// <summary>
    /// The element type GroupTimeValue resolves to Support.GroupTimeValue, as the default
    /// expression spells out. The reset otherwise works like the other enumerator resets.
    /// </summary>
    internal sealed class NestedListEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<GroupTimeValue>.Enumerator value) {
            value = default(System.Collections.Generic.List<Support.GroupTimeValue>.Enumerator);
        }
    }
    /// <summary>
    /// Clears an enumerator over a List&lt;Task&gt;. The tasks themselves are untouched; only the
    /// caller's enumerator loses its list reference.
    /// </summary>
    internal sealed class TaskListEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<global::System.Threading.Tasks.Task>.Enumerator value) {
            value = default(System.Collections.Generic.List<System.Threading.Tasks.Task>.Enumerator);
        }
    }
    /// <summary>
    /// Awaiter reset for List&lt;DtoEmployeeSummaryInformation&gt;, the list counterpart of
    /// EmployeeSummaryAwaiterReset.
    /// </summary>
    internal sealed class EmployeeSummaryListAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>>);
        }
    }
    internal sealed class DeviceSpecialCardTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.Web.Models.DeviceSpecialCardModel).TypeHandle;
    }
    internal sealed class ShiftRestPartHolder
    {
        internal static global::Dalnoro.SharedConcepts.Dto.DtoShiftRestPart Value;
    }
    internal sealed class CarTypeEnumerationTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.CarTypeEnumeration).TypeHandle;
    }
    /// <summary>
    /// Awaiter reset for DtoMobileRemainKardexInformation, a type from the DtoMobile namespace
    /// rather than Dto.
    /// </summary>
    internal sealed class MobileRemainKardexAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::Dalnoro.SharedConcepts.DtoMobile.DtoMobileRemainKardexInformation> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRemainKardexInformation>);
        }
    }
    internal sealed class SupremaVerifyStyleTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.SupremaVerifyStyleEnum).TypeHandle;
    }
    internal sealed class CalendarViewModelHolder
    {
        internal static global::Dalnoro.Web.Models.CalendarViewModel Value;
    }
    internal sealed class OneCardAbsTypeTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OneCardAbsTypeEnumeration).TypeHandle;
    }
    /// <summary>
    /// `as`-based conversion: a PropertyInfo, a MethodInfo or any other MemberInfo that is not a
    /// field yields null.
    /// </summary>
    internal sealed class FieldInfoCaster
    {
        internal static global::System.Reflection.FieldInfo TryCast(object value) => value as System.Reflection.FieldInfo;
    }
    internal sealed class ReceptionListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoReception> Value;
    }
    internal sealed class MoveUpPrintListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint> Value;
    }
    /// <summary>
    /// Returns null unless the object is a YearlyPresenceAbsenceReportModel or derives from it.
    /// </summary>
    internal sealed class YearlyPresenceAbsenceCaster
    {
        internal static global::Dalnoro.Web.Models.YearlyPresenceAbsenceReportModel TryCast(object value) => value as Dalnoro.Web.Models.YearlyPresenceAbsenceReportModel;
    }
    internal sealed class EmpYearSummaryHolder
    {
        internal static global::Dalnoro.Web.Models.EmpYearSummaryInformationModel Value;
    }
    internal sealed class SessionHolder
    {
        internal static global::Dalnoro.SharedConcepts.GeneralDefinitions.DtoSession Value;
    }
    /// <summary>
    /// string.Concat(object, object) calls ToString on each argument and treats null as empty. For
    /// example, (5, null) returns "5" and (null, null) returns "".
    /// </summary>
    internal sealed class ObjectConcat2
    {
        internal static string Concat(object first, object second) => string.Concat(first, second);
    }
    internal sealed class AttendanceInformationListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoAttendanceInformation> Value;
    }
    internal sealed class UserAccessInfoListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoUserAccessInfo> Value;
    }
    internal sealed class LoginModelHolder
    {
        internal static global::Dalnoro.Web.Models.LoginModel Value;
    }
    /// <summary>
    /// Clears an awaiter whose result is DtoClockEmployeeSummaryInfo.
    /// </summary>
    internal sealed class ClockEmployeeSummaryAwaiterReset
    {
        internal static void Reset(ref global::System.Runtime.CompilerServices.TaskAwaiter<global::Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo> value) {
            value = default(System.Runtime.CompilerServices.TaskAwaiter<Dalnoro.SharedConcepts.Dto.DtoClockEmployeeSummaryInfo>);
        }
    }
    internal sealed class YearlyHospitalProductivityHolder
    {
        internal static global::Dalnoro.Web.Models.YearlyHospitalProductivityViewModel Value;
    }
    /// <summary>
    /// This hard cast throws InvalidCastException when the object does not implement
    /// INotifyCompletion. A boxed TaskAwaiter does implement it, so such a value passes.
    /// </summary>
    internal sealed class NotifyCompletionCaster
    {
        internal static global::System.Runtime.CompilerServices.INotifyCompletion Cast(object value) => (System.Runtime.CompilerServices.INotifyCompletion)value;
    }
    internal sealed class ClockOperationResultListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoClockOperationResult> Value;
    }
    /// <summary>
    /// Clears a List&lt;EmployeeFloatingInformationModel&gt;.Enumerator held by the caller, like
    /// the other enumerator resets.
    /// </summary>
    internal sealed class EmployeeFloatingEnumeratorReset
    {
        internal static void Reset(ref global::System.Collections.Generic.List<global::Dalnoro.Web.Models.EmployeeFloatingInformationModel>.Enumerator value) {
            value = default(System.Collections.Generic.List<Dalnoro.Web.Models.EmployeeFloatingInformationModel>.Enumerator);
        }
    }
}
