/*
 * Registers AutoMapper maps between the external-service models and the shared DTOs, so callers
 * can convert in either direction through a mapper built from this profile. Mor/Mam and Over types
 * map both ways, while the remain-kardex and kardex-summary DTOs map one way into models. Members
 * whose names differ are paired explicitly; other members are left to AutoMapper's same-name
 * matching.
 */
using AutoMapper;
using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.ExternalServices.Assets.AutoMapper
{
    public class ModelMapperConfiguration : Profile
    {
        /// <summary>
        /// The maps are registered when AutoMapper creates this profile, so it must be added to the
        /// mapper configuration before these conversions are used.
        /// </summary>
        public ModelMapperConfiguration()
        {
            // Renamed pairs are listed here; any member with the same name on both sides is copied
            // by convention.
            CreateMap<MorMamModel, DtoMor_Mam>().ForMember(dest => dest.Emp_No,
                                                                     opt => opt.MapFrom(src => src.EmployeeNumber))
                                                             .ForMember(dest => dest.S_Date,
                                                                     opt => opt.MapFrom(src => src.StartDate))
                                                             .ForMember(dest => dest.E_Date,
                                                                     opt =>
                                                                     {
                                                                         // When EndDate is null, E_Date is skipped rather
                                                                         // than set, so mapping onto an existing DtoMor_Mam
                                                                         // keeps its current E_Date.
                                                                         opt.Condition(src => src.EndDate.HasValue);
                                                                         opt.MapFrom(src => src.EndDate);
                                                                     })
                                                             .ForMember(dest => dest.Inc_Type,
                                                                     opt => opt.MapFrom(src => src.IncType))
                                                            .ForMember(dest => dest.Babat,
                                                                     opt => opt.MapFrom(src => src.Description))
                                                            ;



            // The reverse map has no condition on E_Date, so its value is always copied into
            // EndDate.
            CreateMap<DtoMor_Mam, MorMamModel>().ForMember(dest => dest.EmployeeNumber,
                                                                     opt => opt.MapFrom(src => src.Emp_No))
                                                              .ForMember(dest => dest.StartDate,
                                                                     opt => opt.MapFrom(src => src.S_Date))
                                                              .ForMember(dest => dest.EndDate,
                                                                     opt => opt.MapFrom(src => src.E_Date))
                                                              .ForMember(dest => dest.IncType,
                                                                     opt => opt.MapFrom(src => src.Inc_Type))
                                                              .ForMember(dest => dest.Description,
                                                                     opt => opt.MapFrom(src => src.Babat));



            // One-way only: a RemainKardexModel cannot be mapped back to the DTO through this
            // profile.
            CreateMap<DtoRemainKardexInformation, RemainKardexModel>()
                .ForMember(dest => dest.RemainCardexValue,
                                                                       opt => opt.MapFrom(src => src.RemainCardexValue))
                                                               .ForMember(dest => dest.RemainCardexValueFormatted,
                                                                       opt => opt.MapFrom(src => src.RemainCardexValueFormatted))
                                                               .ForMember(dest => dest.RemainCardexTimeValueFormatted,
                                                                       opt => opt.MapFrom(src => src.RemainCardexTimeValueFormatted))
                                                               ;


            // Only the employee number is renamed; all other Over members rely on name matching.
            CreateMap<OverModel, DtoOver>().ForMember(dest => dest.Emp_No,
                                                                      opt => opt.MapFrom(src => src.EmployeeNumber));



            // Mirrors the previous map so an OverModel round-trips to DtoOver and back.
            CreateMap<DtoOver, OverModel>().ForMember(dest => dest.EmployeeNumber,
                                                                       opt => opt.MapFrom(src => src.Emp_No)); ;



            // One-way map; Emp_No becomes EmployeeNumber and the remaining summary members match
            // by name.
            CreateMap<DtoKardexSummaryInformation, KardexSummaryInfoModel>().ForMember(dest => dest.EmployeeNumber,
                                                                      opt => opt.MapFrom(src => src.Emp_No));
        }
    }
}
