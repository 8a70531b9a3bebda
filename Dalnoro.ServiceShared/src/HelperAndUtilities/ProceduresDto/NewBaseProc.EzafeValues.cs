/*
 * Exposes the overtime-related values of the NewBaseProc routine as protected properties that read
 * and write through to the day-related data object held by employeeWorkData as
 * CurrentNewCalculationDayRelatedDataInInterval. Each getter checks that object at the moment of
 * the call. When the object is present, the value comes from its member of the same name. When it
 * is null, a default Int32 is read from a fixed offset via EmbeddedBlobReader. Each setter writes
 * only when the object is present and otherwise drops the value without error, and nothing is
 * cached here.
 */
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
public partial class NewBaseProc:CustomRoutineBase
    {
        /// <summary>
        /// BainEzafeP sets the shape that every property below repeats, each with its own fallback
        /// offset. The offsets rise by four from one property to the next, from 1140 here to 1224
        /// for CountHourlyMam4, so no two properties read the same offset.
        /// </summary>
        protected int BainEzafeP
        {
            // Reads whichever day object is current at call time, so code running before a day
            // object is assigned, or after it is cleared, sees the embedded default instead of any
            // stored value.
            get
            {
                // The null check runs on every read. Two reads of the same property can therefore
                // return different values if the current day object is replaced or set to null
                // between them.
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval==null)
                    return EmbeddedBlobReader.ReadInt32At(1140);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafeP;
            }
            // Writes are conditional, so assigning before a day object exists cannot be recovered
            // later by assigning the day object.
            set
            {

                // With no current day object the assignment is silently ignored. For example,
                // setting BainEzafeP to 30 and reading it back returns the Int32 at offset 1140,
                // not 30.
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafeP=value;
            }}

        /// <summary>
        /// PrevEzafeNp follows the same pass-through rule, with its fallback taken from offset
        /// 1144.
        /// </summary>
        protected  int PrevEzafeNp
        {
            get
            {
                // The fallback is read fresh from the embedded data on each access rather than
                // kept in a field, so repeated reads with no day object cost a lookup each time.
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1144);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.PrevEzafeNp;
            }
            set
            {

                // Like every setter in this set, the value lands only on the current day object,
                // and another day object's copy is not touched.
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.PrevEzafeNp = value;
            }
        }

        /// <summary>
        /// AfterEzafeNp uses fallback offset 1148 when no day object is current.
        /// </summary>
        protected int  AfterEzafeNp
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1148);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.AfterEzafeNp;
            }
            set
            {

                // Skipped without error when the day object is null, leaving the getter to keep
                // returning the embedded default.
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.AfterEzafeNp = value;
            }
        }

        /// <summary>
        /// BainEzafeNp uses fallback offset 1152.
        /// </summary>
        protected int BainEzafeNp
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1152);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafeNp;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafeNp = value;
            }
        }
        /// <summary>
        /// PrevEzafePFlag is an int like the value properties, not a bool, and uses fallback offset
        /// 1156. Whatever integer the day object or the embedded data holds is returned unchanged.
        /// </summary>
        protected int PrevEzafePFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1156);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.PrevEzafePFlag;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.PrevEzafePFlag = value;
            }
        }

        /// <summary>
        /// AfterEzafePFlag uses fallback offset 1160 and behaves like the other flag properties.
        /// </summary>
        protected int AfterEzafePFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1160);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.AfterEzafePFlag;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.AfterEzafePFlag = value;
            }
        }

        /// <summary>
        /// BainEzafePFlag uses fallback offset 1164.
        /// </summary>
        protected int BainEzafePFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1164);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafePFlag;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafePFlag = value;
            }
        }

        /// <summary>
        /// PrevEzafeNpFlag uses fallback offset 1168. The Np flag properties mirror the P flag
        /// properties above with the next offsets in sequence.
        /// </summary>
        protected int PrevEzafeNpFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1168);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.PrevEzafeNpFlag;
            }
            set
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.PrevEzafeNpFlag = value;
            }
        }

        /// <summary>
        /// AfterEzafeNpFlag uses fallback offset 1172.
        /// </summary>
        protected int AfterEzafeNpFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1172);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.AfterEzafeNpFlag;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.AfterEzafeNpFlag = value;
            }
        }

        /// <summary>
        /// BainEzafeNpFlag uses fallback offset 1176.
        /// </summary>
        protected int BainEzafeNpFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1176);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafeNpFlag;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.BainEzafeNpFlag = value;
            }
        }

        /// <summary>
        /// MamToEzafeP uses fallback offset 1180. The getter and setter must agree on the same
        /// day-object member, or a value written here would not be the one read back.
        /// </summary>
        protected int MamToEzafeP
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1180);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MamToEzafeP;
            }
            set
            {


                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                  employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MamToEzafeP = value;
            }
        }

        /// <summary>
        /// MamToEzafeNp uses fallback offset 1184.
        /// </summary>
        protected int MamToEzafeNp
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1184);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MamToEzafeNp;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MamToEzafeNp = value;
            }
        }

        /// <summary>
        /// MovajahDelayToEzafeP uses fallback offset 1188.
        /// </summary>
        protected int MovajahDelayToEzafeP
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1188);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MovajahDelayToEzafeP;
            }
            set
            {


                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MovajahDelayToEzafeP = value;
            }
        }

        /// <summary>
        /// MovajahDelayToEzafeNp uses fallback offset 1192.
        /// </summary>
        protected int MovajahDelayToEzafeNp
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1192);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MovajahDelayToEzafeNp;
            }
            set
            {


                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.MovajahDelayToEzafeNp = value;
            }
        }

        /// <summary>
        /// EzafeNp uses fallback offset 1196. Its P counterpart below takes the next slot, 1200, so
        /// the pair is not stored in P-then-Np order as the pairs above are.
        /// </summary>
        protected int EzafeNp
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1196);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafeNp;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafeNp = value;
            }
        }

        /// <summary>
        /// EzafeP uses fallback offset 1200.
        /// </summary>
        protected int EzafeP
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1200);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafeP;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafeP = value;
            }
        }

        /// <summary>
        /// EzafePFlag uses fallback offset 1204.
        /// </summary>
        protected int EzafePFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1204);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafePFlag;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafePFlag = value;
            }
        }

        /// <summary>
        /// EzafeNpFlag uses fallback offset 1208, the last int-typed property before the byte
        /// counters.
        /// </summary>
        protected int EzafeNpFlag
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return EmbeddedBlobReader.ReadInt32At(1208);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafeNpFlag;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.EzafeNpFlag = value;
            }
        }
       

           /// <summary>
           /// The CountHourlyMam properties are typed byte, but their fallback is still read as an
           /// Int32 and then narrowed. In the default unchecked context only the low eight bits
           /// survive, so a stored 300 comes back as 44 (300 minus 256) and -1 comes back as 255.
           /// </summary>
           protected byte CountHourlyMam1
        {
           get
           {
               // CountHourlyMam1 uses fallback offset 1212. The cast applies only on this null
               // branch, because the day object's value is returned without conversion.
               if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                   return (byte)EmbeddedBlobReader.ReadInt32At(1212);
               else
                   return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam1;
           }
           // A byte value cannot fall outside 0 to 255, so callers that compute a larger count
           // must narrow it themselves before assigning.
           set
           {

               if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                   employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam1 = value;
           }
        }

        /// <summary>
        /// CountHourlyMam2 uses fallback offset 1216 and follows the same narrowing rule on the
        /// fallback branch.
        /// </summary>
        protected byte CountHourlyMam2
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(1216);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam2;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam2 = value;
            }
        }

        /// <summary>
        /// CountHourlyMam3 uses fallback offset 1220.
        /// </summary>
        protected byte CountHourlyMam3
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(1220);
                else
                    return (byte)employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam3;
            }
            set
            {

                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam3 = value;
            }
        }

        /// <summary>
        /// CountHourlyMam4 uses fallback offset 1224, the highest offset read by these properties.
        /// </summary>
        protected byte CountHourlyMam4
        {
            get
            {
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(1224);
                else
                    return employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam4;
            }
            set
            {

                // As with every setter here, this write is lost when no day object is current, and
                // a later read returns the narrowed embedded default.
                if (employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval != null)
                    employeeWorkData.CurrentNewCalculationDayRelatedDataInInterval.CountHourlyMam4 = value;
            }
        }
    }
}
