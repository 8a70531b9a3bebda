/*
 * Describes one Date entry of a calculation as a serializable data contract. It pairs a day state,
 * a calendar status and an optional work-program status with integer totals and an array of
 * DtoCalculationDataFile entries. Every public property just gets or sets its private backing
 * field and is marked DataMember, so the class performs no checks or conversions. Two members are
 * nullable, which lets a sender say there is no value apart from zero. The remaining numbers and
 * flags fall back to 0 or false when absent.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// The contract takes the class name because no Name is given, so renaming the class changes
    /// what peers must match. Deserialization skips constructors, leaving each field at its type
    /// default until an element sets it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
     public class DtoCalculationOneEmployeeKarkardDayInfo
    {
        
        /// <summary>
        /// Stored as an int with no format or range check, so 0 is both the default and a value a
        /// caller may set on purpose.
        /// </summary>
        private int dateField;
        
        /// <summary>
        /// Defaults to the enumeration member whose value is 0, or to a bare 0 if no member has
        /// that value. The setter stores unlisted values too.
        /// </summary>
        private CalculationDayState stateField;
        
        private int hozoorField;
        
        private int kasrField;
        
        private int delayField;
        
        private int ezafe1Field;
        
        private int ezafe2Field;
        
        /// <summary>
        /// Nullable, so null means no code at all, which is distinct from code 0. Receivers that
        /// read Value without checking HasValue get an InvalidOperationException on null.
        /// </summary>
        private System.Nullable<int> morMamCodeField;
        
        /// <summary>
        /// The three sums are stored separately from each other and from Kasr and Delay. Nothing
        /// here recomputes or compares them, so their agreement depends on whoever sets them.
        /// </summary>
        private int sumOfBhMorsField;
        
        private int sumOfMorsField;
        
        private int sumOfMamsField;
        
        private int holidayWorkField;
        
        private int nightWorkField;
        
        /// <summary>
        /// As a short this holds only -32768 through 32767. Assigning a wider int needs an explicit
        /// cast, which wraps in an unchecked context; for example, 40000 becomes -25536.
        /// </summary>
        private short shift_NoField;
        
        /// <summary>
        /// False by default, including when the incoming message leaves the element out.
        /// </summary>
        private bool isRamezanField;
        
        /// <summary>
        /// Unlike WorkProgramEnum this is not nullable, so every instance carries some calendar
        /// status, at least the zero value.
        /// </summary>
        private DayStatusCalenEnumeration calendarDayStatusEnumField;
        
        /// <summary>
        /// Null signals that no program status was given, and it serializes as a nil element rather
        /// than as the enumeration's zero member.
        /// </summary>
        private System.Nullable<DayStatusEmployeeWorkProgramEnumeration> workProgramEnumField;
        
        private DtoCalculationDataFile[] dataFilesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CalculationDayState State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Hozoor
        {
            get
            {
                return this.hozoorField;
            }
            set
            {
                this.hozoorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Kasr
        {
            get
            {
                return this.kasrField;
            }
            set
            {
                this.kasrField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Delay
        {
            get
            {
                return this.delayField;
            }
            set
            {
                this.delayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ezafe1
        {
            get
            {
                return this.ezafe1Field;
            }
            set
            {
                this.ezafe1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ezafe2
        {
            get
            {
                return this.ezafe2Field;
            }
            set
            {
                this.ezafe2Field = value;
            }
        }

        /// <summary>
        /// The element name matches the property name, so renaming it breaks the contract with
        /// existing peers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MorMamCode
        {
            get
            {
                return this.morMamCodeField;
            }
            set
            {
                this.morMamCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SumOfBhMors
        {
            get
            {
                return this.sumOfBhMorsField;
            }
            set
            {
                this.sumOfBhMorsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SumOfMors
        {
            get
            {
                return this.sumOfMorsField;
            }
            set
            {
                this.sumOfMorsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SumOfMams
        {
            get
            {
                return this.sumOfMamsField;
            }
            set
            {
                this.sumOfMamsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HolidayWork
        {
            get
            {
                return this.holidayWorkField;
            }
            set
            {
                this.holidayWorkField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NightWork
        {
            get
            {
                return this.nightWorkField;
            }
            set
            {
                this.nightWorkField = value;
            }
        }

        /// <summary>
        /// The underscore is part of the serialized element name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Shift_No
        {
            get
            {
                return this.shift_NoField;
            }
            set
            {
                this.shift_NoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRamezan
        {
            get
            {
                return this.isRamezanField;
            }
            set
            {
                this.isRamezanField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DayStatusCalenEnumeration CalendarDayStatusEnum
        {
            get
            {
                return this.calendarDayStatusEnumField;
            }
            set
            {
                this.calendarDayStatusEnumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<DayStatusEmployeeWorkProgramEnumeration> WorkProgramEnum
        {
            get
            {
                return this.workProgramEnumField;
            }
            set
            {
                this.workProgramEnumField = value;
            }
        }

        /// <summary>
        /// The getter hands out the stored array itself, not a copy, so edits made through it
        /// change this object. Null and an empty array can both arrive and serialize differently.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoCalculationDataFile[] DataFiles
        {
            get
            {
                return this.dataFilesField;
            }
            set
            {
                this.dataFilesField = value;
            }
        }
    }
}
