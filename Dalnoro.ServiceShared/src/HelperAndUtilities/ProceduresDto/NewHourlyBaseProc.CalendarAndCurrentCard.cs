/*
 * Exposes an employee's calendar counts, calculation dates and current-card fields as protected
 * properties of this partial class. Each property reads or writes one field through a delegate
 * applied to an object taken from employeeWorkData. The calendar and date properties go through
 * the object returned by AmberHarbor. The C_ properties go through ScaleTransform and, for all but
 * C_DataFileIndex, a second object from SingletonHolder10412. Those C_ properties first test
 * StaticHolder30 against NewCalculationDataFileInfoHolder.NewDataFileInfo: when the test fails,
 * getters return a value not taken from the card and setters do nothing, so such writes are
 * dropped without an error.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Backed by the object SharedHolder116 returns for employeeWorkData, and the property
        /// works whether or not that object exists.
        /// </summary>
        protected bool HasService
        {
            get
            {
                // The same SharedHolder116 lookup runs again inside the branch, so the value read
                // comes from a second call rather than a cached result.
                if (SharedHolder116.Invoke(this.employeeWorkData) != null)
                {
                    return InstanceHolder0283.Invoke(StaticHolder16.Invoke(SharedHolder116.Invoke(this.employeeWorkData)));
                }
                // With no backing object, the getter falls back to a 32-bit value read from the
                // embedded blob at a fixed offset; any non-zero value counts as true.
                return EmbeddedBlobReader.ReadInt32At(628) != 0;
            }
            set
            {
                // Without a backing object the assignment is ignored, so a later get returns the
                // blob fallback rather than the value just set.
                if (SharedHolder116.Invoke(this.employeeWorkData) != null)
                {
                    Sage3.Invoke(StaticHolder16.Invoke(SharedHolder116.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        /// <summary>
        /// Derived on every read from seventeen separate Call(this) results, with no setter and no
        /// caching.
        /// </summary>
        protected int ValidHoulyCetificationDuration
        {
            get
            {
                // The parts are added as plain ints, so a negative part lowers the total. Each
                // call runs on every access, so their current values at the time of the read
                // decide the result.
                return SingletonHolder0539.Call(this) + InstanceHolder049.Call(this) + MaSaat3Reader.Call(this) + Marker016.Call(this) + Comet.Call(this) + Marker110.Call(this) + MoSJanReader.Call(this) + Thistle2.Call(this) + SingletonSlot092.Call(this) + MoSBa2Reader.Call(this) + InstanceHolder0566.Call(this) + MoSBh1Reader.Call(this) + Citadel2.Call(this) + ValueHolder094.Call(this) + MoSTahsReader.Call(this) + ValueToken052.Call(this) + SingletonHolder0352.Call(this);
            }
        }

        /// <summary>
        /// This property and the date and count properties below it read and write through the
        /// AmberHarbor object without any null test, unlike HasService.
        /// </summary>
        protected PersianDateTime StartDateOfMonthForCalculationStartDateMonth
        {
            get
            {
                return Marker0122.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                SingletonHolder76.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected PersianDateTime StartDateOfMonthForCalculationMonth
        {
            get
            {
                return PromptDialog.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                Sentinel1033.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected PersianDateTime EndDateOfMonthForCalculationMonth
        {
            get
            {
                return MonthEndDateReader.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                Pier3.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected PersianDateTime StartDateOfCalculation
        {
            get
            {
                return SingletonHolder11910.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                Heath.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected PersianDateTime EndDateOfCalculation
        {
            get
            {
                return Relay.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                SingletonHolder12112.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        /// <summary>
        /// The getter and setter use different delegates on the same AmberHarbor object, so nothing
        /// here keeps DaysCount in step with the start and end dates.
        /// </summary>
        protected int DaysCount
        {
            get
            {
                return SentinelHolder97.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                Token017.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected byte CalenNormalWorkDaysCount
        {
            get
            {
                return InstanceHolder32.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                InstanceHolder134.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected byte CalenNormalHolidaysCount
        {
            get
            {
                return SingletonHolder1036.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                ValueHolder1112.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected byte CalenRamezanWorkDaysCount
        {
            get
            {
                return SingletonHolder0592.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                // This setter assigns employeeWorkData.DateInfo directly, while the getter reads
                // through SingletonHolder0592 on the AmberHarbor object.
                this.employeeWorkData.DateInfo.CalenRamezanWorkDaysCount = value;
            }
        }

        protected byte CalenRamezanHolidaysCount
        {
            get
            {
                return InstanceHolder0265.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                // As with the Ramezan work-day count, the write goes to DateInfo directly while
                // the read goes through a delegate.
                this.employeeWorkData.DateInfo.CalenRamezanHolidaysCount = value;
            }
        }

        /// <summary>
        /// Read-only sum of two Call(this) results, recomputed on every access.
        /// </summary>
        protected byte CalenWorkDaysCount
        {
            get
            {
                // The int sum is cast to byte, which keeps only the low eight bits: for example,
                // 200 + 100 = 300 becomes 44.
                return (byte)(InstanceHolder1088.Call(this) + SingletonHolder00510.Call(this));
            }
        }

        protected byte CalenHolidaysCount
        {
            get
            {
                // Uses the same byte cast as CalenWorkDaysCount, so sums above 255 wrap the same
                // way.
                return (byte)(Glen.Call(this) + SingletonHolder082.Call(this));
            }
        }

        protected int ThusdaysCount
        {
            get
            {
                return SingletonHolder02211.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                ThursdaysCountWriter.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        protected int FridaysCount
        {
            get
            {
                return SingletonHolder47.Invoke(AmberHarbor.Invoke(this.employeeWorkData));
            }
            set
            {
                SingletonHolder08010.Invoke(AmberHarbor.Invoke(this.employeeWorkData), value);
            }
        }

        /// <summary>
        /// Unlike the other C_ properties, this one is not gated by the StaticHolder30 check. It
        /// works on a nullable index held on the ScaleTransform object.
        /// </summary>
        protected int C_DataFileIndex
        {
            get
            {
                int? value = Sentinel1152.Invoke(ScaleTransform.Invoke(this.employeeWorkData));
                // The nullable is passed by ref to InstanceHolder1315, which turns it into the
                // plain int returned. How a null stored value is mapped is decided there.
                return InstanceHolder1315.Call(ref value);
            }
            set
            {
                int? value2 = Sentinel1152.Invoke(ScaleTransform.Invoke(this.employeeWorkData));
                // The current stored value, not the incoming one, decides whether the write
                // happens. When Gorge3 returns false, the new index is discarded.
                if (Gorge3.Call(ref value2))
                {
                    SharedHolder0022.Invoke(ScaleTransform.Invoke(this.employeeWorkData), new int?(value));
                }
            }
        }

        protected int C_Date
        {
            get
            {
                // The gate compares the SingletonHolder10412 object with
                // NewCalculationDataFileInfoHolder.NewDataFileInfo. When the check fails, the card
                // is not read at all.
                if (!StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    // Fallback comes from the embedded blob at its own fixed offset. Each C_
                    // property below uses a different offset.
                    return EmbeddedBlobReader.ReadInt32At(632);
                }
                return InstanceHolder044.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
            }
            set
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    InstanceHolder0862.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        protected short C_Time
        {
            get
            {
                if (!StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    // The 32-bit blob value is narrowed to short, keeping only its low 16 bits.
                    return (short)EmbeddedBlobReader.ReadInt32At(636);
                }
                return InstanceHolder0918.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
            }
            set
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    ValueToken017.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        protected short C_TimeP
        {
            get
            {
                if (!StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    return (short)EmbeddedBlobReader.ReadInt32At(640);
                }
                return Token092.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
            }
            set
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    SingletonHolder05711.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        protected short C_TimePOrginal
        {
            get
            {
                if (!StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    return (short)EmbeddedBlobReader.ReadInt32At(644);
                }
                return Marker0782.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
            }
            set
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    SentinelHolder124.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        protected short C_Duration
        {
            get
            {
                if (!StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    return (short)EmbeddedBlobReader.ReadInt32At(648);
                }
                return SingletonHolder0894.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
            }
            set
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    SessionGuard.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        protected short? C_DurationP
        {
            get
            {
                // Starts as null, but the value returned on the fallback path is whatever
                // ShortNullableResetter leaves in the local after the ref call.
                short? duration = default(short?);
                if (!StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    ShortNullableResetter.ResetShortNullable(ref duration);
                    return duration;
                }
                return SingletonHolder1087.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
            }
            set
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    SingletonHolder0014.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        protected bool C_Modify
        {
            get
            {
                // The test is written positively here, with the card read first, but the gate and
                // fallback work the same as for the short-valued properties above.
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    return ValueHolder1072.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
                }
                // Reads the fallback at its own blob offset. Any non-zero value gives true.
                return EmbeddedBlobReader.ReadInt32At(652) != 0;
            }
            set
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    ModifyFlagWriter.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }

        /// <summary>
        /// Follows the C_Modify pattern: card value when the gate passes, otherwise a non-zero test
        /// of another fixed blob offset.
        /// </summary>
        protected bool C_PrevDay
        {
            get
            {
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    return SingletonHolder0664.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)));
                }
                return EmbeddedBlobReader.ReadInt32At(656) != 0;
            }
            set
            {
                // As with every gated setter, the assignment is dropped when the check fails, so a
                // following get returns the blob fallback, not the assigned flag.
                if (StaticHolder30.Call(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), NewCalculationDataFileInfoHolder.NewDataFileInfo))
                {
                    PrevDayFlagWriter.Invoke(SingletonHolder10412.Invoke(ScaleTransform.Invoke(this.employeeWorkData)), value);
                }
            }
        }
    }
}
