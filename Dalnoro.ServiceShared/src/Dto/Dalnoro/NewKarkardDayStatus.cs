/*
 * Plain data record that holds an Id, two number fields, a Year and a Month, and thirty-one
 * nullable int slots named D1 to D31. It has no logic, validation or link between its fields, so
 * any checks on ranges or consistency rest with the code that fills or reads it.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewKarkardDayStatus
    {
		#region Primitive Properties

		public int Id { get; set; }

        /// <summary>
        /// Emp_No is an int here, while Pers_No below is a long, so the two fields hold different
        /// ranges.
        /// </summary>
        public int Emp_No { get; set; }

        public long Pers_No { get; set; }

        public int Year { get; set; }

        /// <summary>
        /// Month is a plain int and nothing limits its range.
        /// </summary>
        public int Month { get; set; }

        /// <summary>
        /// Each D slot is Nullable&lt;int&gt;, so a null slot stays distinct from one that holds 0.
        /// </summary>
        public Nullable<int> D1 { get; set; }

        public Nullable<int> D2 { get; set; }

        public Nullable<int> D3 { get; set; }

        public Nullable<int> D4 { get; set; }

        public Nullable<int> D5 { get; set; }

        public Nullable<int> D6 { get; set; }

        public Nullable<int> D7 { get; set; }

        public Nullable<int> D8 { get; set; }

        public Nullable<int> D9 { get; set; }

        public Nullable<int> D10 { get; set; }

        public Nullable<int> D11 { get; set; }

        public Nullable<int> D12 { get; set; }

        public Nullable<int> D13 { get; set; }

        public Nullable<int> D14 { get; set; }

        public Nullable<int> D15 { get; set; }

        public Nullable<int> D16 { get; set; }

        public Nullable<int> D17 { get; set; }

        public Nullable<int> D18 { get; set; }

        public Nullable<int> D19 { get; set; }

        public Nullable<int> D20 { get; set; }

        public Nullable<int> D21 { get; set; }

        public Nullable<int> D22 { get; set; }

        public Nullable<int> D23 { get; set; }

        public Nullable<int> D24 { get; set; }

        public Nullable<int> D25 { get; set; }

        public Nullable<int> D26 { get; set; }

        public Nullable<int> D27 { get; set; }

        public Nullable<int> D28 { get; set; }

        public Nullable<int> D29 { get; set; }

        public Nullable<int> D30 { get; set; }

        /// <summary>
        /// D31 is the last slot, and the class has no indexer, so code that picks a slot by number
        /// must name each property or use reflection.
        /// </summary>
        public Nullable<int> D31 { get; set; }
        #endregion
    }
}
