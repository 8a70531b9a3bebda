/*
 * Holds the per-member mapping actions used by the AutoMapper profile, turning employee, card,
 * data-file, hourly-request and kardex records into their DTO or model counterparts and back. Most
 * actions copy one source member straight across. The date actions convert to Persian-calendar
 * integers, and end date is mapped only under a condition. Two actions write fixed constants
 * instead of reading the source.
 */
using AutoMapper;
using Dalnoro.ExternalServices;
using Dalnoro.ExternalServices.Assets.AutoMapper;
using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System;

namespace Dalnoro.ExternalServices.Assets.AutoMapper
{
    public partial class ModelMapperConfiguration : Profile
    {
        private sealed partial class MappingActionCache
        {
            internal void MapSex(IMemberConfigurationExpression<EmployeeModel, DtoEmployee, byte> opt)
            {
                opt.MapFrom<byte>(src => src.Sex);
            }

            internal void MapSectionNumber(IMemberConfigurationExpression<EmployeeModel, DtoEmployee, int> opt)
            {
                opt.MapFrom<int>(src => src.SectionNumber);
            }

            internal void MapGradeNumber(IMemberConfigurationExpression<EmployeeModel, DtoEmployee, int> opt)
            {
                opt.MapFrom<int>(src => src.GradeNumber);
            }

            internal void MapPositionNumber(IMemberConfigurationExpression<EmployeeModel, DtoEmployee, int?> opt)
            {
                // The source expression yields an int, so the nullable destination always receives
                // a value from this mapping.
                opt.MapFrom<int>(src => src.PositionNumber);
            }

            /// <summary>
            /// Builds a PersianDateTime from the start date and stores its short-date integer form
            /// rather than the DateTime itself.
            /// </summary>
            internal void MapStartDateInt(IMemberConfigurationExpression<EmployeeModel, DtoEmployee, int> opt)
            {
                opt.MapFrom<int>(src => new PersianDateTime(src.StartDate).ToShortDateInt());
            }

            internal void MapEndDateInt(IMemberConfigurationExpression<EmployeeModel, DtoEmployee, int?> opt)
            {
                // The condition delegate is created on the first call and stored in
                // EmployeeModelFilter, so later calls reuse the same instance.
                Func<EmployeeModel, bool> filter = EmployeeModelFilter;
                if (filter == null)
                {
                    filter = new Func<EmployeeModel, bool>(Instance.HasEndDate);
                    EmployeeModelFilter = filter;
                }
                // The condition is checked before MapFrom, so a null EndDate never reaches the
                // PersianDateTime constructor and the destination member is left untouched.
                opt.Condition(filter);
                opt.MapFrom<int>(src => new PersianDateTime(src.EndDate).ToShortDateInt());
            }

            internal bool HasEndDate(EmployeeModel src)
            {
                return src.EndDate.HasValue;
            }

            internal void MapIsCut(IMemberConfigurationExpression<EmployeeModel, DtoEmployee, bool> opt)
            {
                opt.MapFrom<bool>(src => src.IsCut);
            }

            /// <summary>
            /// Reads through the nested Card, so a DtoBranchCard whose Card is null cannot supply a
            /// card type.
            /// </summary>
            internal void MapCardType(IMemberConfigurationExpression<DtoBranchCard, CardModel, short> opt)
            {
                opt.MapFrom<short>(src => src.Card.CardType);
            }

            internal void MapDataFileEmpNo(IMemberConfigurationExpression<DtoDataFile, DataFileModel, int> opt)
            {
                opt.MapFrom<int>(src => src.Emp_No);
            }

            internal void MapDataFileEmployeeNumber(IMemberConfigurationExpression<DataFileModel, DtoDataFile, int> opt)
            {
                opt.MapFrom<int>(src => src.EmployeeNumber);
            }

            /// <summary>
            /// Ignores the source and always writes 1. The hourly-request mapping below writes 2 to
            /// the same kind of DtoDataFile member.
            /// </summary>
            internal void MapDataFileDefaultValue(IMemberConfigurationExpression<DataFileModel, DtoDataFile, int> opt)
            {
                opt.MapFrom<int>(src => 1);
            }

            internal void MapHourlyEmployeeNumber(IMemberConfigurationExpression<HourlyRequestModel, DtoDataFile, int> opt)
            {
                opt.MapFrom<int>(src => src.EmployeeNumber);
            }

            internal void MapHourlyDefaultValue(IMemberConfigurationExpression<HourlyRequestModel, DtoDataFile, int> opt)
            {
                opt.MapFrom<int>(src => 2);
            }

            internal void MapRemainKardexEmpNo(IMemberConfigurationExpression<DtoRemainKardexInformation, RemainKardexModel, int> opt)
            {
                opt.MapFrom<int>(src => src.Emp_No);
            }
        }
    }
}
