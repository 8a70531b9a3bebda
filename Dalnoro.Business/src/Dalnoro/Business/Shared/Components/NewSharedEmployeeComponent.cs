/*
 * Serves employee searches, summary copies, archive files, photos, signatures and employee
 * templates on top of repositories from the shared factory. The list-based search overloads wrap
 * employee numbers in a PagingData filter and call the paging overloads, which forward to the
 * repository. File routines first resolve the owning employee with GetEmployee, then the branch
 * archive folder with GetStorageDirectory, and then confine the file path with
 * GetPathInStorageDirectory before they read, mail or delete. GetStorageDirectory takes the branch
 * from the process-wide EmployeeCacheEngine when it is initialized, and then reads the folder from
 * the branch config. Image, signature and template writes each run their data changes and
 * change-log entries in one TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.ExternalResouces;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;
using Singletons;

namespace Dalnoro.Business.Shared.Components
{
    /// <summary>
    /// Keeps no state of its own. Every call reaches data through the repository factory and call
    /// parameters held by NewSharedBaseComponent, and through the EmployeeCacheEngine instance.
    /// </summary>
    public class NewSharedEmployeeComponent : NewSharedBaseComponent
    { 
        /// <summary>
        /// Child components built later in this class, the mail sender and the branch-config
        /// reader, receive these same two values.
        /// </summary>
        public NewSharedEmployeeComponent(ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        #region SearchEmployee


        /// <summary>
        /// Forwards the paging data unchanged, so filtering, sorting and paging are all decided by
        /// the repository. The list overload and GetEmployee both end up here.
        /// </summary>
        public List<NewEmployee> SearchEmployee(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.GetNewSharedEmployeeRepository().SearchEmployee(searchInfo);
        }

        public List<NewEmployee> SearchEmployee(List<Int64> employeeNumbers)
        {
            // Null or empty input returns a new empty list without calling the repository.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<NewEmployee>();
            }
            // Only FilterData.EmployeeNumbers is set. Every other paging field keeps whatever
            // value PagingData's constructor gives it.
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            NewEmployeeFilter filterData = new NewEmployeeFilter();
            filterData.EmployeeNumbers = employeeNumbers;
            pagingData.FilterData = filterData;
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> inputPagingData = pagingData;
            return SearchEmployee(inputPagingData);
        }


        #endregion


        #region SearchEmployeeSummary

        /// <summary>
        /// Same pass-through as SearchEmployee, but the repository returns summary rows instead of
        /// full employees.
        /// </summary>
        public List<NewEmployeeSummary> SearchEmployeeSummary(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.GetNewSharedEmployeeRepository().SearchEmployeeSummary(searchInfo);
        }


        public List<NewEmployeeSummary> SearchEmployeeSummary(List<Int64> employeeNumbers)
        {
            // Null or empty input returns a new empty list without calling the repository.
            // Otherwise it builds the same employee-number-only filter as the SearchEmployee list
            // overload.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<NewEmployeeSummary>();
            }
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            NewEmployeeFilter filterData = new NewEmployeeFilter();
            filterData.EmployeeNumbers = employeeNumbers;
            pagingData.FilterData = filterData;
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> inputPagingData = pagingData;
            return SearchEmployeeSummary(inputPagingData);
        }


        #endregion


        #region SearchEmployeeSummarySp

        /// <summary>
        /// Pass-through to the repository's SearchEmployeeSummarySp. Its rows are the source type
        /// that MapSummarySpList and CopySummarySpToEntity copy from.
        /// </summary>
        public List<NewEmployeeSummarySp> SearchEmployeeSummarySp(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            return SharedRepositoryFactory.GetNewSharedEmployeeRepository().SearchEmployeeSummarySp(searchInfo);
        }

        public List<NewEmployeeSummarySp> SearchEmployeeSummarySp(List<Int64> employeeNumbers)
        {
            // Null or empty input returns a new empty list. Otherwise it filters by employee
            // numbers only, like the other list overloads.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<NewEmployeeSummarySp>();
            }
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            NewEmployeeFilter filterData = new NewEmployeeFilter();
            filterData.EmployeeNumbers = employeeNumbers;
            pagingData.FilterData = filterData;
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> inputPagingData = pagingData;
            return SearchEmployeeSummarySp(inputPagingData);
        }

        #endregion

        #region Employee cache

        /// <summary>
        /// Returns the branch of each given employee found in the employee cache
        /// </summary>
        internal List<NewEmployeeBranch> GetEmployeeBranches(List<long> employeeNumbers, PersianDateTime versionDate)
        {
            // Null or empty input gives an empty list before the cache is touched.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<NewEmployeeBranch>();
            }

            List<NewEmployeeBranch> result = new List<NewEmployeeBranch>();
            // Each number triggers a full scan of the cached employees through FindEmployeeCaches,
            // and only the first match is used. Numbers missing from the cache are skipped and
            // repeats are kept. For example, input [10, 99, 10] with only 10 cached yields two
            // entries for 10, in input order.
            foreach (long employeeNumber in employeeNumbers)
            {
                EmployeeCache employeeCache = FindEmployeeCaches(row => row.Emp_No == employeeNumber).FirstOrDefault();
                if (employeeCache != null)
                {
                    NewEmployeeBranch employeeBranch = new NewEmployeeBranch();
                    employeeBranch.EmployeeNumber = employeeNumber;
                    employeeBranch.BranchId = employeeCache.BranchId;
                    result.Add(employeeBranch);
                }
            }

            return result;
        }

        /// <summary>
        /// True when at least one cached row has this Emp_No. The check reads the in-memory cache
        /// only, not the database.
        /// </summary>
        internal bool HasEmployeeNumber(long employeeNumber)
        {
            return FindEmployeeCaches(row => row.Emp_No == employeeNumber).Any();
        }

        /// <summary>
        /// Same in-memory check as HasEmployeeNumber, but matched against Pers_No.
        /// </summary>
        internal bool HasPersonNumber(long personNumber)
        {
            return FindEmployeeCaches(row => row.Pers_No == personNumber).Any();
        }

        /// <summary>
        /// Compiles the expression on every call and filters the whole GetAllEmployees list in
        /// memory, so the predicate runs as a plain delegate. ToList returns a new list, while the
        /// elements are the cached objects themselves.
        /// </summary>
        internal List<EmployeeCache> FindEmployeeCaches(Expression<Func<EmployeeCache, bool>> predicate)
        {
            return EmployeeCacheEngine.GetInstance().GetAllEmployees().Where(predicate.Compile()).ToList();
        }

        #endregion

        #region Summary copy

        /// <summary>
        /// Creates a list of the requested summary type from the given summaries
        /// </summary>
        /// <typeparam name="SummaryDtoType"></typeparam>
        /// <param name="resultAfterLogicalDelete">Summaries to copy</param>
        /// <returns></returns>
        internal static List<SummaryDtoType> MapSummarySpList<SummaryDtoType>(List<NewEmployeeSummarySp> resultAfterLogicalDelete) where SummaryDtoType : NewEmployeeSummarySp
        {
            // A null source yields an empty list. The output otherwise has exactly one item per
            // source element.
            List<SummaryDtoType> resultAfterLogicalDeleteSelf = new List<SummaryDtoType>();
            if (resultAfterLogicalDelete != null)
            {
                Type objectType = typeof (SummaryDtoType);
                foreach (var summaryValue in resultAfterLogicalDelete)
                {
                    // Activator.CreateInstance needs a public parameterless constructor on
                    // SummaryDtoType and throws MissingMethodException otherwise. The type
                    // constraint lets a derived DTO be filled with the base fields only.
                    SummaryDtoType itemForAdd = (SummaryDtoType)Activator.CreateInstance(objectType);
                    // A null element leaves the new instance at its default values, but that
                    // instance is still added.
                    CopySummarySpToEntity(itemForAdd, summaryValue);
                    resultAfterLogicalDeleteSelf.Add(itemForAdd);
                }
            }

            return resultAfterLogicalDeleteSelf;
        }

        /// <summary>
        /// Creates a list of the requested summary type from the given summaries
        /// </summary>
        /// <typeparam name="SummaryDtoType"></typeparam>
        /// <param name="resultAfterLogicalDelete">Summaries to copy</param>
        /// <returns></returns>
        internal static List<SummaryDtoType> MapSummaryList<SummaryDtoType>(List<NewEmployeeSummary> resultAfterLogicalDelete) where SummaryDtoType : NewEmployeeSummary
        {
            // A null source yields an empty list. Otherwise there is one new SummaryDtoType per
            // element.
            List<SummaryDtoType> resultAfterLogicalDeleteSelf = new List<SummaryDtoType>();
            if (resultAfterLogicalDelete != null)
            {
                Type objectType = typeof(SummaryDtoType);
                foreach (var summaryValue in resultAfterLogicalDelete)
                {
                    // Needs a public parameterless constructor, as in MapSummarySpList. Fields
                    // that CopySummaryToEntity does not copy keep their default values.
                    SummaryDtoType itemForAdd = (SummaryDtoType)Activator.CreateInstance(objectType);
                    CopySummaryToEntity(itemForAdd, summaryValue);
                    resultAfterLogicalDeleteSelf.Add(itemForAdd);
                }
            }

            return resultAfterLogicalDeleteSelf;
        }


        /// <summary>
        /// کپی کردن مشخصات برمبنای 
        /// </summary>
        /// <typeparam name="SummaryDtoType"></typeparam>
        /// <param name="convertTypeTo">همان متغیر تبدیل شونده</param>
        /// <param name="calculatedResult"></param>
        internal static void CopySummarySpToEntity<SummaryDtoType>(SummaryDtoType convertTypeTo, NewEmployeeSummarySp calculatedResult) where SummaryDtoType : NewEmployeeSummarySp
        {
            // A null target makes the call a no-op. A null source leaves the target unchanged.
            // Only the properties assigned below are copied, and string values are shared, not
            // duplicated.
            if (convertTypeTo == null)
            {
                return;
            }
            if (calculatedResult != null)
            {
                // اطلاعات شماره شناسنامه
                convertTypeTo.BirthCertificateNumber = calculatedResult.BirthCertificateNumber;
                //این نوع برای خالی نبودن داده ها باید  تنظیم شود
                convertTypeTo.BirthCertificateNumberType = calculatedResult.BirthCertificateNumberType;



                //        مشخصات فردی - بخش اول
                convertTypeTo.EmployeeNumber = calculatedResult.EmployeeNumber;
                //        مشخصات فردی
                convertTypeTo.FirstName = calculatedResult.FirstName;
                convertTypeTo.FatherName = calculatedResult.FatherName;
                convertTypeTo.FatherNameBeforMarriage = calculatedResult.FatherNameBeforMarriage;
                convertTypeTo.LastName = calculatedResult.LastName;
                convertTypeTo.LastNameBeforMarriage = calculatedResult.LastNameBeforMarriage;
                convertTypeTo.BirthDate=calculatedResult.BirthDate;
                convertTypeTo.IsNotifyToSmsBirthDate=calculatedResult.IsNotifyToSmsBirthDate;
                convertTypeTo.NationalCode = calculatedResult.NationalCode;

                // مشخصات سازمانی 
                convertTypeTo.BranchId = calculatedResult.BranchId;
                convertTypeTo.BranchTitle = calculatedResult.BranchTitle;
                convertTypeTo.EmployeeTypeTitle = calculatedResult.EmployeeTypeTitle;
                convertTypeTo.EmployeeTypeId = calculatedResult.EmployeeTypeId;
                convertTypeTo.JobTitle = calculatedResult.JobTitle;
                convertTypeTo.JobTitleID = calculatedResult.JobTitleID;

                //        وضعیت کاری
                convertTypeTo.AnnualState = calculatedResult.AnnualState;
                convertTypeTo.ReasonJobQuitTitle = calculatedResult.ReasonJobQuitTitle;
                convertTypeTo.StateDate = calculatedResult.StateDate;
                convertTypeTo.StateJobState = calculatedResult.StateJobState;
                convertTypeTo.ReasonJobQuitId=calculatedResult.ReasonJobQuitId;
                convertTypeTo.ShiftTeamTitle = calculatedResult.ShiftTeamTitle;


                //مشخصات محل سکونت فعلی
                convertTypeTo.CurrentCityId = calculatedResult.CurrentCityId;
                convertTypeTo.CurrentCityTitle = calculatedResult.CurrentCityTitle;
                convertTypeTo.CurrentFullAddress = calculatedResult.CurrentFullAddress;
                convertTypeTo.CurrentPostalCode = calculatedResult.CurrentPostalCode;
                convertTypeTo.CurrentTel = calculatedResult.CurrentTel;
                convertTypeTo.MobileNumber = calculatedResult.MobileNumber;
                convertTypeTo.HomeNumber = calculatedResult.HomeNumber;
                convertTypeTo.Url = calculatedResult.Url;
            }
        }

        /// <summary>
        /// کپی کردن مشخصات برمبنای 
        /// </summary>
        /// <typeparam name="SummaryDtoType"></typeparam>
        /// <param name="convertTypeTo">همان متغیر تبدیل شونده</param>
        /// <param name="calculatedResult"></param>
        internal static void CopySummaryToEntity<SummaryDtoType>(SummaryDtoType convertTypeTo, NewEmployeeSummary calculatedResult) where SummaryDtoType : NewEmployeeSummary
        {
            // A null target returns at once, and a null source changes nothing. This copies a
            // subset of CopySummarySpToEntity's fields, without the address, contact,
            // ReasonJobQuitId or ShiftTeamTitle values, so those keep the target's current values.
            if (convertTypeTo == null)
            {
                return;
            }
            if (calculatedResult != null)
            {
                // اطلاعات شماره شناسنامه
                convertTypeTo.BirthCertificateNumber = calculatedResult.BirthCertificateNumber;
                //این نوع برای خالی نبودن داده ها باید  تنظیم شود
                convertTypeTo.BirthCertificateNumberType = calculatedResult.BirthCertificateNumberType;

                //        مشخصات فردی - بخش اول
                convertTypeTo.EmployeeNumber = calculatedResult.EmployeeNumber;
                //        مشخصات فردی
                convertTypeTo.FirstName = calculatedResult.FirstName;
                convertTypeTo.FatherName = calculatedResult.FatherName;
                convertTypeTo.FatherNameBeforMarriage = calculatedResult.FatherNameBeforMarriage;
                convertTypeTo.LastName = calculatedResult.LastName;
                convertTypeTo.LastNameBeforMarriage = calculatedResult.LastNameBeforMarriage;
                convertTypeTo.BirthDate = calculatedResult.BirthDate;
                convertTypeTo.IsNotifyToSmsBirthDate = calculatedResult.IsNotifyToSmsBirthDate;
                convertTypeTo.NationalCode = calculatedResult.NationalCode;

                // مشخصات سازمانی 
                convertTypeTo.BranchId = calculatedResult.BranchId;
                convertTypeTo.BranchTitle = calculatedResult.BranchTitle;
                convertTypeTo.EmployeeTypeTitle = calculatedResult.EmployeeTypeTitle;
                convertTypeTo.EmployeeTypeId = calculatedResult.EmployeeTypeId;
                convertTypeTo.JobTitle = calculatedResult.JobTitle;
                convertTypeTo.JobTitleID = calculatedResult.JobTitleID;

                //        وضعیت کاری
                convertTypeTo.AnnualState = calculatedResult.AnnualState;
                convertTypeTo.ReasonJobQuitTitle = calculatedResult.ReasonJobQuitTitle;
                convertTypeTo.StateDate = calculatedResult.StateDate;
                convertTypeTo.StateJobState = calculatedResult.StateJobState;
            }
        }


        #endregion

        #region Employee File routine

        /// <summary>
        /// Returns files present in employee folder
        /// </summary>
        /// <param name="employeeNumber">Employee number</param>
        /// <returns>NewEmployeeFileList containing employee files</returns>
        public NewEmployeeFileList GetEmployeeFilesAndEmailInfo(long employeeNumber)
        {
            // EmployeeNumber is set before any lookup, so the caller gets the requested number
            // back even when nothing else is filled.
            NewEmployeeFileList result = new NewEmployeeFileList();
            result.EmployeeNumber = employeeNumber;

            // The number goes through GetEmployee as a string. That call converts it back with
            // Convert.ToInt64 and searches by employee number only, with no personnel-number
            // fallback.
            EmployeeFileOwner employee = GetEmployee(employeeNumber.ToString(), true);
            if (employee == null)
            {
                // For an unknown employee, HasEmail stays at its default and EmployeeFiles is
                // never assigned.
                return result;
            }

            result.HasEmail = !String.IsNullOrEmpty(employee.Email);

            List<string> listFiles = new List<string>();
            // GetStorageDirectory throws when the branch or its config is missing, so this can
            // throw even for a known employee. When the folder is empty text or does not exist,
            // EmployeeFiles is left unassigned.
            string storageDirectory = GetStorageDirectory(employeeNumber);
            //If storage directory variable is not null and empty
            if (!String.IsNullOrEmpty(storageDirectory))
            {
                //If directory exists
                if (System.IO.Directory.Exists(storageDirectory))
                {
                    //Get System.IO.DirectoryInfo for the given directory
                    System.IO.DirectoryInfo storageDirectoryInfo = new System.IO.DirectoryInfo(storageDirectory);
                    //Get files based on reported employee number
                    System.IO.FileInfo[] employeeFiles = storageDirectoryInfo.GetFiles(employee.Emp_No + "*");
                    // GetFiles with a name-prefix pattern searches the top folder only, and only
                    // bare file names are collected, not paths.
                    for (int i = 0; i < employeeFiles.Length; i++)
                    {
                        System.IO.FileInfo employeeFile = employeeFiles[i];
                        listFiles.Add(employeeFile.Name);
                    }

                    //If national id exists
                    if (!String.IsNullOrEmpty(employee.NationalId))
                    {
                        //Add files based on national id
                        employeeFiles = storageDirectoryInfo.GetFiles(employee.NationalId + "*");
                        // The national-id prefix is searched only when a national code is present.
                        // An empty code would otherwise turn the pattern into "*" and match every
                        // file.
                        for (int i = 0; i < employeeFiles.Length; i++)
                        {
                            System.IO.FileInfo employeeFile = employeeFiles[i];
                            listFiles.Add(employeeFile.Name);
                        }
                    }

                    // Distinct drops any name matched by both the employee-number pattern and the
                    // national-id pattern.
                    result.EmployeeFiles = listFiles.Distinct().ToArray();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns file count present in file folder
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <returns>Employee file count</returns>
        public int GetEmployeeFileCount(long employeeNumber)
        {
            // Reuses the full lookup, so this does the same employee search and folder scan and
            // can throw the same exceptions. A missing employee, missing folder or empty file list
            // all count as 0.
            NewEmployeeFileList employeeListFile = GetEmployeeFilesAndEmailInfo(employeeNumber);
            if (employeeListFile != null)
            {
                if (CollectionHelper.IsCollectionNotNullOrEmpty(employeeListFile.EmployeeFiles))
                {
                    return employeeListFile.EmployeeFiles.Length;
                }
            }
            
            return 0;
        }

        /// <summary>
        /// Returns file information for given fileName
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>File information</returns>
        public NewEmployeeFileInfo GetEmployeeFile(string fileName)
        {
            //Find the employee that the file belongs to
            EmployeeFileOwner employee = GetEmployee(fileName, false);

            // The owner comes from the file name and the folder comes from the owner's branch. A
            // file is found only if its name resolves to an employee whose branch folder holds it.
            if (employee != null)
            {
                // GetPathInStorageDirectory returns null for names that resolve outside the branch
                // folder, and that ends the lookup with a null result.
                string filePath = GetPathInStorageDirectory(GetStorageDirectory(employee.Emp_No), fileName);
                if (filePath != null && System.IO.File.Exists(filePath))
                {
                    NewEmployeeFileInfo result = new NewEmployeeFileInfo();
                    // The whole file is read into memory in one call.
                    result.FileBytes = System.IO.File.ReadAllBytes(filePath);
                    result.NameOfFile = fileName;
                    return result;
                }
            }

            // Null covers three cases: no owner, a path outside the folder, or a file that does
            // not exist.
            return null;
        }

        /// <summary>
        /// Resolves the owner and path the same way as GetEmployeeFile. It returns without notice
        /// when the owner, the file in the branch folder or the owner's email is missing.
        /// </summary>
        public void SendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            //Find the employee that the file belongs to
            EmployeeFileOwner employee = GetEmployee(fileName, false);

            if (employee != null)
            {
                string filePath = GetPathInStorageDirectory(GetStorageDirectory(employee.Emp_No), fileName);
                // A new NewSharedEmailSmsComponent is built per call from this component's factory
                // and call parameters, and it receives the full file path together with the
                // subject and body.
                if (filePath != null && System.IO.File.Exists(filePath))
                {
                    //If employee has email
                    if (!String.IsNullOrEmpty(employee.Email))
                    {
                        //Send email to employee
                        new NewSharedEmailSmsComponent(SharedRepositoryFactory, GetCurrentCallSharedParameter()).SendEmail(employee.Email, messageSubject, messageBody, filePath);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same owner and path resolution as GetEmployeeFile. A name that resolves to no
        /// employee, lies outside the branch folder or does not exist is ignored, with no error.
        /// </summary>
        public void DeleteFile(string fileName)
        {
            //Find the employee that the file belongs to
            EmployeeFileOwner employee = GetEmployee(fileName, false);

            if (employee != null)
            {
                string filePath = GetPathInStorageDirectory(GetStorageDirectory(employee.Emp_No), fileName);
                if (filePath != null && System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                }
            }

        }

        /// <summary>
        /// Returns the full path of the given file inside the storage directory, or null if it lies outside it
        /// </summary>
        private static string GetPathInStorageDirectory(string storageDirectory, string fileName)
        {
            // Empty or null storage text falls back to the process's current directory through
            // ".". GetFullPath normalises the base so that the prefix test below compares like
            // with like.
            string baseDirectory = Path.GetFullPath(String.IsNullOrEmpty(storageDirectory) ? "." : storageDirectory);
            // The trailing separator keeps a sibling folder from passing the prefix test. Without
            // it, base C:\Archive would also accept a file in C:\Archive2.
            if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                baseDirectory += Path.DirectorySeparatorChar;
            }
            // Path.Combine returns fileName itself when it is rooted, and GetFullPath resolves
            // ".." segments. With base C:\Archive\, the name ..\x.jpg becomes C:\x.jpg and fails
            // the test, while sub\x.jpg becomes C:\Archive\sub\x.jpg and passes.
            string filePath = Path.GetFullPath(Path.Combine(baseDirectory, fileName));
            // The comparison ignores case. A null result is treated as "file not found" by
            // GetEmployeeFile, SendFileByEmail and DeleteFile.
            return filePath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase) ? filePath : null;
        }



        /// <summary>
        /// Returns the address of the folder that holds employee files in the folder
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <returns>Address of the folder where the employee file</returns>
        private string GetStorageDirectory(long employeeNumber)
        {
            // Branch 4 is used as it stands when the employee cache is not initialized. In that
            // case the employee number plays no part in choosing the folder.
            int branchIdAccordingEndEmployeeNumber = 4;
            // With the cache ready, the branch comes from GetEmployeeBranches with
            // PersianDateTime.Now as the version date. An employee absent from the cache raises
            // ExceptionBase with ErrorOccurredInTheOperation.
            if (EmployeeCacheEngine.IsInitialized())
            {
                List<long> branches = new List<long>();
                branches.Add(employeeNumber);
                NewEmployeeBranch employeeBranch = GetEmployeeBranches(branches, PersianDateTime.Now).FirstOrDefault();
                if (employeeBranch == null)
                {
                    throw new ExceptionBase(OperationResultStatus.ErrorOccurredInTheOperation,
                        String.Format(ExceptionMessages.IBranchIdPropertyDoesnotExiostPrefixMessage, employeeNumber));
                }
                branchIdAccordingEndEmployeeNumber = employeeBranch.BranchId;

            }


            //پروژه پرونده عمومی 95/5/12 :
            // Param_FilesComponent فاریخوانی
            NewSharedParamFileComponent newSharedParamFileComponent = new NewSharedParamFileComponent(SharedRepositoryFactory, GetCurrentCallSharedParameter());
            // The config search takes a list, so the single branch id is wrapped in one. If no
            // config row comes back, FieldDoesnotHasValue is raised.
            List<int> branchIds = new List<int>();
            branchIds.Add(branchIdAccordingEndEmployeeNumber);
            NewSharedBranchConfig field = newSharedParamFileComponent.SearchBranchConfigs(branchIds).FirstOrDefault();
            if (field == null)
            {
                throw new ExceptionBase(OperationResultStatus.FieldDoesnotHasValue,
                    String.Format(ExceptionMessages.IBranchIdPropertyDoesnotExiostPrefixMessage, branchIdAccordingEndEmployeeNumber));
            }
            // The value may still be null or empty. GetEmployeeFilesAndEmailInfo then skips the
            // scan, while GetPathInStorageDirectory falls back to the current directory.
            return field.ArchiveStorageDirectory;
        }

        /// <summary>
        /// Returns the employee that the given employee number or file name belongs to
        /// </summary>
        /// <param name="fileName">Employee number or file name reported by user</param>
        /// <param name="numberIsEmpNumber">Specifies that the given value is an employee number</param>
        /// <returns>Owner of the files, or null</returns>
        private EmployeeFileOwner GetEmployee(string fileName, bool numberIsEmpNumber)
        {
            // Holds the owner found in file-name mode. The employee-number mode returns directly
            // instead.
            EmployeeFileOwner result = null;
            //Given value is an employee number
            if (numberIsEmpNumber)
            {
                // Convert.ToInt64 throws FormatException for non-numeric text, so this mode needs
                // a numeric string such as the one GetEmployeeFilesAndEmailInfo builds.
                long employeeNumber = Convert.ToInt64(fileName);
                List<long> empNumberList = new List<long>();
                empNumberList.Add(employeeNumber);
                // Only the first match is used, and no personnel-number fallback is tried in this
                // mode.
                NewEmployee employee = SearchEmployee(empNumberList).FirstOrDefault();
                if (employee != null)
                {
                    EmployeeFileOwner owner = new EmployeeFileOwner();
                    owner.Emp_No = employee.EmployeeNumber;
                    owner.Pers_No = employee.PersNo;
                    owner.Email = employee.Email;
                    owner.NationalId = employee.NationalCode;
                    return owner;
                }
            }
            //Else given value is a file name
            else
            {
                // The extension is stripped first. For example, 5521.jpg gives 5521, which is
                // parsed and searched as an employee number.
                string fileNumber = Path.GetFileNameWithoutExtension(fileName);
                // A non-numeric name keeps 0, so the first search runs for employee number 0, and
                // a miss falls through to the personnel-number search.
                long empNumber = 0;
                if (StringHelper.IsNumeric(fileNumber))
                {
                    empNumber = long.Parse(fileNumber);
                }

                List<long> empNumberList = new List<long>();
                empNumberList.Add(empNumber);
                NewEmployee employee = SearchEmployee(empNumberList).FirstOrDefault();
                if (employee != null)
                {
                    EmployeeFileOwner owner = new EmployeeFileOwner();
                    owner.Emp_No = employee.EmployeeNumber;
                    owner.Pers_No = employee.PersNo;
                    owner.Email = employee.Email;
                    owner.NationalId = employee.NationalCode;
                    result = owner;
                }
                //File name contains personnel number instead of employee number
                else
                {
                    // The fallback searches PersNo with the extension-less name as text, so a name
                    // that is not an employee number can still match a personnel number.
                    PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
                    NewEmployeeFilter newEmployeeFilter = new NewEmployeeFilter();
                    newEmployeeFilter.PersNo = fileNumber;
                    searchInfo.FilterData = newEmployeeFilter;
                    NewEmployee employeeByPersNo = SearchEmployee(searchInfo).FirstOrDefault();
                    if (employeeByPersNo != null)
                    {
                        EmployeeFileOwner owner = new EmployeeFileOwner();
                        owner.Emp_No = employeeByPersNo.EmployeeNumber;
                        owner.Pers_No = employeeByPersNo.PersNo;
                        owner.Email = employeeByPersNo.Email;
                        owner.NationalId = employeeByPersNo.NationalCode;
                        result = owner;
                    }
                }
            }

            return result;
        }

        #endregion

        #region Save Store

        /// <summary>
        /// در مواقعی که کاربر عکسی را افزوده و ذخیره کرده و سپس در همان بازه دوباره قصد ثبت عکس دیگر را دارد
        /// حتما یک وقفه یا بازه زمانی بین دو عکس باید موجود باشد بدون بازه زمانی سبب برخورد و ایجاد تصاویر حاصله بدون تصویر مزبور می شود
        /// </summary>
        public void SaveImageOfEmployee(List<NewEmployeeImageAndThumbnail> imagesOfEmployee)
        {
            // Null or empty input returns before any query, image work or transaction.
            if (CollectionHelper.IsCollectionNullOrEmpty(imagesOfEmployee))
            {
                return;
            }

            //بار گذاری اشخاصی که قبلا عکس داشتند
            List<long> employeeNumbers = imagesOfEmployee.Select(c => c.EmployeeNumber).ToList();

            // The existing image rows for the same numbers decide, item by item, between an update
            // and an insert.
            List<NewEmployeeImageAndThumbnail> employeImageAndThumbnailList =
                GetEmployeeImageAndThumbnail(employeeNumbers);

            List<NewEmployeeImageAndThumbnail> employeImageAndThumbnailListForInsert = new List<NewEmployeeImageAndThumbnail>();


            List<NewEmployeeImageAndThumbnail> employeImageAndThumbnailListForUpdate = new List<NewEmployeeImageAndThumbnail>();


            // Items are changed in place: Image and ThumbImage are overwritten on the caller's
            // objects. Any exception in this loop leaves the database untouched, because writing
            // starts only after it.
            foreach (NewEmployeeImageAndThumbnail newEmployeeImageAndThumbnail in imagesOfEmployee)
            {
                //درصورتی که تصویر بصورت خالی ارسال شد باید تصویر پیش فرض قرار گیرد
                if (CollectionHelper.IsCollectionNullOrEmpty(newEmployeeImageAndThumbnail.Image))
                {
                    // An empty Image sets both Image and ThumbImage to
                    // ByteBufferHolder.ByteBuffer, so no decoding or thumbnail work is done.
                    newEmployeeImageAndThumbnail.Image = ByteBufferHolder.ByteBuffer;
                    newEmployeeImageAndThumbnail.ThumbImage = ByteBufferHolder.ByteBuffer;
                }
                else
                {
                    // The thumbnail size comes from NewEmpoyeeThumbnailImageWidth and
                    // NewEmpoyeeThumbnailImageHeight. Both Image objects are disposed once the
                    // thumbnail bytes are taken.
                    using (Image image = ByteArrayToImage(newEmployeeImageAndThumbnail.Image))
                    using (Image thumbnailImage = image.GetThumbnailImage(NewEmpoyeeThumbnailImageWidth, NewEmpoyeeThumbnailImageHeight, ThumbnailAbort, IntPtr.Zero))
                    {
                        newEmployeeImageAndThumbnail.ThumbImage = ImageToByteArray(thumbnailImage);
                    }

                }

                // The match is by EmployeeNumber only. Any existing row for the number sends the
                // item to the update list, whatever its stored image holds.
                if (employeImageAndThumbnailList.Any(c => c.EmployeeNumber == newEmployeeImageAndThumbnail.EmployeeNumber))
                {
                    employeImageAndThumbnailListForUpdate.Add(newEmployeeImageAndThumbnail);
                }
                else
                {
                    employeImageAndThumbnailListForInsert.Add(newEmployeeImageAndThumbnail);
                }

            }

            ILogChangeDataRepository saveNewChangeRepository = SharedRepositoryFactory.GetLogChangeDataRepository();
            IEmployeeExtendedInfoRepository employeeExtendedInfoRepository = SharedRepositoryFactory.GetEmployeeExtendedInfoRepository();
            // TransactionManager.MaximumTimeout gives the scope the longest timeout the machine
            // allows. An exception before Complete rolls back all four writes when the scope is
            // disposed.
            using (TransactionScope allTransaction = new TransactionScope(TransactionManager.MaximumTimeout))
            {

                // Inserts are written before updates, each followed by its change-log entry with
                // the current call parameters. Either list may be empty and is still passed to the
                // repositories.
                employeeExtendedInfoRepository.SaveImageOfEmployee(employeImageAndThumbnailListForInsert);
                saveNewChangeRepository.InsertNewLog(employeImageAndThumbnailListForInsert, ChangeTypesForLog.InsertNewRow, GetCurrentCallSharedParameter());

                employeeExtendedInfoRepository.UpdateImageOfEmployee(employeImageAndThumbnailListForUpdate);
                saveNewChangeRepository.InsertNewLog(employeImageAndThumbnailListForUpdate, ChangeTypesForLog.UpdateRow, GetCurrentCallSharedParameter());
                allTransaction.Complete();
            }

        }

        /// <summary>
        /// Follows the same steps as SaveImageOfEmployee for signatures, with no thumbnail step.
        /// </summary>
        public void SaveSigntureOfEmployee(List<NewEmployeeSignature> signtureOfEmployees)
        {
            // Null or empty input returns before any query or transaction.
            if (CollectionHelper.IsCollectionNullOrEmpty(signtureOfEmployees))
            {
                return;
            }

            //بار گذاری اشخاصی که قبلا عکس داشتند
            List<long> employeeNumbers = signtureOfEmployees.Select(c => c.EmployeeNumber).ToList();

            //بار گذاری اشخاص قبلی
            List<NewEmployeeImageAndThumbnail> employeImageAndThumbnailList = GetEmployeeImageAndThumbnail(employeeNumbers);

            // The insert-or-update choice is made against the rows GetEmployeeImageAndThumbnail
            // returns for the numbers, the same lookup the image save uses.
            List<NewEmployeeSignature> employeSignatureListForInsert = new List<NewEmployeeSignature>();


            List<NewEmployeeSignature> employeSignatureListForUpdate = new List<NewEmployeeSignature>();


            foreach (NewEmployeeSignature newEmployeeImageAndThumbnail in signtureOfEmployees)
            {
                // Empty signature bytes are replaced in place on the caller's object with
                // ByteBufferHolder.ByteBuffer.
                if (CollectionHelper.IsCollectionNullOrEmpty(newEmployeeImageAndThumbnail.Image))
                {
                    newEmployeeImageAndThumbnail.Image = ByteBufferHolder.ByteBuffer;
                }

                if (employeImageAndThumbnailList.Any(c => c.EmployeeNumber == newEmployeeImageAndThumbnail.EmployeeNumber))
                {
                    employeSignatureListForUpdate.Add(newEmployeeImageAndThumbnail);
                }
                else
                {
                    employeSignatureListForInsert.Add(newEmployeeImageAndThumbnail);
                }

            }

            ILogChangeDataRepository saveNewChangeRepository = SharedRepositoryFactory.GetLogChangeDataRepository();
            IEmployeeExtendedInfoRepository employeeExtendedInfoRepository = SharedRepositoryFactory.GetEmployeeExtendedInfoRepository();
            // Uses the same single-transaction order as the image save: inserts and their log,
            // then updates and their log, then Complete.
            using (TransactionScope allTransaction = new TransactionScope(TransactionManager.MaximumTimeout))
            {
                employeeExtendedInfoRepository.SaveSigntureOfEmployee(employeSignatureListForInsert);
                saveNewChangeRepository.InsertNewLog(employeSignatureListForInsert, ChangeTypesForLog.InsertNewRow, GetCurrentCallSharedParameter());

                employeeExtendedInfoRepository.UpdateSigntureOfEmployee(employeSignatureListForUpdate);
                saveNewChangeRepository.InsertNewLog(employeSignatureListForUpdate, ChangeTypesForLog.UpdateRow, GetCurrentCallSharedParameter());
                allTransaction.Complete();
            }

        }



#endregion

        #region GetEmployeeImageAndThumbnail

        /// <summary>
        /// Null or empty input skips the repository and returns an empty list. Both save methods
        /// also use this method to find existing rows.
        /// </summary>
        public List<NewEmployeeImageAndThumbnail> GetEmployeeImageAndThumbnail(List<long> employeeNumbers)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<NewEmployeeImageAndThumbnail>();
            }

            return
                SharedRepositoryFactory.GetEmployeeExtendedInfoRepository().GetEmployeeImageAndThumbnail(employeeNumbers);
        }
        #endregion

        #region GetEmployeeSignture

        public List<NewEmployeeSignature> GetEmployeeSignture(List<long> employeeNumbers)
        {
            // Null or empty input returns an empty list without calling the repository.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<NewEmployeeSignature>();
            }

            return
                SharedRepositoryFactory.GetEmployeeExtendedInfoRepository().GetEmployeeSignture(employeeNumbers);
        }
        #endregion


        #region GetEmployeeExtendedInfo

        public List<NewEmployeeExtendedInfo> GetEmployeeExtendedInfo(List<long> employeeNumbers)
        {
            // Null or empty input returns an empty list. Otherwise the extended-info repository
            // answers for all the numbers in one call.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<NewEmployeeExtendedInfo>();
            }

            return
                SharedRepositoryFactory.GetEmployeeExtendedInfoRepository().GetEmployeeExtendedInfo(employeeNumbers);
        }

        #endregion

        #region new employee template section -

        #region search
        
        /// <summary>
        /// The count and the two searches pass the same PagingData type straight to the template
        /// repository, with no checks here.
        /// </summary>
        internal int CountTemplates(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> pagingData)
        {
            return SharedRepositoryFactory.GetNewSharedEmployeeTemplateRepository().GetNewEmployeeTemplateCount(pagingData);
        }

        internal List<NewEmployeeTemplate> SearchTemplates(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> pagingData)
        {
            return SharedRepositoryFactory.GetNewSharedEmployeeTemplateRepository().GetNewEmployeeTemplate(pagingData);
        }
        
        internal List<NewEmployeeTemplateSummary> SearchTemplateSummaries(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> pagingData)
        {
           return SharedRepositoryFactory.GetNewSharedEmployeeTemplateRepository().GetNewEmployeeTemplateSummary(pagingData);
        }
        #endregion

        #region DeleteEmployeeTemplate
        public void DeleteEmployeeTemplate(List<int> ids)
        {
            // Null or empty ids return before any query or transaction.
            if(CollectionHelper.IsCollectionNullOrEmpty(ids))
            {
                return;
            }
            PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> pagingData = new PagingData<EmployeeTemplateFilter,EmployeeTemplateSortEnumeration>();
            EmployeeTemplateFilter filterData = new EmployeeTemplateFilter();
            filterData.Ids = ids;
            pagingData.FilterData = filterData;
            
            // The rows are read first, outside the transaction, so that the change log can record
            // them. Ids with no stored row are dropped, because only the ids of the rows found are
            // deleted.
            List<NewEmployeeTemplate> resultForDelete = SearchTemplates(pagingData).ToList();
            // The delete and its log entry commit together, and a failure in either rolls both
            // back.
            using (TransactionScope allTransaction = new TransactionScope(TransactionManager.MaximumTimeout))
            {
                SharedRepositoryFactory.GetNewSharedEmployeeTemplateRepository().DeleteEmployeeTemplate(resultForDelete.Select(c => c.Id).ToList());
                SharedRepositoryFactory.GetLogChangeDataRepository().InsertNewLog(resultForDelete, ChangeTypesForLog.DeleteRow, GetCurrentCallSharedParameter());
                allTransaction.Complete();
            }
        }
        #endregion

#region Event Handler
        /// <summary>
        /// Throws ExceptionBase with OperationFinishedWithOutputNull for a null row and with
        /// InterestRateisNull when InterestRate is null. It assigns nothing to the row.
        /// </summary>
        private static void SetNewValueToProperties(NewEmployeeTemplate row)
        {
            if (row == null)
            {
                throw new ExceptionBase(OperationResultStatus.OperationFinishedWithOutputNull);
            }
            if (row.InterestRate == null)
            {
                throw new ExceptionBase(OperationResultStatus.InterestRateisNull);
            }
        }

        private static void InsertIntoEmployeeTemplateRelatedTables(NewEmployeeTemplate row)
        {
        }

        private static void EditIntoEmployeeTemplateRelatedTables(NewEmployeeTemplate row)
        {
        }


#endregion
#endregion

        /// <summary>
        /// Passed as the abort callback that Image.GetThumbnailImage requires. Returning false
        /// never asks the thumbnail call to stop.
        /// </summary>
        internal static bool ThumbnailAbort()
        {
            return false;
        }

        /// <summary>
        /// Carries the four values that the file and email routines need, copied by GetEmployee
        /// from a NewEmployee search result.
        /// </summary>
        private sealed class EmployeeFileOwner
        {
            public long Emp_No { get; set; }

            public long Pers_No { get; set; }

            public string Email { get; set; }

            public string NationalId { get; set; }
        }
    }
}
