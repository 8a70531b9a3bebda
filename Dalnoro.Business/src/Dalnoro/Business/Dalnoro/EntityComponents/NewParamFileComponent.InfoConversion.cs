/*
 * Turns yearly parameter records, branch configurations and the system config cache into the info
 * objects used elsewhere. Each list converter builds one info per input element, in input order,
 * by copying fields. On a null or empty list it returns an empty list, never null. Each
 * single-item overload wraps its argument in a one-element list, calls the matching list
 * converter, and takes the first result. The system config conversion creates one info object and
 * passes it to two helpers in turn.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        #region Convert Class To Info

        /// <summary>
        /// Copies branch code, fiscal year, ticket status and ticket value into each new info. A
        /// null list and an empty list both skip the loop, so callers can iterate the result
        /// without a null check.
        /// </summary>
        public static List<ParamFileYearlyInfo> ConvertToParamFileYearlyInfo(List<NewParamFileYearly> paramFilesYearly)
        {
            var paramFileInfosList = new List<ParamFileYearlyInfo>();
            if (paramFilesYearly != null)
            {
                if (paramFilesYearly.Any())
                {
                    foreach (var pdy in paramFilesYearly)
                    {
                        paramFileInfosList.Add(new ParamFileYearlyInfo
                        {
                            BranchCode = pdy.BranchCode,
                            FiscalYear = pdy.FiscalYear,
                            TicketStatus = pdy.TicketStatus,
                            TicketValue = pdy.TicketValue
                        });
                    }
                }
            }
            return paramFileInfosList;
        }

        /// <summary>
        /// Reuses the list converter so the field mapping lives in one place. The temporary list
        /// holds exactly one element and the loop adds one info per element, so FirstOrDefault
        /// returns that element's converted info.
        /// </summary>
        public static ParamFileYearlyInfo ConvertToParamFileYearlyInfo(NewParamFileYearly paramFilesYearly)
        {
            var paramFilesYearlyList = new List<NewParamFileYearly>();
            paramFilesYearlyList.Add(paramFilesYearly);
            return ConvertToParamFileYearlyInfo(paramFilesYearlyList).FirstOrDefault();
        }

        /// <summary>
        /// Converts entity branch configs. BranchCode goes into No and BranchName into Name. The
        /// delay and early acceptance values, account, bank, fiscal year, exterior flag and network
        /// host are copied unchanged. The cache-based overload below must be kept to the same field
        /// mapping.
        /// </summary>
        public static List<BranchConfigInfo> ConvertToBranchConfigInfo(List<NewDalnoroBranchConfig> branchConfigs)
        {
            var deptInfo = new List<BranchConfigInfo>();
            if (branchConfigs != null)
            {
                if (branchConfigs.Any())
                {
                    foreach (var branch in branchConfigs)
                    {
                        deptInfo.Add(new BranchConfigInfo
                        {
                            Id = branch.Id,
                            No = branch.BranchCode,
                            Name = branch.BranchName,
                            AcceptDelayedHourMinute = branch.AcceptDelayedHourMinute,
                            AcceptEarlyHourMinute = branch.AcceptEarlyHourMinute,
                            AccountNo = branch.AccountNo,
                            BankNo = branch.BankNo,
                            FiscalYear = branch.FiscalYear,
                            HasActiveExterior = branch.HasActiveExterior,
                            GeneralNetworkHost = branch.GeneralNetworkHost,
                        });
                    }
                }
            }
            return deptInfo;
        }

        public static BranchConfigInfo ConvertToBranchConfigInfo(NewDalnoroBranchConfig branchConfig)
        {
            var branchConfigs = new List<NewDalnoroBranchConfig>();
            branchConfigs.Add(branchConfig);
            return ConvertToBranchConfigInfo(branchConfigs).FirstOrDefault();
        }

        /// <summary>
        /// Same mapping as the entity overload, but reads from cache objects. The only difference
        /// is that BankNo is cast explicitly to int before assignment.
        /// </summary>
        public static List<BranchConfigInfo> ConvertToBranchConfigInfo(List<BranchConfigCache> branchConfigs)
        {
            var deptInfo = new List<BranchConfigInfo>();
            if (branchConfigs != null)
            {
                if (branchConfigs.Any())
                {
                    foreach (var branch in branchConfigs)
                    {
                        deptInfo.Add(new BranchConfigInfo
                        {
                            Id = branch.Id,
                            No = branch.BranchCode,
                            Name = branch.BranchName,
                            AcceptDelayedHourMinute = branch.AcceptDelayedHourMinute,
                            AcceptEarlyHourMinute = branch.AcceptEarlyHourMinute,
                            AccountNo = branch.AccountNo,
                            BankNo = (int)branch.BankNo,
                            FiscalYear = branch.FiscalYear,
                            HasActiveExterior = branch.HasActiveExterior,
                            GeneralNetworkHost = branch.GeneralNetworkHost,
                        });
                    }
                }
            }
            return deptInfo;
        }

        /// <summary>
        /// Single-item form of the cache converter, following the same wrap-and-FirstOrDefault
        /// pattern as the other single-item overloads.
        /// </summary>
        public static BranchConfigInfo ConvertToBranchConfigInfo(BranchConfigCache branchConfig)
        {
            var branchConfigs = new List<BranchConfigCache>();
            branchConfigs.Add(branchConfig);
            return ConvertToBranchConfigInfo(branchConfigs).FirstOrDefault();
        }

        #region DalnoroConfigInfo

        /// <summary>
        /// The same configInfo instance and the same cache are handed first to the general helper
        /// and then to the idle helper. The returned object carries whatever both calls set on it,
        /// in that order.
        /// </summary>
        public static DalnoroConfigInfo ConvertToDalnoroConfigInfo(SystemConfigCache dalnoroConfig)
        {
            var configInfo = new DalnoroConfigInfo();
            ConvertToGeneralConfigInfo(configInfo, dalnoroConfig);
            ConvertToIdleConfigInfo(configInfo, dalnoroConfig);
            return configInfo;
        }

        #endregion

        #endregion
    }
}
