/*
 * Composes several entity components to save a pay structure, reset kardex start dates across
 * branches, process mazad-mor data for filtered employees and map a device-reported number to an
 * employee id. Each public method builds the helper components it needs from the repository
 * factories and shared parameters inherited from the base class, so no state is kept between
 * calls. The pay-structure save runs its steps inside one transaction scope, and several branches
 * are switched by integers read from embedded data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Components;
using Singletons;


//Dalnoro.Business.Dalnoro.EntityComponents
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// NewComposerComponent 
    /// </summary>
    public partial class NewComposerComponent : NewBaseComponent
    {
        /// <summary>
        /// NewComposerComponent constructor
        /// </summary>
        /// <param name="dalnoroRepositoryFactory"></param>
        /// <param name="sharedRepositoryFactory"></param>
        /// <param name="currentCallSharedParameter"></param>
        public NewComposerComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// implements SavePayStructureData 
        /// </summary>
        /// <param name="dataForSave"></param>
        public void SavePayStructureData(NewPayStructureRelatedData dataForSave)
        {
            // A null request or a request without payroll structure data is ignored silently, so
            // callers get no signal that nothing was saved.
            if (dataForSave == null || dataForSave.NewPayrollStructureData == null)
                return;

            // These helpers are created before the transaction opens but used only inside it.
            var _payrollComp = new NewPayrollComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            var _paramComp = new NewParamFileComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

         
            // Complete is reached only if every earlier step returns without throwing, so a
            // failure leaves the scope uncompleted when it is disposed.
            using (var _ts = GetTransactionForComplexSave())
            {
                dataForSave.NewPayrollStructureData.SaveNewPayrollStructure(dataForSave.IsFromAjust);
                // The master system code is narrowed to short for the history record, while the
                // comparison below uses its int value.
                dataForSave.NewPayrollStructureData.AddNewPayStructureMasterHistory((short)dataForSave.MasterSystemCode);

                // The per-payroll save runs only when the master system code differs from the
                // embedded value.
                if ((int)dataForSave.MasterSystemCode != EmbeddedDataReader.ReadInt32(20008))
                {
                    _payrollComp.SavePayStructures(dataForSave.IsFromAjust, dataForSave.MasterSystemCode, dataForSave.NeedModifyKardexText);
                }
                // The branch config cache is refreshed last, after the structure and payroll rows
                // have been written in this scope.
                _paramComp.GetPopulateByIDBranchConfigToCache(dataForSave.NewPayrollStructureData);

                _ts.Complete();
            }
        }

        /// <summary>
        /// implements ChangeKardexStartDateForAllBranches 
        /// </summary>
        /// <param name="datePersian"></param>
        public void ChangeKardexStartDateForAllBranches(MD.PersianDateTime.PersianDateTime datePersian)
        {
            var _branchComponent = new NewBranchComponent(SharedRepoFactory, SharedParameter);

            ParameterExpression _pe = Expression.Parameter(typeof(BranchCache), "row");
            // The lambda body is this constant and never reads row, so the query yields every
            // cached branch when the embedded value is non-zero and none when it is zero.
            ConstantExpression _con = Expression.Constant(EmbeddedDataReader.ReadInt32(20012) != 0, typeof(bool));

            var _allBranchCodes = _branchComponent.ToBranchCacheList(Expression.Lambda<Func<BranchCache, bool>>(_con, _pe))
                .Select(a => a.BRANCH_CODE).ToList();

            // With an empty code list the update receives no branches.
            UpdateAllKardexesStartDateForAllBranches(datePersian, _allBranchCodes);
        }

        /// <summary>
        /// implements ProcessMazadMor 
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <param name="persianYear"></param>
        /// <param name="applyInDatabase"></param>
        /// <returns></returns>
        public List<NewPersonelMazadMorInformation> ProcessMazadMor(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, int persianYear, bool applyInDatabase)
        {
            var _empComp = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            // The employee-type filter is applied to a new paging object that replaces the
            // argument before the search.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            // The second argument is a flag taken from embedded data as non-zero.
            var persNos = _empComp.GetPersNosBySearchDto(searchInfo, EmbeddedDataReader.ReadInt32(20024) != 0);

            return GetPersonelMazadMorList(persNos, persianYear, applyInDatabase);
        }

        /// <summary>
        /// Falls back to the given number at each failed step: an unknown device, a missing branch
        /// config, a config with UseMozeForGroupEmployee off, or no matching employee all return
        /// personnelNumber. For example, with deviceNumber 5 not cached, the input is returned
        /// unchanged.
        /// </summary>
        internal long ResolveEmployeeId(int deviceNumber, long personnelNumber)
        {
            var _deviceComponent = new NewDeviceComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            var _sharedEmpComponent = new NewSharedEmployeeComponent(SharedRepoFactory, SharedParameter);
            var _sharedParamComponent = new NewSharedParamFileComponent(SharedRepoFactory, SharedParameter);

            var _currentDevice = _deviceComponent.QueryDeviceCaches(dev => dev.DeviceNumber == deviceNumber).FirstOrDefault();
            if (_currentDevice != null)
            {
                // Only the first config returned for the device's branch is used.
                var _allSharedBranchConfigP = _sharedParamComponent.GetPopulateByIDSharedBranchConfigToCache(new List<int> { _currentDevice.BranchCode });
                var _currentSharedBranchConfigP = _allSharedBranchConfigP.FirstOrDefault();

                if (_currentSharedBranchConfigP != null)
                {
                    if (_currentSharedBranchConfigP.UseMozeForGroupEmployee)
                    {
                        // The match is on Pers_No equal to the reported number, and a hit returns
                        // that employee's Emp_No.
                        var _currentEmployee = _sharedEmpComponent
                                                .FindEmployeeCaches(emp => emp.Pers_No == (personnelNumber)).FirstOrDefault();

                        if (_currentEmployee != null)
                            return _currentEmployee.Emp_No;
                    }
                }
            }

            return personnelNumber;
        }
    }
}
