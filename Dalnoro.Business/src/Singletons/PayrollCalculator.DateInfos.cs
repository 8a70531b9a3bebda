using MD.PersianDateTime;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Singletons
{
    /// <summary>
    /// این کلاس تمامی اطلاعات و دیکشنری های مورد نیاز را جهت محاسبات دیتابیسی می سازد
    /// </summary>
    internal sealed partial class PayrollCalculator
    {
        /// <summary>
        /// تاریخ شروع تاریخ نرمال
        /// </summary>
        private PersianDateTime StartDate;
        /// <summary>
        /// تاریخ پایان تاریخ نرمال
        /// </summary>
        private PersianDateTime EndDate;
        /// <summary>
        /// شماره پرسنل هایی که باید پردازش شوند
        /// </summary>
        private List<int> employeeIds;
        /// <summary>
        /// برای محاسبه اضافه کار شیفت شب ها استفاده می شود
        /// </summary>
        private readonly Dictionary<long,NewEmployeeBranch> BranchesByEmployeeId;
        /// <summary>
        /// برای محاسبه اضافه کار شیفت شب ها استفاده می شود
        /// </summary>
        private readonly List<BranchConfigInfo> BranchConfigs;
        /// <summary>
        /// اطلاعات تاریخ ها را در یک لیست نگه می دارد
        /// </summary>
        private readonly Dictionary<int,NewCalculationDateInfo> DateInfosById;
        /// <summary>
        /// This holds long employee ids. The list that drives the date building is employeeIds.
        /// </summary>
        private readonly List<long> EmployeeIds;
        /// <summary>
        /// رکوردهای حضور و غیاب را نگه می دارد
        /// </summary>
        private readonly List<NewEmployeeBranch> EmployeeBranches;
        /// <summary>
        /// This sits beside EmployeeBranches and BranchAssignments with the same element type, and
        /// is emptied together with them.
        /// </summary>
        private readonly List<NewEmployeeBranch> ActiveEmployeeBranches;
        private readonly List<NewEmployeeBranch> BranchAssignments;
        /// <summary>
        /// تعداد بیماران هر بخش
        /// </summary>
        private readonly Dictionary<long, NewHospitalProductivity> HospitalProductivityById;
        /// <summary>
        /// داده های کارمند محاسباتی را نگه می دارد
        /// </summary>
        private readonly Dictionary<long, NewCalculationEmployeeInfo> EmployeeInfoById;
        /// <summary>
        /// اطلاعاتی که در این دیکشنری هست نشون دهنده حضور داشتن در روزی خاص است
        /// </summary>
        private readonly Dictionary<long, NewCalculationEmployeeDayRelatedInfo> EmployeeDayInfoById;
        /// <summary>
        /// اطلاعاتی که در این دیکشنری هست نشون دهنده حضور داشتن در روزی خاص است
        /// </summary>
        private readonly Dictionary<long, NewCalculationEmployeeDayRelatedInfo> EmployeeDayInfoExtra;
        /// <summary>
        /// This is keyed by a long id and is emptied along with the other per-employee lookups.
        /// </summary>
        private readonly Dictionary<long, EmployeeDayRecord> EmployeeRecordsById;
        private readonly List<int> DateIds;
        /// <summary>
        /// دیکشنری انواع استخدام که باعث تک شیفت می شوند به همراه اطلاعاتی که نیاز دارند
        /// </summary>
        private readonly Dictionary<int, NewCalculationEmpType> EmpTypesById;
        /// <summary>
        /// پارامترهای فایل مربوط به هر ماه
        /// </summary>
        private readonly List<ParamFileMonthlyInfo> monthlyParamFiles;
        /// <summary>
        /// پارامترهای فایل مربوط به هر سال
        /// </summary>
        private readonly List<ParamFileYearlyInfo> YearlyParamFiles;
        /// <summary>
        /// حضور و غیاب پارامترهای فایل روزانه ماهانه سازمانی را نگه می دارد
        /// </summary>
        private readonly List<ParamFileMonthlyDayRelatedInfo> MonthlyDayParamFiles;
        /// <summary>
        /// کاردکس ها پارامترهای فایل روزانه ماهانه سازمانی را نگه می دارد
        /// </summary>
        private readonly List<ParamFileMonthlyDayRelatedInfo> MonthlyDayParamRecords;
        /// <summary>
        /// اطلاعات روز هفته هر گروه به همراه باید کار کردی که دارند
        /// </summary> 
        private readonly Dictionary<short, NewCalculationGroupDayRelatedInfo> GroupDayInfosById;
        /// <summary>
        /// This has the same key and value types as GroupDayInfosById, but it is a separate
        /// dictionary and is cleared on its own line.
        /// </summary>
        private readonly Dictionary<short, NewCalculationGroupDayRelatedInfo> GroupDayInfos;
        /// <summary>
        /// This is keyed by a string name and is emptied on every clear, so nothing in it lasts
        /// from one run to the next.
        /// </summary>
        private readonly Dictionary<string, CacheEntry> CodedValuesByName;
        /// <summary>
        /// برای بدست اوردن شیفت پایه ای که تاریخ مورد نظر مربوط به آن است را بدست می اوریم فرمت این فایل ها این طوری است
        /// yyy_MM.4
        /// لیست مربوطه به هر فایل روظ های فایل شیفت های پایه را نگه می دارد
        /// </summary>
        private readonly Dictionary<string, NewCalendarStandardFormat> CalendarCache;
        /// <summary>
        /// شامل رکوردهای فایل شماره 8 که مربوط به پیکره بندی کارمندان است
        /// yyy_MM.8
        /// </summary>
        private readonly Dictionary<string, short?> NullableShortsByKey;
        /// <summary>
        /// یه فاصله زمانی بین صبح و ظهر در نظر گرفته می شوند
        /// </summary>
        private readonly Dictionary<string, NewCalculationMorMamInfo> MorMamInfos;
        /// <summary>
        /// یه فاصله زمانی بین صبح و ظهر در نظر گرفته می شوند
        /// </summary>
        private readonly List<NewCalculationMorMamInfo> MorMamInfoList;
        /// <summary>
        /// شماره فایل index نوع اضافه کار و نام فایل های محاسباتی را نگه می دارد
        /// </summary>
        private readonly Dictionary<string, NewCalculationOverInfo> OverInfosByKey;
        /// <summary>
        /// شماره فایل index نوع اضافه کار و نام فایل های محاسباتی را نگه می دارد
        /// </summary>
        private readonly Dictionary<string, List<NewCalculationOverTimeInfo>> OverTimeInfosByKey;
        /// <summary>
        /// اطلاعاتی که برای بررسی شیفت هر روزهر نفر استفاده می شوند
        /// yyy_MM.7 در فایل های
        /// </summary>
        private readonly Dictionary<string, NewCalculationDataFileInfo> DataFileInfosByKey;
        /// <summary>
        /// این دیکشنری برای بدست اوردن هر کد اضافه کار یک بار حضوری در هر تاریخی از صف های اضافه کار استفاده می شود به همراه صف یک بارهای حضوری در هر تاریخ
        /// </summary>
        private readonly Dictionary<string, List<string>> StringListsByKey;
        /// <summary>
        /// برای هر کارمندی که کاردکس قبل 8 صبح یا بعد 8 شب دارد جزو این دیکشنری قرار داده میشود
        /// </summary>
        private readonly Dictionary<long, int> IndexByEmployeeId;
        /// <summary>
        /// ترگت تایم و جمع کل ساعت های کاری هر کارمند برای ماهی که قرار است پردازش شود را نگه می دارد
        /// </summary>
        private readonly Dictionary<long, NewCalculationKardexValue> KardexValues;
        /// <summary>
        /// ترگت تایم روزهای کاری مفید هر کارمند برای ماهی که قرار است پرداز شود را نگه می دارد
        /// </summary>
        private readonly Dictionary<long, NewCalculationKardexValue> KardexValuesSecondary;
        /// <summary>
        /// ترگت تایم روزهای کاری مفید هر کارمند برای ماهی که قرار است پرداز شود را نگه می دارد
        /// </summary>
        private readonly Dictionary<long, NewCalculationKardexValue> KardexValuesTertiary;
        /// <summary>
        /// سال های خاصی که باید استفاده شوند
        /// </summary>
        private readonly List<NewEmpYearSpecStandardFormat> EmpYearSpecs;
        /// <summary>
        /// سال هایی که رکورد خاص دارند
        /// </summary>
        private readonly List<short> ShiftIds;
        /// <summary>
        /// نوع آی دی های شیفت هایی که می تونند باعث ساعت تاری شوند دردپسی ها
        /// </summary>
        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo> ShiftDayInfos;
        /// <summary>
        /// نوع آی دی های شیفت هایی که نمی تونن باعث ساعت تاری شوند دردپسی ها
        /// </summary>
        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo> ShiftDayInfosB;
        /// <summary>
        /// نوع آی دی های شیفت هایی که می تونند باعث ساعت تاری شوند نرمال شیفت
        /// </summary>
        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo> ShiftDayInfosC;
        /// <summary>
        /// نوع آی دی های شیفت هایی که نمی تونن باعث ساعت تاری شوند در نرمال شیفت
        /// </summary>
        private readonly Dictionary<int, NewCalculationShiftDayRelatedInfo> ShiftDayInfosD;
        /// <summary>
        /// محتویات تمامی لیست ها و دیکشنری ها را پاک می کند
        /// </summary>
        private void RegisterAllCollections()
        {
            // Only the contents are emptied. The collection objects stay the same, so any outside
            // reference to them sees them empty afterwards. StartDate and EndDate are not reset
            // here.
            EmployeeBranches.Clear();
            BranchesByEmployeeId.Clear();
            ActiveEmployeeBranches.Clear();
            BranchAssignments.Clear();
            EmployeeInfoById.Clear();
            EmployeeDayInfoById.Clear();
            EmployeeDayInfoExtra.Clear();
            EmpYearSpecs.Clear();
            HospitalProductivityById.Clear();
            // employeeIds is not readonly and could be replaced. Clear acts on whatever list the
            // field holds at this moment, and throws if it is null.
            employeeIds.Clear();
            EmployeeRecordsById.Clear();
            monthlyParamFiles.Clear();
            YearlyParamFiles.Clear();
            MonthlyDayParamFiles.Clear();
            MonthlyDayParamRecords.Clear();
            BranchConfigs.Clear();
            MorMamInfos.Clear();
            MorMamInfoList.Clear();
            OverInfosByKey.Clear();
            OverTimeInfosByKey.Clear();
            CalendarCache.Clear();
            NullableShortsByKey.Clear();
            DataFileInfosByKey.Clear();
            StringListsByKey.Clear();
            ShiftDayInfos.Clear();
            ShiftDayInfosB.Clear();
            ShiftDayInfosC.Clear();
            ShiftDayInfosD.Clear();
            ShiftIds.Clear();
            GroupDayInfosById.Clear();
            GroupDayInfos.Clear();
            CodedValuesByName.Clear();
            // DateInfosById must be cleared before BuildDateInfos runs again, or the second run
            // fails on duplicate keys.
            DateInfosById.Clear();
            DateIds.Clear();
            EmpTypesById.Clear();
            // This is the long id list. It is separate from the int list employeeIds cleared
            // above.
            EmployeeIds.Clear();
            IndexByEmployeeId.Clear();
            KardexValues.Clear();
            KardexValuesSecondary.Clear();
            KardexValuesTertiary.Clear();
        }
        /// <summary>
        /// اطلاعات تاریخ های هر شماره پرسنلی را می سازیم
        /// </summary>
        private void BuildDateInfos()
        {
            // This walks the int id list employeeIds, not the long list EmployeeIds. The two are
            // cleared separately and are not interchangeable.
            foreach (var persNum in employeeIds)
            {
                // First throws InvalidOperationException when no branch config has this PersNo.
                // One config per employee must therefore be loaded before this runs. If several
                // match, only the first one is used.
                var branchInfo = BranchConfigs.First(m => m.PersNo == persNum);

                // The start and end dates are shared by every employee, but the month and year ids
                // are worked out from that employee's own branch config, so two employees with the
                // same dates can end up with different month or year ids.
                var dateInfo = new NewCalculationDateInfo
                    {
                        StartDate = StartDate,
                        EndDate = EndDate,
                        EndMonthId = CalculationDateHelper.GetMonthId(branchInfo.BranchConfig, EndDate),
                        EndYearId = CalculationDateHelper.GetYearId(branchInfo.BranchConfig, EndDate),
                        StartMonthId = CalculationDateHelper.GetMonthId(branchInfo.BranchConfig, StartDate)
                    };

                // Add throws ArgumentException on a duplicate key. So this method must run only
                // once between clears, and employeeIds must not contain the same id twice.
                DateInfosById.Add(persNum, dateInfo);
            }
        }
        /// <summary>
        /// اطلاعات تاریخ شماره پرسنلی را بر می گرداند
        /// </summary>
        private NewCalculationDateInfo GetDateInfo(int persNum)
        {
            // The indexer throws KeyNotFoundException for an id that BuildDateInfos did not add.
            // The returned object is the shared stored instance, so changing it changes the period
            // for every later caller.
            return DateInfosById[persNum];
        }
        /// <summary>
        /// یک کپی از اطلاعات تاریخ شماره پرسنلی را بر می گرداند
        /// </summary>
        private NewCalculationDateInfo CloneDateInfo(int persNum)
        {
            // This is also a KeyNotFoundException for an unknown id. The rest of the method builds
            // a new object so that callers can change the period without touching the stored one.
            var dateInfo = DateInfosById[persNum];
            // Only the five fields set in BuildDateInfos are copied. Any other field of
            // NewCalculationDateInfo starts at its default in the copy. PersianDateTime values are
            // copied as the references or values they are, with no deep copy.
            return new NewCalculationDateInfo
                {
                    StartDate = dateInfo.StartDate,
                    EndDate = dateInfo.EndDate,
                    EndMonthId = dateInfo.EndMonthId,
                    EndYearId = dateInfo.EndYearId,
                    StartMonthId = dateInfo.StartMonthId
                };
        }
    }
}
