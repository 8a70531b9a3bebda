/*
 * Resolves the employee picture folder setting and looks up one employee's contact fields.
 * GetBranchConfigJson returns a branch configuration's PersonelPicPath. On a branch installation
 * it first confirms the branch through GetEmployeeBranchInfos and then reads that branch's own
 * config. Otherwise it takes the first config found. FindEmployeeRow queries the employee view and
 * projects the first match into an EmployeeContactRecord, or returns null when nothing matches.
 */
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using MD.PersianDateTime;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Security.AccessControl;
using System.Transactions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// This components handles Employee entity
    /// </summary>
    public partial class EmployeeComponent : BaseComponent
    {
        /// <param name="branchNo"> شماره شعبه  </param>
        string GetBranchConfigJson(int branchNo)
        {
            string picPath;

            if (SharedParameter.IsBranch)
            {
                var branchNos = new List<int>();
                branchNos.Add(branchNo);
                // GetEmployeeBranchInfos takes a list, so the single number is wrapped in one.
                // Branch info is read as of the current Persian date, and an unknown branch raises
                // a fault carrying the requested number.
                var branch = GetEmployeeBranchInfos(branchNos, PersianDateTime.Now).FirstOrDefault();
                if (branch == null)
                {
                    throw DebugException.ToFaultException(OperationResultStatus.PictureSettingFaield,
                        string.Format(
                            Messages.OperationResultDisplayMessages.BranchConfigForPersonelPicPath,
                            branchNo));
                }


                // Each path opens its own ParamFileComponent in a using block, so it is disposed
                // even when a fault is thrown after it was opened.
                using (var paramFileComponent = new ParamFileComponent(reader, MyInfo.EntityConnStr))
                {
                    BranchConfig config = paramFileComponent
                        .FindBranchConfigByCode(branch.BranchNo, null);
                    // A branch that exists but has no config raises the same fault and message as
                    // a missing branch.
                    if (config == null)
                    {
                        throw DebugException.ToFaultException(OperationResultStatus.PictureSettingFaield,
                            string.Format(
                                Messages.OperationResultDisplayMessages.BranchConfigForPersonelPicPath,
                                branch.BranchNo));
                    }
                    picPath = config.PersonelPicPath;
                }
            }
            else
            {
                using (var paramFileComponent = new ParamFileComponent(reader, MyInfo.EntityConnStr))
                {
                    // The predicate accepts every row, so whichever config comes first supplies
                    // the path. An empty config set raises CantLoadInformationForCurrentBranch.
                    var config = paramFileComponent.SelectBranchConfigs(row => true, null).FirstOrDefault();
                    if (config == null)
                    {
                        throw DebugException.ToFaultException(OperationResultStatus.CantLoadInformationForCurrentBranch);
                    }
                    picPath = config.PersonelPicPath;
                }
            }

            return picPath;
        }

        EmployeeContactRecord FindEmployeeRow(string empNo, bool isFullNo)
        {
            EmployeeContactRecord empInfo = null;
            if (isFullNo)
            {
                // A full number is matched against Emp_No only.
                var empNoValue = empNo.ToInt();
                empInfo = GetViewEmployees(row => row.Emp_No == empNoValue, null)
                    .Select(row => new EmployeeContactRecord
                    {
                        Emp_No = row.Emp_No,
                        Pers_No = row.Pers_No,
                        Email = row.Email,
                        NationalId = row.NationalId
                    }).FirstOrDefault();
            }
            else
            {
                var text = empNo.Trim();
                var id = 0;

                // Text that is not numeric leaves id at 0, so in practice only NationalId can
                // match. Numeric text is tried as both: "12345" matches Emp_No 12345 or NationalId
                // "12345", and the first row returned wins.
                if (text.IsNumeric())
                {
                    id = text.ToInt();
                }
                empInfo = GetViewEmployees(row => row.Emp_No == id || row.NationalId == text, null)
                    .Select(row => new EmployeeContactRecord
                    {
                        Emp_No = row.Emp_No,
                        Pers_No = row.Pers_No,
                        Email = row.Email,
                        NationalId = row.NationalId,
                    }).FirstOrDefault();

            }
            return empInfo;
        }
    }
}
