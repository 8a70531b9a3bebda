/*
 * Checks a shift's overtime input and copies values between two shifts while leaving a fixed set
 * of fields alone. ValidateOverTime throws InputParameterValidationException on the first rule
 * that fails. OverwriteShiftExceptFields standardizes pO's date and time fields, then hands both
 * shifts to a reflection helper with the same exclusion list.
 */
using System.Collections.Generic;
using Dalnoro.Business.Dalnoro;
using System.Data.Entity;

using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using System.Data.SqlClient;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent: NewBaseComponent
    {


        private static void ValidateOverTime(NewShiftOverTime pO)
        {
            if (((pO.AMNO)==null)) {
                throw new InputParameterValidationException(OperationResultStatus.BranchCodeNotValid);
            }
            if (((pO.PMNO)==null)) {
                throw new InputParameterValidationException(OperationResultStatus.Prev_BNOverNotValid);
            }
            // AMNO must be strictly below PMNO only when TYP equals AHPID, so AMNO 5 with PMNO 5
            // throws.
            if (pO.TYP == pO.AHPID)
            {
                if (pO.AMNO >= pO.PMNO)
                {
                    throw new InputParameterValidationException(OperationResultStatus.ARING_NobatIsGreaterthanBAYAD_Nobat);
                }
            }
            // Inclusive range: 0 and 1000000000 pass, -1 throws.
            if (!((pO.TYP) >= 0 && (pO.TYP) <= 1000000000)) {
                throw new InputParameterValidationException(OperationResultStatus.USPID_EZAFE_Id_NotValid);
            }
            if ((pO.AHPID) > 1000000000 || (pO.AHPID)  < 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.After_BNOverNotValid);
            }
        }

        private static void OverwriteShiftExceptFields(NewShift pE, NewShift pO)
        {
            // Both helper calls get this one list, so adding a name excludes that field from date
            // standardization and from the overwrite.
            List<string> iException = new List<string>();
            iException.Add("BranchCode");
            iException.Add("AfterOverTimeType");
            iException.Add("Prev_BNOver");
            iException.Add("Bain_BNOver");
            iException.Add("After_BNOver");
            List<string> i = iException;
            // pO's dates are standardized before the overwrite runs.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<NewShift>(pO, i);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<NewShift, NewShift>(pO, pE, i);
        }
    }
}
