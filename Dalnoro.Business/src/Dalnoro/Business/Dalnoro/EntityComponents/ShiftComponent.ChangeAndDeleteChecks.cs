/*
 * Validates shifts against the cached shifts before a change or delete, and prepares changed
 * shifts for saving. Both paths share one uniqueness check that throws a DuplicateShift validation
 * exception; the change path then resets the B-prefixed fields and stamps the server time.
 */
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        #region Methods_Private
        private void ApplyShiftChanges(Shift ioModel)
        {
            // Runs before the resets below, so the check compares the incoming BShift_No value.
            EnsureShiftIsUnique(ioModel);

            ioModel.BShift_No = false;
            ioModel.BBranchCode = false;
            ioModel.BShift_ID = 0;
            ioModel.BShift_Name_Small = 0;
            ioModel.BShift_Name_Medium = 0;
            ioModel.WriteStandardDateTimeToOriginalFieldsWithException(ServerDateTime);
        }

        private void ValidateShiftForDelete(Shift ioShift)
        {
            EnsureShiftIsUnique(ioShift);
        }

        private void EnsureShiftIsUnique(Shift ioShift)
        {
            DalnoroCacheManager cacheManager = Cache;
            // Matches other cached shifts with equal BShift_No and BranchCode; excluding the same
            // Shift_No keeps a shift from colliding with itself.
            if (cacheManager.SelectShift(x => x.BShift_No == ioShift.BShift_No
                        && x.BranchCode == ioShift.BranchCode
                        && x.Shift_No != ioShift.Shift_No).FirstOrDefault() != null)
                throw new InputParameterValidationException(OperationResultStatus.DuplicateShift);
        }


        #endregion
        #region DisposablePattern

        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing, so base disposal runs once.
            if (isDisposed) return;
            isDisposed = true;
            base.Dispose(disposing);
        }
        #endregion
    }

}
