/*
 * Registers AutoMapper maps between the Dto types and the model types, naming only the members
 * whose names differ on the two sides, while members with matching names are paired by
 * AutoMapper's name convention. Most pairs get one map in each direction, but the branch card,
 * remaining kardex and kardex summary types only map from DTO to model, and HourlyRequestModel
 * only maps into DtoDataFile. Employee maps also change missing dates: a null employment date
 * becomes a fixed placeholder, and placeholder contract dates become null on the way back. The
 * maps apply only once this profile is added to an AutoMapper configuration.
 */
using AutoMapper;
using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System;
using System.Linq;

namespace Dalnoro.ExternalServices.Assets.AutoMapper;
/// <summary>
/// Represents a new class derived from the Profile class and is used to configure the mapping for the data model that needs to change between the different layers and views in the application.
/// This class allows you to make changes in the data schema and configure how they are mapped between different layers of the application such as the domain layer and the view layer.
/// </summary>
public class ModelMapperConfiguration : Profile
{
    /// <summary>
    /// AutoMapper reads the maps when the profile is built. Each CreateMap covers one direction
    /// only, so a reverse mapping must be registered with its own call and its own renamed members.
    /// </summary>
    public ModelMapperConfiguration()
    {
        // Only Grade_No needs an explicit rule. Any other renamed member must be added to both
        // this map and the reverse one below.
        CreateMap<DtoGrade, GradeModel>()
            .ForMember(dest => dest.GradeNumber, act => act.MapFrom(src => src.Grade_No));
        CreateMap<GradeModel, DtoGrade>()
            .ForMember(dest => dest.Grade_No, act => act.MapFrom(src => src.GradeNumber));

        CreateMap<DtoPosition, PositionModel>()
            .ForMember(dest => dest.PositionNumber, act => act.MapFrom(src => src.Pos_No));
        CreateMap<PositionModel, DtoPosition>()
            .ForMember(dest => dest.Pos_No, act => act.MapFrom(src => src.PositionNumber));

        // Three members differ in name, so all three are listed here and again in reverse order
        // below. TFather is carried into ParentSectionCode as it is.
        CreateMap<DtoSection, SectionModel>()
            .ForMember(dest => dest.SectionCode, act => act.MapFrom(src => src.Sec_No))
            .ForMember(dest => dest.ParentSectionCode, act => act.MapFrom(src => src.TFather))
            .ForMember(dest => dest.ManagerCode, act => act.MapFrom(src => src.ManagerEmp_No));
        CreateMap<SectionModel, DtoSection>()
            .ForMember(dest => dest.Sec_No, act => act.MapFrom(src => src.SectionCode))
            .ForMember(dest => dest.TFather, act => act.MapFrom(src => src.ParentSectionCode))
            .ForMember(dest => dest.ManagerEmp_No, act => act.MapFrom(src => src.ManagerCode));

        // A null EmplDate is replaced by the DateTime 1900-01-01, so EmploymentDate always
        // receives a value; for example, a null input yields 1900-01-01, and 2015-03-10 passes
        // through unchanged. The contract dates get no such default and are mapped as they stand.
        CreateMap<DtoEmployee, EmployeeModel>()
            .ForMember(dest => dest.BarccodeNumber, act => act.MapFrom(src => src.Card_No))
            .ForMember(dest => dest.BranchNumber, act => act.MapFrom(src => src.Sec_No))
            .ForMember(dest => dest.EmployeeCode, act => act.MapFrom(src => src.EmpMber_No))
            .ForMember(dest => dest.EmployeeFatherName, act => act.MapFrom(src => src.Emp_FaName))
            .ForMember(dest => dest.EmployeeName, act => act.MapFrom(src => src.Emp_Name))
            .ForMember(dest => dest.EmployeeNationalId, act => act.MapFrom(src => src.Emp_ID))
            .ForMember(dest => dest.EmploymentDate, act => act.MapFrom(src => src.EmplDate ?? new DateTime(1900, 1, 1)))
            .ForMember(dest => dest.EmploymentState, act => act.MapFrom(src => src.EmplState))
            .ForMember(dest => dest.EmploymentType, act => act.MapFrom(src => src.EmplType))
            .ForMember(dest => dest.ExchangeContractEndDate, act => act.MapFrom(src => src.EndCntrkDate))
            .ForMember(dest => dest.ExchangeContractStartDate, act => act.MapFrom(src => src.StartCntrkDate))
            .ForMember(dest => dest.PhoneNumber, act => act.MapFrom(src => src.EMP_TEL))
            .ForMember(dest => dest.ShowAllInTraffic, act => act.MapFrom(src => src.ShouldAllInTraffic))
            .ForMember(dest => dest.ShowInRecords, act => act.MapFrom(src => src.ShouldInRecords))
            .ForMember(dest => dest.ShowInMor_mam, act => act.MapFrom(src => src.ShouldInMorMam))
            .ForMember(dest => dest.ShowInOver, act => act.MapFrom(src => src.ShouldInOver))
            .ForMember(dest => dest.ShowInServPrsn_kar, act => act.MapFrom(src => src.ShouldInServPrsn_kar));

        // EmploymentDate is copied back without any check, so a 1900-01-01 placeholder set by the
        // forward map stays as a date in EmplDate. Each contract date is compared with new
        // PersianDateTime(1900, 1, 1): if equal, the DTO receives null; otherwise it receives the
        // value. The cast to PersianDateTime? lets both branches of the conditional share one
        // type.
        CreateMap<EmployeeModel, DtoEmployee>()
            .ForMember(dest => dest.Card_No, act => act.MapFrom(src => src.BarccodeNumber))
            .ForMember(dest => dest.Sec_No, act => act.MapFrom(src => src.BranchNumber))
            .ForMember(dest => dest.EmpMber_No, act => act.MapFrom(src => src.EmployeeCode))
            .ForMember(dest => dest.Emp_FaName, act => act.MapFrom(src => src.EmployeeFatherName))
            .ForMember(dest => dest.Emp_Name, act => act.MapFrom(src => src.EmployeeName))
            .ForMember(dest => dest.Emp_ID, act => act.MapFrom(src => src.EmployeeNationalId))
            .ForMember(dest => dest.EmplDate, act => act.MapFrom(src => src.EmploymentDate))
            .ForMember(dest => dest.EmplState, act => act.MapFrom(src => src.EmploymentState))
            .ForMember(dest => dest.EmplType, act => act.MapFrom(src => src.EmploymentType))
            .ForMember(dest => dest.EndCntrkDate,
                act => act.MapFrom(src => src.ExchangeContractEndDate == new PersianDateTime(1900, 1, 1) ? (PersianDateTime?)null : src.ExchangeContractEndDate))
            .ForMember(dest => dest.StartCntrkDate,
                act => act.MapFrom(src => src.ExchangeContractStartDate == new PersianDateTime(1900, 1, 1) ? (PersianDateTime?)null : src.ExchangeContractStartDate))
            .ForMember(dest => dest.EMP_TEL, act => act.MapFrom(src => src.PhoneNumber))
            .ForMember(dest => dest.ShouldAllInTraffic, act => act.MapFrom(src => src.ShowAllInTraffic))
            .ForMember(dest => dest.ShouldInRecords, act => act.MapFrom(src => src.ShowInRecords))
            .ForMember(dest => dest.ShouldInMorMam, act => act.MapFrom(src => src.ShowInMor_mam))
            .ForMember(dest => dest.ShouldInOver, act => act.MapFrom(src => src.ShowInOver))
            .ForMember(dest => dest.ShouldInServPrsn_kar, act => act.MapFrom(src => src.ShowInServPrsn_kar));

        // Registered in one direction only, so mapping a CardModel back to DtoBranchCard is not
        // configured here.
        CreateMap<DtoBranchCard, CardModel>()
            .ForMember(dest => dest.CardNumber, act => act.MapFrom(src => src.Card_No));

        // Data_file_no is the only member renamed between the two data file types.
        CreateMap<DtoDataFile,DataFileModel>()
            .ForMember(dest => dest.DataFileNumber, act => act.MapFrom(src => src.Data_file_no));
        
        CreateMap<DataFileModel, DtoDataFile>()
            .ForMember(dest => dest.Data_file_no, act => act.MapFrom(src => src.DataFileNumber));
        
        // A separate source type filling the same DTO: RequestNumber supplies Data_file_no, and
        // other members go by name.
        CreateMap<HourlyRequestModel, DtoDataFile>()
            .ForMember(dest => dest.Data_file_no, act => act.MapFrom(src => src.RequestNumber));
        
        // One-way map in which the section number and name become SectionCode and SectionTitle.
        CreateMap<DtoRemainKardexInformation,RemainKardexModel>()
            .ForMember(dest => dest.SectionCode, act => act.MapFrom(src => src.Sec_No))
            .ForMember(dest => dest.SectionTitle, act => act.MapFrom(src => src.Sec_Name));

        
        // All four time and day members are renamed, and the reverse map that follows mirrors each
        // one.
        CreateMap<DtoMor_Mam,MorMamModel>()
            .ForMember(dest => dest.Day, act => act.MapFrom(src => src.s_Day))
            .ForMember(dest => dest.EndTime, act => act.MapFrom(src => src.StopTime))
            .ForMember(dest => dest.MorMamNumber, act => act.MapFrom(src => src.Num))
            .ForMember(dest => dest.StartTime, act => act.MapFrom(src => src.SttTime));
        
        // Must stay in step with the map above, or a round trip would drop the renamed members.
        CreateMap<MorMamModel, DtoMor_Mam>()
            .ForMember(dest => dest.s_Day, act => act.MapFrom(src => src.Day))
            .ForMember(dest => dest.StopTime, act => act.MapFrom(src => src.EndTime))
            .ForMember(dest => dest.Num, act => act.MapFrom(src => src.MorMamNumber))
            .ForMember(dest => dest.SttTime, act => act.MapFrom(src => src.StartTime));
        
        // One-way only: Card_No becomes BadgeNumber here, while in the employee map the same DTO
        // name becomes BarccodeNumber.
        CreateMap<DtoKardexSummaryInformation,KardexSummaryInfoModel>()
            .ForMember(dest => dest.BadgeNumber, act => act.MapFrom(src => src.Card_No));
        
        // Num becomes OverNumber.
        CreateMap<DtoOver,OverModel>()
            .ForMember(dest => dest.OverNumber, act => act.MapFrom(src => src.Num));
        // Reverse of the map above, so an OverModel can be turned back into a DtoOver.
        CreateMap<OverModel, DtoOver>()
            .ForMember(dest => dest.Num, act => act.MapFrom(src => src.OverNumber));
    }
}
