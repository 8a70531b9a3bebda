#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.CardsAndCalendar.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {

    public partial interface IResourceInformationService {

        /// <summary>
        /// Only the Task form of this operation is declared here. It is not marked IsOneWay, so it
        /// is still request-reply: the task completes only after the
        /// BranchCardEditRepActiveResponse message arrives, and service faults surface through the
        /// task.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditRepActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditRepActiveResponse")]
        System.Threading.Tasks.Task BranchCardEditRepActiveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities);

        /// <summary>
        /// The Action string is the contract namespace, then the contract name, then the operation
        /// name. This is why IResourceInformationService appears twice. The service dispatches on
        /// an exact match of the whole string, so any edit here must also be made on the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditForList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditForListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditForList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities);

        /// <summary>
        /// The Task form must carry the same Action and ReplyAction as the synchronous
        /// BranchCardEditForList above it. WCF pairs the two by name, and if the strings differ it
        /// throws InvalidOperationException when the contract is loaded.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditForList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditForListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardEditForListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities);

        /// <summary>
        /// The predicate object is serialized into the request. Its closed generic type,
        /// ServicePredicateBuilder&lt;DtoBranchCard&gt;, must match the type the service declares
        /// for this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        /// <summary>
        /// Same predicate type and Action as BranchCardGetList, so both forms send an identical
        /// request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        /// <summary>
        /// permitType and isActive are nullable, so null travels as an explicit nil. This is
        /// distinct from every enum member and from false. What null means is decided by the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCertificationCards", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCertificationCardsResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive);

        /// <summary>
        /// The Task form must keep the same nullable types and parameter names as the synchronous
        /// form, so both produce the same request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCertificationCards", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCertificationCardsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetCertificationCardsAsync(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive);

        /// <summary>
        /// Count and GetList are separate requests. If the data changes between them, the count
        /// need not match the number of items a later GetList returns for the same predicate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCountResponse")]
        int BranchCardGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        /// <summary>
        /// Must mirror BranchCardGetCount in Action and parameter name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardGetCountResponse")]
        System.Threading.Tasks.Task<int> BranchCardGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        /// <summary>
        /// The predicate is typed on DtoCard, and the reply is a list of DtoCard built from the
        /// response message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard> CardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCard> predicate);

        /// <summary>
        /// Must mirror CardGetList in Action, ReplyAction and parameter name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard>> CardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCard> predicate);

        /// <summary>
        /// The returned list is built from the reply message, so changes the service makes appear
        /// only there and never in the entities argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeEditResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities);

        /// <summary>
        /// As with CardTypeEdit, read results from the task's list rather than from the list that
        /// was sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeEditResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities);

        /// <summary>
        /// The predicate is typed on DtoCardType; that closed generic type is part of what the
        /// service expects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        /// <summary>
        /// CardTypeGetCount and CardTypeGetList run as separate requests, so their results are not
        /// guaranteed to agree.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetCountResponse")]
        int CardTypeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        /// <summary>
        /// Same Action as CardTypeGetCount; the int result arrives when the task completes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CardTypeGetCountResponse")]
        System.Threading.Tasks.Task<int> CardTypeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        /// <summary>
        /// DateTime values cross the wire with their Kind. A Local value carries the client's UTC
        /// offset, so the service may read a different clock time than it would from the same value
        /// marked Unspecified.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithIntervalResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithInterval(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// The Task form sends startDate and endDate exactly as the synchronous form does,
        /// including their DateTime Kind.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithIntervalResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithIntervalAsync(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// persianYear and persianMonth are plain ints. Nothing in this contract limits their
        /// range, so any check on a value such as month 13 or a negative year happens on the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYearAndMonth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYearAndMonthResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        /// <summary>
        /// The Task form sends the same three values as CalendarGetWithPersianYearAndMonth, with no
        /// added range limits.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYearAndMonth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYearAndMonthResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAndMonthAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        /// <summary>
        /// Only the year is sent. Whatever span of days comes back is decided by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYear", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYearResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYear(System.Collections.Generic.List<int> branchCodes, int persianYear);

        /// <summary>
        /// Same Action and parameters as CalendarGetWithPersianYear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYear", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetWithPersianYearResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAsync(System.Collections.Generic.List<int> branchCodes, int persianYear);

        /// <summary>
        /// The reply is a DayStatusCalenEnumeration. If the service returns a member that the
        /// client's copy of the enum lacks, deserializing the reply fails and the call throws.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetDayStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetDayStatusResponse")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarGetDayStatus(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        /// <summary>
        /// Same enum reply as the synchronous form; the same member mismatch rule applies to the
        /// task's result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetDayStatus", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarGetDayStatusResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration> CalendarGetDayStatusAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        /// <summary>
        /// The reply is a separate list deserialized from the response, not the list passed in.
        /// Read any values the service sets from the returned entries; allCalendarEntries itself is
        /// not updated.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarEditResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> allCalendarEntries);

        /// <summary>
        /// The task's list is a new list built from the reply, separate from allCalendarEntries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarEditResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> allCalendarEntries);

        /// <summary>
        /// A void return does not make this call one-way. Without IsOneWay the client waits for the
        /// reply message, and a fault raised by the service is thrown to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarChangeStatusOfSpecificDay", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarChangeStatusOfSpecificDayResponse")]
        void CalendarChangeStatusOfSpecificDay(System.Collections.Generic.List<int> updateableItems, System.DateTime date, Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration dayStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.UpdateCalenTypeEnumeration updateType);

        /// <summary>
        /// The Task form keeps the same four parameters and the same Action as the synchronous
        /// form. Its task completes only after the reply, not when the request is sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarChangeStatusOfSpecificDay", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/CalendarChangeStatusOfSpecificDayResponse")]
        System.Threading.Tasks.Task CalendarChangeStatusOfSpecificDayAsync(System.Collections.Generic.List<int> updateableItems, System.DateTime date, Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration dayStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.UpdateCalenTypeEnumeration updateType);

        /// <summary>
        /// Takes an int id and returns DtoShift, not DtoHpShift, even though the operation name
        /// starts with HpShift.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetShift", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetShiftResponse")]
        Dalnoro.SharedConcepts.Dto.DtoShift HpShiftGetShift(int shiftId);

        /// <summary>
        /// Same DtoShift reply as the synchronous form; keep the two in step.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetShift", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetShiftResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> HpShiftGetShiftAsync(int shiftId);

        /// <summary>
        /// The predicate here is over DtoHpShift, unlike the DtoShift predicates used by the Shift
        /// operations below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift> HpShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift>> HpShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        /// <summary>
        /// HpShiftGetCount and HpShiftGetList are separate round trips; a count taken first may
        /// differ from the list fetched after it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetCountResponse")]
        int HpShiftGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/HpShiftGetCountResponse")]
        System.Threading.Tasks.Task<int> HpShiftGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        /// <summary>
        /// The predicate and reply are both over DtoShift. ShiftGetCount,
        /// ShiftGetListForShiftNumber and the summary operations share the same predicate type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift>> ShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        /// <summary>
        /// The filter is built over DtoShift members, while the reply items are
        /// DtoShiftSummaryInformation. The predicate's closed generic type must match the one the
        /// service declares for this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        /// <summary>
        /// Must mirror ShiftSummaryInformationGetList, including the DtoShift predicate type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        /// <summary>
        /// sectionNumber is a list. A null list and an empty list serialize differently, and the
        /// service decides what each one means.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetListForSection", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetListForSectionResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate, System.Collections.Generic.List<int> sectionNumber);

        /// <summary>
        /// Keeps the parameter name sectionNumber and its list type so the request matches the
        /// synchronous form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetListForSection", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftSummaryInformationGetListForSectionResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListForSectionAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate, System.Collections.Generic.List<int> sectionNumber);

        /// <summary>
        /// ShiftGetCount runs apart from ShiftGetList, so the two can disagree if shifts change in
        /// between.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetCountResponse")]
        int ShiftGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetCountResponse")]
        System.Threading.Tasks.Task<int> ShiftGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        /// <summary>
        /// The int parameter is named shiftNumber and the DateTime is named dateTime. Both names
        /// are request elements, and dateTime crosses the wire with its Kind.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetDayRelatedInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetDayRelatedInfoResponse")]
        Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, System.DateTime dateTime);

        /// <summary>
        /// The Task form must keep shiftNumber and dateTime as the parameter names so its request
        /// matches the synchronous one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetDayRelatedInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetDayRelatedInfoResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo> ShiftGetDayRelatedInfoAsync(int shiftNumber, System.DateTime dateTime);

        /// <summary>
        /// The reply is a list of short, not int. Keep both the synchronous and the Task form at
        /// short so they stay a matching pair; widening the values to int in the caller is
        /// lossless.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetListForShiftNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetListForShiftNumberResponse")]
        System.Collections.Generic.List<short> ShiftGetListForShiftNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        /// <summary>
        /// Returns List&lt;short&gt; in a Task; it must stay in step with the synchronous form
        /// above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetListForShiftNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftGetListForShiftNumberResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<short>> ShiftGetListForShiftNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        /// <summary>
        /// The returned DtoShift is a new instance built from the reply. The entity argument is not
        /// updated in place, so use the returned object afterwards.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoShift ShiftAdd(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        /// <summary>
        /// The task's DtoShift is likewise a new instance, separate from entity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ShiftAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftAddAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/TestMethod", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/TestMethodResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTestAttendancePairing> TestMethod(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/TestMethod", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/TestMethodResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTestAttendancePairing>> TestMethodAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// username and password are ordinary operation parameters, serialized into the message
        /// body next to entity. Whatever protects them in transit comes from the binding's
        /// transport or message security settings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoBranch BranchAdd(Dalnoro.SharedConcepts.Dto.DtoBranch entity, string username, string password);

        /// <summary>
        /// The Task form sends username and password in the message body exactly as BranchAdd does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchAddAsync(Dalnoro.SharedConcepts.Dto.DtoBranch entity, string username, string password);

        /// <summary>
        /// The edited branch comes back as a new DtoBranch from the reply; the entity passed in
        /// keeps its old state on the client.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoBranch BranchEdit(Dalnoro.SharedConcepts.Dto.DtoBranch entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranch entity);

        /// <summary>
        /// The parameter here is named conditions, where other operations use predicate. Parameter
        /// names become element names in the request body, so renaming it to match would change the
        /// message the service receives.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        /// <summary>
        /// The Task form must keep the parameter name conditions to produce the same request as
        /// BranchGetList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranch>> BranchGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        /// <summary>
        /// BranchGetCount uses the conditions parameter name, like BranchGetList, and is a separate
        /// request from it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetCountResponse")]
        int BranchGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetCountResponse")]
        System.Threading.Tasks.Task<int> BranchGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        /// <summary>
        /// The next id is fetched in its own request. Nothing declared in this contract ties that
        /// number to a later BranchAdd call or holds it for this caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetNextIdResponse")]
        int BranchGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchGetNextIdResponse")]
        System.Threading.Tasks.Task<int> BranchGetNextIdAsync();

        /// <summary>
        /// The existence answer reflects the moment the service handled this request. It is not
        /// held for a later add or edit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCheckIdExistentResponse")]
        bool BranchCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> BranchCheckIdExistentAsync(int id);

        /// <summary>
        /// empNo is a long, while branch, grade and position ids elsewhere in this contract are
        /// int. The string reply can arrive as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetEmployeeBranchTitle", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetEmployeeBranchTitleResponse")]
        string GetEmployeeBranchTitle(long empNo);

        /// <summary>
        /// The task's string result can be null, just like the synchronous reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetEmployeeBranchTitle", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GetEmployeeBranchTitleResponse")]
        System.Threading.Tasks.Task<string> GetEmployeeBranchTitleAsync(long empNo);

        /// <summary>
        /// The parameter is named conditions, and the reply is a list of full DtoGrade items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrade>> GradeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        /// <summary>
        /// Filters over DtoGrade but returns DtoGradeSummaryInformation items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeSummaryInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGradeSummaryInformation> GradeSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeSummaryInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGradeSummaryInformation>> GradeSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        /// <summary>
        /// GradeGetCount and GradeGetList are separate requests that can see different data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetCountResponse")]
        int GradeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetCountResponse")]
        System.Threading.Tasks.Task<int> GradeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        /// <summary>
        /// GradeGetNextId is a separate round trip from GradeAdd; this contract does not reserve
        /// the returned number between the two calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetNextIdResponse")]
        int GradeGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeGetNextIdResponse")]
        System.Threading.Tasks.Task<int> GradeGetNextIdAsync();

        /// <summary>
        /// Use the returned DtoGrade for anything the service sets on insert; the argument object
        /// is not changed by the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoGrade GradeAdd(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeAddAsync(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        /// <summary>
        /// The returned DtoGrade comes from the reply, separate from the entity argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoGrade GradeEdit(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeEditAsync(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        /// <summary>
        /// The void return still waits for GradeDeleteResponse. An error raised by the service
        /// comes back to the caller as an exception, not as a silent no-op.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeDeleteResponse")]
        void GradeDelete(int gradeNumber);

        /// <summary>
        /// The task completes only when the delete reply arrives; a service fault surfaces as an
        /// exception when the task is awaited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeDeleteResponse")]
        System.Threading.Tasks.Task GradeDeleteAsync(int gradeNumber);

        /// <summary>
        /// As with BranchCheckIdExistent, the bool is a snapshot taken by a separate request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeCheckIdExistentResponse")]
        bool GradeCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GradeCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> GradeCheckIdExistentAsync(int id);

        /// <summary>
        /// conditions is the request element name, and the reply is a list of full DtoPosition
        /// items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPosition>> PositionGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        /// <summary>
        /// Filters over DtoPosition but returns DtoPositionSummaryInformation items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionSummaryInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPositionSummaryInformation> PositionSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionSummaryInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPositionSummaryInformation>> PositionSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        /// <summary>
        /// PositionGetCount is a separate round trip from PositionGetList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetCountResponse")]
        int PositionGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetCountResponse")]
        System.Threading.Tasks.Task<int> PositionGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        /// <summary>
        /// The returned DtoPosition comes from the reply; entity is not updated in place.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoPosition PositionAdd(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionAddAsync(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        /// <summary>
        /// As with PositionAdd, the edited position is read from the reply, not from the argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoPosition PositionEdit(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionEditAsync(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        /// <summary>
        /// Like GradeDelete, this waits for a reply message, and service errors are thrown to the
        /// caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionDeleteResponse")]
        void PositionDelete(int positionNumber);

        /// <summary>
        /// The task faults if the service raises an error for positionNumber.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionDeleteResponse")]
        System.Threading.Tasks.Task PositionDeleteAsync(int positionNumber);

        /// <summary>
        /// The number comes from its own request and is not linked by this contract to a following
        /// PositionAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetNextIdResponse")]
        int PositionGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionGetNextIdResponse")]
        System.Threading.Tasks.Task<int> PositionGetNextIdAsync();

        /// <summary>
        /// A true or false here can be out of date by the time a following PositionAdd is sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionCheckIdExistentResponse")]
        bool PositionCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/PositionCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> PositionCheckIdExistentAsync(int id);

        /// <summary>
        /// The predicate is typed on DtoService, and the parameter name conditions is fixed by the
        /// wire message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoService> ServiceGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoService>> ServiceGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        /// <summary>
        /// The operation name puts SummaryInformation after Get, unlike the Grade and Position
        /// summary operations. Method name and Action must stay as they are to match the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetSummaryInformationList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetSummaryInformationListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServiceSummaryInformation> ServiceGetSummaryInformationList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetSummaryInformationList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetSummaryInformationListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServiceSummaryInformation>> ServiceGetSummaryInformationListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        /// <summary>
        /// As with the other GetNextId operations, the returned int is not reserved by anything
        /// declared here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetNextIdResponse")]
        int ServiceGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetNextIdResponse")]
        System.Threading.Tasks.Task<int> ServiceGetNextIdAsync();

        /// <summary>
        /// ServiceGetCount is independent of ServiceGetList; results can differ between the two
        /// calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetCountResponse")]
        int ServiceGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceGetCountResponse")]
        System.Threading.Tasks.Task<int> ServiceGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        /// <summary>
        /// The returned DtoService comes from the reply; the entity argument is not updated in
        /// place.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoService ServiceAdd(Dalnoro.SharedConcepts.Dto.DtoService entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceAddResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoService> ServiceAddAsync(Dalnoro.SharedConcepts.Dto.DtoService entity);

        /// <summary>
        /// The edited service comes back as a new DtoService from the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoService ServiceEdit(Dalnoro.SharedConcepts.Dto.DtoService entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceEditResponse")]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoService> ServiceEditAsync(Dalnoro.SharedConcepts.Dto.DtoService entity);

        /// <summary>
        /// Request-reply despite the void return; a fault from the service reaches the caller as an
        /// exception.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceDeleteResponse")]
        void ServiceDelete(int serviceNumber);

        /// <summary>
        /// Await the task to observe a failed delete; it completes only after the reply message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceDeleteResponse")]
        System.Threading.Tasks.Task ServiceDeleteAsync(int serviceNumber);

        /// <summary>
        /// The answer comes from a separate request and is not held for later calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceCheckIdExistentResponse")]
        bool ServiceCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/ServiceCheckIdExistentResponse")]
        System.Threading.Tasks.Task<bool> ServiceCheckIdExistentAsync(int id);

        /// <summary>
        /// The section id comes from its own request. This contract has no section add operation
        /// that the id is tied to.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetNextIdResponse")]
        int SectionGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetNextId", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetNextIdResponse")]
        System.Threading.Tasks.Task<int> SectionGetNextIdAsync();

        /// <summary>
        /// SectionGetList uses conditions as its parameter name. Keep it in step with the Task form
        /// and the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> SectionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>> SectionGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);

        /// <summary>
        /// The filter is built over DtoSection, while the reply items are
        /// DtoSectionExtendedInformation. Here the parameter is named predicate, unlike the other
        /// section operations, and that name is the request element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionExtendedInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionExtendedInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation> SectionExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        /// <summary>
        /// Keeps the parameter name predicate, which differs from SectionGetList's conditions.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionExtendedInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionExtendedInformationGetListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation>> SectionExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        /// <summary>
        /// SectionGetCount names its parameter predicate, while SectionGetList uses conditions.
        /// Each name is that operation's request element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetCountResponse")]
        int SectionGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionGetCountResponse")]
        System.Threading.Tasks.Task<int> SectionGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        /// <summary>
        /// This operation is declared only in synchronous form, so every caller blocks its thread
        /// for the whole round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/SectionSummaryInformationGetListResponse")]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> SectionSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);
    }
}
