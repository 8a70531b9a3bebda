/*
 * Holds one Handwork record as a set of stored values plus twenty-two derived StandardTime values.
 * Each derived property reads a nullable backing field. On the first get, while that field is
 * still null, it passes the matching raw property (Adi, Kasr_Abs, Timer1 and so on) to
 * Core.Instance.ConvertMinToHHMMss and keeps the result. The cached value then lasts for the life
 * of the object, so later changes to the raw property don't show up in it. The setter and the lazy
 * getter share the same field, so whichever writes first decides what later reads return.
 */
namespace Dalnoro.Data {
    using System;
    using System.ComponentModel.DataAnnotations;

    using Dalnoro.Data.Metadata;
    using Dalnoro.SharedConcepts;

    /// <summary>
    /// The MetadataType attribute points data-annotation readers at HandworkMetadata, so validation
    /// and display attributes for these properties live on that class rather than here.
    /// </summary>
    [MetadataType(typeof(HandworkMetadata))]
    public class Handwork : EntityBaseType
    {
        /// <summary>
        /// Exposed as a constant so callers can refer to the table name without an instance; its
        /// value equals the class name.
        /// </summary>
        public const string TableName = "Handwork";

        /// <summary>
        /// Cache behind AdiStandardTime. Null means not yet computed; any non-null value, including
        /// 0, is returned as it is and stops the conversion from ever running.
        /// </summary>
        private int? AdiStandardTimeField;
        /// <summary>
        /// Kasr_AbsStandardTimeField through Timer9StandardTimeField follow the same rule, each
        /// caching the conversion of the raw property whose name it starts with.
        /// </summary>
        private int? Kasr_AbsStandardTimeField;
        private int? Kasr_BhStandardTimeField;
        private int? Kasr_BimStandardTimeField;
        private int? Kasr_EsthStandardTimeField;
        private int? S_AbsStandardTimeField;
        private int? S_BhStandardTimeField;
        private int? S_EsthStandardTimeField;
        private int? NowbatStandardTimeField;
        private int? ShabkariStandardTimeField;
        private int? Ezafe1StandardTimeField;
        private int? Holiday_WStandardTimeField;
        private int? Ez_JanbazStandardTimeField;
        private int? Timer1StandardTimeField;
        private int? Timer2StandardTimeField;
        private int? Timer3StandardTimeField;
        private int? Timer4StandardTimeField;
        private int? Timer5StandardTimeField;
        private int? Timer6StandardTimeField;
        private int? Timer7StandardTimeField;
        private int? Timer8StandardTimeField;
        private int? Timer9StandardTimeField;

        /// <summary>
        /// Leaves every cache field null, so each StandardTime property converts its raw value on
        /// its first read.
        /// </summary>
        public Handwork()
        {
        }

        /// <summary>
        /// Declared as int while the properties that follow use Int32; the two spellings name the
        /// same type.
        /// </summary>
        public int Id { get; set; }

        public Int32 Emp_No { get; set; }

        public Int32 Year { get; set; }

        public Int32 Month { get; set; }

        public Guid UserId { get; set; }

        public Int32 ApplicationId { get; set; }

        /// <summary>
        /// LastModifyDate is a plain settable value; nothing in this class updates it when other
        /// properties change.
        /// </summary>
        public DateTime LastModifyDate { get; set; }

        /// <summary>
        /// Example: with Adi = 90, the first read calls ConvertMinToHHMMss(90), stores the result
        /// in AdiStandardTimeField and returns it; if Adi is then set to 120, reads still return
        /// the value derived from 90.
        /// </summary>
        public int AdiStandardTime
        {
            get
            {
                // The null-coalescing assignment both stores and yields the converted value, so
                // .Value never sees null here.
                return (AdiStandardTimeField ?? (AdiStandardTimeField = Core.Instance.ConvertMinToHHMMss(Adi))).Value;
            }

            // Writing here replaces the cache directly; Adi is not changed and no conversion runs,
            // so the two can disagree after a set.
            set
            {
                AdiStandardTimeField =value;
            }
        }

        /// <summary>
        /// Same lazy pattern as AdiStandardTime, keyed on Kasr_Abs; the cached result reflects
        /// Kasr_Abs as it was at the first read, so the order of assignments and reads matters.
        /// </summary>
        public int Kasr_AbsStandardTime
        {
            get
            {
                return (Kasr_AbsStandardTimeField ?? (Kasr_AbsStandardTimeField = Core.Instance.ConvertMinToHHMMss(Kasr_Abs))).Value;
            }

            set
            {
                Kasr_AbsStandardTimeField = value;
            }
        }

        public int Kasr_BhStandardTime
        {
            get
            {
                return (Kasr_BhStandardTimeField ?? (Kasr_BhStandardTimeField = Core.Instance.ConvertMinToHHMMss(Kasr_Bh))).Value;
            }

            set
            {
                Kasr_BhStandardTimeField = value;
            }
        }

        public int Kasr_BimStandardTime
        {
            get
            {
                return (Kasr_BimStandardTimeField ?? (Kasr_BimStandardTimeField = Core.Instance.ConvertMinToHHMMss(Kasr_Bim))).Value;
            }

            set
            {
                Kasr_BimStandardTimeField = value;
            }
        }

        public int Kasr_EsthStandardTime
        {
            get
            {
                return (Kasr_EsthStandardTimeField ?? (Kasr_EsthStandardTimeField = Core.Instance.ConvertMinToHHMMss(Kasr_Esth))).Value;
            }

            set
            {
                Kasr_EsthStandardTimeField = value;
            }
        }

        public int S_AbsStandardTime
        {
            get
            {
                return (S_AbsStandardTimeField ?? (S_AbsStandardTimeField = Core.Instance.ConvertMinToHHMMss(S_Abs))).Value;
            }

            set
            {
                S_AbsStandardTimeField = value;
            }
        }

        public int S_BhStandardTime
        {
            get
            {
                return (S_BhStandardTimeField ?? (S_BhStandardTimeField = Core.Instance.ConvertMinToHHMMss(S_Bh))).Value;
            }

            set
            {
                S_BhStandardTimeField = value;
            }
        }

        public int S_EsthStandardTime
        {
            get
            {
                return (S_EsthStandardTimeField ?? (S_EsthStandardTimeField = Core.Instance.ConvertMinToHHMMss(S_Esth))).Value;
            }

            set
            {
                S_EsthStandardTimeField = value;
            }
        }

        public int NowbatStandardTime
        {
            get
            {
                return (NowbatStandardTimeField ?? (NowbatStandardTimeField = Core.Instance.ConvertMinToHHMMss(Nowbat))).Value;
            }

            set
            {
                NowbatStandardTimeField = value;
            }
        }

        public int ShabkariStandardTime
        {
            get
            {
                return (ShabkariStandardTimeField ?? (ShabkariStandardTimeField = Core.Instance.ConvertMinToHHMMss(Shabkari))).Value;
            }

            set
            {
                ShabkariStandardTimeField = value;
            }
        }

        public int Ezafe1StandardTime
        {
            get
            {
                return (Ezafe1StandardTimeField ?? (Ezafe1StandardTimeField = Core.Instance.ConvertMinToHHMMss(Ezafe1))).Value;
            }

            set
            {
                Ezafe1StandardTimeField = value;
            }
        }

        public int Holiday_WStandardTime
        {
            get
            {
                return (Holiday_WStandardTimeField ?? (Holiday_WStandardTimeField = Core.Instance.ConvertMinToHHMMss(Holiday_W))).Value;
            }

            set
            {
                Holiday_WStandardTimeField = value;
            }
        }

        public int Ez_JanbazStandardTime
        {
            get
            {
                return (Ez_JanbazStandardTimeField ?? (Ez_JanbazStandardTimeField = Core.Instance.ConvertMinToHHMMss(Ez_Janbaz))).Value;
            }

            set
            {
                Ez_JanbazStandardTimeField = value;
            }
        }

        /// <summary>
        /// Timer1StandardTime to Timer9StandardTime each convert the timer with the same digit;
        /// Counter1 to Counter9 have no such properties.
        /// </summary>
        public int Timer1StandardTime
        {
            get
            {
                return (Timer1StandardTimeField ?? (Timer1StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer1))).Value;
            }

            set
            {
                Timer1StandardTimeField = value;
            }
        }

        public int Timer2StandardTime
        {
            get
            {
                return (Timer2StandardTimeField ?? (Timer2StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer2))).Value;
            }

            set
            {
                Timer2StandardTimeField = value;
            }
        }

        public int Timer3StandardTime
        {
            get
            {
                return (Timer3StandardTimeField ?? (Timer3StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer3))).Value;
            }

            set
            {
                Timer3StandardTimeField = value;
            }
        }

        public int Timer4StandardTime
        {
            get
            {
                return (Timer4StandardTimeField ?? (Timer4StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer4))).Value;
            }

            set
            {
                Timer4StandardTimeField = value;
            }
        }

        public int Timer5StandardTime
        {
            get
            {
                return (Timer5StandardTimeField ?? (Timer5StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer5))).Value;
            }

            set
            {
                Timer5StandardTimeField = value;
            }
        }

        public int Timer6StandardTime
        {
            get
            {
                return (Timer6StandardTimeField ?? (Timer6StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer6))).Value;
            }

            set
            {
                Timer6StandardTimeField = value;
            }
        }

        public int Timer7StandardTime
        {
            get
            {
                return (Timer7StandardTimeField ?? (Timer7StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer7))).Value;
            }

            set
            {
                Timer7StandardTimeField = value;
            }
        }

        public int Timer8StandardTime
        {
            get
            {
                return (Timer8StandardTimeField ?? (Timer8StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer8))).Value;
            }

            set
            {
                Timer8StandardTimeField = value;
            }
        }

        /// <summary>
        /// Last of the derived pairs; another converted value would need its own nullable field and
        /// a property built like this one.
        /// </summary>
        public int Timer9StandardTime
        {
            get
            {
                return (Timer9StandardTimeField ?? (Timer9StandardTimeField = Core.Instance.ConvertMinToHHMMss(Timer9))).Value;
            }

            set
            {
                Timer9StandardTimeField = value;
            }
        }

        /// <summary>
        /// Nakhles, Abs_Days, R_Bim and R_Bh are stored as given; none of them feeds a StandardTime
        /// property.
        /// </summary>
        public int Nakhles { get; set; }

        /// <summary>
        /// Adi is the input for AdiStandardTime, but only as it stands at that property's first
        /// read.
        /// </summary>
        public int Adi { get; set; }

        public int Abs_Days { get; set; }

        public int R_Bim { get; set; }

        public int R_Bh { get; set; }

        public int Kasr_Abs { get; set; }

        public int Kasr_Bh { get; set; }

        public int Kasr_Bim { get; set; }

        public int S_Abs { get; set; }

        public int S_Bh { get; set; }

        public int S_Esth { get; set; }

        /// <summary>
        /// Peldavia_Prsnt is the only double among the stored values; every other numeric value
        /// here is an int.
        /// </summary>
        public double Peldavia_Prsnt { get; set; }

        public int Nowbat { get; set; }

        public int Shabkari { get; set; }

        public int Ezafe1 { get; set; }

        public int Holiday_W { get; set; }

        public int Ez_Janbaz { get; set; }

        public int Breakfast { get; set; }

        public int Lunch { get; set; }

        public int Dinner { get; set; }

        public int Service { get; set; }

        /// <summary>
        /// Timer1 to Timer9 each feed the matching TimerNStandardTime property when that property
        /// is first read.
        /// </summary>
        public int Timer1 { get; set; }

        public int Timer2 { get; set; }

        public int Timer3 { get; set; }

        public int Timer4 { get; set; }

        public int Timer5 { get; set; }

        public int Timer6 { get; set; }

        public int Timer7 { get; set; }

        public int Timer8 { get; set; }

        public int Timer9 { get; set; }

        /// <summary>
        /// Counter1 to Counter9 are plain stored values with no converted counterpart.
        /// </summary>
        public int Counter1 { get; set; }

        public int Counter2 { get; set; }

        public int Counter3 { get; set; }

        public int Counter4 { get; set; }

        public int Counter5 { get; set; }

        public int Counter6 { get; set; }

        public int Counter7 { get; set; }

        public int Counter8 { get; set; }

        public int Counter9 { get; set; }

        /// <summary>
        /// R_Esth is stored as it is, while Kasr_Esth, declared next, is the input for
        /// Kasr_EsthStandardTime.
        /// </summary>
        public int R_Esth { get; set; }

        public int Kasr_Esth { get; set; }

        /// <summary>
        /// R_Mam1 to R_Mam6 are stored as given and are never converted.
        /// </summary>
        public int R_Mam1 { get; set; }

        public int R_Mam2 { get; set; }

        public int R_Mam3 { get; set; }

        public int R_Mam4 { get; set; }

        public int R_Mam5 { get; set; }

        public int R_Mam6 { get; set; }

        public int BranchCode { get; set; }

        /// <summary>
        /// Navigation to the related User; nothing in this class keeps it and UserId in step, so
        /// setting one leaves the other unchanged. Being virtual, it can be overridden by a derived
        /// type.
        /// </summary>
        public virtual User User { get; set; }
    }
}
