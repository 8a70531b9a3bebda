/*
 * Part of EmployeeComponent that lists, reads, emails and deletes an employee's files in the
 * folder returned by GetBranchConfigJson, plus private helpers for branch settings, permission
 * checks, monthly-parameter validation and field-name lists. Files are tied to an employee by
 * name: the listing matches names that begin with the employee's Pers_No or Old_Pers, while the
 * single-file methods look the employee up by the file name without its extension. Each
 * single-file method finds the employee, then that employee's folder, then confines the name to
 * that folder with CombineWithinFolder, and returns null or does nothing when any of these steps
 * fails. GetEmployeeFileCount reuses the listing instead of reading the folder itself.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using System.Data.Entity;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using System.Linq.Expressions;
using System;
using System.Reflection;
using System.IO;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region Private Methods

        /// <summary>
        /// Changes the employee only when the cached branch config is in branch posting mode;
        /// otherwise the employee's branch code is left as it was.
        /// </summary>
        private static void ApplyBranchSettings(Employee employee, BranchConfigCache cachedBranchConfig)
        {
            if (SecurityHelper.IsBranchPostingMode(cachedBranchConfig))
            {
                SecurityHelper.SetBranchCodeValue(employee, SecurityHelper.GetCurrentBranchCode(employee));
            }
        }

        /// <summary>
        /// Despite the name, this only calls the permission check for the researcher module with
        /// the employee's Pers_No and records nothing here; RecordEmployeeModified makes the same
        /// call.
        /// </summary>
        private static void RecordEmployeeCreated(Employee employee)
        {
            SecurityHelper.ValidateOperationPermission(LogicalModule.ResearcherModuleId, employee.Pers_No);
        }

        private static void RecordEmployeeModified(Employee employee)
        {
            SecurityHelper.ValidateOperationPermission(LogicalModule.ResearcherModuleId, employee.Pers_No);
        }

        /// <summary>
        /// Converts and validates each employee in turn and adds nothing to any collection; the
        /// first invalid employee throws, and the employees before it stay converted.
        /// </summary>
        private static void AppendEmployeeMonthlyFiles(IEnumerable<Employee> employees, List<string> dateTimeFields, List<ParamFileMonthly> cachedParmFileEntities)
        {
            foreach (var employee in employees)
            {
                // The date conversion runs before the type check and before ValidateEmployee,
                // which receives the same dateTimeFields list.
                employee.WriteStandardDateTimeToOriginalFieldsWithException(dateTimeFields);
                // A null Emp_Type skips the type check entirely; only a present value must pass
                // IsValidEmployeeType.
                if (employee.Emp_Type.HasValue)
                {
                    if (!ParamFileMonthlyTypeValidation.IsValidEmployeeType((int)employee.Emp_Type))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ValidationStateExceptionInvalidEmployeeType);
                    }
                }
                // First throws InvalidOperationException when no cached ParamFileMonthly has the
                // employee's Pr_No, so the cache must hold a row for each Pr_No in use.
                var parFileMonthly = cachedParmFileEntities.First(prm => prm.Pr_No == employee.Pr_No);
                ValidateEmployee(employee, parFileMonthly, dateTimeFields);
            }
        }

        /// <summary>
        /// Builds a new array of 56 property names on every call, so callers can change their copy.
        /// </summary>
        private static string[] GetEmployeeFieldNames()
        {
            return new[]
            {
                "IsCut",
                "Cut_Reason",
                "End_Date",
                "HasBreakfast",
                "HasLunch",
                "HasDinner",
                "HurryTime",
                "DelayTime",
                "FloatingType",
                "DelayFloatingTime",
                "HurryFloatingTime",
                "ExitFloatingTime",
                "MaxFloatingTime",
                "MaxFloatingCount",
                "FloatingToMor",
                "MJobran",
                "RJobran",
                "FloatingState",
                "MaxDayOver",
                "MaxHolidOver",
                "MinPrevOver",
                "MinBainOver",
                "MinAfterOver",
                "MinHolidOver",
                "Prev_BNOver",
                "After_BNOver",
                "Bain_BNOver",
                "Holiday_BNOver",
                "Min_Shab",
                "Ez_Type",
                "Mazad_Time",
                "Mazad_TimeR",
                "Mazad_TimeRz",
                "InformWay",
                "InformGh",
                "InformMorMam",
                "InformIO",
                "Sabet_Ez",
                "Peldavia_Prsnt",
                "Fix_Kar",
                "Is_Uniq",
                "Kasr_EsthType",
                "Kasr_Esth",
                "Holiday_KasrEsth",
                "Holiday_KasrBh",
                "HospitalProductivityId",
                "MonthOfKhedmat",
                "HardWorkPercent",
                "UnusualTurnShiftTime",
                "Sys_Active",
                "Emp_Date",
                "UserDeviceAuth",
                "UserDeviceCardId",
                "UserDeviceEnabled",
                "UserDevicePassword",
                "UserDevicePrivilage"
            };
        }

        /// <summary>
        /// Returns the full path of fileName inside folderPath, or null when the resolved path
        /// lands outside it; for example, folder C:\Files with ..\x.txt resolves to C:\x.txt, which
        /// does not start with C:\Files\, so the result is null.
        /// </summary>
        private static string CombineWithinFolder(string folderPath, string fileName)
        {
            var filePath = Path.GetFullPath(Path.Combine(folderPath ?? string.Empty, fileName));
            // A null or empty folder falls back to the current directory, so names are then
            // confined to it.
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(folderPath) ? "." : folderPath);
            // The trailing separator stops a sibling such as C:\FilesOld from passing the prefix
            // test for C:\Files.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? filePath : null;
        }

        /// <summary>
        /// Returns the 56 names from GetEmployeeFieldNames followed by three more, 59 in all.
        /// </summary>
        private static string[] GetEmployeeFieldExclusions()
        {
            var result = new List<string>();
            result.AddRange(GetEmployeeFieldNames());
            result.Add("Esteh_Save");
            result.Add("Esteh_Save_Main");
            result.Add("Ejbari_Mor");
            return result.ToArray();
        }

        #endregion

        /// <summary>
        /// Maps a sort option to a property name; any value not listed, including new enum members,
        /// sorts by Emp_No.
        /// </summary>
        public static string GetSortFieldName(EmployeeSortEnumeration sortField)
        {
            switch (sortField)
            {
                case EmployeeSortEnumeration.PersNo:
                    return "Pers_No";
                case EmployeeSortEnumeration.LastName:
                    return "FamilyName";
                case EmployeeSortEnumeration.FirstName:
                    return "NameFamily";
                case EmployeeSortEnumeration.Grade:
                    return "GradeTitle";
                case EmployeeSortEnumeration.EmploymentDate:
                    return "Emp_Date";
                case EmployeeSortEnumeration.EmployeeTypeTitle:
                    return "EmpTypeTitle";
                case EmployeeSortEnumeration.SectionTitle:
                    return "SectionTitle";
                default:
                    return "Emp_No";
            }
        }

        /// <summary>
        /// Each key must exactly match, case-sensitively, a public instance property name of T; the
        /// values are not checked, and a null or empty list throws.
        /// </summary>
        private static void ValidateKeysAgainstProperties<T>(List<KeyValuePair<string, object>> customSorts) where T : class
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(customSorts))
            {
                throw new InputParameterValidationException(OperationResultStatus.ValidationStateExceptionEmploymentCustomSortFieldsIsNullOrEmpty);
            }

            var properties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).Select(p => p.Name).ToList();
            foreach (var pair in customSorts)
            {
                var anyProp = properties.Any(p => p.Equals(pair.Key));
                if (!anyProp)
                {
                    throw new InputParameterValidationException(OperationResultStatus.ValidationStateExceptionInvalidCustomSortFieldValue);
                }
            }
        }

        /// <summary>
        /// Returns a result holding only EmployeeNumber when no employee row is found, and leaves
        /// EmployeeFileUrls unset when the folder is blank or missing.
        /// </summary>
        public EmployeeFileList GetEmployeeFilesAndEmailInfo(int employeeNumber)
        {
            var result = new EmployeeFileList();
            result.EmployeeNumber = employeeNumber;
            var emplyee = FindEmployeeRow(employeeNumber.ToString(), false);
            if (emplyee == null)
            {
                return result;
            }
            // HasEmail reflects only whether CM_Value is set, not whether an address behind it
            // exists.
            result.HasEmail = emplyee.CM_Value.HasValue;
            var filePaths = new List<string>();
            //بر اساس شماره پرسنلی
            var folderPath = GetBranchConfigJson(employeeNumber);
            if (!string.IsNullOrWhiteSpace(folderPath) && Directory.Exists(folderPath))
            {
                var directoryInfo = new DirectoryInfo(folderPath);
                // The pattern 120* for Pers_No 120 also matches names such as 1205.pdf; the Where
                // clause then keeps files whose full path contains a backslash followed by the
                // number.
                var files = directoryInfo.GetFiles(string.Format("{0}*", emplyee.Pers_No))
                                            .Where(_ => _.FullName.IndexOf(string.Format(@"\{0}", emplyee.Pers_No), StringComparison.OrdinalIgnoreCase) >= 0);
                foreach (var file in files)
                {
                    filePaths.Add(file.Name);
                }
                //بر اساس شماره قبلی
                if (emplyee.Old_Pers.HasValue)
                {
                    files = directoryInfo.GetFiles(string.Format("{0}*", emplyee.Old_Pers))
                                           .Where(_ => _.FullName.IndexOf(string.Format(@"\{0}", emplyee.Old_Pers), StringComparison.OrdinalIgnoreCase) >= 0);
                    foreach (var file in files)
                    {
                        filePaths.Add(file.Name);
                    }
                }
                // Distinct removes names found by both the Pers_No and the Old_Pers searches.
                result.EmployeeFileUrls = filePaths.Distinct().ToArray();
            }
            return result;
        }
        public int GetEmployeeFileCount(int employeeNumber)
        {
            var fileList = GetEmployeeFilesAndEmailInfo(employeeNumber);
            // Null or empty EmployeeFileUrls, for example when the employee or folder is missing,
            // counts as 0.
            if (fileList == null || !fileList.EmployeeFileUrls.IsCollectionNotNullOrEmpty())
            {
                return 0;
            }
            return fileList.EmployeeFileUrls.Length;
        }
        public EmployeeFileInfo GetEmployeeFile(string fileName)
        {
            // For example, 120.pdf looks up the employee by 120; a name whose stem is not an
            // employee key returns null.
            var employee = FindEmployeeRow(Path.GetFileNameWithoutExtension(fileName), false);
            if (employee == null)
            {
                return null;
            }
            // The file name without its extension is used to find the employee, so the folder is
            // chosen from that employee's Pers_No before the name is confined to it.
            var filePath = CombineWithinFolder(GetBranchConfigJson(employee.Pers_No), fileName);
            if(filePath == null || !File.Exists(filePath))
            {
                return null;
            }
            var result = new EmployeeFileInfo();
            // The whole file is read into memory at once.
            result.File = File.ReadAllBytes(filePath);
            result.Name = fileName;
            return result;
        }

        /// <summary>
        /// Returns silently when the employee, the confined path, the file or CM_Value is missing,
        /// so the caller cannot tell whether an email was sent.
        /// </summary>
        public void SendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            var employee = FindEmployeeRow(Path.GetFileNameWithoutExtension(fileName), false);
            if (employee == null)
            {
                return;
            }
            var filePath = CombineWithinFolder(GetBranchConfigJson(employee.Pers_No), fileName);
            if (filePath == null || !File.Exists(filePath) || !employee.CM_Value.HasValue)
            {
                return;
            }
            
            // The using block disposes the UtilityComponent after the send, even if SendAnEmail
            // throws.
            using (var utilityComponent = new UtilityComponent(CurrentLoginData, DefaultOrganization))
            {
                utilityComponent.SendAnEmail((int)employee.CM_Value, messageSubject, messageBody, filePath);
            }
        }
        /// <summary>
        /// Deletes only when the employee is found, the name stays inside that employee's folder
        /// and the file exists; otherwise nothing happens and nothing is reported.
        /// </summary>
        public void DeleteFile(string fileName)
        {
            var employee = FindEmployeeRow(Path.GetFileNameWithoutExtension(fileName), false);
            if (employee == null)
            {
                return;
            }
            var filePath = CombineWithinFolder(GetBranchConfigJson(employee.Pers_No), fileName);
            if(filePath != null && File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

    }
}
