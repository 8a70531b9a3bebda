/*
 * Defines AutoMapper mappings from employee DTOs to web view models, all registered in the profile
 * constructor. Most members map by convention; the explicit rules below build text, choose a
 * fallback or test photo data.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web
{
    public class WebViewModelMapperProfile : Profile
    {
        public WebViewModelMapperProfile()
        {
            // PhotoFirstNPostFix joins Name then Family, while FullName joins Family then Name.
            CreateMap<DtoEmployee, DtoEmployeeSummaryInformation>()
                .ForMember(e => e.PhotoFirstNPostFix, opt => opt.MapFrom(src => string.Format("{0} {1}", src.Name, src.Family)))
                .ForMember(e => e.Description, opt => { opt.Condition(src => src.Grade != null || src.EmpType != null || src.Section != null); opt.MapFrom(src => src.Grade != null ? src.Grade.Title : src.EmpType != null ? src.EmpType.Title : src.Section.Title); })
                .ForMember(e => e.FullName, opt => opt.MapFrom(src => string.Format("{0} {1}", src.Family, src.Name)));

            // A photo counts only when its byte length exceeds
            // DalnoroHelper.EmployeeImageNoImageSize.
            CreateMap<DtoEmployee, EmployeeModel>()
                .ForMember(e => e.ThereIsPhoto, opt => opt.MapFrom(src => src.EmployeeExtendedInfo != null && src.EmployeeExtendedInfo.Img != null && src.EmployeeExtendedInfo.Img.Length > DalnoroHelper.EmployeeImageNoImageSize));


            // EmployeeNumber is filled from PreviousEmployeeNumber.
            CreateMap<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>()
                .ForMember(e => e.EmployeeNumber, opt => opt.MapFrom(src => src.PreviousEmployeeNumber));

            // The date is formatted first and then passed through ToCurrentCultureNumber.
            CreateMap<DtoEmployeeIsCutHistory, EmployeeLogIsCutViewModel>()
                .ForMember(e => e.ChangeDateStr, opt => opt.MapFrom(src => AutoMapperResolvers.ConvertDateTimeToString(src.ChangeDate).ToCurrentCultureNumber()));
        }
    }
}
