/*
 * Declares the WCF service contract for shared reference data and messaging: grades, report
 * subtitles, positions, employee types, parameter-file settings, calendars, special groups,
 * radehs, notifications, messages, serv opinions and surveys. Most entity regions repeat one
 * shape: a GetList and GetCount pair taking the same filter, sort list and CurrentPageInfo, then
 * Add, Edit and Delete, and for some a GetNextId and CheckIdExistent pair. Each member marked
 * OperationContract also declares OperationResultInformation as its fault detail. In the Serv
 * region, only ServOpinionGetList carries those attributes, so WCF leaves the remaining Serv
 * members out of the published contract, though any implementing class must still define them.
 */
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dalnoro.Service
{
    /// <summary>
    /// The contract namespace becomes the XML namespace of the request and reply messages and of
    /// the published metadata. Generated client proxies are bound to this exact string, so changing
    /// it breaks clients built against the current value. Fault details use their own namespace,
    /// set separately on every FaultContract below.
    /// </summary>
    [ServiceContract(Namespace = "http://www.softwarevendor.example/ISharedService")]
    public interface ISharedService
    {
        #region Grade

        /// <summary>
        /// The FaultContract lets the implementation throw
        /// FaultException&lt;OperationResultInformation&gt; and have the client receive the typed
        /// detail. An exception of any other type reaches the client only as a general fault, with
        /// no detail of this type. The filter, sort list and page triple here matches
        /// GradeGetCount, so a paged grid can pass the same three objects to both calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoGrade> GradeGetList(GradeFilter filter, List<SortInfo<GradeSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Takes the same sort and page arguments as GradeGetList, even though it returns only a
        /// single int. This keeps the two signatures identical for callers that forward one
        /// argument set to both operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int GradeGetCount(GradeFilter filter, List<SortInfo<GradeSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Returns a DtoGrade instead of void. Across WCF the reply is deserialized into a new
        /// object, so the instance the client sent is not updated in place. Callers must use the
        /// returned value to see anything the service filled in.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoGrade GradeAdd(DtoGrade entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoGrade GradeEdit(DtoGrade entity);

        /// <summary>
        /// Deletes by the integer key alone. No DTO travels with the call, so the service receives
        /// nothing beyond that number.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void GradeDelete(int gradeNumber);

        /// <summary>
        /// GradeGetNextId and GradeCheckIdExistent are independent calls. Nothing in this contract
        /// links an id returned here to a later GradeAdd, so another client can act between the two
        /// calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int GradeGetNextId();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        bool GradeCheckIdExistent(int id);

        #endregion

        #region Report Subtitle

        /// <summary>
        /// Report subtitles follow the list, count, add, edit and delete shape. There is no
        /// GetNextId or CheckIdExistent pair here, and Delete is keyed by reportCode.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoReportSubtitle> ReportSubtitleGetList(ReportSubtitleFilter filter, List<SortInfo<ReportSubtitleSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int ReportSubtitleGetCount(ReportSubtitleFilter filter, List<SortInfo<ReportSubtitleSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void ReportSubtitleDelete(int reportCode);

        #endregion

        #region Position

        /// <summary>
        /// Positions repeat the complete Grade shape, including the next-id and id-existence
        /// operations, with their own filter and sort enumeration types.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoPosition> PositionGetList(PositionFilter filter, List<SortInfo<PositionSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int PositionGetCount(PositionFilter filter, List<SortInfo<PositionSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoPosition PositionAdd(DtoPosition entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoPosition PositionEdit(DtoPosition entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void PositionDelete(int gradeNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int PositionGetNextId();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        bool PositionCheckIdExistent(int id);

        #endregion

        #region EmpType

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoEmpType> EmpTypeGetList(EmpTypeFilter filter, List<SortInfo<EmpTypeSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int EmpTypeGetCount(EmpTypeFilter filter, List<SortInfo<EmpTypeSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Takes exactly the same filter, sort and page types as EmpTypeGetList but returns
        /// DtoEmpTypeSummaryInformation items. One argument set can therefore drive either the full
        /// or the summary listing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(EmpTypeFilter filter, List<SortInfo<EmpTypeSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoEmpType EmpTypeAdd(DtoEmpType entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoEmpType EmpTypeEdit(DtoEmpType entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void EmpTypeDelete(int gradeNumber);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int EmpTypeGetNextId();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        bool EmpTypeCheckIdExistent(int id);

        #endregion

        #region ParamFile

        /// <summary>
        /// The logo travels as a raw byte array. The DataContractSerializer sends a byte array as
        /// base64 text, so the whole image counts against the binding's message size limits, both
        /// here and in ParamFileUpdateHoldingLogo.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        byte[] ParamFileGetHoldingLogo();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void ParamFileUpdateHoldingLogo(byte[] logo);

        /// <summary>
        /// Reads and writes of the system configuration both move one whole DtoDalnoroConfig
        /// object. The update returns void, so a caller that needs the stored state must call
        /// ParamFileGetSystemConfig again.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoDalnoroConfig ParamFileGetSystemConfig();

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void ParamFileUpdateSystemConfig(DtoDalnoroConfig entity);

        #endregion

        #region Calendar

        /// <summary>
        /// Three reads return the same List&lt;DtoCalendarStandardFormat&gt; and differ only in how
        /// the range is given. This one takes an explicit DateTime interval, the next a Persian
        /// year and month, and the third a whole Persian year. All three scope results by a list of
        /// integer branch codes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate, DateTime endDate);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(List<int> branchCodes, int persianYear, int persianMonth);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(List<int> branchCodes, int persianYear);

        /// <summary>
        /// Names one day by Persian year, month and day and returns a DayStatusCalenEnumeration.
        /// CalendarChangeStatusOfSpecificDay takes a DateTime and a different enum type,
        /// DayStatusEmployeeWorkProgramEnumeration. Code that reads a status here and writes it
        /// back must convert both the date form and the enum type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DayStatusCalenEnumeration CalendarGetDayStatus(List<int> branchCodes, int persianYear, int persianMonth, int persianDay);

        /// <summary>
        /// Sends a whole list of calendar entries and receives a list in reply. Callers must use
        /// the returned list rather than their local one, because WCF deserializes the reply into
        /// new objects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoCalendarStandardFormat> CalendarEdit(List<DtoCalendarStandardFormat> allCalendarEntries);

        /// <summary>
        /// Identifies the rows to change by a list of long values, unlike the int branch codes the
        /// calendar reads take. The UpdateCalenTypeEnumeration argument is passed along with the
        /// new day status.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void CalendarChangeStatusOfSpecificDay(List<long> updateableItems, DateTime date, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType);

        #endregion

        #region SpecialGroup

        /// <summary>
        /// Unlike the other regions, special groups are listed through a single
        /// SpecialGroupSearchParams object instead of the filter, sort and page triple. No count
        /// operation exists for groups; only group values have one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoSpecialGroup> SpecialGroupGetList(SpecialGroupSearchParams param);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoSpecialGroupValue> SpecialGroupValueGetList(SpecialGroupValueFilter filter, List<SortInfo<SpecialGroupValueSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int SpecialGroupValueGetCount(SpecialGroupValueFilter filter, List<SortInfo<SpecialGroupValueSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity);

        /// <summary>
        /// The batch form of SpecialGroupsEdit sends every entity in one message and returns a list
        /// in reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities);

        /// <summary>
        /// Special group values have one Save operation instead of the separate Add and Edit pair
        /// used elsewhere. The deletion below is keyed by an int serial.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void SpecialGroupDeleteValue(int serial);

        /// <summary>
        /// Both arguments are plain ints, so the compiler cannot catch a call that swaps source and
        /// destination.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId);

        #endregion

        #region Radeh

        /// <summary>
        /// Radehs use the same five-operation shape as report subtitles, with no next-id or
        /// id-existence checks. Delete is keyed by radehNumber.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoRadeh> RadehGetList(RadehFilter filter, List<SortInfo<RadehSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int RadehGetCount(RadehFilter filter, List<SortInfo<RadehSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoRadeh RadehAdd(DtoRadeh entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoRadeh RadehEdit(DtoRadeh entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void RadehDelete(int radehNumber);

        #endregion

        #region Notification

        /// <summary>
        /// This and the next two members add an employee number and a nullable date to the filter
        /// triple. They mirror the three unscoped notification queries that follow. Only the full
        /// lists take includeEmpNotes, so the summary and count calls have no such switch.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoNewNotification> NotificationGetListForEmployeeInDate(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, long employeeNumber, DateTime? date, bool includeEmpNotes);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, int employeeNumber, DateTime? date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int NotificationGetCountForEmployeeInDate(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, int employeeNumber, DateTime? date);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoNewNotification> NotificationGetList(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage, bool includeEmpNotes);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int NotificationGetCount(NotificationFilter filter, List<SortInfo<NotificationSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// One Save operation covers notifications instead of an Add and Edit pair. The
        /// hasAttachment flag travels beside the entity, not inside it, and the saved entity comes
        /// back as a new deserialized object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoNewNotification NotificationSave(DtoNewNotification entity, bool hasAttachment);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void NotificationDelete(int notificationId);

        #endregion

        #region Message

        /// <summary>
        /// Messages follow the standard list, count, add, edit and delete shape, with Delete keyed
        /// by messageId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoMessage> MessageGetList(MessageFilter filter, List<SortInfo<MessageSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        int MessageGetCount(MessageFilter filter, List<SortInfo<MessageSortEnumeration>> sort, CurrentPageInfo currentPage);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoMessage MessageAdd(DtoMessage entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        DtoMessage MessageEdit(DtoMessage entity);

        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        void MessageDelete(int messageId);

        #endregion

        #region Serv

        #region Serv Opinion

        /// <summary>
        /// This is the only Serv member carrying OperationContract and FaultContract attributes. It
        /// takes one ServOpinionSearchParams object rather than the filter triple.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.hrsystem.example/FaultInformation")]
        List<DtoServOpinion> ServOpinionGetList(ServOpinionSearchParams param);

        /// <summary>
        /// This member and all members below it have no OperationContract attribute, so WCF does
        /// not include them in the service contract and clients cannot reach them through an
        /// endpoint. Every implementation of the interface must still define them, and in-process
        /// code holding an ISharedService reference can call them directly.
        /// </summary>
        List<DtoServOpinion> ServOpinionForOneEmployee(long employeeNumber);

        /// <summary>
        /// The count takes a ServOpinionFilter triple, while ServOpinionGetList takes
        /// ServOpinionSearchParams. A caller cannot pass one argument set to both the way it can
        /// for grades or positions.
        /// </summary>
        int ServOpinionValueGetCount(ServOpinionFilter filter,
                                        List<SortInfo<ServOpinionSortEnumeration>> sort,
                                        CurrentPageInfo currentPage);

        /// <summary>
        /// Returns void. Unlike the Add and Edit members above, a caller gets nothing back and must
        /// query again to see the stored opinion.
        /// </summary>
        void ServOpinionsSave(DtoServOpinion entity);

        #endregion

        #region Survey Serv

        /// <summary>
        /// Survey servs have the full list, count, add, edit and delete shape, with no contract
        /// attributes on any member.
        /// </summary>
        List<DtoSurveyServ> SurveyServGetList(SurveyServFilter filter, List<SortInfo<SurveyServSortEnumeration>> sort, CurrentPageInfo currentPage);
        /// <summary>
        /// Shares the SurveyServFilter, sort and page types with SurveyServGetList and returns
        /// DtoSurveyServStatistics items. One argument set can therefore drive both the rows and
        /// their statistics.
        /// </summary>
        List<DtoSurveyServStatistics> SurveyStatisticsServGetList(SurveyServFilter filter, List<SortInfo<SurveyServSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Takes the same three arguments as the two lists above, so it can count the rows behind
        /// either of them.
        /// </summary>
        int SurveyServGetCount(SurveyServFilter filter, List<SortInfo<SurveyServSortEnumeration>> sort, CurrentPageInfo currentPage);

        /// <summary>
        /// Returns the entity, as the other Add members do, so any values the implementation sets
        /// are visible only in the returned object.
        /// </summary>
        DtoSurveyServ SurveyServAdd(DtoSurveyServ entity);

        DtoSurveyServ SurveyServEdit(DtoSurveyServ entity);

        /// <summary>
        /// Deletes by a plain int id; no entity object is sent.
        /// </summary>
        void SurveyServDelete(int id);

        #endregion

        #endregion
    }
}
