/*
 * Removes data file records with an audit trail, sorts incoming records by validation outcome, and
 * saves records or their status through SaveData. Deletion loads the stored rows by key and builds
 * one command text holding each row's raw id text followed by an insert script for its log entry.
 * It queues auto-calculation events for those rows, then runs the whole text in one ExecuteCommand
 * call. The two saving paths pass SaveData a list of properties to skip, and SaveStatusAndDuration
 * first reloads stored rows so only FailedReason changes before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class NewDataFileComponent : NewBaseComponent
	{
		private readonly IDataFileRepository dataFileRepository;
		private readonly ILogDataFileRepository logDataFileRepository;
		private const int DataFileFieldWidth14 = 14;
		private const int DataFileFieldWidth16 = 16;
		private const int DataFileFieldWidth16B = 16;
		private const int DataFileFieldWidth6 = 6;
		private const int DataFileFieldWidth28 = 28;

		public NewDataFileComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory,
			ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
			: base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
		{
			this.dataFileRepository = dalnoroRepositoryFactory.GetDataFileRepository();
			this.logDataFileRepository = dalnoroRepositoryFactory.GetLogDataFileRepository();
		}

		/// <summary>
		/// Returns an empty list for null or empty input and throws when no user serial or
		/// application type is set. Only records that GetByKeys finds are logged, queued and
		/// returned.
		/// </summary>
		public List<NewDataFile> DeleteDataFileRecords(List<NewDataFile> records)
		{
			if(records == null || records.Count == 0)
			{
				return new List<NewDataFile>();
			}

			// Checking both values here means the .Value reads in the log entry below cannot
			// throw.
			Guid? loguserGuid = this.SharedParameter.UserSerial;
			if(!loguserGuid.HasValue)
			{
				throw new InputParameterValidationException(OperationResultStatus.UserIsNotAuthenticated);
			}
			ApplicationEnum? logabortedByApplicationEnum = this.SharedParameter.ApplicationType;
			if(!logabortedByApplicationEnum.HasValue)
			{
				throw new InputParameterValidationException(OperationResultStatus.ApplicationIsNotSupported);
			}
			List<long> employeeIds = records.Select(r => r.LongNumericEmployeeId).Distinct().ToList();
			var employees =
				new EmployeeSecurityComponentCreator(
					this.DalnoroRepoFactory,
					this.SharedRepoFactory,
					this.SharedParameter).Create()
					.GetEmployeeCache(employeeIds);

			// Keys with no stored row drop out here, so the returned list can be shorter than the
			// input.
			var records1 = this.dataFileRepository.GetByKeys(records);
			var sb = new StringBuilder();
			foreach(var removeRecord in records1)
			{
				// Each row adds its raw id text and its log insert to the same builder, so every
				// row goes to the database in the one command run below.
				sb.Append(new RecordRawId(removeRecord).RawValue);
				// The log keeps the stored Time, FailedReason, Duration and PrevDay as old values
				// and puts the shared default constants in the new fields.
				var logDataFile =
					new NewLogDataFile
					{
						LogUserGuid = this.SharedParameter.UserSerial.Value,
						LogApplication = (short)this.SharedParameter.ApplicationType.Value,
						LogUserName = this.SharedParameter.Username,
						LogDescription = string.Empty,
						LogDate = PersianDateTime.Now.ToShortDateInt,
						LogDateTime = (DateTime)PersianDateTime.Now,
						LongNumericEmployeeId = removeRecord.LongNumericEmployeeId,
						DateAndTimeRaw = removeRecord.DateAndTimeRaw,
						OldTime = removeRecord.Time,
						NewTime = Constants.DataFileDefaultValueForNewAndDeleteTime,
						OldFailedReason = removeRecord.FailedReason,
						NewFailedReason = Constants.DataFileDefaultValueForNewAndDeleteStatus,
						OldDuration = removeRecord.Duration,
						NewDuration = Constants.DataFileDefaultValueForNewAndDeleteDuration,
						OldPrevDay = removeRecord.PrevDay,
						NewPrevDay = Constants.DataFileDefaultValueForNewAndDeletePrevDay
					};
				sb.Append(logDataFileRepository.GetInsertScript(new List<NewLogDataFile> { logDataFile }));
			}

			// Events are queued before the command runs.
			AutoCalcEventManager.Instance.AddEvents(
				records1.Select(r => new AutoCalcEventData(r.LongNumericEmployeeId, r.DateAndTimeRaw)).ToList());

			// If no stored rows matched, the builder is empty and no command is sent.
			if(sb.Length > 0)
			{
				this.DalnoroRepoFactory.GetQueryRepository().ExecuteCommand(sb.ToString());
			}

			return records1;
		}

		/// <summary>
		/// Sorts each record by the status from IsValidDataFileRecord.
		/// DataFileErrorInSaveToDatabase or DataFileIsNotSavable goes to DuplicateRows, any other
		/// non-NoError status to FailedRows, and NoError to SuccessRows.
		/// </summary>
		public NewSaveDataFileResult SaveDataFileRecordsMonitoringSystem(List<NewDataFile> records)
		{
			var result = new NewSaveDataFileResult();
			foreach(var record in records)
			{
				OperationResultStatus status = IsValidDataFileRecord(record, true, false);
				if(status != OperationResultStatus.NoError)
				{
					if(status == OperationResultStatus.DataFileErrorInSaveToDatabase ||
						status == OperationResultStatus.DataFileIsNotSavable)
					{
						result.DuplicateRows.Add(record);
						continue;
					}
					result.FailedRows.Add(record);
					continue;
				}
				result.SuccessRows.Add(record);
			}
			return result;
		}

		/// <summary>
		/// DeviceNumber, Direction and PrevDay are passed as skipped properties, and all seven
		/// remaining flags are false.
		/// </summary>
		public NewSaveDataFileResult SaveDataFileRecordsForNotSystemInfo(List<NewDataFile> records, bool updateIfExist)
		{
			List<string> ignorEProperties = new List<string>();
			ignorEProperties.Add("DeviceNumber");
			ignorEProperties.Add("Direction");
			ignorEProperties.Add("PrevDay");
			return
				SaveData(records, updateIfExist, false, false, false, false, false, false, false,
					ignorEProperties);
		}


		/// <summary>
		/// Rows are loaded by employee id only, then matched on both employee id and
		/// DateAndTimeRaw. For an entry (5, X), loaded rows (5, X) and (5, Y) both come back, only
		/// (5, X) gets the new FailedReason, and both are passed to SaveData.
		/// </summary>
		public void SaveStatusAndDuration(List<NewDataFileAndStatus> dataFilesStatus)
		{
			if(dataFilesStatus == null || !dataFilesStatus.Any())
			{
				return;
			}

			var loadedFromDataBaseDataFiles =
				GetDataFilesByIds(dataFilesStatus.Select(r => r.LongNumericEmployeeId).ToList());

			if(loadedFromDataBaseDataFiles.Any())
			{
				foreach(var dataFileStatus in dataFilesStatus)
				{
					var status = dataFileStatus.SaveStatus;
					var foundFile = loadedFromDataBaseDataFiles.FirstOrDefault(dataFile =>
						dataFile.LongNumericEmployeeId == dataFileStatus.LongNumericEmployeeId &&
						dataFile.DateAndTimeRaw == dataFileStatus.DateAndTimeRaw);
					if(foundFile != null)
					{
						// The status enum is stored as a short.
						foundFile.FailedReason = (short)status;
					}
				}
				var ignorEProperties = new List<string>();
				ignorEProperties.Add("DeviceNumber");
				ignorEProperties.Add("Direction");
				ignorEProperties.Add("PrevDay");
				// Entries with no matching stored row are skipped without error.
				SaveData(loadedFromDataBaseDataFiles, true, true, true, true, true, true, true, true,
					ignorEProperties);
			}
		}
	}
}
