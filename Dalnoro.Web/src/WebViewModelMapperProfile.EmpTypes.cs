/*
 * Registers AutoMapper conversions between the employee-type DTO and its web view model, in both
 * directions. Going to the view model, missing codes get enum defaults and each stored
 * auto-increment time is split into separate minute and second fields. Going back, the day count
 * is copied and the time fields are rebuilt from the whole view model.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;

namespace Dalnoro.Web
{
    public partial class WebViewModelMapperProfile : Profile
    {
        /// <summary>
        /// AutoMapper reads the maps created in this constructor when the profile is added to a
        /// mapper configuration.
        /// </summary>
        public WebViewModelMapperProfile()
        {
            // A null calculation or leave/extra-time code becomes its enum default cast to int.
            // Each time member calls ExtractMinuteAndSecond again, taking element 1 for Minute and
            // element 2 for Second.
            CreateMap<DtoEmpType, EmpTypeViewModel>()
                .ForMember(a => a.CalcSalaryConstProp, b => b.MapFrom(x => x.CalcSalaryConst == null ? (int)CalcSalaryConstProps.CalcSalaryConst : x.CalcSalaryConst))
                .ForMember(a => a.LeaveFariwerdinType, b => b.MapFrom(x => x.LeaveFariwerdinType == null ? (int)FariwerdinType.Salary : x.LeaveFariwerdinType))
                .ForMember(a => a.ExtraTimeFariwerdinType, b => b.MapFrom(x => x.ExtraTimeFariwerdinType == null ? (int)FariwerdinType.Salary : x.ExtraTimeFariwerdinType))
                .ForMember(a => a.AutoIncPerMonthInDays, b => b.MapFrom(x => x.AutoIncPerMonthDay))
                .ForMember(a => a.AutoIncPerMonthMinute, b => b.MapFrom(x => DalnoroDateAndTimeMethods.ExtractMinuteAndSecond(x.AutoIncPerMonthTime)[1]))
                .ForMember(a => a.AutoIncPerMonthSecond, b => b.MapFrom(x => DalnoroDateAndTimeMethods.ExtractMinuteAndSecond(x.AutoIncPerMonthTime)[2]))
                .ForMember(a => a.AutoIncPerDayMinute, b => b.MapFrom(x => DalnoroDateAndTimeMethods.ExtractMinuteAndSecond(x.AutoIncPerDayTime)[1]))
                .ForMember(a => a.AutoIncPerDaySecond, b => b.MapFrom(x => DalnoroDateAndTimeMethods.ExtractMinuteAndSecond(x.AutoIncPerDayTime)[2]))
                .ForMember(a => a.AutoIncPerYearMonth, b => b.MapFrom(x => x.AutoIncPerYearDay))
                .ForMember(a => a.AutoIncPerYearMinute, b => b.MapFrom(x => DalnoroDateAndTimeMethods.ExtractMinuteAndSecond(x.AutoIncPerYearTime)[1]))
                .ForMember(a => a.AutoIncPerYearSecond, b => b.MapFrom(x => DalnoroDateAndTimeMethods.ExtractMinuteAndSecond(x.AutoIncPerYearTime)[2]));

            // Members not listed here are matched by name under AutoMapper's default conventions.
            CreateMap<EmpTypeViewModel, DtoEmpType>()
                .ForMember(a => a.AutoIncPerMonthDay, b => b.MapFrom(x => x.AutoIncPerMonthInDays))
                .ForMember(a => a.AutoIncPerMonthTime, b => b.MapFrom(x => AutoMapperResolvers.GetEmpTypeAutoIncTime(x)))
                .ForMember(a => a.AutoIncPerDayTime, b => b.MapFrom(x => AutoMapperResolvers.GetEmpTypeAutoIncTime(x)));
        }
    }
}
