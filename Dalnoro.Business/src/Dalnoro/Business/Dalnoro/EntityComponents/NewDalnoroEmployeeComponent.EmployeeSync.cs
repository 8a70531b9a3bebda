/*
 * Three sync methods take incoming per-employee records keyed by EmployeeCode and load the stored
 * employees whose codes appear in them. Each copies selected fields from the matching record onto
 * those employees, then saves them and recomputes branch and calculated dates inside one
 * transaction scope. Every method returns true, including when the input list is null or empty, in
 * which case nothing is loaded or written. The isFromLairRecord flag chooses which loader fetches
 * the employees. Only the Jobran and FloatingInformation paths apply ApplyEmployeeSearchPaging and
 * validate each employee before saving.
 */
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
  
        #region MazadMor 
        internal bool SyncMazadMorEmployees(List<NewEmployeeMazadMor> newEmployeeMazadMorList, bool isFromLairRecord)
        {

            if (newEmployeeMazadMorList.IsCollectionNullOrEmpty())
                return true;

            // Distinct makes duplicate codes appear once in the filter, but the copy step still
            // picks the first record for a code, so later duplicates for the same code are
            // ignored.
            List<long> employeeCodeList = newEmployeeMazadMorList.Select(c => c.EmployeeCode).Distinct().ToList();

            var filter = new NewEmployeeFilter { EmployeeCodeList = employeeCodeList };

            var searchData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>(filter);

            var newDalnoroEmployees = isFromLairRecord
                ? this.GetNewDalnoroEmployees(searchData, null, null, true)
                : this.SearchEmployeeDtos(searchData, false);

            // The save runs only when at least one stored employee was found, so an empty lookup
            // opens no transaction.
            if (newDalnoroEmployees.IsCollectionNotNullOrEmpty())
            { 
                foreach (var newDalnoroEmployee in newDalnoroEmployees)
                {
                    var employeeCode = newDalnoroEmployee.EmployeeCode;
                    var employeeMazadMor = newEmployeeMazadMorList.FirstOrDefault(c => c.EmployeeCode == employeeCode);

                    // An employee with no matching record keeps its current Mazad but is still
                    // included in the batch saved below.
                    if (employeeMazadMor == null)
                        continue;

                    newDalnoroEmployee.Mazad = employeeMazadMor.Mazad.ToInt();
                  
                }

                // The save and the date recalculation share one scope, so if either throws before
                // Complete, disposing the scope rolls both back.
                using (var scope = new TransactionScope())
                {
                    this.NewDalnoroEmployeeRepository.InsertOrUpdate(newDalnoroEmployees);

                    // The ids are collected after InsertOrUpdate, inside the same scope, so the
                    // recalculation works on the batch that was just saved.
                    var employeesIdList = newDalnoroEmployees.Select(c => c.EmployeeId).ToList();

                    // The current Persian date is passed as the reference date for the
                    // recalculation.
                    this.SaveBranchAndCalcDatesForEmployees(employeesIdList, PersianDateTime.Now);

           
                    scope.Complete();
                }
            }
                        
            return true;

        }
        #endregion

        #region Jobran 
        internal bool SyncJobranEmployees(List<NewEmployeeJobran> newEmployeeJobranList, bool isFromLairRecord)
        {

            if (newEmployeeJobranList.IsCollectionNullOrEmpty())
                return true;

            List<long> employeeCodeList = newEmployeeJobranList.Select(c => c.EmployeeCode).Distinct().ToList();

            var filter = new NewEmployeeFilter { EmployeeCodeList = employeeCodeList };

            var searchData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>(filter);

            // Unlike the MazadMor path, paging is applied to the search before loading.
            searchData = ApplyEmployeeSearchPaging(searchData);

            var newDalnoroEmployees = isFromLairRecord
                ? this.GetDalnoroNewEmployees(searchData, false)
                : this.GetNewDalnoroEmployees(searchData, true);

            // There is no emptiness check here, so an empty lookup still opens a scope and calls
            // InsertOrUpdate and the recalculation with an empty list.
            foreach (var newDalnoroEmployee in newDalnoroEmployees)
            {

                // First throws InvalidOperationException if no incoming record has this code. When
                // several records share a code, the first one wins.
                var newEmployeeJobran = newEmployeeJobranList.First(c => c.EmployeeCode == newDalnoroEmployee.EmployeeCode);
                newDalnoroEmployee.Jobran = newEmployeeJobran.TotalPreviousJobranDays;
                newDalnoroEmployee.Kasr = newEmployeeJobran.TotalPreviousKasrDays;
                // Validation runs after the assignments so it checks the new Jobran and Kasr
                // values.
                this.ValidateEmployeeDateFields(newDalnoroEmployee, false);
            }

            using (var scope = new TransactionScope())
            {
                this.NewDalnoroEmployeeRepository.InsertOrUpdate(newDalnoroEmployees);

                var employeesIdList = newDalnoroEmployees.Select(c => c.EmployeeId).ToList();

                this.SaveBranchAndCalcDatesForEmployees(employeesIdList, PersianDateTime.Now);

                scope.Complete();
            }

            return true;

        }
        #endregion
        #region FloatingInformation 
        internal bool SyncFloatingInformationEmployees(List<NewEmployeeFloatingInformation> newEmployeeFloatingInformationList, bool isFromLairRecord)
        {

            if (newEmployeeFloatingInformationList.IsCollectionNullOrEmpty())
                return true;

            List<long> employeeCodeList = newEmployeeFloatingInformationList.Select(c => c.EmployeeCode).Distinct().ToList();
            var filter = new NewEmployeeFilter { EmployeeCodeList = employeeCodeList };

            var searchData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>(filter);
            searchData = ApplyEmployeeSearchPaging(searchData);

            var newDalnoroEmployees = isFromLairRecord
                ? this.GetDalnoroNewEmployees(searchData, false)
                : this.GetNewDalnoroEmployees(searchData, true);
            foreach (var newDalnoroEmployee in newDalnoroEmployees)
            {
                // As in the Jobran path, First throws if no record has this code, and the first of
                // any duplicates wins.
                var newEmployeeFloatingInformation =
                    newEmployeeFloatingInformationList.First(c => c.EmployeeCode == newDalnoroEmployee.EmployeeCode);

                newDalnoroEmployee.ShomarehHesabBank = newEmployeeFloatingInformation.ShomarehHesabBank;
                newDalnoroEmployee.BankCode = newEmployeeFloatingInformation.BankCode;
                newDalnoroEmployee.ShobehBankCode = newEmployeeFloatingInformation.ShobehBankCode;
                newDalnoroEmployee.ShomarehShenasnameh = newEmployeeFloatingInformation.ShomarehShenasnameh;
                newDalnoroEmployee.ShomarehBimehEkhtesasi = newEmployeeFloatingInformation.ShomarehBimehEkhtesasi;
                newDalnoroEmployee.ShomarehBimehTakmili = newEmployeeFloatingInformation.ShomarehBimehTakmili;
                // Attribute validation runs after all six fields are copied, so it sees the
                // incoming values.
                this.ValidateEmployeeAttributes(newDalnoroEmployee, false);
                
            }
            // The save and the recalculation are committed together; leaving the block without
            // Complete rolls both back.
            using (var scope = new TransactionScope())
            {
                this.NewDalnoroEmployeeRepository.InsertOrUpdate(newDalnoroEmployees);

                var employeesIdList = newDalnoroEmployees.Select(c => c.EmployeeId).ToList();
                this.SaveBranchAndCalcDatesForEmployees(employeesIdList, PersianDateTime.Now);

                scope.Complete();
            }

            return true;

        }
        #endregion
            
    }
}
