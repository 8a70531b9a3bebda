/*
 * Registers AutoMapper conversions from DTOs and view models to MVC select-list items and shift
 * view models, and from the shift form model to its DTO. The constructor only configures the maps,
 * which run later whenever mapping is invoked.
 */
using AutoMapper;
using Dalnoro.Web.Models;

using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;
using MD.PersianDateTime;

using System.Web.Mvc;
using System.Web.UI.WebControls;

namespace Dalnoro.Web
{
    public class WebViewModelMapperProfile : Profile
    {
        public WebViewModelMapperProfile()
        {



            // The option shows Value as its text but posts back Id as a string.
            CreateMap<DtoSpecialGroupValue, SelectListItem>()
          .ForMember(c => c.Text, c => c.MapFrom(c => c.Value))
          .ForMember(c => c.Value, c => c.MapFrom(c => c.Id.ToString()));


            // Disabled is ignored, so it is not filled by name matching.
            CreateMap<DtoSample, SelectListItem>()
            .ForMember(c => c.Text, c => c.MapFrom(c => c.Title))
            .ForMember(c => c.Disabled, c => c.Ignore())
          .ForMember(c => c.Value, c => c.MapFrom(c => c.Code.ToString()));

            CreateMap<SampleModel, SelectListItem>()
            .ForMember(c => c.Text, c => c.MapFrom(c => c.Title))
            .ForMember(c => c.Disabled, c => c.Ignore())
          .ForMember(c => c.Value, c => c.MapFrom(c => c.Code.ToString()));
            CreateMap<DtoShiftPart, ShiftPartModel>()
                 .ForMember(s => s.Part_Time, c => c.MapFrom(s => AutoMapperResolvers.GetTimeInterval(s.Start_Time, s.End_Time)));
            CreateMap<DtoShiftRestPart, ShiftRestPartModel>()
                 .ForMember(s => s.Part_Time, c => c.MapFrom(s => AutoMapperResolvers.GetTimeInterval(s.Start_Time, s.End_Time)));

            CreateMap<DtoShift, ShiftSummaryInformationModel>()
                .ForMember(s => s.Shift_No, c => c.MapFrom(s => s.Shift_No.ToCurrentCultureNumber()))
                .ForMember(s => s.Status, c => c.MapFrom(s => ResourcesHelper.GetMessageFromResource(((ShiftStates)s.Shift_Type).ToString())));
            CreateMap<DtoShiftSummaryInformation, ShiftSummaryInformationModel>()
              .ForMember(s => s.Shift_No, c => c.MapFrom(s => s.Shift_No.ToCurrentCultureNumber()));
            // Branch_Code is read from SecurityContext.CurrentUser each time this map runs, not
            // taken from the model.
            CreateMap<ShiftModel, DtoShift>()
                .ForMember(s => s.Branch_Code, c => c.MapFrom(src =>  SecurityContext.CurrentUser.BranchCode));
        }
    }
}
