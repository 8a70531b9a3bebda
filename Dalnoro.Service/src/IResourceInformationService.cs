/*
 * Declares a WCF service contract whose operations list, count, add, edit and delete records such
 * as grades, positions, locations, receptions, attendance and guest cars, and hand out next ids
 * with separate id-existence checks. Every operation declares a fault of type
 * OperationResultInformation, so service-reported errors reach clients as typed SOAP faults and
 * not as special return values. Queries take one of two shapes: a ServicePredicateBuilder typed to
 * the DTO, or a filter object that may be joined by paging and sort arguments. The interface is
 * partial, so further declarations of it can add operations to the same contract.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;


namespace Dalnoro.Service
{
    /// <summary>
    /// The contract Namespace and Name make up the service's identity in the published metadata, so
    /// changing either one breaks every client proxy generated against it, even if no operation
    /// changes.
    /// </summary>
    [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
    public partial interface IResourceInformationService
    {
        #region For Test
        #endregion


        #region Common Dto

        #region Branch Dto


        /// <summary>
        /// The next id is read in one call and used in a later call, so two clients can be handed
        /// the same value in between. The existence check below is the separate way to test an id
        /// before adding.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int BranchGetNextId();
        /// <summary>
        /// Faults declared with FaultContract arrive on a WCF client as
        /// FaultException&lt;OperationResultInformation&gt;, so a caller should catch that type in
        /// addition to reading the bool.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool BranchCheckIdExistent(int id);
        #endregion
        #region Employee Branch
        #endregion

        #region Grade Dto
        /// <summary>
        /// The conditions cross the wire as a parameter of a service operation, so
        /// ServicePredicateBuilder&lt;DtoGrade&gt; must be serializable by WCF for the request to
        /// be sent at all.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGrade> GradeGetList(ServicePredicateBuilder<DtoGrade> conditions);
        /// <summary>
        /// The summary list is filtered with a predicate typed to DtoGrade, not to
        /// DtoGradeSummaryInformation, so conditions are written against grade properties even
        /// though summary objects come back.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGradeSummaryInformation> GradeSummaryInformationGetList(ServicePredicateBuilder<DtoGrade> conditions);
        /// <summary>
        /// Takes the same predicate type as GradeGetList, so a client can pass one set of
        /// conditions to both and get a count that belongs with the list.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int GradeGetCount(ServicePredicateBuilder<DtoGrade> conditions);
        /// <summary>
        /// Deletion is by number only. Related rows and their handling are left to the
        /// implementation.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void GradeDelete(int gradeNumber);
        /// <summary>
        /// Returns an int, unlike the short-typed group and shift numbers, so grade ids use the
        /// full Int32 range.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int GradeGetNextId();
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool GradeCheckIdExistent(int id);
        #endregion
        #region Position Dto
        /// <summary>
        /// Filtering follows the grade operations: one predicate builder typed to DtoPosition
        /// drives the full list, the summary list and the count.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPosition> PositionGetList(ServicePredicateBuilder<DtoPosition> conditions);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPositionSummaryInformation> PositionSummaryInformationGetList(ServicePredicateBuilder<DtoPosition> conditions);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int PositionGetCount(ServicePredicateBuilder<DtoPosition> conditions);
        /// <summary>
        /// WCF sends the entity by value, so any values the service sets on the added position
        /// appear only in the returned object; a client that keeps using the instance it sent will
        /// not see them.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoPosition PositionAdd(DtoPosition entity);
        /// <summary>
        /// As with PositionAdd, the client should take the returned DtoPosition as the current
        /// state, because changes made on the service side never flow back into the argument.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoPosition PositionEdit(DtoPosition entity);
        /// <summary>
        /// Returns nothing, so a client learns of a failed delete only through the declared fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void PositionDelete(int positionNumber);
        /// <summary>
        /// Pairs with PositionCheckIdExistent in the same read-then-check way as the branch
        /// operations, with the same gap between reading the id and using it.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int PositionGetNextId();
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool PositionCheckIdExistent(int id);
        #endregion
        #region Service Dto
        /// <summary>
        /// Follows the same next-id and existence-check pair as the branch operations.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int ServiceGetNextId();
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool ServiceCheckIdExistent(int id);
        #endregion
                #region Section controller

        /// <summary>
        /// Section ids follow the same pair of next-id and existence-check operations, typed as
        /// int.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int SectionGetNextId();
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool SectionCheckIdExistent(int id);
        #endregion

        #region SpecialGroup controller
        #endregion

        #region EmpType Dto
        /// <summary>
        /// Counts with a predicate built over DtoEmpType, so the same conditions can be reused for
        /// EmpTypeGetList.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmpTypeGetCount(ServicePredicateBuilder<DtoEmpType> conditions);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmpTypeGetNextId();
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmpTypeCheckIdExistent(int id);
        /// <summary>
        /// Takes the same predicate type as EmpTypeGetCount.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> conditions);
        #endregion
        #region ReportSubtitle Dto
        /// <summary>
        /// The parameter is named predicate here, not conditions; WCF uses parameter names as
        /// element names in the request message, so renaming either one changes the wire format for
        /// existing clients.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoReportSubtitle> ReportSubtitleGetList(ServicePredicateBuilder<DtoReportSubtitle> predicate);
        /// <summary>
        /// Uses the same predicate type as ReportSubtitleGetList, so one filter can drive both the
        /// list and its count.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int ReportSubtitleGetCount(ServicePredicateBuilder<DtoReportSubtitle> predicate);
        #endregion

        #region MonthSpecTitle
        #endregion
        #endregion

        #region Employee Dto








        
        
        
        
        
        
        
        


        
        

        
        
        
        





        

        
        
        

        
        
        

        
        
        #region Employee File
        #endregion

        #region Employee History Log
        /// <summary>
        /// Looks up log entries by a single employee number and returns them as a list, not as one
        /// object.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLogEmployeeInfoForEdit> LogEmployeeForEditInfo(int employeeNumber);
        #endregion

        #region Employee Statistics
        #endregion

        #region Employee IsCut
        #endregion

        
        

        #region Employment
        #endregion

        #region Employee Extended info

        #endregion

        #region EmpYearSpecs





        #endregion

        #region EmpShift
        #endregion

        #region EmpGrps



        #endregion

        /// <summary>
        /// Employee ids are int, and the existence check below takes the same type, so a value from
        /// this call can be passed straight to it.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int EmployeeGetNextId();
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool EmployeeCheckIdExistent(int id);
        #endregion
        #region Groups controller.




        
        /// <summary>
        /// Group numbers are short, so the range of groups is limited to Int16.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        short GroupGetNextGroupNumber();
        /// <summary>
        /// Int16 is the same type as short, so the value from GroupGetNextGroupNumber fits this
        /// parameter without a cast.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool GroupCheckIdExistent(Int16 id);
        #endregion


        #region GroupCycleProgram controller

        #endregion
        #region GrpShift controller.


        #endregion
        #region BranchCard controller
        #endregion
        #region Card controller
        #endregion
        #region CardType

        #endregion
        #region cAlendar controller
        #endregion

        #region HpShift
        #endregion

        #region Shift controller



        /// <summary>
        /// Int16 allows at most 32767 positive numbers, so shift numbers run out far sooner than
        /// the int ids used elsewhere.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        Int16 ShiftGetNextShiftNumber();
        /// <summary>
        /// Takes Int16 to match the shift number returned above.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool ShiftCheckIdExistent(Int16 id);
        #endregion
        #region Shift Operations
        #endregion

        #region Sample controller
        /// <summary>
        /// Follows the predicate-count pattern, with the next-id and existence-check pair below.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int SampleGetCount(ServicePredicateBuilder<DtoSample> predicate);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int SampleGetNextId();
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool SampleCheckIdExistent(int id);
        #endregion


        #region UserAccessGroup controller


        #endregion

        #region UserActivity controller
        #endregion

        #region UserProfile controller
        #endregion

        #region User controller   

        

        


        






        #endregion

        #region Users Expire date
        #endregion

        #region Users Access to details Setting
        
        #endregion

        #region Users Access to application Setting
        #endregion

        #region User access stat
        #endregion



        #region Session manager




        #endregion



        #region Hospital Productivity
        

        /// <summary>
        /// Only a list operation is declared for hospital productivity, and filtering is done
        /// through the predicate builder.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoHospitalProductivity> HospitalProductivityGetList(ServicePredicateBuilder<DtoHospitalProductivity> predicate);
        #endregion
        #region Over















        #endregion

        #region MorMam






        #endregion

        #region DataFile

        #endregion

        #region ParamFile
        #endregion

        #region General
        #endregion

        #region Cache
        #endregion

        #region Short Message
        #endregion

        #region Customer Feedback


        #endregion

        #region PartTimes

        #endregion


        #region Radeh
        #endregion


        #region Notification
        #endregion


        #region Ez Reason

        #endregion


        #region Workflow
        #region Action Get
        #endregion
        #endregion


        #region ServiceOpinion







        #endregion

        #region Location









        /// <summary>
        /// The whole list travels in one request message, so a large batch is bounded by the
        /// message size limits of the binding in use.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void InsertEmpLoc(List<DtoEmpLoc> employeeLocations);
        /// <summary>
        /// Takes a list of ids and returns employee location records, so one call covers many ids.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> ids);
        /// <summary>
        /// Location, reception, attendance and guest car operations filter through dedicated filter
        /// objects, not through ServicePredicateBuilder, so their conditions are limited to what
        /// each filter type carries.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int LocationGetCount(LocationFilter filter);
        /// <summary>
        /// Unlike GradeDelete and PositionDelete, this delete returns a bool, so a client must
        /// check both the result and the declared fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool LocationDelete(int id);
        #endregion


        #region Reception






        /// <summary>
        /// Counts with the same ReceptionFilter type used by the reception queries, keeping list
        /// and count conditions the same.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int ReceptionGetCount(ReceptionFilter filter);
        /// <summary>
        /// Returns a bool like LocationDelete, so failure can show up as a false value as well as a
        /// fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool ReceptionDelete(int id);
        #endregion


        #region Attendance




        /// <summary>
        /// Sorting is chosen from AttendanceSortEnumeration values wrapped in SortInfo, and several
        /// can be passed in the list. With AttendanceGetCount on the same filter, a client can work
        /// out page counts: 45 matches at 20 per page gives 3 pages.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoAttendance> AttendanceGetList(AttendanceFilter filter, CurrentPageInfo pageInfo, List<SortInfo<AttendanceSortEnumeration>> sorts);
        /// <summary>
        /// Takes only the filter, without page or sort arguments, so it can serve as the total for
        /// the paged list above.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int AttendanceGetCount(AttendanceFilter filter);
        /// <summary>
        /// Returns a bool like the other filter-based deletes.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        bool AttendanceDelete(int id);
        #endregion


        #region Person




        #endregion


        #region GuestCar




        /// <summary>
        /// Same shape as AttendanceGetList: a filter, the current page and a list of sorts limited
        /// to GuestCarSortEnumeration values.
        /// </summary>
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoGuestCar> GuestCarGetList(GuestCarFilter filter, CurrentPageInfo pageInfo, List<SortInfo<GuestCarSortEnumeration>> sorts);
        #endregion


        #region IncludedItems




        #endregion



        #region Messages

        #endregion

        #region Message





        #endregion
    }
}
