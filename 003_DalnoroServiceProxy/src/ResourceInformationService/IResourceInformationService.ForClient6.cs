#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.6.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {

    public partial interface IResourceInformationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEditRepActive", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditRepActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task BranchCardEditRepActiveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEditForList", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditForListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditForList(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEditForList", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditForListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardEditForListAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardGetList", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardGetList", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardGetCertificationCards", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardGetCertificationCardsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardGetCertificationCards(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardGetCertificationCards", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardGetCertificationCardsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranchCard>> BranchCardGetCertificationCardsAsync(System.Collections.Generic.List<int> branchCodes, Dalnoro.SharedConcepts.DalnoroDefinitions.PermitTypeEnumeration? permitType, bool? isActive);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int BranchCardGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> BranchCardGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranchCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardGetList", ReplyAction="http://tempuri.org/IResourceInformationService/CardGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard> CardGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardGetList", ReplyAction="http://tempuri.org/IResourceInformationService/CardGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCard>> CardGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCard> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardTypeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/CardTypeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardTypeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/CardTypeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardTypeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/CardTypeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType> CardTypeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardTypeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/CardTypeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCardType>> CardTypeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardTypeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/CardTypeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int CardTypeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CardTypeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/CardTypeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> CardTypeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoCardType> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetWithInterval", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetWithIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithInterval(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetWithInterval", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetWithIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithIntervalAsync(System.Collections.Generic.List<int> branchCodes, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYearAndMonth", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYearAndMonthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYearAndMonth", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYearAndMonthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAndMonthAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYear", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYearResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithPersianYear(System.Collections.Generic.List<int> branchCodes, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYear", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetWithPersianYearResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarGetWithPersianYearAsync(System.Collections.Generic.List<int> branchCodes, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetDayStatus", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetDayStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarGetDayStatus(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarGetDayStatus", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarGetDayStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration> CalendarGetDayStatusAsync(System.Collections.Generic.List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarEdit", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarEdit(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> allCalendarEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarEdit", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>> CalendarEditAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> allCalendarEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarChangeStatusOfSpecificDay", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarChangeStatusOfSpecificDayResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CalendarChangeStatusOfSpecificDay(System.Collections.Generic.List<int> updateableItems, System.DateTime date, Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration dayStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.UpdateCalenTypeEnumeration updateType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/CalendarChangeStatusOfSpecificDay", ReplyAction="http://tempuri.org/IResourceInformationService/CalendarChangeStatusOfSpecificDayResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task CalendarChangeStatusOfSpecificDayAsync(System.Collections.Generic.List<int> updateableItems, System.DateTime date, Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration dayStatus, Dalnoro.SharedConcepts.DalnoroDefinitions.UpdateCalenTypeEnumeration updateType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HpShiftGetShift", ReplyAction="http://tempuri.org/IResourceInformationService/HpShiftGetShiftResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoShift HpShiftGetShift(int shiftId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HpShiftGetShift", ReplyAction="http://tempuri.org/IResourceInformationService/HpShiftGetShiftResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> HpShiftGetShiftAsync(int shiftId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HpShiftGetList", ReplyAction="http://tempuri.org/IResourceInformationService/HpShiftGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift> HpShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HpShiftGetList", ReplyAction="http://tempuri.org/IResourceInformationService/HpShiftGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoHpShift>> HpShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HpShiftGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/HpShiftGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int HpShiftGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/HpShiftGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/HpShiftGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> HpShiftGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoHpShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShift>> ShiftGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetListForSection", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetListForSectionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation> ShiftSummaryInformationGetListForSection(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate, System.Collections.Generic.List<int> sectionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetListForSection", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftSummaryInformationGetListForSectionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoShiftSummaryInformation>> ShiftSummaryInformationGetListForSectionAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate, System.Collections.Generic.List<int> sectionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ShiftGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> ShiftGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetDayRelatedInfo", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetDayRelatedInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, System.DateTime dateTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetDayRelatedInfo", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetDayRelatedInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataShiftDayRelatedInfo> ShiftGetDayRelatedInfoAsync(int shiftNumber, System.DateTime dateTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetListForShiftNumber", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetListForShiftNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<short> ShiftGetListForShiftNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftGetListForShiftNumber", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftGetListForShiftNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<short>> ShiftGetListForShiftNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoShift> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoShift ShiftAdd(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ShiftAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ShiftAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoShift> ShiftAddAsync(Dalnoro.SharedConcepts.Dto.DtoShift entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/TestMethod", ReplyAction="http://tempuri.org/IResourceInformationService/TestMethodResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTestAttendancePairing> TestMethod(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/TestMethod", ReplyAction="http://tempuri.org/IResourceInformationService/TestMethodResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoTestAttendancePairing>> TestMethodAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchAdd", ReplyAction="http://tempuri.org/IResourceInformationService/BranchAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoBranch BranchAdd(Dalnoro.SharedConcepts.Dto.DtoBranch entity, string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchAdd", ReplyAction="http://tempuri.org/IResourceInformationService/BranchAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchAddAsync(Dalnoro.SharedConcepts.Dto.DtoBranch entity, string username, string password);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchEdit", ReplyAction="http://tempuri.org/IResourceInformationService/BranchEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoBranch BranchEdit(Dalnoro.SharedConcepts.Dto.DtoBranch entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchEdit", ReplyAction="http://tempuri.org/IResourceInformationService/BranchEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranch entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchGetList", ReplyAction="http://tempuri.org/IResourceInformationService/BranchGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranch> BranchGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchGetList", ReplyAction="http://tempuri.org/IResourceInformationService/BranchGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoBranch>> BranchGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/BranchGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int BranchGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/BranchGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> BranchGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoBranch> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/BranchGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int BranchGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/BranchGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> BranchGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool BranchCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> BranchCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetEmployeeBranchTitle", ReplyAction="http://tempuri.org/IResourceInformationService/GetEmployeeBranchTitleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetEmployeeBranchTitle(long empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GetEmployeeBranchTitle", ReplyAction="http://tempuri.org/IResourceInformationService/GetEmployeeBranchTitleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<string> GetEmployeeBranchTitleAsync(long empNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GradeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GradeGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGrade>> GradeGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GradeSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGradeSummaryInformation> GradeSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GradeSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoGradeSummaryInformation>> GradeSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/GradeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GradeGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/GradeGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> GradeGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGrade> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/GradeGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GradeGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/GradeGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> GradeGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GradeAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoGrade GradeAdd(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GradeAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeAddAsync(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GradeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoGrade GradeEdit(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GradeEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoGrade> GradeEditAsync(Dalnoro.SharedConcepts.Dto.DtoGrade entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeDelete", ReplyAction="http://tempuri.org/IResourceInformationService/GradeDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void GradeDelete(int gradeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeDelete", ReplyAction="http://tempuri.org/IResourceInformationService/GradeDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task GradeDeleteAsync(int gradeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/GradeCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GradeCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GradeCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/GradeCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> GradeCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PositionGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PositionGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPosition>> PositionGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PositionSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPositionSummaryInformation> PositionSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/PositionSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoPositionSummaryInformation>> PositionSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/PositionGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int PositionGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/PositionGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> PositionGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoPosition> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/PositionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoPosition PositionAdd(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionAdd", ReplyAction="http://tempuri.org/IResourceInformationService/PositionAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionAddAsync(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionEdit", ReplyAction="http://tempuri.org/IResourceInformationService/PositionEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoPosition PositionEdit(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionEdit", ReplyAction="http://tempuri.org/IResourceInformationService/PositionEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoPosition> PositionEditAsync(Dalnoro.SharedConcepts.Dto.DtoPosition entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionDelete", ReplyAction="http://tempuri.org/IResourceInformationService/PositionDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void PositionDelete(int positionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionDelete", ReplyAction="http://tempuri.org/IResourceInformationService/PositionDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task PositionDeleteAsync(int positionNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/PositionGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int PositionGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/PositionGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> PositionGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/PositionCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool PositionCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/PositionCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/PositionCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> PositionCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoService> ServiceGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetList", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoService>> ServiceGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetSummaryInformationList", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetSummaryInformationListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServiceSummaryInformation> ServiceGetSummaryInformationList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetSummaryInformationList", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetSummaryInformationListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoServiceSummaryInformation>> ServiceGetSummaryInformationListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ServiceGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> ServiceGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ServiceGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> ServiceGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoService> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoService ServiceAdd(Dalnoro.SharedConcepts.Dto.DtoService entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceAdd", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoService> ServiceAddAsync(Dalnoro.SharedConcepts.Dto.DtoService entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoService ServiceEdit(Dalnoro.SharedConcepts.Dto.DtoService entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceEdit", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoService> ServiceEditAsync(Dalnoro.SharedConcepts.Dto.DtoService entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ServiceDelete(int serviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceDelete", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task ServiceDeleteAsync(int serviceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ServiceCheckIdExistent(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/ServiceCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/ServiceCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<bool> ServiceCheckIdExistentAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SectionGetNextId();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetNextId", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetNextIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> SectionGetNextIdAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection> SectionGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSection>> SectionGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionExtendedInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SectionExtendedInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation> SectionExtendedInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionExtendedInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SectionExtendedInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionExtendedInformation>> SectionExtendedInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SectionGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/SectionGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<int> SectionGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/SectionSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/SectionSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoSectionSummaryInformation> SectionSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoSection> conditions);
    }
}
