using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        public async Task<List<DtoEmployeeIsCutHistory>> GetEmploymentIsCutHistory(int employeeId)
        {
            try
            {
                // Ids of zero or below return an empty list without a service call, so callers can
                // pass an unset id safely.
                if (employeeId > 0)
                {
                    return await resourceInformationClient.EmployeeGetEmploymentIsCutHistoryAsync(employeeId);
                }
                return new List<DtoEmployeeIsCutHistory>();

            }
            catch (Exception exception)
            {
                // Failures follow the same pattern as the other read methods: the fault is
                // translated, then an empty list is returned if control comes back.
                TranslateFault(exception);
                return Empty.List<DtoEmployeeIsCutHistory>();
            }
        }

        /// <summary>
        /// There is no try/catch here, so service and communication exceptions reach the caller
        /// untranslated. The returned bool is the service's own result.
        /// </summary>
        public async Task<bool> SaveForReemployment(DtoEmployeeReemployment dataToSave)
        {
            return await resourceInformationClient.EmployeeSaveForReemploymentAsync(dataToSave);
        }

        /// <summary>
        /// Like the save method, this call does not catch exceptions. Despite the method name, it
        /// returns re-employment records filtered by employee predicates.
        /// </summary>
        public async Task<List<DtoEmployeeReemployment>> GetEmployee(ServicePredicateBuilder<DtoEmployee> filters)
        {
            return await resourceInformationClient.EmployeeGetListForReemploymentAsync(filters);
        }

        /// <summary>
        /// Filters choose the employees and the two dates bound the day range. Both are passed to
        /// the service unchanged, with no check that fromDate is not after toDate.
        /// </summary>
        public async Task<List<DtoWorkDataEmployeeWorkInfo>> GetEmployeeWorkInfo(ServicePredicateBuilder<DtoEmployee> filters, DateTime fromDate, DateTime toDate, DtoDataOrganizerConfiguration config)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetDayRelatedDataWithConfigAsync(filters, fromDate, toDate, config);
            }
            catch (Exception exception)
            {
                // On failure the caller receives an empty list, so a fault cannot be told apart
                // from a range with no work data.
                TranslateFault(exception);
                return Empty.List<DtoWorkDataEmployeeWorkInfo>();
            }
        }

        /// <summary>
        /// This uses the same filters, range and configuration as GetEmployeeWorkInfo, so the
        /// totals line up with the day-by-day data only when both are called with identical
        /// arguments.
        /// </summary>
        public async Task<DtoSumOfShiftType> GetEmployeeShiftTypeSum(ServicePredicateBuilder<DtoEmployee> filters, DateTime fromDate, DateTime toDate, DtoDataOrganizerConfiguration config)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetShiftTypeSumWithConfigAsync(filters, fromDate, toDate, config);
            }
            catch (Exception exception)
            {
                // On failure this returns the shared Empty.SumOfShift value instead of null.
                // Callers can read it without a null check.
                TranslateFault(exception);
                return Empty.SumOfShift;
            }
        }

        public async Task<List<LogEmployeeInfoForEditModel>> GetLogEmployeeInfo(int employeeId)
        {
            try
            {
                var logEmployeeInfoList = await resourceInformationClient.EmployeeGetLogEmployeeInfoAsync(employeeId);
                var model = new List<LogEmployeeInfoForEditModel>();
                var mapper = AutoMapperConfiguration.Mapper;
                // A null response from the service produces an empty list, the same as a service
                // that returns no rows.
                if(logEmployeeInfoList != null)
                {
                    // Rows are added in the order the service returns them. The model is never
                    // re-sorted, so RowNumber is copied as given.
                    foreach (var item in logEmployeeInfoList)
                    {
                        // InsertDate is converted to the Persian calendar here, so the model
                        // carries a PersianDateTime rather than the raw DateTime.
                        var pDate = new MD.PersianDateTime.PersianDateTime(item.InsertDate);
                        int[] birthDateList = { 0, 0, 0 };
                        // FatherBirthDate is read by fixed positions and must be at least 10
                        // characters long, with the year in characters 0-3, the month in 5-6 and
                        // the day in 8-9. For example, "1370/05/12" gives 1370, 5 and 12. A
                        // shorter or null string throws, and the catch below then replaces the
                        // whole log with an empty list rather than skipping one row. A part that
                        // is not numeric parses as 0.
                        int.TryParse(item.FatherBirthDate.Substring(0, 4), out int BirthDate1);
                        int.TryParse(item.FatherBirthDate.Substring(5, 2), out int BirthDate2);
                        int.TryParse(item.FatherBirthDate.Substring(8, 2), out int BirthDate3);
                        birthDateList = new[] { BirthDate1, BirthDate2, BirthDate3 };
                        // The parsed parts are treated as a Persian calendar date and turned into
                        // long-date text. This text is the only value shown for FatherBirthDate;
                        // it is not paired with a before-change value.
                        var dateInsert = new MD.PersianDateTime.PersianDateTime(BirthDate1, BirthDate2, BirthDate3).ToLongDateString();
                        // Most text fields are built as "(current) (before-change)". For example,
                        // FirstName "Ali" with FirstNameBeforeChange "Reza" shows as "(Ali)
                        // (Reza)". A null on either side leaves empty parentheses. Nullable flags
                        // and codes are turned into fixed Persian labels before being wrapped.
                        // FatherGender and MaritalStatus fall through to their last label for any
                        // value outside 1 to 3. InsuranceType shows its final "other" label for
                        // any value that is not one of the four listed enum values.
                        // WorkShiftScheduleTitle depends on the AutoMapper configuration mapping a
                        // schedule id to a DtoWorkShiftSchedule.
                        model.Add(new LogEmployeeInfoForEditModel
                        {
                            ID = item.ID,
                            RowNumber = item.RowNumber,
                            PersonnelCode = item.PersonnelCode,
                            FirstName = "(" + item.FirstName + ")" + " " + "(" + item.FirstNameBeforeChange + ")",
                            LastName = "(" + item.LastName + ")" + " " + "(" + item.LastNameBeforeChange + ")",
                            FatherName = "(" + item.FatherName + ")" + " " + "(" + item.FatherNameBeforeChange + ")",
                            FatherGender = item.FatherGender == 1 ? "پدر: هردو زنده هستند" : item.FatherGender == 2 ? "پدر: پدر زنده مادر متوفیه" : item.FatherGender == 3 ? "پدر: مادر زنده پدر متوفی" : "پدر: هردو متوفی",
                            FatherGenderBeforeChange = item.FatherGenderBeforeChange == 1 ? "پدر: هردو زنده هستند" : item.FatherGenderBeforeChange == 2 ? "پدر: پدر زنده مادر متوفیه" : item.FatherGenderBeforeChange == 3 ? "پدر: مادر زنده پدر متوفی" : "پدر: هردو متوفی",
                            MotherName = "(" + item.MotherName + ")" + " " + "(" + item.MotherNameBeforeChange + ")",
                            FatherBirthDate = dateInsert,
                            BirthDateBeforeChange = "(" + item.BirthDate + ")" + " " + "(" + item.BirthDateBeforeChange + ")",
                            MaritalStatus = item.MaritalStatus == 1 ? "وضعیت تاهل: متاهل" : item.MaritalStatus == 2 ? "وضعیت تاهل: مجرد" : item.MaritalStatus == 3 ? "وضعیت تاهل: فوت شده" : "وضعیت تاهل: نامشخص",
                            MaritalStatusBeforeChange = item.MaritalStatusBeforeChange == 1 ? "وضعیت تاهل: متاهل" : item.MaritalStatusBeforeChange == 2 ? "وضعیت تاهل: مجرد" : item.MaritalStatusBeforeChange == 3 ? "وضعیت تاهل: فوت شده" : "وضعیت تاهل: نامشخص",
                            FamilyMembersCount = "(" + item.FamilyMembersCount + ")" + " " + "(" + item.FamilyMembersCountBeforeChange + ")",
                            NumberOfChildrens = "(" + item.NumberOfChildrens + ")" + " " + "(" + item.NumberOfChildrensBeforeChange + ")",
                            IDcardNumber = "(" + item.IDcardNumber + ")" + " " + "(" + item.IDcardNumberBeforeChange + ")",
                            IDcardPrinted = "(" + (item.IDcardPrinted == null ? "ندارد" : item.IDcardPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardPrintedBeforeChange + ")" == "()" ? "" : "(" + (item.IDcardPrinted == null ? "ندارد" : item.IDcardPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardPrintedBeforeChange + ")",
                            IDcardBeenPrinted = "(" + (item.IDcardBeenPrinted == null ? "ندارد" : item.IDcardBeenPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardBeenPrintedBeforeChange + ")" == "()" ? "" : "(" + (item.IDcardBeenPrinted == null ? "ندارد" : item.IDcardBeenPrinted == true ? "دارد" : "ندارد") + ")" + " " + "(" + item.IDcardBeenPrintedBeforeChange + ")",
                            IdentityNumber = "(" + item.IdentityNumber + ")" + " " + "(" + item.IdentityNumberBeforeChange + ")",
                            IdentityPlace = "(" + item.IdentityPlace + ")" + " " + "(" + item.IdentityPlaceBeforeChange + ")",
                            BirthPlace = "(" + item.BirthPlace + ")" + " " + "(" + item.BirthPlaceBeforeChange + ")",
                            CellPhone = "(" + item.CellPhone + ")" + " " + "(" + item.CellPhoneBeforeChange + ")",
                            Telephone = "(" + item.Telephone + ")" + " " + "(" + item.TelephoneBeforeChange + ")",
                            WelfareFacility = "(" + (item.WelfareFacility == null ? "" : item.WelfareFacility == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")" + " " + "(" + (item.WelfareFacilityBeforeChange == null ? "" : item.WelfareFacilityBeforeChange == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")" == "()" ? "" : "(" + (item.WelfareFacility == null ? "" : item.WelfareFacility == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")" + " " + "(" + (item.WelfareFacilityBeforeChange == null ? "" : item.WelfareFacilityBeforeChange == true ? "مزایای رفاهی دارد" : "مزایای رفاهی ندارد") + ")",
                            HaghKasri = "(" + (item.HaghKasri == null ? "" : item.HaghKasri == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")" + " " + "(" + (item.HaghKasriBeforeChange == null ? "" : item.HaghKasriBeforeChange == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghKasri == null ? "" : item.HaghKasri == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")" + " " + "(" + (item.HaghKasriBeforeChange == null ? "" : item.HaghKasriBeforeChange == true ? "حق کسری مشمول می شود" : "حق کسری مشمول نمی شود") + ")",
                            HaghePoshak = "(" + (item.HaghePoshak == null ? "" : item.HaghePoshak == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")" + " " + "(" + (item.HaghePoshakBeforeChange == null ? "" : item.HaghePoshakBeforeChange == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghePoshak == null ? "" : item.HaghePoshak == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")" + " " + "(" + (item.HaghePoshakBeforeChange == null ? "" : item.HaghePoshakBeforeChange == true ? "حق پوشاک مشمول می شود" : "حق پوشاک مشمول نمی شود") + ")",
                            HaghNoobat = "(" + (item.HaghNoobat == null ? "" : item.HaghNoobat == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")" + " " + "(" + (item.HaghNoobatBeforeChange == null ? "" : item.HaghNoobatBeforeChange == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghNoobat == null ? "" : item.HaghNoobat == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")" + " " + "(" + (item.HaghNoobatBeforeChange == null ? "" : item.HaghNoobatBeforeChange == true ? "حق نوبت مشمول می شود" : "حق نوبت مشمول نمی شود") + ")",
                            HaghMaskan = "(" + (item.HaghMaskan == null ? "" : item.HaghMaskan == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")" + " " + "(" + (item.HaghMaskanBeforeChange == null ? "" : item.HaghMaskanBeforeChange == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghMaskan == null ? "" : item.HaghMaskan == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")" + " " + "(" + (item.HaghMaskanBeforeChange == null ? "" : item.HaghMaskanBeforeChange == true ? "حق مسکن مشمول می شود" : "حق مسکن مشمول نمی شود") + ")",
                            HaghAksar = "(" + (item.HaghAksar == null ? "" : item.HaghAksar == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")" + " " + "(" + (item.HaghAksarBeforeChange == null ? "" : item.HaghAksarBeforeChange == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghAksar == null ? "" : item.HaghAksar == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")" + " " + "(" + (item.HaghAksarBeforeChange == null ? "" : item.HaghAksarBeforeChange == true ? "اکسر مشمول می شود" : "اکسر مشمول نمی شود") + ")",
                            HaghBon = "(" + (item.HaghBon == null ? "" : item.HaghBon == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")" + " " + "(" + (item.HaghBonBeforeChange == null ? "" : item.HaghBonBeforeChange == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghBon == null ? "" : item.HaghBon == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")" + " " + "(" + (item.HaghBonBeforeChange == null ? "" : item.HaghBonBeforeChange == true ? "بن کارگری مشمول می شود" : "بن کارگری مشمول نمی شود") + ")",
                            HaghJoziathKasri = "(" + (item.HaghJoziathKasri == null ? "" : item.HaghJoziathKasri == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathKasriBeforeChange == null ? "" : item.HaghJoziathKasriBeforeChange == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghJoziathKasri == null ? "" : item.HaghJoziathKasri == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathKasriBeforeChange == null ? "" : item.HaghJoziathKasriBeforeChange == true ? "جزیات کسری حق مشمول می شود" : "جزیات کسری حق مشمول نمی شود") + ")",
                            HaghJoziathTatil = "(" + (item.HaghJoziathTatil == null ? "" : item.HaghJoziathTatil == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathTatilBeforeChange == null ? "" : item.HaghJoziathTatilBeforeChange == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")" == "()" ? "" : "(" + (item.HaghJoziathTatil == null ? "" : item.HaghJoziathTatil == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")" + " " + "(" + (item.HaghJoziathTatilBeforeChange == null ? "" : item.HaghJoziathTatilBeforeChange == true ? "جزیات تعطیلات حق مشمول می شود" : "جزیات تعطیلات حق مشمول نمی شود") + ")",
                            FreeBonCard = "(" + (item.FreeBonCard == null ? "" : item.FreeBonCard == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")" + " " + "(" + (item.FreeBonCardBeforeChange == null ? "" : item.FreeBonCardBeforeChange == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")" == "()" ? "" : "(" + (item.FreeBonCard == null ? "" : item.FreeBonCard == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")" + " " + "(" + (item.FreeBonCardBeforeChange == null ? "" : item.FreeBonCardBeforeChange == true ? "مجوز بن آزاد" : "بدون مجوز بن آزاد") + ")",
                            InsuranceNumber = "(" + item.InsuranceNumber + ")" + " " + "(" + item.InsuranceNumberBeforeChange + ")",
                            InsuranceType = "(" + (item.InsuranceType == null ? "" : item.InsuranceType == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceType == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceType == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceType == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")" + " " + "(" + (item.InsuranceTypeBeforeChange == null ? "" : item.InsuranceTypeBeforeChange == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceTypeBeforeChange == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceTypeBeforeChange == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceTypeBeforeChange == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")" == "()" ? "" : "(" + (item.InsuranceType == null ? "" : item.InsuranceType == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceType == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceType == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceType == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")" + " " + "(" + (item.InsuranceTypeBeforeChange == null ? "" : item.InsuranceTypeBeforeChange == InsuranceType.Food.ToInt() ? "بیمه غذا" : item.InsuranceTypeBeforeChange == InsuranceType.House.ToInt() ? "بیمه مسکن" : item.InsuranceTypeBeforeChange == InsuranceType.Pocket.ToInt() ? "بیمه فوق العاده" : item.InsuranceTypeBeforeChange == InsuranceType.Tax.ToInt() ? "بیمه مالیات" : "سایر") + ")",
                            DateOfEmployement = "(" + item.DateOfEmployement + ")" + " " + "(" + item.DateOfEmployementBeforeChange + ")",
                            DateOfEmployementCan = "(" + item.DateOfEmployementCan + ")" + " " + "(" + item.DateOfEmployementCanBeforeChange + ")",
                            InsuranceCase = "(" + item.InsuranceCase + ")" + " " + "(" + item.InsuranceCaseBeforeChange + ")",
                            InsuranceCaseCan = "(" + item.InsuranceCaseCan + ")" + " " + "(" + item.InsuranceCaseCanBeforeChange + ")",
                            PostCode = "(" + item.PostCode + ")" + " " + "(" + item.PostCodeBeforeChange + ")",
                            Address = "(" + item.Address + ")" + " " + "(" + item.AddressBeforeChange + ")",
                            Comment = "(" + item.Comment + ")" + " " + "(" + item.CommentBeforeChange + ")",
                            EmployeeName = item.EmployeeName,
                            WorkShiftScheduleTitle = "(" + mapper.Map<DtoWorkShiftSchedule>(item.WorkShiftScheduleId).WorkShiftScheduleTitle + ")" + " " + "(" + mapper.Map<DtoWorkShiftSchedule>(item.WorkShiftScheduleIdBeforeChange).WorkShiftScheduleTitle + ")",
                            InDate = "(" + item.InDate + ")" + " " + "(" + item.InDateBeforeChange + ")",
                            InsertDate = pDate,
                            InUserName = item.InUserName
                        });
                    }
                }


                // If the loop finishes, every fetched item has exactly one model entry. If any
                // item throws, nothing built so far is returned.
                return model;
            }
            catch (Exception exception)
            {
                // If TranslateFault returns normally, the caller gets an empty list, which looks
                // the same as an employee with no log entries.
                TranslateFault(exception);
                return Empty.List<LogEmployeeInfoForEditModel>();
            }
        }
    }
}
