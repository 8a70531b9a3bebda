/*
 * Registers AutoMapper conversions between user access group, shift summary, user and mobile
 * save-request data and their web models, and turns access groups and shift summaries into
 * SelectListItem entries for drop-down lists. The constructor declares every map and then calls
 * Configure, which sets how nulls are handled and applies a depth cap to the profile's maps. Some
 * maps convert allowed times through AutoMapperResolvers in both directions, look up localized
 * shift type titles, or read the branch code from SecurityContext.CurrentUser at the moment a map
 * runs.
 */
using System;
using System.Globalization;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;


namespace Dalnoro.Web
{
    public class WebViewModelMapperProfile : AutoMapper.Profile
    {
        public WebViewModelMapperProfile()
        {
            // The resolver receives the whole DTO and writes the JSON-format allowed times into
            // the model. The reverse map below reads them back through a paired resolver, so the
            // two resolvers must use the same format.
            CreateMap<DtoUserAccessGroup, Models.UserAccessGroupModel>()
                .ForMember(x => x.AllowedTimesToJsonFormat, memberConfigurationExpression =>
                {
                    memberConfigurationExpression.MapFrom(src => AutoMapperResolvers.AllowedTimesToJsonFormat(src));
                })
               ;
            CreateMap<Models.UserAccessGroupModel, DtoUserAccessGroup>()
                .ForMember(x => x.AllowedTimes, memberConfigurationExpression =>
                {
                    memberConfigurationExpression.MapFrom(src => AutoMapperResolvers.AllowedTimesJsonFormatToObject(src));
                })
                ;

            CreateMap<DtoShiftSummaryInformation, Models.ShiftSummaryInformationModel>()
                .ForMember(x => x.Shift_Type_Title, memberConfigurationExpression =>
                { 
                    // The resource key is "enShiftType_" followed by the enum name. If the cast
                    // value is a member X, the key is enShiftType_X. A number with no named member
                    // stays numeric, so 7 gives enShiftType_7.
                    memberConfigurationExpression.MapFrom(src => ResourcesHelper.GetMessageFromResource(System.String.Concat("enShiftType_", ((Dalnoro.SharedConcepts.Enums.EnShiftType)src.Shift_Type).ToString()))); 
                })
                ;
            CreateMap<Models.ShiftSummaryInformationModel, SelectListItem>()
               .ForMember(x => x.Text, memberConfigurationExpression =>
               {
                   memberConfigurationExpression.MapFrom(src => src.Title);
               })
               .ForMember(x => x.Value, memberConfigurationExpression =>
               {
                   memberConfigurationExpression.MapFrom(src => src.Shift_No);
               })
               ;
            CreateMap<Models.UserAccessGroupModel, SelectListItem>()
               .ForMember(x => x.Text, memberConfigurationExpression =>
               {
                   memberConfigurationExpression.MapFrom(src => src.Title);
               })
               .ForMember(x => x.Value, memberConfigurationExpression =>
               {
                   memberConfigurationExpression.MapFrom(src => src.Id.ToString());
               })
               .ForMember(x => x.Selected, memberConfigurationExpression =>
               {
                   // Selected is left out of the map, so a newly created item keeps
                   // SelectListItem's default of false.
                   memberConfigurationExpression.Ignore();
               })
               ;
            CreateMap<DtoUserAccessGroup, SelectListItem>()
               .ForMember(x => x.Text, memberConfigurationExpression =>
               {
                   memberConfigurationExpression.MapFrom(src => src.Title);
               })
               .ForMember(x => x.Value, memberConfigurationExpression =>
               {
                   memberConfigurationExpression.MapFrom(src => src.Id.ToString());
               })
               .ForMember(x => x.Selected, memberConfigurationExpression =>
               {
                   memberConfigurationExpression.Ignore();
               })
               ;
            CreateMap<Models.UserModel, DtoUser>()
                .ForMember(x => x.Password, memberConfigurationExpression =>
                {
                    // The condition skips Password when the model's value is null, empty or only
                    // whitespace. Mapping onto an existing DtoUser therefore keeps its stored
                    // password rather than blanking it.
                    memberConfigurationExpression.Condition(src => string.IsNullOrWhiteSpace(src.Password) == false);
                })
                .ForMember(x => x.BranchCode, memberConfigurationExpression =>
                {
                    // BranchCode ignores the submitted model and is taken from
                    // SecurityContext.CurrentUser each time the map runs.
                    memberConfigurationExpression.MapFrom(src => SecurityContext.CurrentUser.BranchCode);
                })
                ;

            CreateMap<SaveGroupRequestModel, DtoMobileRequestForSave>()
                .ForMember(x => x.StartDate, memberConfigurationExpression =>
                {
                    // The invariant culture makes the parse independent of the server's culture,
                    // so a slash-separated value is read month first. A null or unparseable string
                    // throws during mapping.
                    memberConfigurationExpression.MapFrom(src => DateTime.Parse(src.StartDate, CultureInfo.InvariantCulture));
                })
                .ForMember(x => x.EndDate, memberConfigurationExpression =>
                {
                    memberConfigurationExpression.MapFrom(src => DateTime.Parse(src.EndDate, CultureInfo.InvariantCulture));
                });

            Configure();


        }

        private void Configure()
        {
            // With these flags, null source members and null collections stay null in the
            // destination instead of being replaced by defaults or empty collections.
            AllowNullDestinationValues = true;
            AllowNullCollections = true;

            ForAllMaps((item, item2) =>
            {
                // Mapping stops after ten levels of nesting, which bounds self-referencing object
                // graphs.
                item2.MaxDepth(10);
            });
        }
    }
}
