/*
 * Exposes an employee's work data to the hourly routine as typed protected properties that read
 * and write through resolver and accessor delegates. Most properties first resolve a record from
 * employeeWorkData via SingletonHolder0324 and then Karst or ProcRecordResolver. They test that
 * record with StaticHolder07 against the shared CalculationDataFileInfoDtoHolder.DataFileInfo;
 * when the test fails, the getter returns a fixed Int32 from EmbeddedBlobReader and the setter
 * drops the write. The index properties convert stored int? values through InstanceHolder1315, and
 * the shift and flag properties at the end go through WorkDataKeyResolver with no check. Nothing
 * is cached: every get or set resolves again from the current employeeWorkData.
 */
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Uses the record Karst returns, not the ProcRecordResolver record the P_ properties use.
        /// It still shares the ValueHolder0452 reader and the Wold2 writer with P_Status and
        /// P_StatusEnum.
        /// </summary>
        protected short C_Status
        {
            get
            {
                var statusRecord = Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                // A failed check means no usable record, so the fallback comes from the embedded
                // blob rather than the work data and does not follow changes to employeeWorkData.
                if (!StaticHolder07.Evaluate(statusRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return (short)EmbeddedBlobReader.ReadInt32At(2604);
                // The reader yields a CardNumberEnumeration, and the explicit cast narrows it to
                // short, so a value outside the short range would not come back unchanged.
                return (short)ValueHolder0452.Invoke(statusRecord);
            }
            set
            {
                var statusRecord = Karst.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                // Writes are dropped without notice when the check fails, so a set followed by a
                // get can return the blob fallback instead of the value just assigned.
                if (StaticHolder07.Evaluate(statusRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    Wold2.Invoke(statusRecord, (Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)value);
            }
        }

        protected int P_DataFileIndex
        {
            get
            {
                // The stored index is nullable, and InstanceHolder1315.Evaluate turns it into the
                // plain int returned; P_DayIndex and C_DayIndex use the same conversion.
                int? dataFileIndex = SingletonSlot106.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                return InstanceHolder1315.Evaluate(ref dataFileIndex);
            }
            set
            {
                var workData = SingletonHolder0324.Invoke(employeeWorkData);
                int? dataFileIndex = SingletonSlot106.Invoke(workData);
                // Unlike the record-backed properties, this guard looks at the currently stored
                // index through Gorge3 rather than at a StaticHolder07 check. When Gorge3 returns
                // false, the new value is discarded.
                if (Gorge3.Evaluate(ref dataFileIndex))
                    Marker106.Invoke(workData, new int?(value));
            }
        }

        /// <summary>
        /// Unlike the short-valued properties, the date and its blob fallback stay full Int32
        /// values with no narrowing.
        /// </summary>
        protected int P_Date
        {
            get
            {
                // Each accessor resolves the record anew, so a compound assignment such as P_Date
                // += 1 resolves and checks the record twice, once in get and once in set.
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return EmbeddedBlobReader.ReadInt32At(2608);
                return ValueHolder0782.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    CedarForge.Invoke(procRecord, value);
            }
        }

        /// <summary>
        /// P_Time, P_TimeP and P_TimePOrginal each use their own reader, writer and blob offset, so
        /// each keeps a separate value and a separate fallback.
        /// </summary>
        protected short P_Time
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return (short)EmbeddedBlobReader.ReadInt32At(2612);
                return Token041.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    TimeValueWriter.Invoke(procRecord, value);
            }
        }

        protected short P_TimeP
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return (short)EmbeddedBlobReader.ReadInt32At(2616);
                return Marker124.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    Wisp.Invoke(procRecord, value);
            }
        }

        protected short P_TimePOrginal
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return (short)EmbeddedBlobReader.ReadInt32At(2620);
                return SingletonHolder27.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    TimeOriginalValueWriter.Invoke(procRecord, value);
            }
        }

        /// <summary>
        /// P_Duration is a plain short with a blob fallback, whereas P_DurationP below is nullable
        /// and reads nothing from the blob.
        /// </summary>
        protected short P_Duration
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return (short)EmbeddedBlobReader.ReadInt32At(2624);
                return SingletonSlot018.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    SingletonHolder0242.Invoke(procRecord, value);
            }
        }

        protected short? P_DurationP
        {
            get
            {
                // Starts as default(short?), that is, with no value. It is passed by ref to
                // ShortNullableResetter, and whatever that call leaves in it is returned when the
                // check fails.
                short? emptyDuration = default(short?);
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                {
                    ShortNullableResetter.ResetShortNullable(ref emptyDuration);
                    return emptyDuration;
                }
                // The getter returns short?, so callers must be ready for a result that has no
                // value.
                return Sentinel068.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                // A null value is passed to Wharf as it is, unlike the index setters, which always
                // wrap their value.
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    Wharf.Invoke(procRecord, value);
            }
        }

        protected bool P_Modify
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                // The branch order is the reverse of the other getters: the accessor result is
                // returned on success, and the blob fallback is the last statement.
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return Thistle4.Invoke(procRecord);
                // The blob Int32 becomes a bool by comparing it with zero, so any nonzero value
                // reads as true.
                return EmbeddedBlobReader.ReadInt32At(2628) != 0;
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    InstanceHolder1256.Invoke(procRecord, value);
            }
        }

        protected bool P_PrevDay
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                // Uses the same inverted layout and zero test as P_Modify.
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return ValueHolder053.Invoke(procRecord);
                return EmbeddedBlobReader.ReadInt32At(2632) != 0;
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    SentinelHolder18.Invoke(procRecord, value);
            }
        }

        /// <summary>
        /// Shares ValueHolder0452 and Wold2 with P_Status on the same record, so the two are enum
        /// and short views of one value, and a set through either is seen by both. Their blob
        /// fallbacks come from different offsets (2636 and 2640), so on a failed check they can
        /// disagree.
        /// </summary>
        protected Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration P_StatusEnum
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return (Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)EmbeddedBlobReader.ReadInt32At(2636);
                return ValueHolder0452.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    Wold2.Invoke(procRecord, value);
            }
        }

        protected short P_Status
        {
            get
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (!StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    return (short)EmbeddedBlobReader.ReadInt32At(2640);
                return (short)ValueHolder0452.Invoke(procRecord);
            }
            set
            {
                var procRecord = ProcRecordResolver.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                if (StaticHolder07.Evaluate(procRecord, CalculationDataFileInfoDtoHolder.DataFileInfo))
                    Wold2.Invoke(procRecord, (Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)value);
            }
        }

        protected int P_DayIndex
        {
            get
            {
                int? dayIndex = Nimbus4.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                return InstanceHolder1315.Evaluate(ref dayIndex);
            }
            // Writes without any check and always stores a non-null value.
            set { Sentinel482.Invoke(SingletonHolder0324.Invoke(employeeWorkData), new int?(value)); }
        }

        /// <summary>
        /// Reads and writes through SingletonHolder49 and SingletonHolder12311 instead of Nimbus4
        /// and Sentinel482. It is therefore a separate value from P_DayIndex, with the same int
        /// conversion and no write guard.
        /// </summary>
        protected int C_DayIndex
        {
            get
            {
                int? dayIndex = SingletonHolder49.Invoke(SingletonHolder0324.Invoke(employeeWorkData));
                return InstanceHolder1315.Evaluate(ref dayIndex);
            }
            set { SingletonHolder12311.Invoke(SingletonHolder0324.Invoke(employeeWorkData), new int?(value)); }
        }

        /// <summary>
        /// The shift and flag properties from here on resolve through WorkDataKeyResolver, not
        /// SingletonHolder0324. They have no validity check or fallback, so every get and set goes
        /// straight to its reader or writer.
        /// </summary>
        protected int Morning_S
        {
            get { return InstanceHolder1249.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
            set { Valley.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
        }

        protected int Afternon_S
        {
            get { return InstanceHolder0307.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
            set { SchemaCatalog.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
        }

        protected int Night_S
        {
            get { return SingletonHolder0377.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
            set { ValueHolder012.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
        }

        protected bool Dec_Mor
        {
            get { return OrderToken.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
            set { InstanceHolder032.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
        }

        protected bool AutoCardex
        {
            get { return InstanceHolder0494.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
            set { StaticHolder118.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
        }

        protected bool BimMorAutoInc
        {
            get { return SingletonSlot122.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
            set { SingletonHolder0338.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
        }

        protected bool ZayemanMorAutoInc
        {
            get { return StaticHolder114.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
            set { ZayemanMorAutoIncWriter.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
        }
    }
}
