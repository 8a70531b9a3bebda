using System.Linq;
using System.Reflection;
using AutoMapper;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Support;

namespace Dalnoro.Web
{
    public partial class WebViewModelMapperProfile
    {
        /// <summary>
        /// The edit forms' maps: a form's IsNewForm (and the gate's Enabled) is the page's own, set by
        /// the controller after the map; the branch cards' card comes with them. Each text member a form edits in place of a number (marked
        /// TimeValidation, TimeSpanValidation or PersianDateValidation with the number's
        /// SourcePropertyName) is filled from that number: a packed hour*1000+minute time as "hh:mm"
        /// (TimeSpanValidation pads the hours to its DigitNumber), a yyyyMMdd date as a Persian date.
        /// </summary>
        private void MapForms()
        {
            CreateMap<DtoPosition, PositionViewModel>();
            CreateMap<DtoGate, GateModel>();
            CreateMap<DtoGrade, GradeModel>();
            CreateMap<HandworkModel, DtoHandwork>();
            // DtoParamFile.WF_StartDate and DtoBranchCard.CardTimerOrCounter are worked out from
            // hidden constants (EmbeddedDataReader), which this build does not hold; reading them
            // throws, so the forms are filled without them.
            CreateMap<DtoParamFile, ParamFileModel>()
                .ForMember(dest => dest.WF_StartDate, opt => opt.Ignore());
            CreateMap<DtoBranchCard, BranchCardModel>()
                .ForMember(dest => dest.CardTimerOrCounter, opt => opt.Ignore());
            CreateMap<DtoCard, CardModel>();

            // Only members no map rule fills yet take these: a member marked IgnoreMapping (the models'
            // related records) is left out, a form's text member is filled from its number.
            ForAllMaps((typeMap, map) =>
            {
                var unmapped = typeMap.GetUnmappedPropertyNames();
                foreach (var member in typeMap.DestinationType.GetProperties().Where(p => unmapped.Contains(p.Name)))
                {
                    if (member.IsDefined(typeof(IgnoreMappingAttribute)))
                    {
                        map.ForMember(member.Name, opt => opt.Ignore());
                        continue;
                    }
                    if (member.PropertyType != typeof(string))
                        continue;
                    var time = member.GetCustomAttribute<TimeValidationAttribute>();
                    var span = member.GetCustomAttribute<TimeSpanValidationAttribute>();
                    var date = member.GetCustomAttribute<PersianDateValidationAttribute>();
                    var sourceName = time?.SourcePropertyName ?? span?.SourcePropertyName ?? date?.SourcePropertyName;
                    var source = sourceName == null ? null : typeMap.SourceType.GetProperty(sourceName);
                    if (source == null || source.PropertyType != typeof(int))
                        continue;
                    var hourDigits = span != null && span.DigitNumber > 0 ? span.DigitNumber : 2;
                    map.ForMember(member.Name, opt => opt.MapFrom((src, dest) => date != null
                        ? AutoMapperResolvers.ConvertIntDateToString((int)source.GetValue(src))
                        : DalnoroDateAndTimeMethods.ConvertTimeDurationToString((int)source.GetValue(src), hourDigits)));
                }
            });
        }
    }
}
