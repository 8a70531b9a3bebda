/*
 * Manages hospital productivity grade records. It edits stored rows in bulk, and it builds yearly
 * per-branch productivity rows that carry monthly counts of normal calendar days. An edit loads
 * the stored rows by id, merges the input onto them through reflection helpers given a two-field
 * list, checks every merged row, then writes each row and its change log inside one transaction.
 * The yearly calculations check the year and branch, build a twelve-month calendar through the
 * calendar component and read the productivity rows. They pass both to a static builder that makes
 * one yearly row per productivity row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using MD.PersianDateTime;

using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using System.Transactions;
using ServiceShared.ServiceLayerShared;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// Component over the hospital productivity repository; each yearly calculation creates fresh
    /// calendar and branch components with the same factories and call parameters this one was
    /// built with.
    /// </summary>
    public class NewHospitalProductivityComponent : NewBaseComponent
    {
        /// <summary>
        /// Taken once from the factory in the constructor and used by every read and write in this
        /// class.
        /// </summary>
        private readonly IHospitalProductivityRepository _hospitalProductivityRepository;

        public NewHospitalProductivityComponent(
            IDalnoroRepositoryFactory dalnoroRepositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory,
            global::ServiceShared.SharedParameters currentCallSharedParameter) : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            _hospitalProductivityRepository = dalnoroRepositoryFactory.GetHospitalProductivityRepository();
        }

        public NewHospitalProductivity UpdateHospitalProductivity(NewHospitalProductivity entity)
        {
            // Wraps the single entity in a list so it goes through the same bulk path, with its id
            // check, validation and transaction; the row returned is the merged stored row.
            var entities = new List<ServiceShared.Dto.Dalnoro.NewHospitalProductivity>();
            entities.Add(entity);
            return UpdateHospitalProductivity(entities).FirstOrDefault();
        }

        public List<NewHospitalProductivity> UpdateHospitalProductivity(List<NewHospitalProductivity> allEntities)
        {
            // A null or empty list is rejected before any lookup.
            if (allEntities.IsCollectionNullOrEmpty()) { throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.UserParameterException.MinimumOneEntityRequired); }

            var allEntityIds = allEntities.Select(row => row.HospitalProductivityId).ToList();

            // Despite its name, this searches by productivity ids; the stored rows it returns, not
            // the input objects, are what get merged, saved and returned.
            var allDefaultEntitiesFromDb = SearchByBranchCodes(allEntityIds);

            // An id with no stored row makes the counts differ, and the message lists those ids;
            // e.g. input ids 4,7,9 with only 4 and 9 stored gives "7".
            if (allEntityIds.Count != allDefaultEntitiesFromDb.Count)
            {
                var wrongInputForUpdate = string.Join(",", allEntityIds.Where(row => !allDefaultEntitiesFromDb.Select(rom => rom.HospitalProductivityId).Contains(row)));
                throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.HospitalProductivityExceptions.EntityNotExistsForEditOperation,
                    string.Format(HospitalProductivityComponentResourceForMessage.EntityNotExistsForEditOperation(), wrongInputForUpdate));
            }

            foreach (var row in allDefaultEntitiesFromDb)
            {
                var currentRow = row;
                var selectedRowToUpdate = allEntities.FirstOrDefault(row1 => row1.HospitalProductivityId == currentRow.HospitalProductivityId);

                // A stored row with no matching input entity is left unchanged.
                if (selectedRowToUpdate == null) continue;

                // The same two field names are handed to both helpers below, so which fields end
                // up merged depends on how those helpers treat this list.
                var allowedFieldsToOperateChange = new List<string>();

                allowedFieldsToOperateChange.Add("Grade");
                allowedFieldsToOperateChange.Add("DefaultGTime");

                selectedRowToUpdate.WriteStandardDateTimeToOriginalFieldsWithException(allowedFieldsToOperateChange);
                // The target is currentRow, the stored row, so the merged values are what
                // validation and the update below see.
                DalnoroReflectionHelper.OverWriteValuesWithExceptionList(selectedRowToUpdate, currentRow, allowedFieldsToOperateChange);
            }

            // Every row is validated before the transaction opens, so one invalid row throws
            // before anything is written.
            foreach (var row in allDefaultEntitiesFromDb)
            {
                ValidateEntityForEditOperation(row);
                ValidateEntityForRemoveOperation(row);
            }

            var logChangeDataRepository = SharedRepoFactory.GetLogChangeDataRepository();

            // Each update and its log insert share one scope; if any call throws, Complete is
            // never reached and disposing the scope rolls the writes back.
            using (var transctionOfComponentOperations = new TransactionScope())
            {
                foreach (var row in allDefaultEntitiesFromDb)
                {
                    var hospitalProductivity = row;
                    _hospitalProductivityRepository.UpdateHospitalProductivity(hospitalProductivity);
                    // Logs the merged row as an Update, using the current call parameters.
                    logChangeDataRepository.InsertNewLog(hospitalProductivity, ChangeTypesForLog.Update, Parameter);
                }

                transctionOfComponentOperations.Complete();
            }

            return allDefaultEntitiesFromDb;
        }

        /// <summary>
        /// Hands the paging and filter data straight to the repository; the count method below
        /// takes the same input shape so callers can page results.
        /// </summary>
        public List<NewHospitalProductivity> SearchInHospitalProductivities(PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration> searchInfo)
        {
            return _hospitalProductivityRepository.SearchInHospitalProductivities(searchInfo);
        }

        public int SearchHospitalProductivityCount(PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration> searchInfo)
        {
            return _hospitalProductivityRepository.SearchHospitalProductivityCount(searchInfo);
        }

        public List<NewYearlyHospitalProductivity> CaculateYearHospitalProductvity(int yearPersian, int branchCode)
        {
            var calendarComponent = new NewCalendarComponent(DalnoroRepoFactory, SharedRepoFactory, Parameter);
            var branchComponent = new NewBranchComponent(DalnoroRepoFactory, SharedRepoFactory, Parameter);
            // The current branch id is only checked for null; the branch the calculation actually
            // uses is the branchCode argument.
            var branchId = Parameter.CurrentBranchId;

            if (branchId == null)
            {
                throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.NewYearlyHospitalTargetExceptions.BranchNotFound);
            }
            // Only future years pass: if the current Persian year is N, then N throws and N+1 is
            // accepted.
            if (yearPersian <= PersianDateTime.Now.Year)
            {
                throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.NewYearlyHospitalTargetExceptions.YearOfLogIsNotAllowed,
          string.Format(NewYearlyHospitalTargetComponentResourceForMessage.YearOfLogIsNotAllowed(), yearPersian));
            }
            // The code must match a branch in the cached branch list.
            if (branchComponent.FindCachedBranches(c => c.BranchCode == branchCode).FirstOrDefault() == null)
            {
                throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.NewYearlyHospitalTargetExceptions.BranchNotFound,
          string.Format(NewYearlyHospitalTargetComponentResourceForMessage.BranchNotFound(),
          branchCode));
            }
            // Though named as ids, this list holds the branch code, which the calendar builder
            // receives together with the range from month 1 to month 12 of the year.
            var branchIds = new List<int>();
            branchIds.Add(branchCode);

            var monthlyCalandars = calendarComponent.BuildStandardFormatsByDateRange(branchIds, yearPersian, 1, yearPersian, 12);

            // A new paging object with no filter set, so the rows read are whatever the repository
            // returns for default paging.
            var selectableBranch = SearchInHospitalProductivities(new PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration>());

            return CaculateHospitalProdutivityResult(yearPersian, branchCode, monthlyCalandars, selectableBranch);
        }

        public List<NewYearlyHospitalProductivity> CaculateYearHospitalProductvityForCurrentUser(int yearPersian)
        {
            var allEntities = new List<ServiceShared.Dto.Dalnoro.NewYearlyHospitalProductivity>();
            var currentUserId = Parameter.CurrentUserId;

            // A missing current user is reported with the BranchNotFound code.
            if (currentUserId == null)
            {
                throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.NewYearlyHospitalTargetExceptions.BranchNotFound);
            }
            if (yearPersian <= PersianDateTime.Now.Year)
            {
                throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.NewYearlyHospitalTargetExceptions.YearOfLogIsNotAllowed,
          string.Format(NewYearlyHospitalTargetComponentResourceForMessage.YearOfLogIsNotAllowed(), yearPersian));
            }

            var calendarComponent = new NewCalendarComponent(DalnoroRepoFactory, SharedRepoFactory, Parameter);
            var branchComponent = new NewBranchComponent(DalnoroRepoFactory, SharedRepoFactory, Parameter);

            var selectableBranch = SearchInHospitalProductivities(new PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration>());

            // Keeps cached branches marked SetAsDefault whose CompanyOrSelf flag equals the result
            // of comparing the constant with 1, and takes their codes.
            var branchCodes = branchComponent.FindCachedBranches(c => (c.SetAsDefault) &&
                (c.CompanyOrSelf == (Constants.ConstDefinition.BranchStateCompanyOrSelf == 1))).Select(branch => branch.BranchCode).ToList();

            // One calendar build covers every selected branch; the loop below splits it by
            // BranchCode so each branch counts only its own days.
            var monthlyCalandars = calendarComponent.BuildStandardFormatsByDateRange(
                branchCodes,
                yearPersian, 1, yearPersian, 12);

            // With no matching branches the result is empty; otherwise it holds one block of rows
            // per branch, in branch order.
            foreach (var branchCode in branchCodes)
            {
                var branchCalandars = monthlyCalandars.Where(calendar => calendar.BranchCode == branchCode).ToList();
                allEntities.AddRange(CaculateHospitalProdutivityResult(yearPersian, branchCode, branchCalandars, selectableBranch));
            }

            return allEntities;
        }

        #region private_methods

        /// <summary>
        /// درجه بندی های بیمارستانی با شماره ردیف های داده شده را به دست می آورد
        /// </summary>
        /// <param name="hospitalProductivityIds">
        /// شماره ردیف های درجه بندی های بیمارستانی
        /// </param>
        internal List<NewHospitalProductivity> SearchByBranchCodes(List<int> hospitalProductivityIds)
        {
            var repository = _hospitalProductivityRepository;

            // Only the id list is set on the filter.
            var filterParameters = new PagingData<HospitalProductivityFilter, HospitalProductivitySortEnumeration>();
            filterParameters.Filter = new HospitalProductivityFilter();
            filterParameters.Filter.HospitalProductivityIds = hospitalProductivityIds;

            var searchResult = repository.SearchInHospitalProductivities(filterParameters);
            return searchResult;
        }


        /// <summary>
        /// Static and repository-free: the output depends only on its arguments.
        /// </summary>
        static List<NewYearlyHospitalProductivity> CaculateHospitalProdutivityResult(int yearPersian, int branchCode, List<NewCalendarStandardFormat> monthlyCalandars, IEnumerable<NewHospitalProductivity> allHospitalProductivities)
        {
            var allYearlyHospitalProdutivities = new List<NewYearlyHospitalProductivity>();

            // Makes one yearly row per productivity row, copying grade and productivity, taking
            // GTime from DefaultGTime, and stamping the given branch and year.
            foreach (var yearlyProdutiveRow in allHospitalProductivities)
            {
                var caculateRow = new NewYearlyHospitalProductivity();
                caculateRow.BranchCode = branchCode;
                caculateRow.HospitalProductivityId = yearlyProdutiveRow.HospitalProductivityId;
                caculateRow.Grade = yearlyProdutiveRow.Grade;
                caculateRow.Productivity = yearlyProdutiveRow.Productivity;
                caculateRow.GTime = yearlyProdutiveRow.DefaultGTime;
                caculateRow.Year = yearPersian;

                allYearlyHospitalProdutivities.Add(caculateRow);
            }

            // For each month 1 to 12, the normal-day count is worked out once and added to every
            // row, so each row's NormalDays gains twelve entries in month order; e.g. if month 3
            // has 30 entries and 25 are marked normal, every row gets Month 3 with CntNormalDay
            // 25.
            for (var j = 1; j <= 12; j++)
            {
                // Entries are matched only by month number, so monthlyCalandars must hold one
                // branch and one year; both callers pass a single-branch list.
                var allNormalDays = monthlyCalandars.Count(r => r.Date.Month == j && r.IsNormal == true);
                foreach (var yippRow in allYearlyHospitalProdutivities)
                {
                    var yiappRow = new NewMonthNormalDay();
                    yiappRow.Month = j;
                    yiappRow.CntNormalDay = allNormalDays;
                    yippRow.NormalDays.Add(yiappRow);

                }
            }

            return allYearlyHospitalProdutivities;

        }


        static void ValidateEntityForEditOperation(NewHospitalProductivity entityToValidate)
        {
            // Runs on merged stored rows; a null row is reported with the same code as an empty
            // input list.
            if (entityToValidate == null) { throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.UserParameterException.MinimumOneEntityRequired); }

            if (String.IsNullOrEmpty(entityToValidate.Grade)) { throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.HospitalProductivityExceptions.GradeIsRequired); }
            // Productivity must fall between 3 and 50 and DefaultGTime between 1 and 1440, with
            // bound handling left to IsBetewwn; e.g. a productivity of 2 throws
            // ProductivityIsNotInAllowedRange.
            if (!entityToValidate.Productivity.IsBetewwn(3, 50)) { throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.HospitalProductivityExceptions.ProductivityIsNotInAllowedRange); }
            if (!entityToValidate.DefaultGTime.IsBetewwn(1, 1440)) { throw new DalnoroKhedmatException(DalnoroClientExceptionDefinitions.HospitalProductivityExceptions.GTimeIsNotInAllowedRange); }
        }
        static void ValidateEntityForRemoveOperation(NewHospitalProductivity entityToValidate)
        {
        }

        #endregion
    }
}
