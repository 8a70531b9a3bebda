/*
 * Registers AutoMapper mappings that turn shared device, employee and attendance DTOs into web
 * view models and MVC select-list items, all in the profile constructor. Members not configured
 * explicitly map by matching name.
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
            // Value keeps the plain device number string for form posts, while Text pairs the
            // culture-formatted number with the product title as "number- title". Selected is
            // ignored so the caller decides the chosen item.
            CreateMap<DtoDevice, System.Web.Mvc.SelectListItem>().ForMember(x => x.Value, x => x.MapFrom(src => src.DeviceNumber.ToString())).ForMember(x => x.Selected, x => x.Ignore()).ForMember(x => x.Text, x => x.MapFrom(src => string.Format("{0}- {1}", src.DeviceNumber.ToCurrentCultureNumber(), src.Product.Title)));
            // Each count is passed through ToMoneyFormat, so the model receives formatted text
            // rather than the raw number.
            CreateMap<DtoDeviceStatistics, DeviceStatisticsModel>().ForMember(src => src.CountOfUnreadAttendance, options => options.MapFrom(field => field.CountOfUnreadAttendance.ToMoneyFormat())).ForMember(src => src.CountOfUsers, options => options.MapFrom(field => field.CountOfUsers.ToMoneyFormat())).ForMember(src => src.CountOfFaces, options => options.MapFrom(field => field.CountOfFaces.ToMoneyFormat())).ForMember(src => src.CountOfFingers, options => options.MapFrom(field => field.CountOfFingers.ToMoneyFormat()));
            CreateMap<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>().ForMember(src => src.PreviousEmployeeNumber, options => options.MapFrom(field => field.PreviousEmployeeNumber));

            CreateMap<DtoDeviceSpecialCard, DeviceSpecialCardModel>().ForMember(src => src.WithoutFP, options => options.MapFrom(field => field.WithoutFP)).ForMember(src => src.Unauthorized, options => options.MapFrom(field => field.Unauthorized));
            // Time is built from the integer AttendanceTime values by the shared resolver, using
            // fixed flag arguments.
            CreateMap<DtoTestAttendancePairing, TestAttendancePairingModel>().ForMember(src => src.Time, options => options.MapFrom(field => AutoMapperResolvers.ConvertIntTimeListStringTimeList(field.AttendanceTime, false, 0, false, false, false, true)));
        }
    }
}
