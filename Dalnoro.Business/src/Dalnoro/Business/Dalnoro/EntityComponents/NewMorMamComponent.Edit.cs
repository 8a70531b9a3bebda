/*
 * Edits manual increase and decrease records for one employee and deletes such records by
 * reference number, by filter or over a date interval. The edit path checks the input and the
 * employee, finds the stored record to change, checks its branch, copies event dates and then
 * writes the update and its log entry in one transaction. The delete paths first resolve their
 * input to stored records through the component's query methods, then pass the ids of those
 * records to DeleteMorMams.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns the stored record that was updated, not the passed-in entity, so callers should
        /// use the return value. Throws InputParameterValidationException for null input, an
        /// unknown employee or when no matching stored record is found.
        /// </summary>
        public NewMorMam EditManualIncreamentAndDecreament(NewMorMam entity)
        {
            bool? isEmploymentActive = null;

            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.InsufficientInformation);

            UpdateMorMamDetails(entity);


            // The employee lookup uses a null activity flag and the single employee id, so only
            // existence is checked here; the search result is needed later for the branch check.
            var kEComponent = new NewDalnoroEmployeeComponent(SecurityHelper, DataAccess, OpPersonInformationId);
            var kEIdList = new List<long>();
            kEIdList.Add(entity.DalnoroEmployeeId);
            isEmploymentActive = null;
            var dalnoroEmployeeSearchResult = kEComponent.GetBaseInfo(kEIdList, isEmploymentActive, null, false).FirstOrDefault();

            if (dalnoroEmployeeSearchResult == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Create_Failed,
                    Common.TextInfo.LogNewRecordFuture.MorMamNotFound() + entity.DalnoroEmployeeId);
            }
            NewMorMam exitedEntity = null;

            // A positive Id means the caller names the exact record to edit; otherwise a record is
            // searched for by employee and date below.
            if (entity.Id > 0)
            {
                var pagingData = new PagingData<MorMamFilter, MorMamSortEnumeration>
                {
                    Filter = new MorMamFilter
                    {
                        RefNumbers = new List<long>() { entity.Id },
                    }
                };

                exitedEntity = GetMorMams(pagingData).FirstOrDefault();
                if (exitedEntity == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.Create_Failed,
                        Common.TextInfo.LogNewRecordFuture.MorMamNotFound() + entity.Id);
                }

                // The product is negative only when the two amounts have opposite signs, for
                // example 300 and -120 give -36000, so an increase cannot be turned into a
                // decrease. A zero on either side passes. A changed card number is also refused.
                if (entity.NumOfSeconds * exitedEntity.NumOfSeconds < 0 ||
                     entity.CardNumber != exitedEntity.CardNumber
                    )
                    throw new InputParameterValidationException(OperationResultStatus.EntityExpireProblem,
                        Common.TextInfo.LogNewRecordFuture.MorMamNotFound() + entity.Id);

            }

            // Reached when no Id was given. Both branches look for a record of the same employee
            // on exactly entity.AttDate, with IsAccurant false and the given AttCodes and
            // AttTypes, and take the first match.
            if (exitedEntity == null)
            {
                if (entity.NumOfSeconds > 0)   //افزایش در ورود ==> فراموشی ورود یا خروج
                {
                    var pagingData = new PagingData<MorMamFilter, MorMamSortEnumeration>
                    {
                        Filter = new MorMamFilter
                        {
                            DalnoroEmployeeIds = new List<long>() { entity.DalnoroEmployeeId },
                            IsAccurant = false,
                            FromAttDate = entity.AttDate,
                            ToAttDate = entity.AttDate,
                            AttCodes = new List<short>() { (short)LogBaseData.MorMamConst.IsEmploymentOrg.Enter },
                            AttTypes = new List<short>() { (short)LogBaseData.MorMamConst.IsEmploymentOrg.Exit },
                        }
                    };

                    exitedEntity = GetMorMams(pagingData).FirstOrDefault();
                }
                else
                {
                    var pagingData = new PagingData<MorMamFilter, MorMamSortEnumeration>
                    {
                        Filter = new MorMamFilter
                        {
                            DalnoroEmployeeIds = new List<long>() { entity.DalnoroEmployeeId },
                            IsAccurant = false,
                            FromAttDate = entity.AttDate,
                            ToAttDate = entity.AttDate,
                            AttCodes = new List<short>() { (short)LogBaseData.MorMamConst.IsEmploymentOrg.Enter },
                            AttTypes = new List<short>() { (short)LogBaseData.MorMamConst.IsEmploymentOrg.Exit },
                        }
                    };

                    exitedEntity = GetMorMams(pagingData).FirstOrDefault();
                }
            }


            // Covers both the searched case and, defensively, any path that left exitedEntity
            // unset.
            if (exitedEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Create_Failed,
                    Common.TextInfo.LogNewRecordFuture.MorMamNotFound() + entity.Id);
            }

            // The branch is checked against the employee's identification organisation after the
            // target record is known and before any write.
            ValidateMorMamBranch(entity, dalnoroEmployeeSearchResult.DalnoroEmployeeIdentificationOrg,
                new NewParamFileComponent(SecurityHelper, DataAccess, OpPersonInformationId));
            // The stored record is the one persisted below, so whatever CopyEventDates sets on it
            // is what gets saved.
            CopyEventDates(exitedEntity, entity);

            // Update and log share one ambient transaction; Complete runs only after both succeed,
            // so an exception in either leaves the scope uncompleted and neither change is
            // committed.
            using (var transaction = new TransactionScope(TransactionScopeOption.Required))
            {
                morMamRepository.Update(new List<NewMorMam>() { exitedEntity });

                logMorMamRepository.AddLog(exitedEntity, OpPersonInformationId, ChangeTypesForLog.Update);
                transaction.Complete();
            }

            return exitedEntity;
        }

        /// <summary>
        /// Ids that match no stored record are dropped by the lookup, so the returned count comes
        /// from DeleteMorMams for the records that were found.
        /// </summary>
        public int DeleteMorMam(List<long> refNumbers)
        {
            var searchInfo = new PagingData<MorMamFilter, MorMamSortEnumeration>()
            {
                Filter = new MorMamFilter
                {
                    RefNumbers = refNumbers
                }
            };

            var entities = GetMorMamList(searchInfo);
            return DeleteMorMams(entities.Select(u => u.Id).ToList());
        }

        /// <summary>
        /// Unlike the overload above, an empty match throws Get_NoItemFound instead of deleting
        /// nothing; the delete count is not returned.
        /// </summary>
        public void DeleteMorMam(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo)
        {
            var entities = GetMorMamList(searchInfo).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                throw new InputParameterValidationException(OperationResultStatus.Get_NoItemFound);
            var res = DeleteMorMams(entities.Select(u => u.Id).ToList());
        }


        /// <summary>
        /// With isStatisticsOnly true, only counts are filled and nothing is deleted. When no
        /// records match, the result object is returned as newly constructed.
        /// </summary>
        public NewMorMamDeleteInIntervalResult DeleteMorMamsInInterval(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly)
        {
            NewMorMamDeleteInIntervalResult res = new NewMorMamDeleteInIntervalResult();

            var dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(SecurityHelper, DataAccess, OpPersonInformationId);
            // The employee-type filter is applied to the paging data before the employee id list
            // is built from it.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var dalnoroEmployeeIdList = dalnoroEmployeeComponent.GetListOfSearchResultIdList(searchInfo, true);
            var searchResult = GetMorMamsByFilter(dalnoroEmployeeIdList, startDatePersian, endDatePersian, new List<CardNumberEnumeration>() { cardNumberEnum });

            var filteredRes = searchResult.Select(u => new { u.DalnoroEmployeeId, u.Id }).ToList();
            if (filteredRes.Any())
            {
                // Counts distinct employees and all records, for example records for employees 5,
                // 5 and 9 give 2 employees and 3 records.
                res.NumberOfAffectedEmployees = filteredRes.Select(u => u.DalnoroEmployeeId).Distinct().Count();
                res.NumberOfAffectedMorMams = filteredRes.Count();
                // IsDeleted is set to true only after DeleteMorMams returns; its count is not
                // stored in the result.
                res.IsDeleted = false;

                if (!isStatisticsOnly)
                {
                    var delCount = DeleteMorMams(filteredRes.Select(u => u.Id).ToList());
                    res.IsDeleted = true;
                }
            }

            return res;
        }
    }
}
