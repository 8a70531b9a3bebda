/*
 * Registers AutoMapper maps that turn work states, sections, shift overtime, users and per-day
 * work data between data entities and DTOs. Members without a ForMember rule are matched by name.
 */
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.AutoMapper
{
    public  class ServiceMappingProfile : Profile
    {
        public ServiceMappingProfile()
        {
            Mapper.CreateMap<WorkState, DtoWorkState>();

            // ManagerName and ManagerPersNo are flattened from the related ManagerEmployee's
            // Family and Pers_No.
            Mapper.CreateMap<Section, DtoSectionExtendedInformation>().ForMember(dest => dest.ManagerName,
                opt => opt.MapFrom(src => src.ManagerEmployee.Family));
            Mapper.CreateMap<Section, DtoSectionExtendedInformation>().ForMember(dest => dest.ManagerPersNo,
                opt => opt.MapFrom(src => src.ManagerEmployee.Pers_No));

            Mapper.CreateMap<ShiftOverTime, DtoShiftOverTime>()
                .ForMember(dest => dest.EndAddedDay, opt => opt.MapFrom(src => src.EndAddedDay));
            Mapper.CreateMap<DtoShiftOverTime, ShiftOverTime>()
                .ForMember(dest => dest.AddedDay, opt => opt.MapFrom(src => src.AddedDay));

            Mapper.CreateMap<DtoUser, User>()
                .ForMember(dest => dest.OnlyUda,
                opt => opt.MapFrom(src => src.OnlyUda));

            // The DTO's OnlyUda comes from UserAccessSetting, but the reverse map reads the DTO's
            // OnlyUda, so the two directions use different source members.
            Mapper.CreateMap<User, DtoUser>()
                .ForMember(dest => dest.OnlyUda,
                opt => opt.MapFrom(src => src.UserAccessSetting));

            // Date is filled with the integer that ToShortDateInt returns for DatePersian.
            Mapper.CreateMap<WorkDataDayRelatedInfo, DtoWorkDataDayRelatedInfo>()
.ForMember(dest => dest.Date,
                opt => opt.MapFrom(src => src.DatePersian.ToShortDateInt()));

        }
    }
}
