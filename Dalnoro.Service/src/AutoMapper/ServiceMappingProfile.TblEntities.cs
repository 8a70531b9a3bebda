/*
 * Sets up AutoMapper maps that copy data between DTOs and the data-layer entities, in both
 * directions for most pairs. Most maps copy members by matching names. Some rename members, build
 * a unit object, or pull spec-title ids out of related rows. The maps into Employee, Section and
 * TblKarkard keep chosen entity members untouched or fixed. The two Section maps open their own
 * Entity Framework context before member mapping, so their navigation properties come from the
 * database rather than from the DTO.
 */
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.Framework;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.AutoMapper
{
    /// <summary>
    /// Mapping Profile
    /// </summary>
    public partial class ServiceMappingProfile : Profile
    {

        public ServiceMappingProfile()
        {
            CreateMap<DtoCategory, TblCategory>();
            // The unit object is built from the numeric Unit: codes 1, 2 and 3 get a fixed name
            // each, and any other code gets an empty name. Each category-type member takes the
            // SpecTitleId of the first relation row whose RerationType matches that type.
            // SalaryCategoryType and CarCategoryType fall back to 0 when that id is null.
            CreateMap<TblCategory, DtoCategory>()
                .ForMember(c => c.UnitInformation, config => config.MapFrom(t => new MeasurementUnit
                {
                    Code = t.Unit,
                    Name = t.Unit == 1 ? "دقيقه" : (t.Unit == 2 ? "كيلومتر" : (t.Unit == 3 ? "ريال" : ""))
                })).ForMember(c => c.CategoryType, config => config.MapFrom(t => t.TblSpecTitleCategoryRelations.FirstOrDefault(x => x.RerationType == (int)SpecTitleCategoryRelationType.CategoryT).SpecTitleId))
          .ForMember(c => c.SalaryCategoryType, config => config.MapFrom(t => t.TblSpecTitleCategoryRelations.FirstOrDefault(x => x.RerationType == (int)SpecTitleCategoryRelationType.SalaryCategoryT).SpecTitleId ?? 0))
          .ForMember(c => c.CarCategoryType, config => config.MapFrom(t => t.TblSpecTitleCategoryRelations.FirstOrDefault(x => x.RerationType == (int)SpecTitleCategoryRelationType.CarCategoryT).SpecTitleId ?? 0));

            CreateMap<DtoSpecTitle, TblSpecTitle>();
            CreateMap<TblSpecTitle, DtoSpecTitle>();

            // IsTimer and SpecType hold the same value under different names, so each direction
            // copies one into the other explicitly.
            CreateMap<DtoMonthSpecTitle, MonthSpecTitle>()
                .ForMember(m => m.SpecType, config => config.MapFrom(t => t.IsTimer));
            CreateMap<MonthSpecTitle, DtoMonthSpecTitle>()
                .ForMember(m => m.IsTimer, config => config.MapFrom(t => t.SpecType));

            // Identity, status, creator/updater, date, title and section members are ignored, so
            // mapping a DTO onto a loaded Employee leaves those entity values as they were.
            CreateMap<DtoEmployee, Employee>().ForMember(m => m.RowGuid, config => config.Ignore()).ForMember(m => m.Status, config => config.Ignore()).ForMember(m => m.UsrCr, config => config.Ignore()).ForMember(m => m.CreateDate_Sh, config => config.Ignore()).ForMember(m => m.CreateDate_Mi, config => config.Ignore()).ForMember(m => m.UsrUp, config => config.Ignore()).ForMember(m => m.UpdateDate_Mi, config => config.Ignore()).ForMember(m => m.UpdateDate_Sh, config => config.Ignore()).ForMember(m => m.Title, config => config.Ignore()).ForMember(m => m.SectionName, config => config.Ignore()).ForMember(m => m.OldEmployeeNo, config => config.Ignore()).ForMember(m => m.PostId, config => config.Ignore());
            CreateMap<Employee, DtoEmployee>().ForMember(m => m.PostId, config => config.Ignore()).ForMember(m => m.CatTitle, config => config.Ignore()).ForMember(m => m.AccessTitle, config => config.Ignore());

            // Ignoring ManagerEmployee and ParentSection keeps member mapping from overwriting the
            // entities loaded in the first BeforeMap. The later BeforeMap steps read those loaded
            // values, so they must stay registered after it.
            CreateMap<DtoSection, Section>().IgnoreAllPropertiesWithAnInaccessibleSetter()
                .ForMember(p => p.ManagerEmployee, config => config.Ignore())
                .ForMember(p => p.ParentSection, config => config.Ignore())
                .BeforeMap((src, dest) =>
                {
                    using (var ctx = GetPersonTyping())
                    {
                        // With proxies and lazy loading off, plain entities come back, and they do
                        // not try to load related data after the context is disposed.
                        ctx.Configuration.ProxyCreationEnabled = false;
                        ctx.Configuration.LazyLoadingEnabled = false;
                        // FirstOrDefault yields null when no row has the id. In that case the
                        // later step also sets EmployeeId to null.
                        dest.ManagerEmployee = ctx.Employees.FirstOrDefault(e => e.Id == src.ManagerEmployeeId);
                        dest.ParentSection = ctx.Sections.FirstOrDefault(e => e.Id == src.ParentSectionId);
                    }
                }).BeforeMap((src, dest) => dest.Section1 = dest.ParentSection)
                .BeforeMap((src, dest) => dest.EmployeeId = dest.ManagerEmployee?.Id ?? (long?)null);
            CreateMap<Section, DtoSection>()
                .ForMember(p => p.MangerEmployeeFullName, config => config.MapFrom(src => src.ManagerEmployee.Name));
            // A section with no parent gets a fixed text as ParentSectionName. ManagerName is only
            // written when a manager is loaded; otherwise the destination keeps its current value.
            CreateMap<Section, DtoSectionExtendedInformation>().ForMember(m => m.ParentSectionName, m => m.MapFrom(src => src.ParentSection == null ? "!ندارد" : src.ParentSection.Title)).ForMember(m => m.ManagerName, m =>
            {
                m.Condition(src => src.ManagerEmployee != null);
                m.MapFrom(src => src.ManagerEmployee.Name);
            });
            // Only ParentSection is loaded here. Unlike the DtoSection map, this map does not set
            // Section1 or EmployeeId.
            CreateMap<DtoSectionExtendedInformation, Section>().IgnoreAllPropertiesWithAnInaccessibleSetter().BeforeMap((src, dest) =>
            {
                using (var ctx = GetPersonTyping())
                {
                    ctx.Configuration.ProxyCreationEnabled = false;
                    ctx.Configuration.LazyLoadingEnabled = false;
                    dest.ParentSection = ctx.Sections.FirstOrDefault(e => e.Id == src.ParentSectionId);
                }
            }).ForMember(p => p.ManagerEmployee, config => config.Ignore()).ForMember(p => p.ParentSection, config => config.Ignore());

            CreateMap<DtoNowbat, TblNowbat>();
            CreateMap<TblNowbat, DtoNowbat>();
            CreateMap<TblForogh, DtoForogh>();
            CreateMap<TblForogh, DtoForogh>();
            CreateMap<DtoForogh, TblForogh>();
            CreateMap<DtoTrrdd, TblTrrdd>();
            CreateMap<TblTrrdd, DtoTrrdd>();

            CreateMap<DtoKarkardEmployeeMonth, TblKarkard>()
                .ForMember(p=>p.Idn_Calct,config=>config.Ignore());
            // AfterMap runs after all member mapping, so Status always ends as Active, whatever
            // the DTO held.
            CreateMap<DtoKarkardEmployeeMonth, TblKarkard>().ForMember(c => c.Status, m => m.UseValue(Common.StatusString.Active.ToInt())).AfterMap((src, dest) => dest.Status = Common.StatusString.Active.ToInt());
            CreateMap<TblKarkard, DtoKarkardEmployeeMonth>();

            // Each listed member is copied from the source member of the same name.
            CreateMap<CalculationEmployeeMonthKarkerd, DtoKarkardEmployeeMonth>()
                  .ForMember(c => c.R2T_Abs, config => config.MapFrom(src => src.R2T_Abs))
                .ForMember(c => c.R2T_Bim, config => config.MapFrom(src => src.R2T_Bim))
                .ForMember(c => c.R2T_Esth, config => config.MapFrom(src => src.R2T_Esth))
                .ForMember(c => c.Ez_Pay, config => config.MapFrom(src => src.Ez_Pay))
                .ForMember(c => c.Adi, config => config.MapFrom(src => src.Adi))
                .ForMember(c => c.Mandeh, config => config.MapFrom(src => src.Mandeh))
                .ForMember(c => c.Nowbat, config => config.MapFrom(src => src.Nowbat))
                .ForMember(c => c.Peldavia_Prsnt, config => config.MapFrom(src => src.Peldavia_Prsnt))
                .ForMember(c => c.SumBh, config => config.MapFrom(src => src.SumBh));



        }
    }
}
