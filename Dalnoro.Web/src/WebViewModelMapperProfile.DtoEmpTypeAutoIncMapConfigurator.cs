/*
 * Supplies AutoMapper member-configuration callbacks for maps between grade, product, service,
 * section, parameter-file and special-group types and view models, DTOs or MVC SelectListItem
 * entries. Each method configures one destination member on the expression AutoMapper passes in:
 * it ignores it, projects a source property (numbers become strings), or reads the branch code of
 * SecurityContext.CurrentUser. The branch code is read when a map runs, so it follows the user
 * current at that moment. The three parent-title methods cache their condition delegate in a field
 * on first use and reuse it on later calls.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts;
using System.Data.Common;

namespace Dalnoro.Web
{
    public partial class WebViewModelMapperProfile : Profile
    {
        private sealed partial class DtoEmpTypeAutoIncMapConfigurator
        {
            /// <summary>
            /// The number is converted with ToString, so a grade number of 7 becomes the string
            /// "7".
            /// </summary>
            internal void MapDtoGradeNoToText(IMemberConfigurationExpression<DtoGrade, SelectListItem, string> opt)
            {
                opt.MapFrom(c => c.Grade_No.ToString());
            }

            /// <summary>
            /// The Selected flag is left out of the mapping, so AutoMapper does not look for a
            /// matching source member, and a new SelectListItem keeps its default of false.
            /// </summary>
            internal void IgnoreGradeSelected2(IMemberConfigurationExpression<GradeModel, SelectListItem, bool> opt)
            {
                opt.Ignore();
            }

            internal void MapGradeTitleToText(IMemberConfigurationExpression<GradeModel, SelectListItem, string> opt)
            {
                opt.MapFrom(c => c.Title);
            }

            internal void MapGradeNoToText(IMemberConfigurationExpression<GradeModel, SelectListItem, string> opt)
            {
                opt.MapFrom(c => c.Grade_No.ToString());
            }

            /// <summary>
            /// BranchCode comes from the signed-in user, not from the model, so a posted form
            /// cannot choose the branch.
            /// </summary>
            internal void MapParamFileBranchCode(IMemberConfigurationExpression<ParamFileModel, DtoParamFile, int> opt)
            {
                opt.MapFrom(src => SecurityContext.CurrentUser.BranchCode);
            }

            internal void IgnoreProductSummarySelected(IMemberConfigurationExpression<DtoProductSummaryInformation, SelectListItem, bool> opt)
            {
                opt.Ignore();
            }

            internal void MapProductSummaryTitleToText(IMemberConfigurationExpression<DtoProductSummaryInformation, SelectListItem, string> opt)
            {
                opt.MapFrom(c => c.Title);
            }

            internal void MapProductSummaryNumberToText(IMemberConfigurationExpression<DtoProductSummaryInformation, SelectListItem, string> opt)
            {
                opt.MapFrom(c => c.ProductNumber.ToString());
            }

            internal void MapServiceBranchCode(IMemberConfigurationExpression<ServiceModel, DtoService, int> opt)
            {
                opt.MapFrom(src => SecurityContext.CurrentUser.BranchCode);
            }

            internal void MapSectionModelParentTitle(IMemberConfigurationExpression<DtoSection, SectionModel, string> opt)
            {
                // The predicate is fetched from Instance only once and stored in SectionFilterA,
                // so later configurations of this member reuse the same delegate.
                if (SectionFilterA == null)
                {
                    SectionFilterA = Instance.HasParentSection;
                }
                // The parent title is assigned only when the cached predicate returns true for the
                // source; otherwise the destination member is left unset.
                opt.Condition(SectionFilterA);
                opt.MapFrom(src => src.ParentSection.Title);
            }

            internal void MapSectionViewModelParentTitle(IMemberConfigurationExpression<DtoSection, SectionViewModel, string> opt)
            {
                if (SectionFilterB == null)
                {
                    SectionFilterB = Instance.HasParentSectionForView;
                }
                opt.Condition(SectionFilterB);
                opt.MapFrom(src => src.ParentSection.Title);
            }

            internal void MapExtendedSectionParentTitle(IMemberConfigurationExpression<DtoSectionExtendedInformation, SectionModel, string> opt)
            {
                if (ExtendedSectionFilter == null)
                {
                    ExtendedSectionFilter = Instance.ExtendedHasParentSection;
                }
                opt.Condition(ExtendedSectionFilter);
                opt.MapFrom(src => src.ParentSection.Title);
            }

            /// <summary>
            /// FullName is copied as it is, with no condition, unlike the parent title above.
            /// </summary>
            internal void MapExtendedSectionFullName(IMemberConfigurationExpression<DtoSectionExtendedInformation, SectionModel, string> opt)
            {
                opt.MapFrom(src => src.FullName);
            }

            /// <summary>
            /// Like the other branch-code maps, this takes the branch from
            /// SecurityContext.CurrentUser when the map runs.
            /// </summary>
            internal void MapSectionBranchCode(IMemberConfigurationExpression<SectionModel, DtoSection, int> opt)
            {
                opt.MapFrom(src => SecurityContext.CurrentUser.BranchCode);
            }

            internal void MapSpecialGroupValuesToSelectList(IMemberConfigurationExpression<DtoSpecialGroup, SpecialGroupModel, List<SelectListItem>> opt)
            {
                // Building the list is handed to AutoMapperResolvers.GetSelectListItemsFromValues,
                // which receives the whole DtoSpecialGroup.
                opt.MapFrom(src => AutoMapperResolvers.GetSelectListItemsFromValues(src));
            }

            /// <summary>
            /// Selected is not mapped from the value, so each item built from a
            /// DtoSpecialGroupValue keeps its default unselected state.
            /// </summary>
            internal void IgnoreSpecialGroupValueSelected(IMemberConfigurationExpression<DtoSpecialGroupValue, SelectListItem, bool> opt)
            {
                opt.Ignore();
            }
        }
    }
}
