/*
 * Holds an employee's new group number with a date, a day count and a Persian-calendar view of
 * DateStandard that is built lazily.
 */
using System;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	public class NewEmpGrp
	{
		private MD.PersianDateTime.PersianDateTime? dateStandardDatePersian;
		
		public System.Int32 Id { get; set; }
            
		public System.Int64 Emp_No { get; set; }
            
		public System.Int32 Date { get; set; }
            
		public System.Int16 NewGrp_No { get; set; }
            
		public System.Int32 DayCount { get; set; }
            
		public System.DateTime DateStandard { get; set; }
            
		// ماخوذ از فیلد ملادی - بدون اینکه در پایگاه داده متناظر داشته باشد
		public MD.PersianDateTime.PersianDateTime DateStandardDatePersian
{
    get
    {
        // The Persian date is computed on first read and then cached, so later changes to
        // DateStandard are not reflected; only the setter replaces the cached value.
        if (dateStandardDatePersian == null)
            dateStandardDatePersian = new PersianDateTime(DateStandard);

        return dateStandardDatePersian.Value;
    }
    set
    {
        dateStandardDatePersian = value;
    }
}
            
	}
}
