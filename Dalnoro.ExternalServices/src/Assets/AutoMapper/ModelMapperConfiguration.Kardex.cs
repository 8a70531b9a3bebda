using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.Dto;
using AutoMapper;

namespace Dalnoro.ExternalServices.Assets.AutoMapper
{
    // The remain-kardex map of ModelMapperConfiguration, apart because it names DtoRemainKardexInformation.
    public partial class ModelMapperConfiguration
    {
        partial void MapRemainKardex()
        {
            // These members have the same names on both sides and would map by convention anyway;
            // keep the names unchanged on both classes.
            CreateMap<DtoRemainKardexInformation, RemainKardexModel>()
                .ForMember(dest => dest.EmployeeNumber, opt => opt.MapFrom(c => c.Emp_No))
                .ForMember(dest => dest.RemainKardex, opt => opt.MapFrom(c => c.RemainCardexValue))
                .ForMember(dest => dest.ReaminKardexHourMinuteString, opt => opt.MapFrom(c => c.RemainCardexTimeValueFormatted))
                .ForMember(dest => dest.ReaminKardexDayHourMinuteString, opt => opt.MapFrom(c => c.RemainCardexValueFormatted));
        }
    }
}
