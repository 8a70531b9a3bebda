/*
 * Registers the AutoMapper conversions between the external DTO types and the program's model
 * types, mostly as explicit pairs in both directions, so abbreviated DTO fields map to descriptive
 * model properties. Members not named in a ForMember call are copied by AutoMapper's name
 * convention, so a differently named member with no explicit rule is left unset. All maps are
 * declared in the constructor, and the remain-kardex maps join them through the partial
 * MapRemainKardex call.
 */
using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.Dto;
using AutoMapper;

namespace Dalnoro.ExternalServices.Assets.AutoMapper
{
    public partial class ModelMapperConfiguration : Profile
    {
        /// <summary>
        /// AutoMapper runs this constructor when the profile is loaded, and each CreateMap call
        /// registers one one-way type map.
        /// </summary>
        public ModelMapperConfiguration()
        {
            // Only the Grade_No to GradeNumber rename needs a rule; every other member is matched
            // by its name.
            CreateMap<DtoGrade, GradeModel>()
                .ForMember(dest => dest.GradeNumber, opt => opt.MapFrom(c => c.Grade_No));

            // AutoMapper maps are one-way, so the model-to-DTO direction is declared on its own
            // with the rename reversed.
            CreateMap<GradeModel, DtoGrade>()
                .ForMember(dest => dest.Grade_No, opt =>opt.MapFrom(c => c.GradeNumber));

            CreateMap<DtoPosition, PositionModel>()
                .ForMember(dest => dest.PositionNumber, opt => opt.MapFrom(c => c.Pos_No));
            
            CreateMap<PositionModel, DtoPosition>()
                .ForMember(dest => dest.Pos_No, opt =>opt.MapFrom(c => c.PositionNumber));

            // Three section fields differ in name, including TFather, which feeds
            // ParentSectionCode.
            CreateMap<DtoSection, SectionModel>()
                .ForMember(dest => dest.SectionCode, opt => opt.MapFrom(c => c.Sec_No))
                .ForMember(dest => dest.ParentSectionCode, opt => opt.MapFrom(c => c.TFather))
                .ForMember(dest => dest.ManagerEmployeeNumber, opt => opt.MapFrom(c => c.ManagerEmp_No));

            CreateMap<SectionModel, DtoSection>()
                .ForMember(dest => dest.Sec_No, opt => opt.MapFrom(c => c.SectionCode))
                .ForMember(dest => dest.TFather, opt => opt.MapFrom(c => c.ParentSectionCode))
                .ForMember(dest => dest.ManagerEmp_No, opt => opt.MapFrom(c => c.ManagerEmployeeNumber));

            // IsCut has the same name on both sides, so its explicit rule gives the same result
            // that name matching would.
            CreateMap<DtoEmployee, EmployeeModel>()
                .ForMember(dest => dest.FirstName, opt => opt.MapFrom(c => c.Name))
                .ForMember(dest => dest.LastName, opt => opt.MapFrom(c => c.Family))
                .ForMember(dest => dest.EmployeeNumber, opt => opt.MapFrom(c => c.Emp_No))
                .ForMember(dest => dest.PersonalNumber, opt => opt.MapFrom(c => c.Pers_No))
                .ForMember(dest => dest.Sex, opt => opt.MapFrom(c => c.Gender))
                .ForMember(dest => dest.SectionNumber, opt => opt.MapFrom(c => c.Sec_No))
                .ForMember(dest => dest.GradeNumber, opt => opt.MapFrom(c => c.Grade_No))
                .ForMember(dest => dest.PositionNumber, opt => opt.MapFrom(c => c.Pos_No))
                .ForMember(dest => dest.StartDate, opt => opt.MapFrom(c => c.Emp_Date))
                .ForMember(dest => dest.EndDate, opt => opt.MapFrom(c => c.End_Date))
                .ForMember(dest => dest.IsCut, opt => opt.MapFrom(c => c.IsCut));

            // This mirrors the map above field for field, so a model converted to a DTO and back
            // keeps the listed values.
            CreateMap<EmployeeModel, DtoEmployee>()
                .ForMember(dest => dest.Name, opt => opt.MapFrom(c => c.FirstName))
                .ForMember(dest => dest.Family, opt => opt.MapFrom(c => c.LastName))
                .ForMember(dest => dest.Emp_No, opt => opt.MapFrom(c => c.EmployeeNumber))
                .ForMember(dest => dest.Pers_No, opt => opt.MapFrom(c => c.PersonalNumber))
                .ForMember(dest => dest.Gender, opt => opt.MapFrom(c => c.Sex))
                .ForMember(dest => dest.Sec_No, opt => opt.MapFrom(c => c.SectionNumber))
                .ForMember(dest => dest.Grade_No, opt => opt.MapFrom(c => c.GradeNumber))
                .ForMember(dest => dest.Pos_No, opt => opt.MapFrom(c => c.PositionNumber))
                .ForMember(dest => dest.Emp_Date, opt => opt.MapFrom(c => c.StartDate))
                .ForMember(dest => dest.End_Date, opt => opt.MapFrom(c => c.EndDate))
                .ForMember(dest => dest.IsCut, opt => opt.MapFrom(c => c.IsCut));
           
            // CardType is flattened from the nested Card object onto the card model, and no
            // reverse map is declared here.
            CreateMap<DtoBranchCard, CardModel>()
                .ForMember(dest => dest.CardType, opt=>opt.MapFrom(x=>x.Card.CardType));
            
            // This map has no rules, so branch members are copied only where the names on both
            // types match.
            CreateMap<DtoBranch, BranchModel>();

            #region File

            CreateMap<DtoDataFile, DataFileModel>()
                .ForMember(dest => dest.EmployeeNumber, opt => opt.MapFrom(c => c.Emp_No));
            // ApplicationId is mapped onto itself, which matches what name matching would already
            // do.
            CreateMap<DataFileModel, DtoDataFile>()
                .ForMember(dest => dest.Emp_No, opt => opt.MapFrom(c => c.EmployeeNumber))
                .ForMember(dest => dest.ApplicationId, opt => opt.MapFrom(c => c.ApplicationId));
            // Hourly requests are also turned into DtoDataFile, reusing the same two rules as the
            // data-file model.
            CreateMap<HourlyRequestModel, DtoDataFile>()
                .ForMember(dest => dest.Emp_No, opt => opt.MapFrom(c => c.EmployeeNumber))
                .ForMember(dest => dest.ApplicationId, opt => opt.MapFrom(c => c.ApplicationId));

            #endregion

            #region Hafte

            // This is a one-way, name-matched map with no explicit members.
            CreateMap<DtoKarkardEmployeeMonth, KarkerdModel>();

            #endregion

            #region Remain Kardex

            // The call sits inside the constructor so that the remain-kardex maps are registered
            // together with the rest of this profile.
            MapRemainKardex();

            #endregion

            #region Mor_Mam

            // S_Date and E_Date become StartDate and EndDate, and Babat becomes Description.
            CreateMap<DtoMor_Mam, MorMamModel>()
                .ForMember(dest => dest.EmployeeNumber, opt => opt.MapFrom(c => c.Emp_No))
                .ForMember(dest => dest.StartDate, opt => opt.MapFrom(c => c.S_Date))
                .ForMember(dest => dest.EndDate, opt => opt.MapFrom(c => c.E_Date))
                .ForMember(dest => dest.IncType, opt => opt.MapFrom(c => c.Inc_Type))
                .ForMember(dest => dest.Description, opt => opt.MapFrom(c => c.Babat));

            CreateMap<MorMamModel, DtoMor_Mam>()
                .ForMember(dest => dest.Emp_No, opt => opt.MapFrom(c => c.EmployeeNumber))
                .ForMember(dest => dest.S_Date, opt => opt.MapFrom(c => c.StartDate))
                .ForMember(dest => dest.E_Date, opt => opt.MapFrom(c => c.EndDate))
                .ForMember(dest => dest.Inc_Type, opt => opt.MapFrom(c => c.IncType))
                .ForMember(dest => dest.Babat, opt => opt.MapFrom(c => c.Description));
            #endregion

            // Only the employee number is renamed, and there is no reverse map here.
            CreateMap<DtoKardexSummaryInformation, KardexSummaryInfoModel>()
                .ForMember(dest => dest.EmployeeNumber, opt => opt.MapFrom(c => c.Emp_No));

            #region Over

            // Over records are mapped in both directions, and only the employee number is renamed.
            CreateMap<DtoOver, OverModel>()
                .ForMember(dest => dest.EmployeeNumber, opt => opt.MapFrom(c => c.Emp_No));

            CreateMap<OverModel, DtoOver>()
                .ForMember(dest => dest.Emp_No, opt => opt.MapFrom(c => c.EmployeeNumber));

            #endregion

            // User information is mapped by name alone, so any UserInfo property without a
            // same-named source member is left unset.
            CreateMap<DtoUserSummaryInformation, UserInfo>();
        }

        // The remain-kardex map stands in ModelMapperConfiguration.Kardex.cs.
        partial void MapRemainKardex();
    }
}
