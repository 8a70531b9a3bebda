/*
 * Wraps the resource information service client to save, list and swap employee shifts. The yearly
 * and monthly queries turn a Persian year or month into a Gregorian DateTime range. They pass that
 * range, with a one-element employee list, to the same client query that
 * EmpShiftGetListInIntervalAsync calls directly. The three list methods hand any exception to
 * TranslateFault. Saving and the shift swap pass exceptions on to the caller.
 */
namespace Dalnoro.Web.Assets.ClientsServices
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using MD.PersianDateTime;
    using SharedConcepts;
    using SharedConcepts.Dto;
    using SharedConcepts.DalnoroExtenstionAndUtilities;
    using ServiceProxy.ResourceInformationService;
    public class EmpShiftsService : BaseService
    {
        /// <summary>
        /// Set once by the constructor and shared by every method.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public EmpShiftsService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        /// <summary>
        /// Has no try/catch, so a failed save reaches the caller directly instead of going through
        /// TranslateFault.
        /// </summary>
        public async Task EmpShiftSaveAsync(List<DtoEmpShiftStandardFormat> empShiftStandardFormat)
        {
            await _resourceInformationServiceClient.EmpShiftSaveAsync(empShiftStandardFormat);
        }

        public async Task<List<DtoEmpShiftStandardFormat>> EmpShiftGetListYearlyAsync(int employeeNumber, int persianYear, bool checkSecurity = true)
        {
            try
            {
                DateTime startDateOfYear = DalnoroDateAndTimeMethods.GetStartDateOfYear(persianYear).ToDateTime();
                DateTime endDateOfYear = DalnoroDateAndTimeMethods.GetEndDateOfYear(persianYear).ToDateTime();
                return await _resourceInformationServiceClient.EmpShiftGetListAsync(new List<int> { employeeNumber }, startDateOfYear, endDateOfYear, checkSecurity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // Reached only if TranslateFault returns instead of throwing, so callers must be
                // ready for a null list.
                return null;
            }
        }

        public async Task<List<DtoEmpShiftStandardFormat>> EmpShiftGetListMonthlyAsync(int employeeNumber, int persianYear, int persianMonth, bool checkSecurity = true)
        {
            try
            {
                DateTime startDateOfMonth = new PersianDateTime(persianYear, persianMonth, 1).ToDateTime();
                // The last day is the month's day count, so a 29-day month ends on day 29. Any
                // exception from building either date also lands in the catch below.
                DateTime endDateOfMonth = new PersianDateTime(persianYear, persianMonth, DalnoroDateAndTimeMethods.GetMonthDayCount(persianYear, persianMonth)).ToDateTime();
                return await _resourceInformationServiceClient.EmpShiftGetListAsync(new List<int> { employeeNumber }, startDateOfMonth, endDateOfMonth, checkSecurity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }

        public async Task<List<DtoEmpShiftStandardFormat>> EmpShiftGetListInIntervalAsync(List<int> employeeNumber, DateTime startDate, DateTime endDate, bool checkSecurity = true)
        {
            try
            {
                // The employee list is passed through as given, unlike the yearly and monthly
                // methods, which wrap one number.
                return await _resourceInformationServiceClient.EmpShiftGetListAsync(employeeNumber, startDate, endDate, checkSecurity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }

        public void EmployeeChangeShiftForOnlySelfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount)
        {
            // Runs synchronously with no try/catch, and the int date goes to the client
            // unconverted.
            _resourceInformationServiceClient.EmployeeChangeShiftForOnlySelfPersonnel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount);
        }
    }
}
