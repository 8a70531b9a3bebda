/*
 * Converts data-layer Handwork and EmpType lists into the calculation DTO lists, handles disposal
 * of the cache, and declares two small mutable holder classes. Both builder methods are static and
 * return a new list, which is empty when the input is null or empty. Dispose passes through
 * Dispose6(true), which runs AssignWorkData first and then releases dbContext and clears
 * employeeWorkData. Because dbContext is set to null afterwards, a later Dispose call skips the
 * release step, but it still runs AssignWorkData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;


namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {

        #region methodes

        /// <summary>
        /// Copies each Handwork into a new CalculationHandworkInfo, one per item and in the same
        /// order. Each numbered DTO field takes the source property with the matching name, except
        /// _1Staff, which comes from EprID. Fields _17 to _20 are narrowed with explicit byte
        /// casts.
        /// </summary>
        private static List<CalculationHandworkInfo> BuildHandworkInfos(List<Handwork> handworkList)
        {
            var returningValue = new List<CalculationHandworkInfo>();
            // Null and empty input both return the freshly created empty list, never null, so
            // callers can enumerate the result without checking it. For example, passing null
            // returns a list with Count 0.
            if (handworkList == null || !handworkList.Any())
            {
                return returningValue;
            }
            // A null element in the list would throw at the member reads inside the initializer,
            // because items are not checked one by one.
            foreach (var item in handworkList)
            {
                returningValue.Add(new CalculationHandworkInfo
                {
                    id = item.id,
                    MID = item.MID,
                    _1Staff = item.EprID,
                    _2prohibited_precenseOfMor = item.Prohibited_precenseOfMor,
			        _3RecontinuingStafff_prohibited_prohibited_visit =  item.RecontinuingStaff_prohibited_visit,
			        _4abber_prohibited_prohibited_visit =  item.abber_prohibited_visit,
			        _5CompanyCode =  item.CompanyCode,
			        _6DepartmentCode =  item.DepartmentCode,
			        _7GradeCode =  item.GradeCode,
			        _8GroupSecondCode =  item.GroupSecondCode,
			        _9GroupsCode =  item.GroupsCode,
			        _10HandworkCode =  item.HandworkCode,
			        _11SectionCode =  item.SectionCode,
			        _12SubSectionCode =  item.SubSectionCode,
			        _13TableTypeCode =  item.TableTypeCode,
			        _14add_group_cur_emp_number =  item.add_group_cur_emp_number,
			        _15add_group_prev_emp_number =  item.add_group_prev_emp_number,
			        _16add_group_type =  item.add_group_type,
			        _17add_type =  (byte)item.add_type,
			        _18added_economical_time =  (byte)item.added_economical_time,
			        _19added_group_leader_bonus =  (byte)item.added_group_leader_bonus,
			        _20added_holiday_hard_work_time =  (byte)item.added_holiday_hard_work_time,
			        _21added_holiday_time =  item.added_holiday_time,
			        _22added_hospital_economical_w_time =  item.added_hospital_economical_w_time,
			        _23added_hospital_hard_work_time_a =  item.added_hospital_hard_work_time_a,
			        _24added_hospital_hard_work_time_c =  item.added_hospital_hard_work_time_c,
			        _25added_hospital_us_turn_time_a =  item.added_hospital_us_turn_time_a,
			        _26added_hospital_us_turn_time_c =  item.added_hospital_us_turn_time_c,
			        _27added_jobless_worktime_minute =  item.added_jobless_worktime_minute,
			        _28added_khedmat_leave_time =  item.added_khedmat_leave_time,
			        _29added_normal_work_time =  item.added_normal_work_time,
			        _30added_others_leave_time =  item.added_others_leave_time,
			        _31added_others_leave_time_2 =  item.added_others_leave_time_2,
			        _32added_overtime =  item.added_overtime,
			        _33added_product_bonus_number =  item.added_product_bonus_number,
			        _34added_stop_kharej_time =  item.added_stop_kharej_time,
			        _35added_stop_tolid_time =  item.added_stop_tolid_time,
			        _36added_switch_to_internal_time =  item.added_switch_to_internal_time,
			        _37added_unused_leave_minutes =  item.added_unused_leave_minutes,
			        _38added_unusual_nobat_time_a =  item.added_unusual_nobat_time_a,
			        _39added_unusual_nobat_time_c =  item.added_unusual_nobat_time_c,
			        _40added_unusuall_turn_time =  item.added_unusuall_turn_time,
			        _41added_vacation_days =  item.added_vacation_days,
			        _42added_vahedi_kardi_time =  item.added_vahedi_kardi_time,
			        _43added_worktime_minute =  item.added_worktime_minute,
			        _44align_datetime_add_start =  item.align_datetime_add_start,
			        _45align_datetime_remove_end =  item.align_datetime_remove_end,
			        _46align_datetime_remove_start =  item.align_datetime_remove_start
                });
            }
            return returningValue;
        }

        /// <summary>
        /// Works the same way as BuildHandworkInfos, but copies only TypeId, TypeCode and TypeName.
        /// An input of three EmpType items gives three CalculationEmpType items in the same order.
        /// </summary>
        private static List<CalculationEmpType> BuildEmpTypeInfos(List<EmpType> empTypeList)
        {
            var returningValue = new List<CalculationEmpType>();
            if (empTypeList == null || !empTypeList.Any())
            {
                return returningValue;
            }
            foreach (var item in empTypeList)
            {
                returningValue.Add(new CalculationEmpType
                {
                    TypeId = item.TypeId,
                    TypeCode = item.TypeCode,
                    TypeName = item.TypeName
                });
            }
            return returningValue;
        }
        #endregion

        #region dispose
        /// <summary>
        /// Public entry point for cleanup. All the work happens in Dispose6 with disposing set to
        /// true.
        /// </summary>
        public void Dispose()
        {
            Dispose6(true);

            // Tells the garbage collector not to finalize this instance, since cleanup has already
            // run through Dispose6.
            GC.SuppressFinalize(this);
        }

        protected void Dispose6(bool disposing)
        {
            // When disposing is false, the method returns at once, so nothing below runs.
            // AssignWorkData and the context release happen only on the true path.
            if (disposing == false)
            {
                return;
            }

            // This call comes before the dbContext null check, so it runs on every Dispose call,
            // including repeated ones after the context has already been released.
            AssignWorkData();
            if (dbContext == null)
            {
                return;
            }
            // Setting the field to null right after disposing it means a second Dispose finds null
            // and returns before disposing the context again.
            dbContext.Dispose();
            dbContext = null;
            // employeeWorkData is cleared only on the path where a context existed. If dbContext
            // was already null, this field keeps its value.
            employeeWorkData = null;

        }
        #endregion

        #region nested types
        /// <summary>
        /// Holds a group number together with an optional day value. When the object is created,
        /// GroupNumber is 0 and DayAssignedValue is null until a caller sets them.
        /// </summary>
        private sealed class CacheEntry
        {
            private short groupNumber;
            private short? dayAssignedValue;

            public CacheEntry()
            {
            }

            public short GroupNumber
            {
                get { return groupNumber; }
                set { groupNumber = value; }
            }

            public short? DayAssignedValue
            {
                get { return dayAssignedValue; }
                set { dayAssignedValue = value; }
            }
        }

        /// <summary>
        /// A mutable holder for five values for a single day. The four int properties start at 0
        /// and HospitalProductivityId starts as null, so callers need to set each one they rely on.
        /// </summary>
        private sealed class DayState
        {
            private int gTime;
            private int? hospitalProductivityId;
            private int monthOfKhedmat;
            private int hardWorkPercent;
            private int unusualTurnShiftTime;

            public DayState()
            {
            }

            public int GTime
            {
                get { return gTime; }
                set { gTime = value; }
            }

            public int? HospitalProductivityId
            {
                get { return hospitalProductivityId; }
                set { hospitalProductivityId = value; }
            }

            public int MonthOfKhedmat
            {
                get { return monthOfKhedmat; }
                set { monthOfKhedmat = value; }
            }

            public int HardWorkPercent
            {
                get { return hardWorkPercent; }
                set { hardWorkPercent = value; }
            }

            public int UnusualTurnShiftTime
            {
                get { return unusualTurnShiftTime; }
                set { unusualTurnShiftTime = value; }
            }
        }
        #endregion
    }
}
