/*
 * Exposes calendar and current-card values to the hourly calculation as protected properties that
 * read and write through helper delegates over employeeWorkData; this part of the class stores no
 * fields of its own. The calendar group reaches its data through
 * SingletonHolder1119.Invoke(employeeWorkData), which is re-run on every access, so each read
 * reflects the current state of employeeWorkData. The card group reaches its data through
 * SingletonHolder0324 and Karst and is gated by StaticHolder07.Evaluate against the shared
 * CalculationDataFileInfoDtoHolder.DataFileInfo. When that check fails, getters return fixed
 * values from EmbeddedBlobReader and setters do nothing. Derived totals are recomputed on each
 * read and never cached.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
#region Using


using Dalnoro.Common;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts;


using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;

#endregion Using
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc  : CustomRoutineBase
    {
        /// <summary>
        /// Sum of seventeen Evaluate(this) terms, evaluated left to right on every read with no
        /// caching, so a change to any input shows up on the next read; each term sees the object's
        /// current state.
        /// </summary>
        protected int ValidHoulyCetificationDuration
            => SingletonHolder1117.Evaluate(this) + Sentinel63.Evaluate(this) + SentinelHolder20.Evaluate(this) + Marker009.Evaluate(this) + Sentinel472.Evaluate(this) + SingletonHolder0595.Evaluate(this) + Jade.Evaluate(this) + SentinelHolder83.Evaluate(this) + Birch3.Evaluate(this) + Marker0162.Evaluate(this) + SentinelHolder106.Evaluate(this) + HolderTarn.Evaluate(this) + ValueToken081.Evaluate(this) + SingletonHolder752.Evaluate(this) + Weir.Evaluate(this) + InstanceHolder1063.Evaluate(this) + Pebble4.Evaluate(this);

        /// <summary>
        /// This and the following date properties share one pattern: the getter and setter pass the
        /// same SingletonHolder1119.Invoke(employeeWorkData) result to a paired reader and writer
        /// delegate, so a value set here is read back only through the matching getter delegate.
        /// </summary>
        protected PersianDateTime StartDateOfMonthForCalculationStartDateMonth
        {
            get => SingletonHolder10313.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => Sentinel43.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        protected PersianDateTime StartDateOfMonthForCalculationMonth
        {
            get => Larch.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => HolderVista.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        protected PersianDateTime EndDateOfMonthForCalculationMonth
        {
            get => RosterStamp.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => SingletonHolder0855.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        protected PersianDateTime StartDateOfCalculation
        {
            get => Lantern5.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => StaticHolder106.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        protected PersianDateTime EndDateOfCalculation
        {
            get => InstanceHolder0694.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => SingletonHolder84.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        /// <summary>
        /// Stored as an int through the same SingletonHolder1119 path; this file never checks it
        /// against the dates around it, so callers that set the dates must keep it consistent
        /// themselves.
        /// </summary>
        protected int DaysCount
        {
            get => SingletonHolder1068.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => Marker1152.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        #region ptotected extra

        /// <summary>
        /// The Calen counts are bytes, so each holds only 0 to 255.
        /// </summary>
        protected byte CalenNormalWorkDaysCount
        {
            get => InstanceHolder0152.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => Sentinel107.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        protected byte CalenNormalHolidaysCount
        {
            get => SingletonHolder0739.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => InstanceHolder0885.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        /// <summary>
        /// The getter reads through SingletonHolder1119, but the setter writes
        /// employeeWorkData.DateInfo directly, so a set value is seen by the getter only if that
        /// delegate reads the same DateInfo field.
        /// </summary>
        protected byte CalenRamezanWorkDaysCount
        {
            get => WorkDaysCounterB.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => employeeWorkData.DateInfo.CalenRamezanWorkDaysCount = value;
        }

        /// <summary>
        /// Same split as CalenRamezanWorkDaysCount: the read goes through a delegate and the write
        /// goes straight to employeeWorkData.DateInfo.
        /// </summary>
        protected byte CalenRamezanHolidaysCount
        {
            get => SingletonHolder0114.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => employeeWorkData.DateInfo.CalenRamezanHolidaysCount = value;
        }

        /// <summary>
        /// The two evaluated parts are added as int and then narrowed to byte; in an unchecked
        /// context a total above 255 wraps, e.g. 200 + 100 = 300 becomes 44.
        /// </summary>
        protected byte CalenWorkDaysCount => (byte)(Violet.Evaluate(this) + DrawSurface.Evaluate(this));

        /// <summary>
        /// Built like CalenWorkDaysCount, so a sum over 255 also wraps when it is cast to byte.
        /// </summary>
        protected byte CalenHolidaysCount => (byte)(HolidaysCounter.Evaluate(this) + SingletonHolder11511.Evaluate(this));

        #endregion ptotected extra

        protected int ThusdaysCount
        {
            get => ThursdaysCounter.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => InstanceHolder016.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        protected int FridaysCount
        {
            get => Token100.Invoke(SingletonHolder1119.Invoke(employeeWorkData));
            set => SingletonHolder03910.Invoke(SingletonHolder1119.Invoke(employeeWorkData), value);
        }

        #region SrvCalcCardEntryedTemp

        /// <summary>
        /// Index stored as a nullable int on the card data; both accessors reload the stored value
        /// instead of keeping a copy.
        /// </summary>
        protected int C_DataFileIndex
        {
            get
            {
                int? dataFileIndex = SingletonHolder0906.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                // The nullable is passed by ref, so InstanceHolder1315.Evaluate turns it into the
                // int result and may also change the local copy.
                return InstanceHolder1315.Evaluate(ref dataFileIndex);
            }
            set
            {
                int? dataFileIndex = SingletonHolder0906.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                // A new index is written only when Gorge3.Evaluate accepts the value currently
                // stored; otherwise the assignment is silently dropped.
                if (Gorge3.Evaluate(ref dataFileIndex))
                {
                    SingletonHolder0562.Invoke(SingletonHolder0324.Invoke(employeeWorkData), new int?(value));
                }
            }
        }

        /// <summary>
        /// Every card property below follows one guard: StaticHolder07.Evaluate checks the Karst
        /// card entry against the shared DataFileInfo, and only a passing check reads or writes the
        /// real entry.
        /// </summary>
        protected int C_Date
        {
            get
            {
                if (!StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    // Fallback used when the guard fails: a fixed Int32 taken from
                    // EmbeddedBlobReader at an offset reserved for this property.
                    return EmbeddedBlobReader.ReadInt32At(2572);
                }
                return ValueHolder0782.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
            }
            set
            {
                // When the guard fails, the setter does nothing, so a later read returns the
                // fallback and not the assigned value.
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    CedarForge.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        protected short C_Time
        {
            get
            {
                if (!StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    // The fallback is read as Int32 and narrowed to short, as are the other short
                    // fallbacks below, each at an offset four bytes past the previous one.
                    return (short)EmbeddedBlobReader.ReadInt32At(2576);
                }
                return Token041.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    TimeValueWriter.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        /// <summary>
        /// Same guard and fallback pattern as C_Time, with its own reader and writer delegates and
        /// fallback offset.
        /// </summary>
        protected short C_TimeP
        {
            get
            {
                if (!StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    return (short)EmbeddedBlobReader.ReadInt32At(2580);
                }
                return Marker124.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    Wisp.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        protected short C_TimePOrginal
        {
            get
            {
                if (!StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    return (short)EmbeddedBlobReader.ReadInt32At(2584);
                }
                return SingletonHolder27.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    TimeOriginalValueWriter.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        /// <summary>
        /// Same pattern as C_Time; the fallback comes from the next four-byte slot after the
        /// C_TimePOrginal slot.
        /// </summary>
        protected short C_Duration
        {
            get
            {
                if (!StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    return (short)EmbeddedBlobReader.ReadInt32At(2588);
                }
                return SingletonSlot018.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    SingletonHolder0242.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        /// <summary>
        /// Unlike the other card properties, the fallback here does not come from
        /// EmbeddedBlobReader: a null local is handed to ShortNullableResetter and whatever it
        /// leaves there is returned.
        /// </summary>
        protected short? C_DurationP
        {
            get
            {
                short? ret = null;
                if (!StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    ShortNullableResetter.ResetShortNullable(ref ret);
                    return ret;
                }
                // With the guard passing, the stored nullable is returned as is, so a null from
                // the entry reaches the caller unchanged.
                return Sentinel068.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    // The nullable value, including null, is passed through to Wharf unchanged.
                    Wharf.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        protected bool C_Modify
        {
            get
            {
                // The condition is written positively here, but the result matches the other
                // properties: a passing guard reads the entry and a failing one uses the fallback.
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    return Thistle4.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
                }
                // A fallback flag is true for any nonzero Int32 at its offset, not only for 1.
                return EmbeddedBlobReader.ReadInt32At(2592) != 0;
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    InstanceHolder1256.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        /// <summary>
        /// Built the same way as C_Modify, with the next fallback offset.
        /// </summary>
        protected bool C_PrevDay
        {
            get
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    return ValueHolder053.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
                }
                return EmbeddedBlobReader.ReadInt32At(2596) != 0;
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    SentinelHolder18.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        protected CardNumberEnumeration C_StatusEnum
        {
            get
            {
                if (!StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    // The fallback Int32 is cast straight to CardNumberEnumeration with no range
                    // check, so a value with no named member passes through as a raw enum value.
                    return (CardNumberEnumeration)EmbeddedBlobReader.ReadInt32At(2600);
                }
                return ValueHolder0452.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)));
            }
            set
            {
                if (StaticHolder07.Evaluate(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    // As with the other setters, the status is written only while the guard
                    // passes.
                    Wold2.Invoke(Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData)), value);
                }
            }
        }

        #endregion SrvCalcCardEntryedTemp
    }
}
