/*
 * Records which employee group an institution code belongs to from a given entry date onward. An
 * optional positive ResaleOrDepositLimit makes the assignment temporary. The method first checks
 * that the request is allowed, then looks for an existing row to edit and rejects duplicate or
 * overlapping dates. It then sorts the resulting rows into insert and update lists. Those lists
 * are written to the repository, each with a change-log entry, inside a single transaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region SaveEmployeeGroupAssignments

        /// <summary>
        /// startFromEmployeeEntrance is only passed on to EnsureEmployeeGroupAllowed.
        /// checkGetGroupCode switches to edit mode: an existing row on the same date is updated,
        /// the same-date duplicate check is skipped, and the overlap window starts one day later.
        /// </summary>
        private List<NewEmpGrp> SaveEmployeeGroupAssignments(NewEmpGrp newEmpGrpDto, bool startFromEmployeeEntrance, bool checkGetGroupCode)
        {
            #region Communication Obj & pass param validation

            var result = new List<NewEmpGrp>();
            var insertListEmpGrp = new List<NewEmpGrp>();
            var updateListEmpGrp = new List<NewEmpGrp>();

            EnsureEmployeeGroupAllowed(newEmpGrpDto, startFromEmployeeEntrance);

            var existingEmpGrpFound = false;

            NewEmpGrp existingEmpGrp = null;

            // Because EntryDateFrom and EntryDateTo are both EntryDate, the search finds only rows
            // for this institution code dated exactly on the requested day. The first such row, if
            // any, becomes the row to update.
            if (checkGetGroupCode)
            {
                var getFilterToGroupCode = new PagingData<EmpGrpFilter, EmpGrpSortEnumeration>();
                var getFilterToCountGroup = new EmpGrpFilter();
                var listInstitutionCodeToCountGroup = new List<long>();

                listInstitutionCodeToCountGroup.Add(newEmpGrpDto.InstitutionCode);

                getFilterToCountGroup.InstitutionCodeEquals = listInstitutionCodeToCountGroup;
                getFilterToCountGroup.EntryDateFrom = newEmpGrpDto.EntryDate;
                getFilterToCountGroup.EntryDateTo = newEmpGrpDto.EntryDate;
                getFilterToGroupCode.Filter = getFilterToCountGroup;

                existingEmpGrp = SearchEmpGrps(getFilterToGroupCode).FirstOrDefault();

                if (existingEmpGrp != null)
                {
                    existingEmpGrpFound = true;
                }
            }

            var listSrcEmpGrpCodesInInterval = new List<long>();
            listSrcEmpGrpCodesInInterval.Add(newEmpGrpDto.InstitutionCode);

            var listResourceEmpGrpInInterval = GetEmployeeGroupsInInterval(listSrcEmpGrpCodesInInterval, newEmpGrpDto.EntryDate, newEmpGrpDto.EntryDate);

            // Outside edit mode, a row already dated on the requested day is a duplicate.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(listResourceEmpGrpInInterval))
            {
                if (listResourceEmpGrpInInterval.First().EntryDate == newEmpGrpDto.EntryDate && !checkGetGroupCode)
                {
                    throw ServiceShared.CommonDefinitions.CommonFunctions.CreateFaultException(OperationResultStatus.DuplicationOfInformation);
                }
            }
            else if (newEmpGrpDto.ResaleOrDepositLimit > 0)
            {
                throw ServiceShared.CommonDefinitions.CommonFunctions.CreateFaultException(OperationResultStatus.JustOperationWithMainGroupIsPossible);
            }

            #endregion Communication Obj & pass param validation

            if (newEmpGrpDto.ResaleOrDepositLimit > 0)
            {
                // The limit is a count of Persian calendar days. For example, EntryDate 14020110
                // with a limit of 5 gives endDate 14020115.
                var perDate = PersianDateTime.Parse(newEmpGrpDto.EntryDate);
                perDate = perDate.AddDays(newEmpGrpDto.ResaleOrDepositLimit);
                var endDate = perDate.ToShortDateInt();

                #region Overlap check

                var getFilterToOverlap = new PagingData<EmpGrpFilter, EmpGrpSortEnumeration>();
                var overlapFilter = new EmpGrpFilter();
                var listInstitutionCodeToOverlap = new List<long>();

                listInstitutionCodeToOverlap.Add(newEmpGrpDto.InstitutionCode);
                overlapFilter.InstitutionCodeEquals = listInstitutionCodeToOverlap;

                // perDate was already moved forward to compute endDate, so it is parsed again to
                // get the start of the window.
                perDate = PersianDateTime.Parse(newEmpGrpDto.EntryDate);
                // In edit mode, the row on EntryDate is the one being updated, so the window
                // starts the next day to keep it from counting as an overlap.
                if (checkGetGroupCode)
                {
                    perDate = perDate.AddDays(1);
                }

                overlapFilter.EntryDateFrom = perDate.ToShortDateInt();
                overlapFilter.EntryDateTo = endDate;
                getFilterToOverlap.Filter = overlapFilter;

                // The window includes both ends. For the example above it covers 14020110 through
                // 14020115, or 14020111 through 14020115 in edit mode. Any row in that range,
                // including one dated exactly on endDate, is rejected.
                if (CountEmpGrps(getFilterToOverlap) > 0)
                {
                    throw ServiceShared.CommonDefinitions.CommonFunctions.CreateFaultException(OperationResultStatus.DuplicationOfInformation);
                }

                #endregion

                // In edit mode, the found row is overwritten with the requested values. Otherwise
                // a new row is built with the same values.
                if (existingEmpGrpFound)
                {
                    existingEmpGrp.EntryDate = newEmpGrpDto.EntryDate;
                    existingEmpGrp.ResaleOrDepositLimit = newEmpGrpDto.ResaleOrDepositLimit;
                    existingEmpGrp.InstitutionCode = newEmpGrpDto.InstitutionCode;
                    existingEmpGrp.EmpGrpFk_Dst = newEmpGrpDto.EmpGrpFk_Dst;

                    updateListEmpGrp.Add(existingEmpGrp);
                    result.Add(existingEmpGrp);
                }
                else
                {
                    var newEmpGrp = new NewEmpGrp
                    {
                        EntryDate = newEmpGrpDto.EntryDate,
                        ResaleOrDepositLimit = newEmpGrpDto.ResaleOrDepositLimit,
                        InstitutionCode = newEmpGrpDto.InstitutionCode,
                        EmpGrpFk_Dst = newEmpGrpDto.EmpGrpFk_Dst
                    };

                    insertListEmpGrp.Add(newEmpGrp);
                }

                // This second row, dated endDate with a limit of 0, sets the institution code back
                // to the group of the first row returned for the entry date once the temporary
                // period ends.
                var returnOldEmpGrp = new NewEmpGrp
                {
                    EntryDate = endDate,
                    ResaleOrDepositLimit = 0,
                    InstitutionCode = newEmpGrpDto.InstitutionCode,
                    EmpGrpFk_Dst = listResourceEmpGrpInInterval.First().EmpGrpFk_Dst
                };

                insertListEmpGrp.Add(returnOldEmpGrp);
                result.Add(returnOldEmpGrp);
            }
            else if (existingEmpGrpFound)
            {
                existingEmpGrp.EntryDate = newEmpGrpDto.EntryDate;
                existingEmpGrp.ResaleOrDepositLimit = newEmpGrpDto.ResaleOrDepositLimit;
                existingEmpGrp.InstitutionCode = newEmpGrpDto.InstitutionCode;
                existingEmpGrp.EmpGrpFk_Dst = newEmpGrpDto.EmpGrpFk_Dst;

                updateListEmpGrp.Add(existingEmpGrp);
                result.Add(existingEmpGrp);
            }
            else
            {
                var newEmpGrp = new NewEmpGrp
                {
                    EntryDate = newEmpGrpDto.EntryDate,
                    ResaleOrDepositLimit = newEmpGrpDto.ResaleOrDepositLimit,
                    InstitutionCode = newEmpGrpDto.InstitutionCode,
                    EmpGrpFk_Dst = newEmpGrpDto.EmpGrpFk_Dst
                };

                insertListEmpGrp.Add(newEmpGrp);
                result.Add(newEmpGrp);
            }

            // Both repositories are obtained with the same opr, so their writes share the
            // transaction opened below.
            var repo = DataMapper.GetRepository<IEmpGrpRepository>(opr);
            var logRepo = DataMapper.GetRepository<ILogChangeDataRepository>(opr);

            // If any insert, update or log call throws before Complete, the scope is disposed
            // without completing and none of the writes are kept.
            using (TransactionScope trs = UnitOfWork.CreateTransaction())
            {
                // Each list is written only if it has entries. In particular, the update list
                // stays empty whenever no existing row was found.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(insertListEmpGrp))
                {
                    repo.InsertEmpGrp(insertListEmpGrp);
                    logRepo.InsertNewLog(insertListEmpGrp, ChangeTypesForLog.Insert, oprContext);
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(updateListEmpGrp))
                {
                    repo.UpdateEmpGrp(updateListEmpGrp);
                    logRepo.InsertNewLog(updateListEmpGrp, ChangeTypesForLog.Update, oprContext);
                }

                trs.Complete();
            }

            return result;
        }

        #endregion SaveEmployeeGroupAssignments
    }
}
