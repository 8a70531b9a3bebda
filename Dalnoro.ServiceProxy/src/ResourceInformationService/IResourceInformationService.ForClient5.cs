#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.EmployeeGroups.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public partial interface IResourceInformationService {

        /// <summary>
        /// The Action string is the key the server dispatches on and must match the server's
        /// contract character for character. A mismatch comes back as an action-not-supported fault
        /// rather than a compile error. Every pair below follows this rule.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentHistoryResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmploymentHistory> EmployeeGetEmploymentHistory(int employeeNumber);

        /// <summary>
        /// WCF treats this Task-returning method and the one above as one operation, because the
        /// names differ only by the Async suffix and both carry the same Action and ReplyAction. If
        /// one Action is changed without the other, two operations claim the same action, and WCF
        /// rejects that when it builds the contract description.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentHistoryResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmploymentHistory>> EmployeeGetEmploymentHistoryAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentIsCutHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentIsCutHistoryResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsCutHistory> EmployeeGetEmploymentIsCutHistory(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentIsCutHistory", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetEmploymentIsCutHistoryResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsCutHistory>> EmployeeGetEmploymentIsCutHistoryAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> EmployeeExtendedInfoGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo>> EmployeeExtendedInfoGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> predicate);

        /// <summary>
        /// The count takes a predicate over DtoEmployee, while the list at 25 takes one over
        /// DtoEmployeeExtendedInfo. A builder made for the list therefore cannot be handed to the
        /// count. Each type argument shapes the serialized request and has to agree with the
        /// server's declaration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetCountResponse")]
        int EmployeeExtendedInfoGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetCountResponse")]
        Task<int> EmployeeExtendedInfoGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// The reply carries image and thumbnail data. A broad predicate can make it larger than
        /// the client binding accepts, and the call then fails instead of returning fewer rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnailResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnailResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail>> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// Image and thumbnail data travel inline in the message. A long list can exceed the
        /// binding's message size quota, and an oversized message is rejected whole. The call also
        /// returns nothing, so success is known only from the absence of a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnailResponse")]
        void EmployeeExtendedInfoSaveForImageAndThumbnail(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnailResponse")]
        Task EmployeeExtendedInfoSaveForImageAndThumbnailAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> entities);

        /// <summary>
        /// The reply carries image data for every matching employee, so the size concern at 37
        /// applies here as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImage", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImageResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage> EmployeeExtendedInfoGetListForImage(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImage", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForImageResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage>> EmployeeExtendedInfoGetListForImageAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This has the same predicate shape as the image form at 49. The rows returned are
        /// DtoEmployeeThumbnail.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnailResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail> EmployeeExtendedInfoGetListForThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnail", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnailResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail>> EmployeeExtendedInfoGetListForThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// Signature images come back inline, so the reply size grows with the number of employees
        /// the predicate matches.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImg", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImgResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> EmployeeExtendedInfoGetListForSignatureImg(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImg", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImgResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg>> EmployeeExtendedInfoGetListForSignatureImgAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        /// <summary>
        /// This is request-reply despite the void return. A fault means the server did not accept
        /// the list, and a normal return is the only sign of success.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImg", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImgResponse")]
        void EmployeeExtendedInfoSaveForSignatureImg(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImg", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImgResponse")]
        Task EmployeeExtendedInfoSaveForSignatureImgAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities);

        /// <summary>
        /// The saved specs come back as a new list. Callers that keep using yearSpecsForSave
        /// afterwards see only what they sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEmpYearSpecResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> EmployeeSaveForEmpYearSpec(List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> yearSpecsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeSaveForEmpYearSpecResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec>> EmployeeSaveForEmpYearSpecAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> yearSpecsForSave);

        /// <summary>
        /// This operation uses yearPersian, while its neighbours use persianYear. Each name belongs
        /// to its own operation's message, so neither can be renamed to match the other on the
        /// client alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformations", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformationsResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSummaryInformation> EmployeeGetListForEmpYearSpecSummaryInformations(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int yearPersian);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformations", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformationsResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSummaryInformation>> EmployeeGetListForEmpYearSpecSummaryInformationsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int yearPersian);

        /// <summary>
        /// The parameter names emp_No and persianYear are element names on the wire and must stay
        /// exactly as the server declares them. This holds even though other operations spell
        /// employee numbers and years differently.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetAllEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetAllEmpYearSpecResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> EmployeeGetAllEmpYearSpec(int emp_No, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetAllEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeGetAllEmpYearSpecResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec>> EmployeeGetAllEmpYearSpecAsync(int emp_No, int persianYear);

        /// <summary>
        /// The month and the value are sent once together with the predicate, not once per
        /// employee. The bool reply is the only outcome the caller sees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEmpYearSpecResponse")]
        bool EmployeeBulkSaveForEmpYearSpec(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEmpYearSpec", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeBulkSaveForEmpYearSpecResponse")]
        Task<bool> EmployeeBulkSaveForEmpYearSpecAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value);

        /// <summary>
        /// The old and new periods are four separate ints, so passing them in the wrong order at a
        /// call site compiles without complaint. On the wire they are matched by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonthResponse")]
        void EmployeeCopyEmpYearSpecToNewMonth(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonth", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonthResponse")]
        Task EmployeeCopyEmpYearSpecToNewMonthAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth);

        /// <summary>
        /// startDate and endDate are serialized with their DateTimeKind. Utc values carry a Z
        /// marker, Local values the local offset, and Unspecified values neither. This decides how
        /// the server reads them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftGetListResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> EmpShiftGetList(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftGetListResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat>> EmpShiftGetListAsync(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        /// <summary>
        /// The returned list is built from the reply message and is a different list from
        /// allEmpShiftEntries. Values the server fills in are visible only in the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftSaveResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> EmpShiftSave(List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> allEmpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftSave", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftSaveResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat>> EmpShiftSaveAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> allEmpShiftEntries);

        /// <summary>
        /// The predicate selects employees, and copyFilter travels as a separate data contract.
        /// Summary rows come back, not the copied shifts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftCopyForAnother", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftCopyForAnotherResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmpShiftCopyForAnother(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, Dalnoro.SharedConcepts.Dto.DtoEmpShiftCopyFilter copyFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftCopyForAnother", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftCopyForAnotherResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmpShiftCopyForAnotherAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, Dalnoro.SharedConcepts.Dto.DtoEmpShiftCopyFilter copyFilter);

        /// <summary>
        /// This carries no predicate. Everything the server needs arrives in moveFilter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftMoveToNextYear", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftMoveToNextYearResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmpShiftMoveToNextYear(Dalnoro.SharedConcepts.Dto.DtoEmpShiftMoveToNextYear moveFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftMoveToNextYear", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpShiftMoveToNextYearResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmpShiftMoveToNextYearAsync(Dalnoro.SharedConcepts.Dto.DtoEmpShiftMoveToNextYear moveFilter);

        /// <summary>
        /// One DtoEmpGrp goes out and a list comes back. The entries in the reply are separate
        /// objects from entity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupOfEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupOfEmployeeResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpChangeGroupOfEmployee(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupOfEmployee", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupOfEmployeeResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpChangeGroupOfEmployeeAsync(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity);

        /// <summary>
        /// This is request-reply although it returns nothing. A normal return means the server
        /// replied, and a rejected delete arrives as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpDeleteResponse")]
        void EmpGrpDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpDeleteResponse")]
        Task EmpGrpDeleteAsync(int id);

        /// <summary>
        /// List, extended info and count all take a predicate over DtoEmpGrp, so one builder can be
        /// passed to all three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetListResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpsGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetListResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpsGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        /// <summary>
        /// This uses the same predicate type as EmpGrpsGetList. Only the row type of the reply
        /// differs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetListExtendedInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetListExtendedInfoResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpExtendedInformation> EmpGrpsGetListExtendedInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetListExtendedInfo", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetListExtendedInfoResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpExtendedInformation>> EmpGrpsGetListExtendedInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        /// <summary>
        /// The count takes the same DtoEmpGrp predicate as the lists above, so the same builder
        /// gives a matching total.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetCountResponse")]
        int EmpGrpsGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetCountResponse")]
        Task<int> EmpGrpsGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        /// <summary>
        /// This takes the same parameters as EmpShiftGetList: employee numbers, a date range and a
        /// flag. An empty employeeNumbers list still costs a round trip, and the server decides
        /// what it returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetInIntervalResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeGroup> EmpGrpsGetInInterval(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpsGetInIntervalResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeGroup>> EmpGrpsGetInIntervalAsync(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        /// <summary>
        /// The parameter name employeNumber, spelled as it stands, becomes the element name in the
        /// request body. The server reads the value by that name, so renaming it here alone stops
        /// the number from arriving. The Async form below must keep the same spelling.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeInIntervalResponse")]
        void EmpGrpChangeInInterval(int employeNumber, List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpChangeData> changeData);

        /// <summary>
        /// This must stay in step with the synchronous method above, with the same Action,
        /// parameter names and parameter order, since both produce one message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeInInterval", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeInIntervalResponse")]
        Task EmpGrpChangeInIntervalAsync(int employeNumber, List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpChangeData> changeData);

        /// <summary>
        /// The predicate picks employees over DtoEmployee, and the date range follows the
        /// DateTimeKind rule at 103.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupStatisticsResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoChangeGroupsStatistics> EmpGrpChangeGroupStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmpGrpChangeGroupStatisticsResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoChangeGroupsStatistics>> EmpGrpChangeGroupStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// grpNos is a List&lt;short&gt;, matching the short group numbers used elsewhere.
        /// DataContractSerializer sends an empty list as an empty element and null as a nil
        /// element, so the server can tell the two apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDaysInGroupStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDaysInGroupStatisticsResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDaysInGroup> EmployeeDaysInGroupStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, List<short> grpNos, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDaysInGroupStatistics", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/EmployeeDaysInGroupStatisticsResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDaysInGroup>> EmployeeDaysInGroupStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, List<short> grpNos, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// This takes a predicate over DtoGroup, the same type as GroupGetList, GroupGetCount and
        /// GroupGetListForGroupNumber, so one builder serves all of them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupSummaryInformationGetListResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupSummaryInformationGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupSummaryInformationGetListResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        /// <summary>
        /// This uses the DtoGroup predicate shared with the summary list at 181 and the count at
        /// 205.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetList", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroup>> GroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        /// <summary>
        /// No argument narrows the result. Whatever selects the groups is decided on the server
        /// side for the calling channel.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCurrentUserEmployeesGroup", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCurrentUserEmployeesGroupResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCurrentUserEmployeesGroup", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCurrentUserEmployeesGroupResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupGetCurrentUserEmployeesGroupAsync();

        /// <summary>
        /// The number arrives in a round trip separate from GroupAdd, so another caller can add a
        /// group with it before this caller's add arrives. Treat it as a snapshot. It is a short,
        /// like every group number in this contract, so it lies in -32,768 to 32,767.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetNextGroupNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetNextGroupNumberResponse")]
        short GroupGetNextGroupNumber();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetNextGroupNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetNextGroupNumberResponse")]
        Task<short> GroupGetNextGroupNumberAsync();

        /// <summary>
        /// The count uses the same DtoGroup predicate type as the lists, so a builder passed to a
        /// list can be reused here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCountResponse")]
        int GroupGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCount", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetCountResponse")]
        Task<int> GroupGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        /// <summary>
        /// Only group numbers come back, as shorts, rather than whole DtoGroup rows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForGroupNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForGroupNumberResponse")]
        List<short> GroupGetListForGroupNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForGroupNumber", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForGroupNumberResponse")]
        Task<List<short>> GroupGetListForGroupNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        /// <summary>
        /// Arguments travel by value. Anything the server sets on the group reaches the caller only
        /// through the returned DtoGroup, and the instance passed in is left as it was sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupAddResponse")]
        Dalnoro.SharedConcepts.Dto.DtoGroup GroupAdd(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupAddResponse")]
        Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        /// <summary>
        /// As with GroupAdd, the edited group comes back as a new object built from the reply, and
        /// the argument is not updated.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoGroup GroupEdit(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEditResponse")]
        Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        /// <summary>
        /// The group number is a short, matching GroupGetNextGroupNumber and GroupCheckIdExistent.
        /// This is request-reply, so a refused delete surfaces as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupDeleteResponse")]
        void GroupDelete(short groupNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupDelete", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupDeleteResponse")]
        Task GroupDeleteAsync(short groupNumber);

        /// <summary>
        /// A true or false answer holds only at the moment the server replied. A later GroupAdd or
        /// GroupDelete is a separate call, and nothing in this contract holds the id between the
        /// two.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupCheckIdExistentResponse")]
        bool GroupCheckIdExistent(short id);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupCheckIdExistent", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupCheckIdExistentResponse")]
        Task<bool> GroupCheckIdExistentAsync(short id);

        /// <summary>
        /// The edited cycle program comes back as a new object. The entity passed in is not changed
        /// by the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEditCycleProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEditCycleProgramResponse")]
        Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram GroupEditCycleProgram(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEditCycleProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupEditCycleProgramResponse")]
        Task<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupEditCycleProgramAsync(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity);

        /// <summary>
        /// This has the same DtoGroup predicate shape as GroupGetList, but each row is a
        /// DtoGroupCycleProgram.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForCycleProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForCycleProgramResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupGetListForCycleProgram(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForCycleProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GroupGetListForCycleProgramResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram>> GroupGetListForCycleProgramAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        /// <summary>
        /// The group number is a short, and the intervals travel as a list of DtoDateInterval. One
        /// DtoWorkDataGroupWorkProgram comes back for the whole call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetGroupWorkProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetGroupWorkProgramResponse")]
        Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetGroupWorkProgram", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetGroupWorkProgramResponse")]
        Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram> GrpShiftGetGroupWorkProgramAsync(short groupNumber, List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals);

        /// <summary>
        /// This returns nothing but is still request-reply, because IsOneWay is not set. The caller
        /// waits for the reply, and a server fault surfaces as an exception. No entries come back,
        /// so anything the server assigns has to be read with a get call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftAddResponse")]
        void GrpShiftAdd(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftAdd", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftAddResponse")]
        Task GrpShiftAddAsync(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        /// <summary>
        /// Unlike GrpShiftAdd, the edit returns the entries as the server sends them back. Use the
        /// result, not the sent list, when later calls depend on them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftEditResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftEdit(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftEditResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftEditAsync(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        /// <summary>
        /// The result is an enum from DalnoroDefinitions. DataContractSerializer sends enum members
        /// by name, so a member the server has and this client's enum lacks makes the reply fail to
        /// deserialize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYear", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYearResponse")]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus GrpShiftContinueInNewYear(short groupNumber, int targetYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYear", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYearResponse")]
        Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> GrpShiftContinueInNewYearAsync(short groupNumber, int targetYear);

        /// <summary>
        /// This returns shorts, the same width as the groupNumber of the single-group form above.
        /// The branch form takes an int branch code and the target year, and no group number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYearForBranch", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYearForBranchResponse")]
        List<short> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYearForBranch", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftContinueInNewYearForBranchResponse")]
        Task<List<short>> GrpShiftContinueInNewYearForBranchAsync(int branchCode, int targetYear);

        /// <summary>
        /// The range is given as DateTime values, so the DateTimeKind note at 103 applies. The
        /// Persian-year form at 289 selects by year and months instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroup", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroupResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(short groupNumber, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroup", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroupResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithIntervalForSpecificGroupAsync(short groupNumber, System.DateTime startDate, System.DateTime endDate);

        /// <summary>
        /// Year and months are plain ints in the Persian calendar. The contract itself does not
        /// check that persianStartMonth is not after persianEndMonth.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroup", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroupResponse")]
        List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroup", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroupResponse")]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithPersianYearForSpecificGroupAsync(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth);

        /// <summary>
        /// The edited card comes back from the reply, and the argument keeps the values it was sent
        /// with.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditResponse")]
        Dalnoro.SharedConcepts.Dto.DtoBranchCard BranchCardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEdit", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditResponse")]
        Task<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);

        /// <summary>
        /// The whole list goes in one message. This is request-reply, so a fault is reported even
        /// though nothing is returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditSysActiveResponse")]
        void BranchCardEditSysActive(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditSysActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditSysActiveResponse")]
        Task BranchCardEditSysActiveAsync(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities);

        /// <summary>
        /// The whole list travels in one message and nothing is returned. As with other void
        /// operations here, IsOneWay is not set, so the caller waits for the reply and sees a
        /// fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditRepActive", ReplyAction="http://www.contracts.example/IResourceInformationService/IResourceInformationService/BranchCardEditRepActiveResponse")]
        void BranchCardEditRepActive(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities);
    }
}
