using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا می باشد
        /// </summary>
        public static List<DtoPosition> MapPositionToDtoPosition(List<NewPosition> entities)
        {
            var list = new List<DtoPosition>();
            // Null or empty input yields a new empty list, never null, so callers can iterate the
            // result without a null check.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return list;
            }
            foreach (var entity in entities)
            {
                // A null item is skipped rather than mapped. The result can then be shorter than
                // the input, so indexes in the two lists may not match.
                if (entity == null)
                { 
                    continue;
                }
                // Only Code and Title are copied, and each output is a new instance, so the result
                // holds no reference to the source objects.
                list.Add(new DtoPosition
                {
                    Code = entity.Code,
                    Title = entity.Title
                });
            }
            return list;
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا میباشد
        /// </summary>
        public static DtoPosition MapPositionToDtoPosition(NewPosition entity)
        {
            // A null entity returns null rather than an empty object, unlike the list overload,
            // which returns an empty list for null input.
            if (entity == null)
            {
                return null;
            }
            // The single-item overload wraps the entity in a one-element list so that the list
            // mapper holds the only copy of the field mapping. A change to the mapped fields needs
            // making in one place only.
            var positions = new List<NewPosition> { entity };
            // FirstOrDefault cannot return null here because the entity was checked above and the
            // list mapper adds one result for every non-null item.
            return MapPositionToDtoPosition(positions).FirstOrDefault();
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور کارا ارائه میشدند و مقصد آنها سرور امنیت میباشد
        /// </summary>
        public static List<NewPosition> MapDtoPositionToPosition(List<DtoPosition> entities)
        {
            var list = new List<NewPosition>();
            // This is the reverse of the security-to-main mapping. It copies the same two fields
            // so that a position round-trips unchanged.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return list;
            }
            foreach (var entity in entities)
            {
                // Null items are dropped, matching the other list mappers, so the output order
                // follows the non-null inputs.
                if (entity == null)
                {
                    continue;
                }
                list.Add(new NewPosition
                {
                    Code = entity.Code,
                    Title = entity.Title
                });
            }
            return list;
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور کارا ارائه میشدند و مقصد آنها سرور امنیت میباشد
        /// </summary>
        public static NewPosition MapDtoPositionToPosition(DtoPosition entity)
        {
            if (entity == null)
            {
                return null;
            }
            var dtoPositions = new List<DtoPosition> { entity };
            return MapDtoPositionToPosition(dtoPositions).FirstOrDefault();
        }



        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا می باشد
        /// </summary>
        public static List<DtoEmpType> MapEmpTypeToDtoEmpType(List<NewEmpType> entities)
        {
            var list = new List<DtoEmpType>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return list;
            }
            foreach (var entity in entities)
            {
                if (entity == null)
                {
                    continue;
                }
                // Every field is assigned directly without conversion. In the reverse direction
                // the day flags and integer codes are cast, so the two directions are not
                // symmetric for missing values.
                list.Add(new DtoEmpType()
                {
                    Code = entity.Code,
                    FirstDay = entity.FirstDay,
                    FourthDay = entity.FourthDay,
                    SecondDay = entity.SecondDay,
                    ThirdDay = entity.ThirdDay,
                    FifthDay = entity.FifthDay,
                    OwghAfterTyp = entity.OwghAfterTyp,
                    OwghBeforeTyp = entity.OwghBeforeTyp,
                    SixthDay = entity.SixthDay,
                    SevenDay = entity.SevenDay,
                    Title = entity.Title,
                    UsedReglsReglCode = entity.UsedReglsReglCode,
                    UsedReglsTitle = entity.UsedReglsTitle
                });
            }
            return list;
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا میباشد
        /// </summary>
        public static DtoEmpType MapEmpTypeToDtoEmpType(NewEmpType entity)
        {
            if (entity == null)
            {
                return null;
            }
            // This delegates to the list overload so that the thirteen-field mapping exists once
            // for this direction.
            var empTypes = new List<NewEmpType> { entity };
            return MapEmpTypeToDtoEmpType(empTypes).FirstOrDefault();

        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور کارا ارائه میشدند و مقصد آنها سرور امنیت میباشد
        /// </summary>
        public static List<NewEmpType> MapDtoEmpTypeToEmpType(List<DtoEmpType> entities)
        {
            var list = new List<NewEmpType>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return list;
            }
            foreach (var entity in entities)
            {
                if (entity == null)
                {
                    continue;
                }
                // The casts on FirstDay through SevenDay, OwghAfterTyp, OwghBeforeTyp and
                // UsedReglsReglCode throw InvalidOperationException when the source holds no
                // value, so one incomplete DtoEmpType fails the whole list rather than being
                // skipped like a null item.
                list.Add(new NewEmpType()
                {
                    Code = entity.Code,
                    FirstDay = (bool)entity.FirstDay,
                    FourthDay = (bool)entity.FourthDay,
                    SecondDay = (bool)entity.SecondDay,
                    ThirdDay = (bool)entity.ThirdDay,
                    FifthDay = (bool)entity.FifthDay,
                    OwghAfterTyp = (int)entity.OwghAfterTyp,
                    OwghBeforeTyp = (int)entity.OwghBeforeTyp,
                    SixthDay = (bool)entity.SixthDay,
                    SevenDay = (bool)entity.SevenDay,
                    Title = entity.Title,
                    UsedReglsReglCode = (int)entity.UsedReglsReglCode,
                    UsedReglsTitle = entity.UsedReglsTitle
                });
            }
            return list;
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور کارا ارائه میشدند و مقصد آنها سرور امنیت میباشد
        /// </summary>
        public static NewEmpType MapDtoEmpTypeToEmpType(DtoEmpType entity)
        {
            if (entity == null)
            {
                return null;
            }
            // The casts in the list mapper still apply here, so a DtoEmpType with a missing day
            // flag or code throws rather than returning null.
            var dtoEmpTypes = new List<DtoEmpType> { entity };
            return MapDtoEmpTypeToEmpType(dtoEmpTypes).FirstOrDefault();
        }
        

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا می باشد
        /// </summary>
        public static List<DtoEmpTypeSummaryInformation> MapEmpTypeSummaryToDtoEmpTypeSummary(List<NewEmpTypeSummary> entities)
        {
            var list = new List<DtoEmpTypeSummaryInformation>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return list;
            }
            foreach (var entity in entities)
            {
                if (entity == null)
                {
                    continue;
                }
                // A summary carries only Code and Title. Day flags and rule fields are not part of
                // this record type.
                list.Add(new DtoEmpTypeSummaryInformation
                {
                    Code = entity.Code,
                    Title = entity.Title
                });

            }
            return list;
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا میباشد
        /// </summary>
        public static DtoEmpTypeSummaryInformation MapEmpTypeSummaryToDtoEmpTypeSummary(NewEmpTypeSummary entity)
        {
            if (entity == null)
            {
                return null;
            }
            var empTypeSummaries = new List<NewEmpTypeSummary> { entity };
            return MapEmpTypeSummaryToDtoEmpTypeSummary(empTypeSummaries).FirstOrDefault();
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور کارا ارائه میشدند و مقصد آنها سرور امنیت میباشد
        /// </summary>
        public static List<NewEmpTypeSummary> MapDtoEmpTypeSummaryToEmpTypeSummary(List<DtoEmpTypeSummaryInformation> entities)
        {
            var list = new List<NewEmpTypeSummary>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return list;
            }
            foreach (var entity in entities)
            {
                if (entity == null)
                {
                    continue;
                }
                // Only Code and Title are copied back, so nothing beyond those two fields survives
                // the round trip.
                list.Add(new NewEmpTypeSummary
                {
                    Code = entity.Code,
                    Title = entity.Title
                });

            }
            return list;
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور کارا ارائه میشدند و مقصد آنها سرور امنیت میباشد
        /// </summary>
        public static NewEmpTypeSummary MapDtoEmpTypeSummaryToEmpTypeSummary(DtoEmpTypeSummaryInformation entity)
        {
            if (entity == null)
            {
                return null;
            }
            var dtoEmpTypeSummaries = new List<DtoEmpTypeSummaryInformation> { entity };
            return MapDtoEmpTypeSummaryToEmpTypeSummary(dtoEmpTypeSummaries).FirstOrDefault();
        }


        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا  می باشد
        /// این متد برای کارت های امنیت که مستقیما توسط کانکتور های در سروریس استفاده میشوند نوشته شده
        /// </summary>
        public static List<DtoBranchCard> MapBranchCardToDtoBranchCard(List<NewBranchCard> entities)
        {
            var list = new List<DtoBranchCard>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return list;
            }
            // There is no reverse mapper for cards in this class, so the conversion runs only from
            // the security server towards the main server.
            foreach (var entity in entities)
            {
                if (entity == null)
                {
                    continue;
                }
                // Fourteen fields are copied one to one, including display flags, order and file
                // names. A field added to NewBranchCard is not carried over unless it is listed
                // here.
                list.Add(new DtoBranchCard
                {
                    CategoryCode = entity.CategoryCode,
                    CategoryTitle = entity.CategoryTitle,
                    DisplayAzSh = entity.DisplayAzSh,
                    DisplayOrder = entity.DisplayOrder,
                    DisplayTaSh = entity.DisplayTaSh,
                    FormFileName = entity.FormFileName,
                    FormTitle = entity.FormTitle,
                    ImageFileName = entity.ImageFileName,
                    ImageTitle = entity.ImageTitle,
                    IsDisplay = entity.IsDisplay,
                    IsForEveryOne = entity.IsForEveryOne,
                    PageSmallName = entity.PageSmallName,
                    Title = entity.Title,
                    Code = entity.Code
                });
            }
            return list;
        }

        /// <summary>
        /// تبدیل بین لیست هایی که توسط سرور امنیت ارائه میشدند و مقصد آنها سرور کارا  می باشد
        /// این متد برای کارت های امنیت که مستقیما توسط کانکتور های در سروریس استفاده میشوند نوشته شده
        /// </summary>
        public static DtoBranchCard MapBranchCardToDtoBranchCard(NewBranchCard entity)
        {
            if (entity == null)
            {
                return null;
            }
            // This reuses the list mapper so that the card field list is maintained in one place.
            var branchCards = new List<NewBranchCard> { entity };
            return MapBranchCardToDtoBranchCard(branchCards).FirstOrDefault();
        }
    }
}
