/*
 * Defines the AutoMapper conversions between service DTOs and this service's section and employee
 * models, plus a conversion from a plain string into an HR config object. The constructor
 * registers every map, so they take effect once this profile is added to an AutoMapper
 * configuration.
 */
using System;
using System.Web;
using AutoMapper;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ServiceProxy.V1.Dto;
using ExternalService;
using Dalnoro.ExternalServices.App_Start;
using ServiceShared.Dto;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.ExternalServices.Assets.AutoMapper
{
    public class ModelMapperConfiguration : Profile
    {
        public ModelMapperConfiguration()
        {
            CreateMap<SectionModel, DtoSection>()
                .ForMember(d => d.ManagerEmployeeNumber, o => o.MapFrom(s => s.ManagerEmployeeNumber));

            // Renames the abbreviated DTO fields onto model properties, and parses Emp_Date as a
            // Persian-calendar date before turning it into a DateTime. EndDate is written only
            // when End_Date has a value. When it is null, the destination keeps whatever EndDate
            // it already held.
            CreateMap<DtoEmployee, EmployeeModel>().ForMember(d => d.FirstName, o => o.MapFrom(s => s.Name)).ForMember(d => d.LastName, o => o.MapFrom(s => s.Family))
                .ForMember(d => d.EmployeeNumber, o => o.MapFrom(s => s.Emp_No)).ForMember(d => d.PersonalNumber, o => o.MapFrom(s => s.Pers_No))
                .ForMember(d => d.Section, o => o.MapFrom(s => s.Sec_No)).ForMember(d => d.Grade, o => o.MapFrom(s => s.Grade_No))
                .ForMember(d => d.Position, o => o.MapFrom(s => s.Pos_No))
                .ForMember(d => d.StartDate, o => o.MapFrom(s => MD.PersianDateTime.PersianDateTime.Parse(s.Emp_Date).ToDateTime()))
                .ForMember(d => d.EndDate, o => { o.PreCondition(s => s.End_Date.HasValue); o.MapFrom(s => (DateTime?)MD.PersianDateTime.PersianDateTime.Parse(s.End_Date.Value).ToDateTime()); })
                .ForMember(d => d.Gender, o => o.MapFrom(s => s.Gender))
                .ForMember(d => d.is_cut, o => o.MapFrom(s => s.IsCut))
                .ReverseMap();

            // Maps each model name back onto its abbreviated DTO field.
            CreateMap<EmployeeModel, DtoEmployee>()
               .ForMember(d => d.Name, o => o.MapFrom(s => s.FirstName)).ForMember(d => d.Family, o => o.MapFrom(s => s.LastName))
               .ForMember(d => d.Emp_No, o => o.MapFrom(s => s.EmployeeNumber)).ForMember(d => d.Pers_No, o => o.MapFrom(s => s.PersonalNumber))
               .ForMember(d => d.Sec_No, o => o.MapFrom(s => s.Section)).ForMember(d => d.Pos_No, o => o.MapFrom(s => s.Position));

            // Copies the entire source string into C401_BANK_MELLAT_PASS.
            CreateMap<string, E_HR_CONFIG>()
                .ForMember(d => d.C401_BANK_MELLAT_PASS, o => o.MapFrom(s => s));
        }
    }
}
