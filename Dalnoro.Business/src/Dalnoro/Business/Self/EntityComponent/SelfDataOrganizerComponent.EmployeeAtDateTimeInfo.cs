/*
 * Adds a per-employee, per-date holder class, two static helpers that turn organizer records into
 * DTOs, and a dispose override to the data organizer. The helpers work independently: one copies a
 * shift record into a shift-info DTO together with its cached shift definition, and the other
 * builds a data-file DTO array sized to its input. Disposal is guarded by the shared isDisposed
 * flag.
 */
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    {
        #region Inner Classes
        public class EmployeeAtDateTimeInfo
        {
            public EmployeeAtDateTimeInfo()
            {
                // Errors starts as an empty list, so callers can add statuses without a null
                // check.
                Errors = new List<OperationResultStatus>();
            }

            public int Emp_No { get; set; }

            public PersianDateTime DatePersian { get; set; }

            public SelfDataOrganizerEmployeeInfo Employee { get; set; }

            public SelfDataOrganizerEmployeeSelfRelatedInfo EmployeeSelfInfo { get; set; }

            public DayStatusEmployeeWorkProgramEnumeration WorkProgram { get; set; }

            public SelfDataOrganizerShift Shift { get; set; }

            public bool IsOutOfShift { get; set; }

            public bool IsNotEmployeeAtDate { get; set; }

            public List<OperationResultStatus> Errors { get; set; }
        }
        #endregion

        #region Private Mehtods
        private static DtoSelfDataOrganizerShiftInfo BuildShiftInfo(SelfShiftComponent selfShiftComponent, SelfDataOrganizerShift shift)
        {
            var ret = new DtoSelfDataOrganizerShiftInfo();
            ret.AddToAppDate(shift.AppDate);
            ret.AddToEmpNo(shift.Emp_No);
            // First() throws when no cached shift has a matching Shift_No, so the record's shift
            // number must already exist in the shift cache before this is called.
            ret.AddToShift(selfShiftComponent.GetShiftCaches(row => row.Shift_No == shift.Shift_No).First());
            ret.AddToShiftNo(shift.Shift_No);
            ret.AddToRow(shift.Row);
            ret.AddToSortIndex(shift.SortIndex);
            ret.AddToTransactionNo(shift.TransactionNo);
            ret.AddToUserCode(shift.UserCode);
            ret.AddToScanDate(shift.ScanDate);
            ret.AddToScanTime(shift.ScanTime);
            return ret;
        }

        private static DtoSelfDataFile[] ConvertDataFiles(SelfDataOrganizerDataFileInfo[] dataFileInfos)
        {
            // Null or empty input yields null rather than an empty array, so callers must check
            // for null.
            if (dataFileInfos.IsCollectionNullOrEmpty())
                return null;

            var selfDataFileInfo = new DtoSelfDataFile[dataFileInfos.Length];
            for (int i = 0; i < dataFileInfos.Length; i++)
                selfDataFileInfo[i] = new DtoSelfDataFile();
            return selfDataFileInfo;
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so base.Dispose runs at most once.
            if (isDisposed)
                return;
            // The flag is set before base.Dispose, so a reentrant call during base disposal also
            // returns early.
            isDisposed = true;
            base.Dispose(disposing);
        }
        #endregion
    }
}
