/*
 * Exposes the public entry points of MorMamComponent, which turn caller predicates into Mor_Mam
 * records or employee numbers and pass them to other members of the class. Most methods open a
 * short-lived EmployeeComponent over the same Database and SharedParameter. They query it with the
 * predicate, project Emp_No into a list and call a matching helper while that component is still
 * open. Mor_Mam searches filter through FilterMorMamsByEmployeeStatus and materialize the result.
 * Deletion uses FilterMorMamsByEmployee and checks workflow state before calling MorMamBulkDelete
 * on businessObject.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents    
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using MD.PersianDateTime;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public partial class MorMamComponent
    {
        public void DeleteMorMam(ServicePredicateBuilder<Mor_Mam> predicate)
        {
            // ToList runs the filter once, so the emptiness check and the Ref_No projection work
            // on the same materialized records.
            var morMams = FilterMorMamsByEmployee(predicate).ToList();
            // An empty match is an error rather than a no-op: the caller gets
            // InputParameterValidationException with NoEntityFound, and no delete is issued.
            if (morMams.IsCollectionNullOrEmpty())
            {
                throw new InputParameterValidationException(OperationResultStatus.NoEntityFound);
            }

            var morMamRefNumbers = morMams.Select(morMam => morMam.Ref_No).ToList();
            // The state check runs before MorMamBulkDelete, so whatever it enforces applies to the
            // full set of Ref_No values before the batch delete is issued.
            CheckMorMamStateValidIneFlow(morMamRefNumbers);
            businessObject.MorMamBulkDelete(morMamRefNumbers, string.Empty);
        }
        
        public List<Mor_Mam> PublicSearchForCurrentUserMorMamsOverlappedWithInterval(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, 
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cardNumberForFilter)
        {
            // The EmployeeComponent is disposed when the block ends, even if the delegated search
            // throws. The search result is materialized with ToList inside the block, so no
            // deferred query outlives the component.
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                var employees = employeeComponent.QuerySummaries(predicate);
                var employeeNumbers = employees.Select(row => row.Emp_No).ToList();
                return SearchForCurrentUserMorMamsOverlappedWithInterval(employeeNumbers, startDatePersian, endDatePersian,
                    cardNumberForFilter).ToList();
            }            
        }

        public List<Mor_Mam> PublicSearchForCurrentUserMorMams(ServicePredicateBuilder<Mor_Mam> predicate)
        {
            return FilterMorMamsByEmployeeStatus(predicate).ToList();
        }

        public int PublicSearchForCurrentUserMorMamsCount(ServicePredicateBuilder<Mor_Mam> predicate)
        {
            // Unlike the list overload with the same predicate type, the count path rejects a null
            // predicate before filtering. Count then executes the filter directly.
            predicate.ThrowExceptionIfNull("predicate");
            return FilterMorMamsByEmployeeStatus(predicate).Count();
        }

        /// <summary>
        /// includedNavigationProperties defaults to null and is forwarded unchanged to the
        /// expression-based filter.
        /// </summary>
        public List<Mor_Mam> PublicSearchForCurrentUserMorMams(System.Linq.Expressions.Expression<Func<Mor_Mam, bool>> expression, List<string> includedNavigationProperties = null)
        {
            return FilterMorMamsByEmployeeStatus(expression, includedNavigationProperties).ToList();
        }

        public List<RemainKardexExtendedInformation> GetCurrentUserAuthorizedEmployeeRemainKardexExtendedInfoAtDate(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime datePersian)
        {
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                // Arguments are validated after the EmployeeComponent is created but before any
                // query, so a failed check still disposes the component on the way out.
                predicate.ThrowExceptionIfNull("predicate");
                datePersian.ThrowExceptionIfNull("datePersian");

                var employees = employeeComponent.QuerySummaries(predicate);
                var employeeNumbers = employees.Select(row => row.Emp_No).ToList();
                return GetRemainKardexExtendedInformation(employeeNumbers, datePersian, true);
            }
        }

        public List<KardexSummaryInformation> GetKardexSummaryInformationForCurrentUserAuthorizedEmployeeInInterval
            (ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, 
            PersianDateTime endDatePersian)
        {
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                predicate.ThrowExceptionIfNull("predicate");
                predicate.ThrowExceptionIfNull("predicate");

                var employees = employeeComponent.QuerySummaries(predicate);
                var employeeNumbers = employees.Select(row => row.Emp_No).ToList();
                return GetKardexSummaryInformationInInterval(employeeNumbers, startDatePersian, endDatePersian);
            }
        }

        public List<PersonelInMorMam> GetCurrentUserAuthorizedEmployeeInMorMam(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, 
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cards)
        {
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                predicate.ThrowExceptionIfNull("predicate");

                var employees = employeeComponent.QuerySummaries(predicate);
                var employeeNumbers = employees.Select(row => row.Emp_No).ToList();
                // Calls the overload of the same name that takes employee numbers instead of a
                // predicate.
                return GetCurrentUserAuthorizedEmployeeInMorMam(employeeNumbers, startDatePersian, endDatePersian, cards);
            }
        }

        public int CalculateDailyMorMamTotalTime
            (int employeeNumber, CardNumberEnumeration morMamCardNumber, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // The single employee is wrapped in a one-element list because RetrieveEmployeeCaches
            // and DataOrganizer both take a collection of employee numbers.
            var employeeNumbers = new List<int>();
            employeeNumbers.Add(employeeNumber);

            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                var employeeCaches = employeeComponent.RetrieveEmployeeCaches(employeeNumbers);
                // DataOrganizer is built for this one employee over the requested date range and
                // is disposed before the EmployeeComponent.
                using (var workDataProducer = new DataOrganizer(employeeNumbers, startDatePersian, endDatePersian, SharedParameter, true))
                {
                    // ConvertToMinuteInt maps the card number to a minute count, which
                    // CalculateTotalTime receives as the time to subtract.
                    var timeToSubtract = ConvertToMinuteInt(morMamCardNumber);
                    // First takes the processed data for the only requested employee. If
                    // GetProcessedDataForEmployees yields nothing, First throws
                    // InvalidOperationException.
                    var selectedEmployee = workDataProducer.GetProcessedDataForEmployees().First();
                    return CalculateTotalTime(timeToSubtract, startDatePersian, endDatePersian, selectedEmployee);
                }
            }
        }
        
        public long? CheckOverlap(int employeeNumber, int startDatePersianInt, int endDatePersianInt, long refNumber)
        {
            // The final flag is derived from refNumber: 0 or any negative value passes true, and
            // 42 passes false. The same refNumber is also forwarded unchanged.
            return CheckOverlapWithBusinessMiddleware(employeeNumber, startDatePersianInt, endDatePersianInt, refNumber, refNumber <= 0);
        }        

        public List<Kardex> GetCurrentUserAuthorizedEmployeeKardex(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, 
            PersianDateTime? startDatePersian, PersianDateTime? endDatePersian)
        {
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                predicate.ThrowExceptionIfNull("predicate");
                predicate.ThrowExceptionIfNull("predicate");

                var employees = employeeComponent.QuerySummaries(predicate);
                var employeeNumbers = employees.Select(row => row.Emp_No).ToList();
                // The nullable start and end dates are forwarded as they are, so null bounds are
                // left to the Kardex helper to handle.
                return GetCurrentUserAuthorizedEmployeeKardex(employeeNumbers, startDatePersian, endDatePersian);
            }
        }

        public List<MorMamWithAttendance>GetCurrentUserAuthorizedEmployeeMorMamWithAttendance(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, 
            PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cards)
        {
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                predicate.ThrowExceptionIfNull("predicate");

                var employees = employeeComponent.QuerySummaries(predicate);
                var employeeNumbers = employees.Select(row => row.Emp_No).ToList();
                return GetCurrentUserAuthorizedEmployeeMorMamWithAttendances(employeeNumbers, startDatePersian, endDatePersian, cards);
            }
        }

        public void SaveMazadMor(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                predicate.ThrowExceptionIfNull("predicate");
                predicate.ThrowExceptionIfNull("predicate");

                // This path queries ViewEmployee records rather than employee summaries, so its
                // predicate type differs from the other employee-based methods. Only Emp_No is
                // taken from the result.
                var employees = employeeComponent.QueryViewEmployeeRecords(predicate);
                var employeeNumbers = employees.Select(row => row.Emp_No).ToList();

                // SaveMazadMor returns nothing, so its whole outcome is what CalculateMazadMor
                // does. That call runs while the EmployeeComponent is still open.
                CalculateMazadMor(employeeNumbers);
            }
        }
    }
}
