/*
 * Saves batches of DataFile records in three ways. The monitoring path sends each record to
 * ProcessDataFile and sorts it into succeeded, update-failed or failed lists by the returned
 * status. The other two paths pass seven option flags, read from bits of DefData1, to
 * SaveDataFileRecords along with a list of four excluded field names. SaveStatusAndDuration first
 * reloads records by id and copies the new status and duration onto them before saving.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts;
    using MD.PersianDateTime;
    using System.Collections.Generic;
    using System.Linq;
    using global::Dalnoro.Common;

    public partial class DataFileComponent : BaseComponent
    {
        #region Const
        private const int RecordKeyLength = 14;
        private const int DeviceCodeLength = 16;
        private const int BranchCodeLength = 16;
        private const int PrevDayLength = 6;
        private const int FileNameLength = 28;
        private const int TypeCodeLength = 9;
        #endregion

        private bool isDisposed;

        #region Construction
        public DataFileComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, sharedParameter)
        { }
        #endregion

        #region Methods
        public SaveDataFileResult SaveDataFileRecordsMonitoringSystem(List<DataFile> records)
        {
            SaveDataFileResult result = new SaveDataFileResult();
            foreach (var recordParam in records)
            {
                // The first flag is true for any nonzero reverse scenario, while the second is
                // true only when the scenario equals 1.
                DalnoroDefinitions.OperationResultStatus operationResult = ProcessDataFile(recordParam,
                    GeneralDefinitions.RevereseOperationScenario != 0, GeneralDefinitions.OperationScenario == 1);
                // Ok and UpdateSucceeded both count as success.
                if (operationResult == DalnoroDefinitions.OperationResultStatus.Ok || operationResult == DalnoroDefinitions.OperationResultStatus.UpdateSucceeded)
                {
                    result.AddSucceededRecords(recordParam);
                    continue;
                }
                // An update that fails or finds no existing data is kept apart from other
                // failures, and any remaining status reaches AddFailedRecords.
                if (operationResult == DalnoroDefinitions.OperationResultStatus.UpdateFailed || operationResult == DalnoroDefinitions.OperationResultStatus.DataNotFoundForUpdate)
                {
                    result.AddUpdateFailedRecords(recordParam);
                    continue;
                }

                result.AddFailedRecords(recordParam);
            }

            return result;
        }

        public SaveDataFileResult SaveDataFileRecordsForNotSystemInfo(List<DataFile> records, bool updateIfExist)
        {
            var excludeFieldsForNotSystemInfo = new List<string>()
            {"DeviceNumber",
                    "Direction",
                    "PrevDay",
                    "BranchCode"
            };



            // Each flag tests one bit of DefData1, from 4 up to 16384. For example, DefData1 = 20
            // (16 + 4) sets only the first two flags.
            return SaveDataFileRecords(records, updateIfExist, ((DefData1 & 4) != 0), ((DefData1 & 16) != 0), ((DefData1 & 64) != 0), ((DefData1 & 256) != 0), ((DefData1 & 1024) != 0),
                ((DefData1 & 4096) != 0), ((DefData1 & 16384) != 0), excludeFieldsForNotSystemInfo);
        }

        public void SaveStatusAndDuration(List<DataFileAndStatus> dataFilesStatus)
        {
            // Returns without saving when there is no input, or when none of the ids load a
            // record.
            if (CollectionHelper.IsCollectionNullOrEmpty(dataFilesStatus))
                return;
            var ids = dataFilesStatus.Select(x => x.Id).ToList();
            var dataFiles = GetbyIds(ids);

            if (CollectionHelper.IsCollectionNullOrEmpty(dataFiles))
                return;
            foreach (var statusData in dataFilesStatus)
            {
                // Ids with no loaded record are skipped. If an id repeats in the input, the last
                // entry's values win.
                var dataFile = dataFiles.FirstOrDefault(x => x.DataFileID == statusData.Id);
                if (dataFile != null)
                {
                    // StatusCode is narrowed to short.
                    dataFile.StatusCode = (short)statusData.StatusCode;
                    dataFile.RecordDurationSec = statusData.RecordDurationSec;
                }
            }

            var excludeFieldsForNotSystemInfo = new List<string>()
            {"DeviceNumber",
                    "Direction",
                    "PrevDay",
                    "BranchCode"
            };

            // Unlike SaveDataFileRecordsForNotSystemInfo, updateIfExist comes from bit 1 of
            // DefData1 rather than from the caller, and the save result is discarded.
            SaveDataFileRecords(dataFiles, ((DefData1 & 1) != 0), ((DefData1 & 4) != 0), ((DefData1 & 16) != 0), ((DefData1 & 64) != 0), ((DefData1 & 256) != 0), ((DefData1 & 1024) != 0),
                ((DefData1 & 4096) != 0), ((DefData1 & 16384) != 0), excludeFieldsForNotSystemInfo);
        }
        #endregion
    }
}
