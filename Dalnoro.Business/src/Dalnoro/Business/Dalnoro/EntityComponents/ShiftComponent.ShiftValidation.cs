/*
 * Validates shift records and builds a branch filter for shift queries, based on the current
 * user's branch. BuildBranchShiftCriteria gives an unrestricted criteria unless the operation is
 * branch-related, then limits shifts to the user's branch. ValidateShift rejects reserved or
 * negative shift codes at once, collects field and custom-validator errors into a single
 * BusinessException, and only then checks that the referenced branch is visible to the current
 * user. Each helper component it creates is disposed before the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Data.CustomValidation;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        /// <summary>
        /// Returns empty criteria, meaning no filter, when the operation is not branch-related or
        /// the user's branch code is 0. Otherwise it returns criteria matching only the user's
        /// BranchCode.
        /// </summary>
        private Criteria<Shift> BuildBranchShiftCriteria()
        {
            if (!this.IsCurrentOperationRelatedToBranch)
                return Criteria<Shift>.Create();
            // Both components are disposed in the finally blocks, branch first and then account,
            // even when the branch lookup throws.
            AccountComponent accountComponent = ComponentFactory.CreateComponent<AccountComponent>(this.OperationContext, this.BusinessSession);
            try
            {
                BranchComponent branchComponent = ComponentFactory.CreateComponent<BranchComponent>(this.OperationContext, this.BusinessSession);
                try
                {
                    UserCache user = accountComponent.GetUserCache();

                    BranchCache baseBranch = branchComponent.SearchCachedBranches(
                        row => row.BranchCode == user.BranchCode).FirstOrDefault();
                    
                    // A user whose BranchCode matches no cached branch cannot query shifts at all,
                    // rather than being given an unfiltered view.
                    if (baseBranch == null) throw new Business.Shared.Exceptions.BusinessException(DalnoroDefinitions.OperationResultStatus.BranchNotAccessible);

                    short userBranchCode = baseBranch.BranchCode;

                    if (userBranchCode == 0) //is access all branches user
                        return Criteria<Data.Shift>.Create();

                    return Criteria<Shift>.Create().And<int>(row => row.BranchCode, OperatorEnum.Equal, user.BranchCode);
                }
                finally
                {
                    if (null != branchComponent)
                    {
                        branchComponent.Dispose();
                    }
                }
            }
            finally
            {
                if (null != accountComponent)
                {
                    accountComponent.Dispose();
                }
            }
        }
        /// <summary>
        /// Throws on the first failure of null input or shift code. All later field problems are
        /// gathered and reported together.
        /// </summary>
        private void ValidateShift(Data.Shift item)
        {
            {
                if (item == null)
                    throw new Business.Shared.Exceptions.BusinessException(DalnoroDefinitions.OperationResultStatus.ArgumentIsNullOrEmpty);
                //column validation inset validation
                ValidateDayOfWeek(item.ShiftCode);
                List<DalnoroDefinitions.OperationResultStatus> errorCode = new List<DalnoroDefinitions.OperationResultStatus>();
                if (string.IsNullOrEmpty(item.Title))
                {
                    errorCode.Add(DalnoroDefinitions.OperationResultStatus.TitleIsNullOrEmpty);
                }

                if (item.StageName != null)
                {
                    if (item.StageName.Length > 50)
                    {
                        errorCode.Add(DalnoroDefinitions.OperationResultStatus.StageNameDataLengthIsNotValid);
                    }
                }
                // A start that is not before its end is allowed only when the end falls on a later
                // day. For example, start 22 and end 6 with EndLocationDayOffset 1 passes, but
                // with offset 0 it adds StartLocationIsNotValid. The next three checks apply the
                // same rule to their own pairs.
                if (item.StartLocation >= item.EndLocation)
                {
                    if (item.EndLocationDayOffset == 0)
                    {
                        errorCode.Add(DalnoroDefinitions.OperationResultStatus.StartLocationIsNotValid);
                    }
                }
                if (item.ReturnStartLocation >= item.ReturnEndLocation)
                {
                    if (item.ReturnEndLocationDayOffset == 0)
                    {
                        errorCode.Add(DalnoroDefinitions.OperationResultStatus.EndLocationIsNotValid);
                    }
                }
                if (item.CircuitLocation >= item.DutyLocation)
                {
                    if (item.DutyLocationDayOffset == 0)
                    {
                        errorCode.Add(DalnoroDefinitions.OperationResultStatus.CircuitLocationIsNotValid);
                    }
                }
                if (item.ImpremastLocation >= item.ServicePassengarLocation)
                {
                    if (item.ServicePassengarLocationDayOffset == 0)
                    {
                        errorCode.Add(DalnoroDefinitions.OperationResultStatus.ImpremastLocationIsNotValid);
                    }
                }
                if (item.BranchCode < 0)
                {
                    errorCode.Add(DalnoroDefinitions.OperationResultStatus.BranchCodeIsNotValid);
                }


                // Each custom-validator result adds its status and appends "message,path" to the
                // detail text, with no separator between entries.
                List<CustomValidationResult> customValidationResults = CustomValidatorChecker.CheckValidity<Data.Shift>(item);
                StringBuilder sb = new StringBuilder();
                foreach (CustomValidationResult customValidationResult in customValidationResults)
                {
                    errorCode.Add(customValidationResult.Status);
                    sb.AppendFormat("{0},{1}", customValidationResult.ErrorMessage, customValidationResult.Path);
                }
                // All collected statuses go out in one exception, so the caller sees every field
                // error at once.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(errorCode))
                {
                    sb.AppendFormat("BranchCode Value= {0}", item.ShiftCode);
                    throw new Business.Shared.Exceptions.BusinessException(errorCode.ToArray(), sb.ToString());
                }
                

                // reference valistion ckeck  
                using (BranchComponent BranchComponent = ComponentFactory.CreateComponent<BranchComponent>(this.OperationContext, this.BusinessSession))
                {
                    // Reached only when every field check passes. A branch code the current user
                    // cannot access is rejected even if it is non-negative.
                    if (BranchComponent.FindCurrentUserCachedBranchByCode(item.BranchCode) == null)
                    {
                        throw new Business.Shared.Exceptions.BusinessException(DalnoroDefinitions.OperationResultStatus.TheEnteredValueFroPmOtherTablesIsInvalid, string.Format("BranchCode Value= {0}", item.BranchCode));
                    }                
                }
               

            }
        }
        /// <summary>
        /// Rejects negative shift codes and any code equal to a defined value of DayStatusCalenEnum
        /// or DayStatusEmployeeProgram, since those codes are reserved for day statuses and
        /// employee programs.
        /// </summary>
        private static void ValidateDayOfWeek(short item)
        {
            if (item < 0)          
            {
                throw new Business.Shared.Exceptions.BusinessException(DalnoroDefinitions.OperationResultStatus.ShiftCodeDataLengthIsNotValid);
            }
            if (Enum.IsDefined(typeof(DalnoroDefinitions.DayStatusCalenEnum), item))
            {
                throw new Business.Shared.Exceptions.BusinessException(DalnoroDefinitions.OperationResultStatus.ShiftCodeIsReservedForDayStatus);
            }
            if (Enum.IsDefined(typeof(DalnoroDefinitions.DayStatusEmployeeProgram), item))
            {
                throw new Business.Shared.Exceptions.BusinessException(DalnoroDefinitions.OperationResultStatus.ShiftCodeIsReservedForEmployeeProgram);
            }
        }               
    }
}
