/*
 * Exposes service operations for MorMam kardex data, attendance and data-file records, and overs.
 * Most methods open their own DalnoroEntities context and build a component on it with shared
 * parameters from CreateSharedParameters. They then map incoming DTOs to entities with AutoMapper,
 * convert DateTime arguments to PersianDateTime, call the component and map the result back to
 * DTOs. The using blocks dispose the component and then the context before each call returns.
 * DataFileFindNeareastDataFile instead reuses another service operation and picks one record from
 * its result.
 */
#pragma warning disable 1591

namespace Dalnoro.Service
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.ServiceModel;
	using Dalnoro.Business.Dalnoro.EntityComponents;
	using Dalnoro.Common;
	using Dalnoro.SharedConcepts.DtoMobile;
	using MD.PersianDateTime;
	using global::AutoMapper;
	using Dalnoro.Business.Dalnoro.Dto;
	using Dalnoro.Common.Predicate;
	using Dalnoro.Data;
	using Dalnoro.SharedConcepts;
	using Dalnoro.SharedConcepts.Dto;
	using Dalnoro.SharedConcepts.DalnoroDefinitions;
	using Dalnoro.ServiceShared;
	using Dalnoro.SharedConcepts.WorkflowDto;
	using global::ServiceShared.WcfCustomization;

	public partial class WorkFlowService : IWorkFlowService
	{
		#region MorMam

		#region MorMamGetListForDailyMorMamOverlappedWithInterval


		[PersianTextRequired]
		[ApplicationAndUserInformationRequired]
		public List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(
			ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
		{
			// A null predicate is rejected before any database context is created.
			if (predicate == null)
			{
				throw CreateException(OperationResultStatus.StorageEntityHasNotAnyValue);
			}

			SharedParameters sharedParameters = this.CreateSharedParameters();

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (
					MorMamComponent morMamComponent = new MorMamComponent(dalnoroEntities, sharedParameters))
				{
					// Both interval ends are converted to PersianDateTime before the component
					// sees them, and the component's list of Mor_Mam entities is mapped element by
					// element to DTOs.
					return
						Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(
							morMamComponent.GetListForDailyMorMamOverlappedWithInterval(
								predicate.Cast<EmployeeSummaryInformation>(),
								startDate.ToPersianDateTime(), endDate.ToPersianDateTime(), true));
				}
			}
		}

		#endregion

		#region MorMamGetKardex

		[PersianTextRequired]
		[ApplicationAndUserInformationRequired]
		public List<DtoKardex> MorMamGetKardex(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
			DateTime? startDate, DateTime? endDate)
		{
			if (predicate == null)
			{
				throw CreateException(OperationResultStatus.StorageEntityHasNotAnyValue);
			}

			// Each optional bound stays null when the caller omits it and is passed to GetKardex
			// as null rather than as a default date.
			PersianDateTime? pStartDate = null;
			if (startDate != null)
			{
				pStartDate = startDate.Value.ToPersianDateTime();
			}

			PersianDateTime? pEndDate = null;
			if (endDate != null)
			{
				pEndDate = endDate.Value.ToPersianDateTime();
			}

			SharedParameters sharedParameters = this.CreateSharedParameters();

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (
					MorMamComponent morMamComponent = new MorMamComponent(dalnoroEntities, sharedParameters))
				{
					return
						Mapper.Map<List<Kardex>, List<DtoKardex>>(
							morMamComponent.GetKardex(predicate.Cast<EmployeeSummaryInformation>(), pStartDate, pEndDate))
							.ToList();
				}
			}
		}

		#endregion

		#region kardex view

		[ApplicationAndUserInformationRequired]
		public DtoMobileRemainKardexInformation MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int empNo)
		{
			using (var dalnoroEntities = new DalnoroEntities())
			{
				// Both components share one context, but each gets its own SharedParameters from a
				// separate CreateSharedParameters call.
				using (var morMamComponent = new MorMamComponent(dalnoroEntities, this.CreateSharedParameters()))
				{
					using (var employeeComponent = new EmployeeComponent(dalnoroEntities, this.CreateSharedParameters()))
					{
						var remainKardexData = morMamComponent.GetRemainKardexOneDay(persianDateTimeInt, empNo);
						// The employee is looked up with an In filter on a one-element list
						// holding only empNo.
						var employee = employeeComponent.GetEmpNames(new ServicePredicateBuilder<EmployeeSummaryInformation>().And(
							row => row.Emp_No,
							OperatorEnum.In, 
							new List<int>
										 {
											 empNo
										 }));

						// When no employee matches, EmployeeSummaryInformation keeps whatever
						// GetRemainKardexOneDay set.
						if (employee.IsCollectionNotNullOrEmpty())
						{
							remainKardexData.EmployeeSummaryInformation = Mapper.Map<EmployeeSummaryInformation, DtoEmployeeSummaryInformation>(employee.First());
						}

						return remainKardexData;
					}
				}
			}
		}

		#endregion

		#endregion

		#region DataFile

		#region saveForAttendance

		[ApplicationAndUserInformationRequired]
		public List<DtoAttendanceInformation> DataFileSaveAttendance(List<DtoAttendanceInformation> entities)
		{
			// Only null is rejected here, so an empty list is still passed to SaveAttendance.
			if (entities == null)
			{
				throw CreateException(OperationResultStatus.InvalidPassedValueForMethodParameters);
			}

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (DataFileComponent dataFileComponent = new DataFileComponent(dalnoroEntities, this.CreateSharedParameters()))
				{
					return
						Mapper.Map<List<AttendanceInformation>, List<DtoAttendanceInformation>>(
							dataFileComponent.SaveAttendance(Mapper.Map<List<DtoAttendanceInformation>, List<AttendanceInformation>>(entities)));
				}
			}
		}

		#endregion

		#region SaveDataFileRecordsMonitoringSystem

		[ApplicationAndUserInformationRequired]
		public void SaveDataFileRecordsMonitoringSystem(List<DtoDataFile> entities)
		{
			if (entities == null)
			{
				throw CreateException(OperationResultStatus.InvalidPassedValueForMethodParameters);
			}

			// The flag is set on the caller's DTOs before mapping, so every record in this batch
			// is marked as coming from the monitoring system.
			foreach (DtoDataFile dtoDataFile in entities)
			{
				dtoDataFile.FromMonitoringSystem = true;
			}

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (DataFileComponent dataFileComponent = new DataFileComponent(dalnoroEntities, this.CreateSharedParameters()))
				{
					// The SaveDataFileResult is not used, so the caller gets no per-record outcome
					// from this operation.
					SaveDataFileResult saveDataFileResult = dataFileComponent.Save(Mapper.Map<List<DtoDataFile>, List<DataFile>>(entities));
				}
			}
		}

		#endregion

		#region EmployeeNumbersOnlyHasContractInIntervalGetList


		[PersianTextRequired]
		[ApplicationAndUserInformationRequired]
		public List<DtoDataFile> DataFileGetListForEmployeeNumbersInInterval(List<int> employeeNumbers,
			DateTime startDate, DateTime endDate)
		{
			// employeeNumbers is passed to the component without a null check here.
			SharedParameters sharedParameters = this.CreateSharedParameters();

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (
					DataFileComponent dataFileComponent = new DataFileComponent(dalnoroEntities, sharedParameters))
				{

					return
						Mapper.Map<List<DataFile>, List<DtoDataFile>>(
							dataFileComponent.GetListForEmployeeNumbersInInterval(employeeNumbers, startDate.ToPersianDateTime(),
								endDate.ToPersianDateTime()));
				}
			}
		}

		#endregion

		#region DataFileFindNeareastDataFile

		[ApplicationAndUserInformationRequired]
		public DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, DateTime date, int tolerance)
		{
			// The search window extends tolerance seconds on each side of date; for example,
			// 10:00:00 with tolerance 300 gives 09:55:00 to 10:05:00.
			var sameDate = date;
			var nMinToleranceBySecond = tolerance;

			var start = sameDate.ToPersianDateTime().AddSeconds(-nMinToleranceBySecond);
			var end = sameDate.ToPersianDateTime().AddSeconds(nMinToleranceBySecond);

			var predicate =
				new Criteria<DtoWorkflowEmployeeSummaryInformation>().And(row => row.Emp_No, OperatorEnum.Equal,
					employeeNumber);

			// The employee filter is an Equal match on Emp_No, and the window bounds go back to
			// DateTime for the call.
			var res = this.DtoWorkflowEmployeeSummaryInformationGetListForWorkflow(new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>(predicate), start.ToDateTime(),
				end.ToDateTime());

			if (!res.IsCollectionNullOrEmpty())
			{
				// The record with the smallest absolute time difference from date wins; with
				// 09:58:00 (120 s) and 10:03:00 (180 s), the 09:58:00 record is returned. OrderBy
				// is stable, so on a tie the record earlier in the list is kept.
				return
					res.OrderBy(row => Math.Abs(date.ToPersianDateTime().Subtract(row.Date_Time.ToPersianDateTime()).TotalSeconds))
						.First();
			}

			// Null means no record for the employee falls inside the window.
			return null;
		}

		#endregion
		#endregion

		#region Overs

		#region SaveBulk

		[ApplicationAndUserInformationRequired]
		public List<DtoOverSaveResult> OversSaveBulk(List<DtoOver> overDataForSave)
		{
			using (var dalnoroEntities = new DalnoroEntities())
			{
				using (var overs = new OversComponent(dalnoroEntities, this.CreateSharedParameters()))
				{

					// Each DtoOver is mapped to a Data.Over entity, and SaveBulk returns one
					// OverSaveResult list that is mapped back to DTOs.
					return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(
						overs.SaveBulk(Mapper.Map<List<DtoOver>, List<Dalnoro.Data.Over>>(overDataForSave)));
				}
			}
		}

		#endregion

		#region SaveBulkWithPredicate

		[ApplicationAndUserInformationRequired, PersianTextRequired]
		public List<DtoOverSaveResult> OversSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int? overTime, int? prevTime, int? bainTime, int? afterTime)
		{
			// The predicate is checked first, before any context is created.
			predicate.CheckForNull();

			using (var dalnoroEntities = new DalnoroEntities())
			{
				using (var overs = new OversComponent(dalnoroEntities, this.CreateSharedParameters()))
				{

					// The nullable time arguments go to SaveBulk unchanged, together with the
					// employee filter and the converted interval.
					return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(
						overs.SaveBulk(predicate.Cast<EmployeeSummaryInformation>(), startDate.ToPersianDateTime(), endDate.ToPersianDateTime(), overTime, prevTime, bainTime, afterTime));
				}
			}
		}

		#endregion

		#region SaveForEmployeeInInterval

		[ApplicationAndUserInformationRequired, PersianTextRequired]
		public List<DtoOverSaveResult> OversSaveForEmployeeInInterval(int employeeNumber, DateTime startDate, DateTime endDate, int? overTime, int? prevTime, int? bainTime, int? afterTime)
		{
			using (var dalnoroEntities = new DalnoroEntities())
			{
				using (var overs = new OversComponent(dalnoroEntities, this.CreateSharedParameters()))
				{

					// This is the single-employee form of the predicate overload. It takes an
					// employee number instead of a filter and passes the same optional time
					// arguments to SaveForEmployeeInInterval.
					return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(
						overs.SaveForEmployeeInInterval(employeeNumber, startDate.ToPersianDateTime(), endDate.ToPersianDateTime(), overTime, prevTime, bainTime, afterTime));
				}
			}
		}

		#endregion

		#endregion
	}
}
#pragma warning restore 1591
