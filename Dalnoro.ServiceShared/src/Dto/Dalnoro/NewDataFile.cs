/*
 * Carries one record whose Date, Time and Duration are raw integers, and exposes derived views of
 * them: a Persian calendar date parsed from Date, and Time and Duration each passed through
 * ConvertTimeDurationToMinutes. Each derived value is computed on first read and cached in a
 * nullable backing field, and its setter can overwrite that cache directly. Status is exposed
 * twice as a CardNumberEnumeration, once checked against the defined members and once cast as is.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDataFile
    {
        /// <summary>
        /// Null until first read or set; once filled, later changes to Date are not reflected here.
        /// </summary>
        private PersianDateTime? dateStandardDatePersian;

        /// <summary>
        /// Same lazy cache for Time; assigning Time after the first read leaves this value stale.
        /// </summary>
        private Int32? timeStandardTime;

        private Int32? durationStandardTime;

        public long Id { get; set; }

        public long Emp_No { get; set; }

        public int Date { get; set; }

        public int Time { get; set; }

        public short Status { get; set; }

        public bool Modify { get; set; }

        public byte Direction { get; set; }

        public int ApplicationId { get; set; }

        public Int32? DeviceNumber { get; set; }

        public int Duration { get; set; }

        public bool PrevDay { get; set; }


        /// <summary>
        /// Setting this property replaces the cached value without touching Date, so the two can
        /// disagree.
        /// </summary>
        public PersianDateTime DateStandardDatePersian
        {
            get
            {
                if (!dateStandardDatePersian.HasValue)
                    dateStandardDatePersian = PersianDateTime.Parse(Date);

                return dateStandardDatePersian.Value;
            }
            set
            {
                dateStandardDatePersian = value;
            }
        }

        public Int32 TimeStandardTime
        {
            get
            {
                if (!timeStandardTime.HasValue)
                    timeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(Time);

                return timeStandardTime.Value;
            }
            set
            {
                timeStandardTime = value;
            }
        }

        public Int32 DurationStandardTime
        {
            get
            {
                if (!durationStandardTime.HasValue)
                    durationStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(Duration);

                return durationStandardTime.Value;
            }
            set
            {
                durationStandardTime = value;
            }
        }

        public global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration ProcessedStatusEnum
        {
            get
            {
                global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration status =
                    global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration.Nothing;

                // Status values outside the enumeration fall back to Nothing, so this never yields
                // an undefined member.
                if (Enum.IsDefined(typeof(global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration), Status))
                    status = (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)Status;

                return status;
            }
        }


        /// <summary>
        /// Unlike ProcessedStatusEnum, this casts Status without checking, so a Status with no
        /// matching member comes back as an unnamed enum value rather than Nothing.
        /// </summary>
        public global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration RealStatusEnum
        {
            get
            {
                return (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)Status;
            }
        }

    }
}
