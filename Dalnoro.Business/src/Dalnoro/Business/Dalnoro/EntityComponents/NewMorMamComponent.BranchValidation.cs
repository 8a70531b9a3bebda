/*
 * Validates a NewMorMam record against its field rules and the cached configuration of a target
 * branch. Each violated rule is reported through ExceptionManager with its own
 * OperationResultStatus. The field checks run before the branch lookup, and the final count check
 * compares against the branch's cached UsedNo.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Transactions;

using Dalnoro.Data;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Components;



namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        private static void ValidateMorMamBranch(NewMorMam data, int branchCode, NewParamFileComponent NewParamFileComponent)
        {
            int? _mamCount = data.MamCount.ObjectToInt();
            if (!_mamCount.IsValidInt())
            {
                ExceptionManager.ThrowCustomException(OperationResultStatus.MamCountIsRequired);
            }
            short? _mamRadif = data.MamRadif.ObjectToShort();
            if (!_mamRadif.IsValidShort())
            {
                ExceptionManager.ThrowCustomException(OperationResultStatus.MamRadifIsRequired);
            }
            // Only Permanent or Random pass: Random fails the first test but passes the second,
            // while any other value reaches DecermentIsInvalid.
            IncTypeEnumeration _incType = data.IncType.ObjectToEnum<IncTypeEnumeration>();
            if (_incType != IncTypeEnumeration.Permanent)
            {
                _incType = data.IncType.ObjectToEnum<IncTypeEnumeration>();
                if (_incType != IncTypeEnumeration.Random)
                {
                    ExceptionManager.ThrowCustomException(OperationResultStatus.DecermentIsInvalid);
                }
            }
            // Only the BaseSlave case type is accepted, compared by integer value.
            if (data.CaseType.ObjectToInt() != CaseTypeEnumeration.BaseSlave.ObjectToInt())
            {
                ExceptionManager.ThrowCustomException(OperationResultStatus.CaseTypeIsInvalid);
            }
            // A zero CaseValue is treated as missing.
            if (data.CaseValue.ObjectToLong() == 0L)
            {
                ExceptionManager.ThrowCustomException(OperationResultStatus.CaseValueIsRequired);
            }
            // If several cached configs share the branch code, the first one returned is used.
            BranchConfigCache _targetBranchConfigCache = NewParamFileComponent.FindCachedBranchConfigs(row => row.BranchCode == branchCode).FirstOrDefault();

            if (_targetBranchConfigCache == null)
            {
                ExceptionManager.ThrowCustomException(OperationResultStatus.TargetBranchIsNotFound);
            }

            // A UsedNo equal to MamCount passes; for example, UsedNo 5 with MamCount 3 is
            // rejected.
            if (_targetBranchConfigCache.UsedNo > data.MamCount.ObjectToInt())
            {
            ExceptionManager.ThrowCustomException(OperationResultStatus.UsedNoGreaterThanMamCount);
            }
        }
    }
}
