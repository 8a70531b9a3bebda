/*
 * Exposes the current day's shortage figures (hurry, absence, kasr and delay, in several variants)
 * as protected int properties for NewBaseProc and its subclasses. Every access asks
 * employeeWorkData.GetDayReferencedFacts for the day facts. A getter reads one field of
 * SourceFacts, and the matching setter writes a field of ResultFacts, so input and output stay on
 * separate objects. When no day facts are returned, getters fall back to a 32-bit integer read by
 * EmbeddedBlobReader at a per-property offset, and setters discard the value. The properties come
 * in groups whose source and result field names pair up in different ways, as noted on each group.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        #region FactsProperty

        /// <summary>
        /// HurryP, AbsenceP and KasrP form one group: each getter returns a Raw* field of
        /// SourceFacts and each setter fills the matching Present* field of ResultFacts. Because
        /// the two sides are separate objects, assigning HurryP = 5 and then reading HurryP still
        /// returns RawHurry, not 5.
        /// </summary>
        protected int HurryP
        {
            // With no day facts the assignment is silently dropped; nothing is stored elsewhere or
            // thrown, so writes only take effect while GetDayReferencedFacts returns an object.
            set
            {
                // The { } pattern succeeds only for a non-null result and binds it, so the lookup
                // runs once per access instead of once for the test and again for the use.
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.PresentHurry = value;
                }
            }
            // Nothing is cached between accesses; every read calls GetDayReferencedFacts again and
            // follows whatever it returns at that moment.
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.RawHurry;
                }
                else
                {
                    // Fallback read of a 32-bit integer at offset 964. Each property in this
                    // region has its own offset, 4 bytes past the previous one (964, 968, up to
                    // 1048 across the 22 properties), so the slots never overlap.
                    return EmbeddedBlobReader.ReadInt32At(964);
                }
            }
        }
        protected int AbsenceP
        {
            set
            {
                // Same null guard as HurryP: PresentAbsence is written only when day facts exist.
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.PresentAbsence = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    // RawAbsence comes from the source side; a value assigned through AbsenceP
                    // goes to PresentAbsence and is not visible here.
                    return dayReferencedData.SourceFacts.RawAbsence;
                }
                else
                {
                    // Offset 968, the slot directly after HurryP's 964.
                    return EmbeddedBlobReader.ReadInt32At(968);
                }
            }
        }
        /// <summary>
        /// Kasr member of the P group; its fallback at 972 closes the group before the J group
        /// starts at 976.
        /// </summary>
        protected int KasrP
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.PresentKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.RawKasr;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(972);
                }
            }
        }
        /// <summary>
        /// DelayJ opens the J group, which reads Switched* source fields and writes Shifted* result
        /// fields; this group has four members, delay included, where the P group above has three.
        /// </summary>
        protected int DelayJ
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.ShiftedDelay = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    // SwitchedDelay is the source read here, while assignments land in
                    // ShiftedDelay.
                    return dayReferencedData.SourceFacts.SwitchedDelay;
                }
                else
                {
                    // Offset 976 continues the 4-byte sequence straight on from KasrP.
                    return EmbeddedBlobReader.ReadInt32At(976);
                }
            }
        }
        /// <summary>
        /// Reads SwitchedHurry, writes ShiftedHurry, and falls back to offset 980.
        /// </summary>
        protected int HurryJ
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.ShiftedHurry = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.SwitchedHurry;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(980);
                }
            }
        }
        /// <summary>
        /// Absence member of the J group, pairing SwitchedAbsence with ShiftedAbsence; fallback
        /// offset 984.
        /// </summary>
        protected int AbsenceJ
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.ShiftedAbsence = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.SwitchedAbsence;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(984);
                }
            }
        }
        /// <summary>
        /// Last J member; its fallback at 988 is followed directly by DelayToNull at 992.
        /// </summary>
        protected int KasrJ
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.ShiftedKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.SwitchedKasr;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(988);
                }
            }
        }
        //--داده های تاخیر روز جاری به روز صفر
        protected int DelayToNull
        {
            // This group reads the unprefixed SourceFacts fields (Delay here) and writes Daily*
            // result fields (DailyDelay), unlike the Raw or Switched pairs above.
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.DailyDelay = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.Delay;
                }
                else
                {
                    // Offset 992 starts the four-member group that ends at 1004.
                    return EmbeddedBlobReader.ReadInt32At(992);
                }
            }
        }
        //------داده های تعجیل روز جاری به روز صفر
        protected int HurryToNull
        {
            set
            {
                // As in every setter here, the DailyHurry write is skipped when no day facts are
                // returned.
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.DailyHurry = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.Hurry;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(996);
                }
            }
        }
        //--داده های غیبت روز جاری به روز صفر 
        protected int AbsenceToNull
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.DailyAbsence = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    // Absence on SourceFacts is the unprefixed field, paired with DailyAbsence on
                    // the result side.
                    return dayReferencedData.SourceFacts.Absence;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(1000);
                }
            }
        }
        //--داده های کسر روز جاری به روز صفر 
        protected int KasrToNull
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.DailyKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.Kasr;
                }
                else
                {
                    // Offset 1004 ends this group; the Milk group starts at 1008.
                    return EmbeddedBlobReader.ReadInt32At(1004);
                }
            }
        }
        //--داده های تاخیر روز جاری برای فرمول شیر
        protected int DelayToMilk
        {
            // Source and result fields share the name MilkDelay but sit on SourceFacts and
            // ResultFacts respectively, so assigning here does not change what the getter returns.
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.MilkDelay = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.MilkDelay;
                }
                else
                {
                    // Offset 1008 opens the Milk group.
                    return EmbeddedBlobReader.ReadInt32At(1008);
                }
            }
        }
        //------داده های تعجیل روز جاری برای فرمول شیر
        protected int HurryToMilk
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.MilkHurry = value;
                }
            }
            get
            {
                // MilkHurry is read from SourceFacts; the setter above writes the same-named field
                // on ResultFacts.
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.MilkHurry;
                }
                else
                {
                    // Offset 1012.
                    return EmbeddedBlobReader.ReadInt32At(1012);
                }
            }
        }
        //--داده های غیبت روز جاری برای فرمول شیر
        protected int AbsenceToMilk
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.MilkAbsence = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    // Reads SourceFacts.MilkAbsence; assignments go to ResultFacts.MilkAbsence.
                    return dayReferencedData.SourceFacts.MilkAbsence;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(1016);
                }
            }
        }
        //--داده های کسر روز جاری برای فرمول شیر
        protected int KasrToMilk
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.MilkKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.MilkKasr;
                }
                else
                {
                    // Offset 1020 closes the Milk group.
                    return EmbeddedBlobReader.ReadInt32At(1020);
                }
            }
        }
        //--داده های تاخیر روز جاری برای فرمول ساعتی ش
        protected int DelayToHourlySh
        {
            // The HourlySh group follows the Milk pattern: identical field names on both sides
            // (HourlyShDelay here), held on separate objects.
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.HourlyShDelay = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.HourlyShDelay;
                }
                else
                {
                    // Offset 1024 opens the HourlySh group.
                    return EmbeddedBlobReader.ReadInt32At(1024);
                }
            }
        }
        //-------داده های تعجیل روز جاری برای فرمول ساعتی ش
        protected int HurryToHourlySh
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.HourlyShHurry = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.HourlyShHurry;
                }
                else
                {
                    // Offset 1028, for HourlyShHurry.
                    return EmbeddedBlobReader.ReadInt32At(1028);
                }
            }
        }
        //--داده های غیبت روز جاری برای فرمول ساعتی ش
        protected int AbsenceToHourlySh
        {
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.HourlyShAbsence = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    // Reads SourceFacts.HourlyShAbsence, the field of the same name that the
                    // setter writes on ResultFacts.
                    return dayReferencedData.SourceFacts.HourlyShAbsence;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(1032);
                }
            }
        }
        //--داده های کسر روز جاری برای فرمول ساعتی ش
        protected int DailyKasrToHourlySh
        {
            // Despite its Daily prefix, DailyKasrToHourlySh follows its HourlySh siblings, pairing
            // HourlyShKasr on both sides with fallback offset 1036.
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.HourlyShKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.HourlyShKasr;
                }
                else
                {
                    return EmbeddedBlobReader.ReadInt32At(1036);
                }
            }
        }
        //----داده های کسر صبحی اضافه تایم با مجوض موقت
        protected int MorToKasrP
        {
            // Like the P group, MorToKasrP reads a Raw* source (RawMorTempKasr) and writes a
            // Present* result (PresentMorTempKasr).
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.PresentMorTempKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.RawMorTempKasr;
                }
                else
                {
                    // Offset 1040.
                    return EmbeddedBlobReader.ReadInt32At(1040);
                }
            }
        }

        //----داده های کسر اضافه تایم صبحی عادی
        protected int MorToKasr
        {
            // MorToKasr uses one name, MorKasr, on both sides, like the Milk and HourlySh groups.
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.MorKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.MorKasr;
                }
                else
                {
                    // Offset 1044.
                    return EmbeddedBlobReader.ReadInt32At(1044);
                }
            }
        }
        //----داده های کسر اضافه تایم صبحی با مجوض موقت
        protected int MorShToKasrP
        {
            // MorShToKasrP returns to the Raw/Present pairing, with RawMorShTempKasr as the source
            // and PresentMorShTempKasr as the result.
            set
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    dayReferencedData.ResultFacts.PresentMorShTempKasr = value;
                }
            }
            get
            {
                if (employeeWorkData.GetDayReferencedFacts() is { } dayReferencedData)
                {
                    return dayReferencedData.SourceFacts.RawMorShTempKasr;
                }
                else
                {
                    // Offset 1048, the highest slot read in this region.
                    return EmbeddedBlobReader.ReadInt32At(1048);
                }
            }
        }
        #endregion
    }
}
