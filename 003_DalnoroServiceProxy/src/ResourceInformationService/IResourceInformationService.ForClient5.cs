#pragma warning disable 1591

// The operations that ResourceInformationServiceClient.5.cs calls on its channel.
namespace Dalnoro.ServiceProxy.ResourceInformationService {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public partial interface IResourceInformationService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentHistory", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentHistoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmploymentHistory> EmployeeGetEmploymentHistory(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentHistory", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentHistoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmploymentHistory>> EmployeeGetEmploymentHistoryAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentIsCutHistory", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentIsCutHistoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsCutHistory> EmployeeGetEmploymentIsCutHistory(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentIsCutHistory", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetEmploymentIsCutHistoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeIsCutHistory>> EmployeeGetEmploymentIsCutHistoryAsync(int employeeNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> EmployeeExtendedInfoGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo>> EmployeeExtendedInfoGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployeeExtendedInfo> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmployeeExtendedInfoGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> EmployeeExtendedInfoGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImageAndThumbnailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail>> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeExtendedInfoSaveForImageAndThumbnail(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForImageAndThumbnailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmployeeExtendedInfoSaveForImageAndThumbnailAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImageAndThumbnail> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImage", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage> EmployeeExtendedInfoGetListForImage(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImage", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForImageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeImage>> EmployeeExtendedInfoGetListForImageAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail> EmployeeExtendedInfoGetListForThumbnail(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnail", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForThumbnailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeThumbnail>> EmployeeExtendedInfoGetListForThumbnailAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImg", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> EmployeeExtendedInfoGetListForSignatureImg(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImg", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoGetListForSignatureImgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg>> EmployeeExtendedInfoGetListForSignatureImgAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImg", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeExtendedInfoSaveForSignatureImg(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImg", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeExtendedInfoSaveForSignatureImgResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmployeeExtendedInfoSaveForSignatureImgAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSignatureImg> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> EmployeeSaveForEmpYearSpec(List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> yearSpecsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeSaveForEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeSaveForEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec>> EmployeeSaveForEmpYearSpecAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> yearSpecsForSave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformations", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformationsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSummaryInformation> EmployeeGetListForEmpYearSpecSummaryInformations(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int yearPersian);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformations", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetListForEmpYearSpecSummaryInformationsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSummaryInformation>> EmployeeGetListForEmpYearSpecSummaryInformationsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int yearPersian);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetAllEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetAllEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec> EmployeeGetAllEmpYearSpec(int emp_No, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeGetAllEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeGetAllEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpYearSpec>> EmployeeGetAllEmpYearSpecAsync(int emp_No, int persianYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool EmployeeBulkSaveForEmpYearSpec(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEmpYearSpec", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeBulkSaveForEmpYearSpecResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<bool> EmployeeBulkSaveForEmpYearSpecAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int persianYear, int persianMonth, int value);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmployeeCopyEmpYearSpecToNewMonth(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonth", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeCopyEmpYearSpecToNewMonthResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmployeeCopyEmpYearSpecToNewMonthAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, int specCode, int oldYear, int oldMonth, int newYear, int newMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> EmpShiftGetList(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat>> EmpShiftGetListAsync(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftSave", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> EmpShiftSave(List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> allEmpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftSave", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftSaveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat>> EmpShiftSaveAsync(List<Dalnoro.SharedConcepts.Dto.DtoEmpShiftStandardFormat> allEmpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftCopyForAnother", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftCopyForAnotherResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmpShiftCopyForAnother(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, Dalnoro.SharedConcepts.Dto.DtoEmpShiftCopyFilter copyFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftCopyForAnother", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftCopyForAnotherResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmpShiftCopyForAnotherAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, Dalnoro.SharedConcepts.Dto.DtoEmpShiftCopyFilter copyFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftMoveToNextYear", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftMoveToNextYearResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation> EmpShiftMoveToNextYear(Dalnoro.SharedConcepts.Dto.DtoEmpShiftMoveToNextYear moveFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpShiftMoveToNextYear", ReplyAction="http://tempuri.org/IResourceInformationService/EmpShiftMoveToNextYearResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation>> EmpShiftMoveToNextYearAsync(Dalnoro.SharedConcepts.Dto.DtoEmpShiftMoveToNextYear moveFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupOfEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupOfEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpChangeGroupOfEmployee(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupOfEmployee", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupOfEmployeeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpChangeGroupOfEmployeeAsync(Dalnoro.SharedConcepts.Dto.DtoEmpGrp entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpDelete", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmpGrpDelete(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpDelete", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmpGrpDeleteAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> EmpGrpsGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetList", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrp>> EmpGrpsGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetListExtendedInfo", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetListExtendedInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpExtendedInformation> EmpGrpsGetListExtendedInfo(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetListExtendedInfo", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetListExtendedInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpExtendedInformation>> EmpGrpsGetListExtendedInfoAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int EmpGrpsGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> EmpGrpsGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmpGrp> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeGroup> EmpGrpsGetInInterval(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpsGetInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpsGetInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeGroup>> EmpGrpsGetInIntervalAsync(List<int> employeeNumbers, System.DateTime startDate, System.DateTime endDate, bool checkSecurity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpChangeInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpChangeInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void EmpGrpChangeInInterval(int employeNumber, List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpChangeData> changeData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpChangeInInterval", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpChangeInIntervalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task EmpGrpChangeInIntervalAsync(int employeNumber, List<Dalnoro.SharedConcepts.Dto.DtoEmpGrpChangeData> changeData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoChangeGroupsStatistics> EmpGrpChangeGroupStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/EmpGrpChangeGroupStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoChangeGroupsStatistics>> EmpGrpChangeGroupStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeDaysInGroupStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeDaysInGroupStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDaysInGroup> EmployeeDaysInGroupStatistics(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, List<short> grpNos, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/EmployeeDaysInGroupStatistics", ReplyAction="http://tempuri.org/IResourceInformationService/EmployeeDaysInGroupStatisticsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoEmployeeDaysInGroup>> EmployeeDaysInGroupStatisticsAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, List<short> grpNos, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GroupSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupSummaryInformationGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupSummaryInformationGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GroupSummaryInformationGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupSummaryInformationGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupGetList(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetList", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroup>> GroupGetListAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetCurrentUserEmployeesGroup", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetCurrentUserEmployeesGroupResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation> GroupGetCurrentUserEmployeesGroup();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetCurrentUserEmployeesGroup", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetCurrentUserEmployeesGroupResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupSummaryInformation>> GroupGetCurrentUserEmployeesGroupAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetNextGroupNumber", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetNextGroupNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        short GroupGetNextGroupNumber();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetNextGroupNumber", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetNextGroupNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<short> GroupGetNextGroupNumberAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GroupGetCount(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetCount", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<int> GroupGetCountAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetListForGroupNumber", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetListForGroupNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<short> GroupGetListForGroupNumber(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetListForGroupNumber", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetListForGroupNumberResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<short>> GroupGetListForGroupNumberAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GroupAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoGroup GroupAdd(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GroupAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GroupEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoGroup GroupEdit(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GroupEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<Dalnoro.SharedConcepts.Dto.DtoGroup> GroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoGroup entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupDelete", ReplyAction="http://tempuri.org/IResourceInformationService/GroupDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void GroupDelete(short groupNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupDelete", ReplyAction="http://tempuri.org/IResourceInformationService/GroupDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task GroupDeleteAsync(short groupNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/GroupCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GroupCheckIdExistent(short id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupCheckIdExistent", ReplyAction="http://tempuri.org/IResourceInformationService/GroupCheckIdExistentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<bool> GroupCheckIdExistentAsync(short id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupEditCycleProgram", ReplyAction="http://tempuri.org/IResourceInformationService/GroupEditCycleProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram GroupEditCycleProgram(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupEditCycleProgram", ReplyAction="http://tempuri.org/IResourceInformationService/GroupEditCycleProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupEditCycleProgramAsync(Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetListForCycleProgram", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetListForCycleProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram> GroupGetListForCycleProgram(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GroupGetListForCycleProgram", ReplyAction="http://tempuri.org/IResourceInformationService/GroupGetListForCycleProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGroupCycleProgram>> GroupGetListForCycleProgramAsync(Dalnoro.Common.Predicate.ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoGroup> predicate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftGetGroupWorkProgram", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftGetGroupWorkProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftGetGroupWorkProgram", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftGetGroupWorkProgramResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<Dalnoro.SharedConcepts.Dto.DtoWorkDataGroupWorkProgram> GrpShiftGetGroupWorkProgramAsync(short groupNumber, List<Dalnoro.SharedConcepts.Dto.DtoDateInterval> intervals);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void GrpShiftAdd(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftAdd", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task GrpShiftAddAsync(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftEdit(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftEdit", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftEditAsync(List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> allGrpShiftEntries);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYear", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYearResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus GrpShiftContinueInNewYear(short groupNumber, int targetYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYear", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYearResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> GrpShiftContinueInNewYearAsync(short groupNumber, int targetYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYearForBranch", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYearForBranchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<short> GrpShiftContinueInNewYearForBranch(int branchCode, int targetYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYearForBranch", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftContinueInNewYearForBranchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<short>> GrpShiftContinueInNewYearForBranchAsync(int branchCode, int targetYear);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroup", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroupResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithIntervalForSpecificGroup(short groupNumber, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroup", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithIntervalForSpecificGroupResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithIntervalForSpecificGroupAsync(short groupNumber, System.DateTime startDate, System.DateTime endDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroup", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroupResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat> GrpShiftGetListWithPersianYearForSpecificGroup(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroup", ReplyAction="http://tempuri.org/IResourceInformationService/GrpShiftGetListWithPersianYearForSpecificGroupResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<List<Dalnoro.SharedConcepts.Dto.DtoGrpShiftStandardFormat>> GrpShiftGetListWithPersianYearForSpecificGroupAsync(short groupNumber, int persianYear, int persianStartMonth, int persianEndMonth);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEdit", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Dalnoro.SharedConcepts.Dto.DtoBranchCard BranchCardEdit(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEdit", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task<Dalnoro.SharedConcepts.Dto.DtoBranchCard> BranchCardEditAsync(Dalnoro.SharedConcepts.Dto.DtoBranchCard entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEditSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void BranchCardEditSysActive(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEditSysActive", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditSysActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Task BranchCardEditSysActiveAsync(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardSysActive> entities);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IResourceInformationService/BranchCardEditRepActive", ReplyAction="http://tempuri.org/IResourceInformationService/BranchCardEditRepActiveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void BranchCardEditRepActive(List<Dalnoro.SharedConcepts.Dto.DtoBranchCardRepActive> entities);
    }
}
