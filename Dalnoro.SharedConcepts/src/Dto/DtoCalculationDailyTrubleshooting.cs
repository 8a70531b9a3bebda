/*
 * Carries per-day calculation figures for one Emp_No and Date as a serializable data contract.
 * Each private field backs a public property marked DataMember, and the serializer reads and
 * writes through those properties rather than the fields. No member validates or derives anything,
 * so whatever the sender stores arrives unchanged, including negative counts, undefined enum
 * values or a null array. With no explicit names or order, each element is named after its
 * property and DataContractSerializer writes them alphabetically.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Without Name or Namespace arguments the contract takes the class name and CLR namespace.
    /// DataContractSerializer does not run constructors or field initializers when deserializing,
    /// so a default added here would not reach received objects.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class DtoCalculationDailyTrubleshooting
    {

        /// <summary>
        /// Like every value-type field here, this stays 0 when an incoming message omits its
        /// element, because no member sets IsRequired. A receiver cannot tell an absent number from
        /// a real zero.
        /// </summary>
        private int emp_NoField;

        /// <summary>
        /// Reference-typed, so it is null unless the sender supplied one, and readers must check
        /// before dereferencing.
        /// </summary>
        private DtoCalculationErrorsAndFlags errorsAndFlagsField;

        /// <summary>
        /// A plain int with no format or range check; the setter stores any value, including 0 or a
        /// negative number.
        /// </summary>
        private int dateField;

        /// <summary>
        /// Defaults to the enumeration's zero value, and the setter also accepts numbers that match
        /// no declared member.
        /// </summary>
        private CalculationDayAbsentStateEnumeration absentStateField;

        /// <summary>
        /// False both when the sender set it false and when the element is missing.
        /// </summary>
        private bool incompleteTrafficField;

        /// <summary>
        /// The counters from Delay through HolidayWorking are independent. The class keeps no
        /// relation among them, such as a total, so any consistency must come from the code that
        /// fills them.
        /// </summary>
        private int delayField;

        private int hurryField;

        private int kasrField;

        private int serviceDelayField;

        private int movajahDelayField;

        private int hourlyMorField;

        private int hourlyMamField;

        private int ezafe1Field;

        private int ezafe2Field;

        private int nightWorkField;

        private int holidayWorkingField;

        /// <summary>
        /// Null and an empty array serialize differently, and both can arrive, so consumers should
        /// handle each case.
        /// </summary>
        private DtoCalculationDataFile[] dataFilesField;


        /// <summary>
        /// The element name comes from the property name, underscore included, so renaming a
        /// property changes the wire format that both ends must share.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Emp_No
        {
            get
            {
                return this.emp_NoField;
            }
            set
            {
                this.emp_NoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags
        {
            get
            {
                return this.errorsAndFlagsField;
            }
            set
            {
                this.errorsAndFlagsField = value;
            }
        }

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
        public CalculationDayAbsentStateEnumeration AbsentState
        {
            get
            {
                return this.absentStateField;
            }
            set
            {
                this.absentStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncompleteTraffic
        {
            get
            {
                return this.incompleteTrafficField;
            }
            set
            {
                this.incompleteTrafficField = value;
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
        public int Hurry
        {
            get
            {
                return this.hurryField;
            }
            set
            {
                this.hurryField = value;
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
        public int ServiceDelay
        {
            get
            {
                return this.serviceDelayField;
            }
            set
            {
                this.serviceDelayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MovajahDelay
        {
            get
            {
                return this.movajahDelayField;
            }
            set
            {
                this.movajahDelayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HourlyMor
        {
            get
            {
                return this.hourlyMorField;
            }
            set
            {
                this.hourlyMorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HourlyMam
        {
            get
            {
                return this.hourlyMamField;
            }
            set
            {
                this.hourlyMamField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HolidayWorking
        {
            get
            {
                return this.holidayWorkingField;
            }
            set
            {
                this.holidayWorkingField = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy, so a caller that changes its
        /// elements changes this object too.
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
