/*
 * Saves, deletes and searches monthly handwork records, one per employee per Persian year and
 * month, and lists active employees who have no record for a given month. Every save starts in
 * SaveHandwork, which checks that the employee is visible and then runs UpsertHandwork.
 * UpsertHandwork looks up the existing record for that employee and month and then either inserts
 * the entity after filling, standardizing and validating it, or refreshes the existing record.
 * After either branch it queues an auto-calculation request for the month's first day. Public
 * searches go through CraeteMandatorySearchFilterInstance, which narrows every filter to the
 * employees the current user may see. The internal SearchHandworks passes its filter through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Components;
using ServiceShared;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.CustomRoutine;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.ServiceShared;
using System.Transactions;
using ServiceShared.ServiceLayerShared;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	/// <summary>
	/// Component built per call, sharing its repository factories and call parameters with the
	/// employee components it creates on demand.
	/// </summary>
	public class NewHandworkComponent : NewBaseComponent
	{
		/// <summary>
		/// Taken from the repository factory once in the constructor and used for every search,
		/// save and delete here.
		/// </summary>
		private readonly IHandworkRepository _handworkRepository;

		public NewHandworkComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, 
			ISharedRepositoryFactory sharedRepositoryFactory, 
			SharedParameters currentCallSharedParameter
			) : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
		{
			this._handworkRepository = dalnoroRepositoryFactory.HandworkRepository;
		}

		/// <summary>
		/// Rejects the save unless the employee lookup returns the entity's employee, then returns
		/// whatever UpsertHandwork returns.
		/// </summary>
		public NewHandwork SaveHandwork(NewHandwork entity)
		{
			NewDalnoroEmployeeComponent newDalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory, 
				this.SharedRepoFactory, this.SharedParameter);
			// A one-element list, because the employee summary lookup takes a collection of user
			// ids.
			List<long> relatedEmployeeUserIds = new List<long>();
			relatedEmployeeUserIds.Add(entity.EmployeeUserId);
			var employeesWithCurrentOrganization = newDalnoroEmployeeComponent.SpecificGetSummaryList(relatedEmployeeUserIds,
				EnvironmentContants.IsMultiOrganization);
			// An empty summary list means the employee is unknown or not reachable under the
			// current organization setting.
			if (employeesWithCurrentOrganization.FirstOrDefault() == null)
				throw new InputParameterValidationException(OperationResultStatus.InvalidEmployeeId);


			NewHandwork savedEntity = this.UpsertHandwork(entity, EnvironmentContants.IsMultiOrganization);
			return savedEntity;
		}

		/// <summary>
		/// Loads the record through the current-user search first, so the logged row is the stored
		/// one and the same user scoping applies.
		/// </summary>
		public void DeleteHandwork(int id)
		{
			PagingData<HandworkFilter, HandworkSortEnumeration> classicSearchInfo = new PagingData<HandworkFilter, HandworkSortEnumeration>()
			{
				Filter = new HandworkFilter() { Id = new List<int>() { id } }
			};
			// The filter holds only this id, so at most one record is expected; FirstOrDefault
			// yields null when none is visible.
			NewHandwork handworkForLog = this.SearchCurrentUserHandworks(classicSearchInfo).FirstOrDefault();

			// The log insert and the delete share one transaction scope. Leaving the block without
			// Complete rolls back the enlisted work, so a logged delete is not kept without the
			// delete.
			using (TransactionScope transactionScope = new TransactionScope())
			{
				//#### این قابلیت و لاگ مربوط به آن حتما باید در فناوری بعد از ذخیره نهایی باشد و نباید درون متد ذخیره موقت جدید مورد استفاده قرار بگیرد
				this.SharedRepoFactory.GetNewLogCreatorInstance().InsertNewLog<NewHandwork>(handworkForLog, ChangeTypesForLog.Delete, this.SharedParameter);

				// Deletes the instance that was read above, not a newly built entity carrying only
				// the id.
				this._handworkRepository.Delete(handworkForLog);
				transactionScope.Complete();
			}
		}

		/// <summary>
		/// The search info passed in is changed in place: its Filter is replaced or narrowed to the
		/// authorized employees before the query runs.
		/// </summary>
		public List<NewHandwork> SearchCurrentUserHandworks(PagingData<HandworkFilter, HandworkSortEnumeration> searchInfo)
		{
			return this._handworkRepository.SearchHandworks(this.CraeteMandatorySearchFilterInstance(searchInfo));
		}

		/// <summary>
		/// Returns the distinct employees who appear in the user-scoped handwork search, for
		/// example records for users 5, 5 and 9 give summaries for 5 and 9.
		/// </summary>
		public List<NewDalnoroEmployeeSummary> PublicSearchForCurrentUserHandwWorkEmployees(PagingData<HandworkFilter, HandworkSortEnumeration> searchInfo)
		{
			List<NewHandwork> foundHandworks = this.SearchCurrentUserHandworks(searchInfo);

			// Distinct keeps an employee with several monthly records from being sent to the
			// summary lookup more than once.
			List<long> foundHandworkEmployeeUserIds = foundHandworks.Select(hw => hw.EmployeeUserId).Distinct().ToList();

			NewDalnoroEmployeeComponent newDalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory,
				this.SharedRepoFactory, this.SharedParameter);

			return newDalnoroEmployeeComponent.SpecificGetSummaryList(foundHandworkEmployeeUserIds, EnvironmentContants.IsMultiOrganization);
		}

		/// <summary>
		/// Returns active employees who have no handwork record for the given month, found by
		/// listing those who do and excluding them.
		/// </summary>
		public List<NewDalnoroEmployeeSummary> GetEmployeesWithNoRecord(int persianYear, int persianMonth)
		{
			//پیدا کردن همه محل های کاری که برای سال و ماه مورد نظر تعیین تکلیف شده اند
			PagingData<HandworkFilter, HandworkSortEnumeration> classicSearchInfo = new PagingData<HandworkFilter, HandworkSortEnumeration>()
			{
				Filter = new HandworkFilter()
				{
					FromPersianYearMonth = ProjectConvertor.ConvertPersianYearAndMonthToIntegerNumber(persianYear, persianMonth),
					ToPersianYearMonth = ProjectConvertor.ConvertPersianYearAndMonthToIntegerNumber(persianYear, persianMonth)
				}
			};

			// Uses the unscoped SearchHandworks, so records of employees outside the current
			// user's reach still count as having a record.
			List<NewHandwork> foundTimeScalableEntities = this.SearchHandworks(classicSearchInfo);
			// Duplicates do no harm here, because the list is only used as an exclusion set.
			List<long> foundTimeScalableEmployeeIds = foundTimeScalableEntities.Select(hw => hw.EmployeeUserId).ToList();

			NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory,
				this.SharedRepoFactory, this.SharedParameter);
			PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> employeeClassicSearchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>()
			{
				Filter = new NewEmployeeFilter()
				{
					ExcludedUserId = foundTimeScalableEmployeeIds,
					IsActive = new List<Int16>() { (int)TrueFalseEnumeration.True }
				}
			};

			// Active employees whose user id is not among those found above.
			return employeeComponent.SearchMainList(employeeClassicSearchInfo);
		}




		#region Private

		/// <summary>
		/// The From and To values are built from the same year and month, so the lookup covers one
		/// month for one employee. With no match the entity is inserted. With a match the existing
		/// record is refreshed and saved only when isMultiOrganization is true; otherwise nothing
		/// is written. In every case the auto-calculation request is queued and the passed entity
		/// is returned.
		/// </summary>
		internal NewHandwork UpsertHandwork(NewHandwork entity, bool isMultiOrganization)
		{
			PagingData<HandworkFilter, HandworkSortEnumeration> classicSearchInfo = new PagingData<HandworkFilter, HandworkSortEnumeration>()
			{
				Filter = new HandworkFilter()
				{
					RelatedEmployeeUserId = new List<long>() { entity.EmployeeUserId },
					FromPersianYearMonth = ProjectConvertor.ConvertPersianYearAndMonthToIntegerNumber(entity.PersianYear, entity.PersianMonth),
					ToPersianYearMonth = ProjectConvertor.ConvertPersianYearAndMonthToIntegerNumber(entity.PersianYear, entity.PersianMonth)
				}
			};
			// Uses the unscoped search, so a record is found even if the current user's employee
			// list would hide it.
			NewHandwork existedEntity = this.SearchHandworks(classicSearchInfo).FirstOrDefault();
			if (existedEntity == null)
			{
				// FillCommonFields runs first because validation relies on the stamped fields such
				// as MonthDaysCount and RemainingWorkingHours.
				this.FillCommonFields(entity);
				this.DataStandardization(entity);
				this.FeatureSpecificDataValidation(entity);
				this.BusinessRulesValidationCheck(entity);
				this._handworkRepository.Save(entity);
				//#### این قابلیت و لاگ مربوط به آن حتما باید در فناوری بعد از ذخیره نهایی باشد و نباید درون متد ذخیره موقت جدید مورد استفاده قرار بگیرد
				this.DalnoroRepoFactory.GetNewLogCreatorInstance().InsertNewLog<NewHandwork>(entity, ChangeTypesForLog.Insert, this.SharedParameter);
			}
			else if (isMultiOrganization)
			{
				// This branch recomputes the common fields on the stored record and saves it.
				// Values in the incoming entity are not copied onto it here.
				this.FillCommonFields(existedEntity);
				UpdateDataStandardization(existedEntity);
				this.FeatureSpecificDataValidation(existedEntity);
				UpdateBusinessRulesValidationCheck(existedEntity);
				this._handworkRepository.Save(existedEntity);
				//#### این قابلیت و لاگ مربوط به آن حتما باید در فناوری بعد از ذخیره نهایی باشد و نباید درون متد ذخیره موقت جدید مورد استفاده قرار بگیرد
				this.DalnoroRepoFactory.GetNewLogCreatorInstance().InsertNewLog<NewHandwork>(existedEntity, ChangeTypesForLog.Update, this.SharedParameter);
			}

			// Uses day 1 of the entity's Persian month, so the recalculation date is the start of
			// that month converted to a Gregorian DateTime.
			PersianDateTime entityPersianDate = new PersianDateTime(entity.PersianYear, entity.PersianMonth, 1);
			NewLiveMadule.Instance.PutNewAutoCalcRequeste(new AutoCalcEventData()
			{
				EmployeeUserId = entity.EmployeeUserId,
				CalculationDate = entityPersianDate.ToDateTime()
			});
			// The input entity is returned even when the update branch saved the existing record
			// instead.
			return entity;
		}

		/// <summary>
		/// No user scoping is applied here, unlike SearchCurrentUserHandworks.
		/// </summary>
		internal List<NewHandwork> SearchHandworks(PagingData<HandworkFilter, HandworkSortEnumeration> classicSearchInfo)
		{
			//نیازی نیست در اینجا بررسی کنیم چه تعدادی را بر چه مأخذی پیدا کرده ایم
			return this._handworkRepository.SearchHandworks(classicSearchInfo);
		}

		/// <summary>
		/// With non-null search info, its Filter is narrowed and the same object is returned. With
		/// null, a new paging object is created holding a filter scoped to all authorized
		/// employees.
		/// </summary>
		private PagingData<HandworkFilter, HandworkSortEnumeration> CraeteMandatorySearchFilterInstance(PagingData<HandworkFilter, HandworkSortEnumeration> classicSearchInfo)
		{
			if (classicSearchInfo != null)
			{
				classicSearchInfo.Filter = this.CraeteMandatorySearchFilterInstance(classicSearchInfo.Filter);
				return classicSearchInfo;
			}
			PagingData<HandworkFilter, HandworkSortEnumeration> newClassicSearchInfo = new PagingData<HandworkFilter, HandworkSortEnumeration>();
			// The cast to HandworkFilter picks the filter overload; without it a null argument
			// would be ambiguous between the two overloads.
			newClassicSearchInfo.Filter = this.CraeteMandatorySearchFilterInstance((HandworkFilter)null);
			return newClassicSearchInfo;
		}

		/// <summary>
		/// Restricts RelatedEmployeeUserId to the user ids in the current user's employee cache and
		/// creates a filter when none is given.
		/// </summary>
		private HandworkFilter CraeteMandatorySearchFilterInstance(HandworkFilter maybeNullFilter)
		{
			HandworkFilter filter;
			if (maybeNullFilter == null)
				filter = new HandworkFilter();
			else
				filter = maybeNullFilter;

			NewDalnoroEmployeeComponent newDalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory,
				this.SharedRepoFactory, this.SharedParameter);
			// The predicate accepts every cached row, so all employees available to the current
			// user are authorized.
			List<long> authorizedRelatedUserId = newDalnoroEmployeeComponent.ListCurrentUserEmployeeCaches(row => true)
				.Select(cachedEmployee => cachedEmployee.UserId).ToList();

			// A requested list is intersected, for example requested {5,7} with authorized {5,9}
			// gives {5}. A null or empty request is replaced by the whole authorized list.
			filter.RelatedEmployeeUserId = CollectionHelper.IsCollectionNotNullOrEmpty(filter.RelatedEmployeeUserId) ?
				filter.RelatedEmployeeUserId.Intersect(authorizedRelatedUserId).ToList() : authorizedRelatedUserId;
			return filter;
		}




		#region SaveHandwork

		/// <summary>
		/// Stamps organization, application and creation time from the call context and derives
		/// MonthDaysCount and RemainingWorkingHours. CurrentOrganizationId and ApplicationType must
		/// be set, since reading .Value on a null Nullable throws InvalidOperationException.
		/// </summary>
		private void FillCommonFields(NewHandwork entity)
		{
			Guid? currentOrganizationId = this.SharedParameter.CurrentOrganizationId;
			entity.OrganizationId = currentOrganizationId.Value;
			ApplicationEnum? currentApplication = this.SharedParameter.ApplicationType;
			entity.ApplicationId = (int)currentApplication.Value;
			entity.CreatingTime = DateTime.Now;
			entity.MonthDaysCount = ProjectConvertor.GetPersianMonthDaysCount(entity.PersianYear, entity.PersianMonth);

			// Starts from the standard hours for the month's working days and subtracts each kind
			// of hours already worked. For example, 22 days at an 8-hour standard gives 176; 20
			// attend days of 8 hours removes 160 and 10 extra hours removes 10, leaving 6.
			int remainingWorkingHours = entity.MonthWorkingDaysNumber * EnvironmentContants.StandardDailyWorkingHours;
			remainingWorkingHours -= entity.AttendWorkingHours * entity.AttendWorkingDays;
			remainingWorkingHours -= entity.FeatureHandworkWorkingHours * entity.FeatureHandworkWorkingDays;
			remainingWorkingHours -= entity.PreparationWorkingHours * entity.PreparationWorkingDays;
			remainingWorkingHours -= entity.HolidayExtraWorkingHours;
			remainingWorkingHours -= entity.ExtraWorkingHours;
			// When the subtractions exceed the standard total, the result is clamped to zero
			// instead of being stored as negative hours.
			if (remainingWorkingHours < 0)
				remainingWorkingHours = 0;
			entity.RemainingWorkingHours = remainingWorkingHours;
		}

		/// <summary>
		/// Applied only on insert; the update path calls the empty UpdateDataStandardization
		/// instead.
		/// </summary>
		private void DataStandardization(NewHandwork entity)
		{
			DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<NewHandwork>(entity, null);
		}

		/// <summary>
		/// Empty, so the update path performs no date standardization.
		/// </summary>
		private static void UpdateDataStandardization(NewHandwork entity)
		{
		}

		/// <summary>
		/// Most range checks throw at the first failure. The year checks are only collected into
		/// statuses and thrown together at the end, so they surface only when every range check has
		/// passed.
		/// </summary>
		private void FeatureSpecificDataValidation(NewHandwork entity)
		{
			StringBuilder validationErrors = new StringBuilder();
			List<OperationResultStatus> statuses = new List<OperationResultStatus>();

			if (entity == null)
				throw new InputParameterValidationException(OperationResultStatus.ObjectCanNotBeNull);

			int entityPersianYear = entity.PersianYear;
			PersianDateTime persianDateTimeNow = PersianDateTime.Now;
			// Compares the record's Persian year with the current Persian year taken from the
			// local clock.
			if (entityPersianYear <= persianDateTimeNow.Year)
				statuses.Add(OperationResultStatus.FeatureHandworkCantNotHaveFuture);

			// The null-date sentinel is exempt from the calendar range check, so an unset start
			// year is accepted.
			int entityStartPersianYear = (int)entity.StartPersianYear;
			if ((entityStartPersianYear < PersianCalendarConstants.PersianCalendarMinYear) ||
				(entityStartPersianYear > PersianCalendarConstants.PersianCalendarMaxYear))
			{
				if (entityStartPersianYear != PersianCalendarConstants.PersianCalendarNullDateValue)
					statuses.Add(OperationResultStatus.PersianYearMustBeBetweenMinvalueAndMaxValueInCalendar);
			}

			// Day-count fields are checked against the actual length of this Persian month rather
			// than a fixed maximum.
			int monthDaysCount = ProjectConvertor.GetPersianMonthDaysCount(entity.PersianYear, entity.PersianMonth);

			//
			if (!DataValueCompareCheck.IsBetween(entity.AttendWorkingDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.AttendWorkingDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.PreparationWorkingDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.PreparationWorkingDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.FeatureHandworkWorkingDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.FeatureHandworkWorkingDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.PaidLeaveDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.PaidLeaveDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.SickLeaveDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.SickLeaveDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.UnpaidLeaveDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.UnpaidLeaveDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.MissionDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.MissionDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.AbsenceDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.AbsenceDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.HolidayWorkingDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.HolidayWorkingDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.ShiftWorkingDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.ShiftWorkingDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.BenefitsIntegratedWorkingDays, CommonEnvironmentValue.MinBenefitsIntegratedWorkingDays, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.BenefitsIntegratedWorkingDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.InsuranceDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.InsuranceDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.ExtraDailyMealsNumberForManagers,
				CommonEnvironmentValue.MinExtraDailyMealsNumberForManagers, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.ExtraDailyMealsNumberForManagersInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.TransportDays, CommonEnvironmentValue.MinDaysNumber, monthDaysCount))
				throw new InputParameterValidationException(OperationResultStatus.TransportDaysInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.PersianMonth,
				PersianCalendarConstants.PersianCalendarMinMonth, PersianCalendarConstants.PersianCalendarMaxMonth))
				throw new InputParameterValidationException(OperationResultStatus.PersianMonthInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.ExcpectedMonthlyBasicSalary,
				CommonEnvironmentValue.MinExcpectedMonthlyBasicSalary, CommonEnvironmentValue.MaxExcpectedMonthlyBasicSalary))
				throw new InputParameterValidationException(OperationResultStatus.ExcpectedMonthlyBasicSalaryInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.ExcpectedMonthlyBasicSalary,
				CommonEnvironmentValue.MinLegalMonthlyBasicSalary, CommonEnvironmentValue.MaxLegalMonthlyBasicSalary))
				throw new InputParameterValidationException(OperationResultStatus.ExcpectedMonthlyBasicSalaryOutOfLegalRange);
			//
			if (!DataValueCompareCheck.IsBetween(entity.ExcpectedMonthlyCost,
				CommonEnvironmentValue.MinExcpectedMonthlyCost, CommonEnvironmentValue.MaxExcpectedMonthlyCost))
				throw new InputParameterValidationException(OperationResultStatus.ExcpectedMonthlyCostInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.CalculatedMonthlyCost,
				CommonEnvironmentValue.MinCalculatedMonthlyCost, CommonEnvironmentValue.MaxCalculatedMonthlyCost))
				throw new InputParameterValidationException(OperationResultStatus.CalculatedMonthlyCostInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.FeatureHandworkCostConformityCoefficient,
				CommonEnvironmentValue.MinFeatureHandworkCostConformityCoefficient, CommonEnvironmentValue.MaxFeatureHandworkCostConformityCoefficient))
				throw new InputParameterValidationException(OperationResultStatus.FeatureHandworkCostConformityCoefficienttInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.PreparationHandworkCostConformityCoefficient,
				CommonEnvironmentValue.MinPreparationHandworkCostConformityCoefficient,
				CommonEnvironmentValue.MaxPreparationHandworkCostConformityCoefficient))
				throw new InputParameterValidationException(OperationResultStatus.PreparationHandworkCostConformityCoefficientInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.OvertimeHours,
				CommonEnvironmentValue.MinOvertimeHours, CommonEnvironmentValue.MaxOvertimeHours))
				throw new InputParameterValidationException(OperationResultStatus.OvertimeHoursInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.NightWorkHours,
				CommonEnvironmentValue.MinNightWorkHours, CommonEnvironmentValue.MaxNightWorkHours))
				throw new InputParameterValidationException(OperationResultStatus.NightWorkHoursInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.HolidayWorkHours,
				CommonEnvironmentValue.MinHolidayWorkHours, CommonEnvironmentValue.MaxHolidayWorkHours))
				throw new InputParameterValidationException(OperationResultStatus.HolidayWorkHoursInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.ShiftWorkHours,
				CommonEnvironmentValue.MinShiftWorkHours, CommonEnvironmentValue.MaxShiftWorkHours))
				throw new InputParameterValidationException(OperationResultStatus.ShiftWorkHoursInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.DelayHours,
				CommonEnvironmentValue.MinDelayHours, CommonEnvironmentValue.MaxDelayHours))
				throw new InputParameterValidationException(OperationResultStatus.DelayHoursInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.EarlyLeaveHours,
				CommonEnvironmentValue.MinEarlyLeaveHours, CommonEnvironmentValue.MaxEarlyLeaveHours))
				throw new InputParameterValidationException(OperationResultStatus.EarlyLeaveHoursInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.OrganizationForeignEmployeesNumber,
				CommonEnvironmentValue.MinOrganizationForeignEmployeesNumber, CommonEnvironmentValue.MaxOrganizationForeignEmployeesNumber))
				throw new InputParameterValidationException(OperationResultStatus.OrganizationForeignEmployeesNumberInvalidValue);
			//
			if (!DataValueCompareCheck.IsBetween(entity.FamilyMembersNumber,
				CommonEnvironmentValue.MinFamilyMembersNumber, CommonEnvironmentValue.MaxFamilyMembersNumber))
				throw new InputParameterValidationException(OperationResultStatus.FamilyMembersNumberInvalidValue);
			//
			if (entity.AttendWorkingDays + entity.PreparationWorkingDays + entity.FeatureHandworkWorkingDays +
				entity.PaidLeaveDays + entity.SickLeaveDays + entity.UnpaidLeaveDays + entity.MissionDays +
				entity.AbsenceDays + entity.HolidayWorkingDays + entity.ShiftWorkingDays > monthDaysCount)
				throw new InputParameterValidationException(OperationResultStatus.SumOfDaysMoreThanMonthDays);
			//
			if (!DataValueCompareCheck.IsBetween((decimal)(entity.ExtraWorkingHours + entity.HolidayExtraWorkingHours + entity.NightExtraWorkingHours),
				CommonEnvironmentValue.MinAllExtraWorkingHours, CommonEnvironmentValue.MaxAllExtraWorkingHours))
				throw new InputParameterValidationException(OperationResultStatus.AllExtraWorkingHoursInvalidValue);

			// Adds the employee's name through the shared message format, so the caller can tell
			// which employee failed.
			if (statuses.Count > 0)
			{
				validationErrors.Append(string.Format(Messages.HandworkEmployeeMessageFormat, entity.EmployeeFullName));
				throw new InputParameterValidationException(statuses.ToArray(), validationErrors.ToString());
			}
		}

		/// <summary>
		/// Rejects the entity when a record already exists for the same employee and month, using
		/// the same one-month filter as UpsertHandwork.
		/// </summary>
		private void BusinessRulesValidationCheck(NewHandwork entity)
		{
			PagingData<HandworkFilter, HandworkSortEnumeration> classicSearchInfo = new PagingData<HandworkFilter, HandworkSortEnumeration>()
			{
				Filter = new HandworkFilter()
				{
					RelatedEmployeeUserId = new List<long>() { entity.EmployeeUserId },
					FromPersianYearMonth = ProjectConvertor.ConvertPersianYearAndMonthToIntegerNumber(entity.PersianYear, entity.PersianMonth),
					ToPersianYearMonth = ProjectConvertor.ConvertPersianYearAndMonthToIntegerNumber(entity.PersianYear, entity.PersianMonth)
				}
			};
			// Any match counts as a duplicate, no matter which organization or application stored
			// it, because this search applies no user scoping.
			if (this.SearchHandworks(classicSearchInfo).FirstOrDefault() != null)
			{
				throw new InputParameterValidationException(OperationResultStatus.DuplicateHandwork, 
					string.Format(Messages.HandworkEmployeeMessageFormat, entity.EmployeeFullName));
			}
		}

		/// <summary>
		/// Empty, so the update path runs no business-rule checks such as the duplicate test.
		/// </summary>
		private static void UpdateBusinessRulesValidationCheck(NewHandwork entity)
		{
		}
		#endregion


		#endregion
	}
}
