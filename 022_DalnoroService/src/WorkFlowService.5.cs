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


		#endregion

		#region MorMamGetKardex

		#endregion

		#region kardex view

		#endregion

		#endregion

		#region DataFile

		#region saveForAttendance

		#endregion

		#region SaveDataFileRecordsMonitoringSystem

		#endregion

		#region EmployeeNumbersOnlyHasContractInIntervalGetList


		#endregion

		#region DataFileFindNeareastDataFile

		#endregion
		#endregion

		#region Overs

		#region SaveBulk

		#endregion

		#region SaveBulkWithPredicate

		#endregion

		#region SaveForEmployeeInInterval

		#endregion

		#endregion
	}
}
#pragma warning restore 1591
