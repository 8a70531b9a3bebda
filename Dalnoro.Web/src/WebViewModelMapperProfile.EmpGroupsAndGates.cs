/*
 * Registers AutoMapper maps between data transfer objects and web view models or dropdown items
 * for employee types, grades, employee groups, gates, groups and group cycle programs. The
 * parameterless constructor registers the employee-related maps and the two-argument constructor
 * registers the gate and group maps. Neither constructor calls the other, so a profile instance
 * holds only the maps of the constructor used to build it.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;

namespace Dalnoro.Web
{
    public partial class WebViewModelMapperProfile : Profile
    {
        public WebViewModelMapperProfile()
        {
            // A same-type map lets AutoMapper copy one card state onto another instance.
            CreateMap<TopCardState, TopCardState>();

            // The day count is copied under a renamed member, while the auto-increase time is
            // computed by a resolver and is not mapped back by the reverse map below.
            CreateMap<DtoEmpType, EmpTypeViewModel>()
              .ForMember(dest => dest.AutoIncPerYearInDays, opt => opt.MapFrom(src => src.AutoIncPerYear))
              .ForMember(dest => dest.AutoIncTime, opt => opt.MapFrom(src => AutoMapperResolvers.GetEmpTypeAutoIncTime(src)));
            CreateMap<EmpTypeViewModel, DtoEmpType>()
              .ForMember(dest => dest.AutoIncPerYear, opt => opt.MapFrom(src => src.AutoIncPerYearInDays));


            // Value is the numeric key as text, e.g. EmpType_No 7 becomes "7"; Selected is
            // ignored, so it keeps its default of false.
            CreateMap<DtoEmpType, SelectListItem>()
              .ForMember(c => c.Text, options => options.MapFrom(c => c.Title))
              .ForMember(c => c.Value, options => options.MapFrom(c => c.EmpType_No.ToString()))
              .ForMember(c => c.Selected, options => options.Ignore());

            CreateMap<EmpTypeModel, SelectListItem>()
             .ForMember(c => c.Text, options => options.MapFrom(c => c.Title))
             .ForMember(c => c.Value, options => options.MapFrom(c => c.EmpType_No.ToString()))
             .ForMember(c => c.Selected, options => options.Ignore());


            CreateMap<DtoGrade, SelectListItem>()
           .ForMember(c => c.Text, options => options.MapFrom(c => c.Title))
           .ForMember(c => c.Value, options => options.MapFrom(c => c.GradeID.ToString()))
           .ForMember(c => c.Selected, options => options.Ignore());

            CreateMap<DtoEmpGrp, EmpGrpsModel>()
              .ForMember(dest => dest.GroupTitle, opt => opt.MapFrom(src => AutoMapperResolvers.GetGroupTitle(src)))
              .ForMember(dest => dest.Date, opt => opt.MapFrom(src => PersianDateTime.Parse(src.Date).ToLongDateString()));
        }
        public WebViewModelMapperProfile(ConnectionData connectionData, ISecurityContext securityContext)
        {
            CreateMap<DtoGate, SelectListItem>()
            .ForMember(c => c.Text, options => options.MapFrom(c => c.Title))
            .ForMember(c => c.Value, options => options.MapFrom(c => c.GateId.ToString()))
            .ForMember(c => c.Selected, options => options.Ignore());

            // BranchCode is read from the current user each time Map runs, so the saved branch
            // follows the signed-in user rather than the source model.
            CreateMap<GateModel, DtoGate>().ForMember(dest => dest.BranchCode, opt => opt.MapFrom(src => SecurityContext.CurrentUser.BranchCode));

            CreateMap<GroupModel, DtoGroup>().ForMember(dest => dest.BranchCode, opt => opt.MapFrom(src => SecurityContext.CurrentUser.BranchCode));

            CreateMap<GroupCycleProgramModel, DtoGroupCycleProgram>().ForMember(dest => dest.BranchCode, opt => opt.MapFrom(src => SecurityContext.CurrentUser.BranchCode));
        }
    }
}
