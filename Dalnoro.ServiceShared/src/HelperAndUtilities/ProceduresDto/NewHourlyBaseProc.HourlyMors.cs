/*
 * Exposes hourly counters and amounts as protected properties, each backed by the object that
 * GetTravelDataInIntervalByEmployeeWorkGroup returns for the shared employeeWorkData field. Every
 * getter looks that object up again and, when the lookup yields null, falls back to an Int32 read
 * from EmbeddedBlobReader at a fixed offset; each property has its own offset, stepping by four
 * from 452 to 536. Every setter repeats the lookup and writes through only when an object exists,
 * so a value assigned while no group matches is discarded. The byte properties cast the Int32
 * fallback down to byte, while the int properties return it unchanged.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Byte-typed counter whose real storage is the CountHourlySport member of the work-group
        /// object, not a field of this class, so two reads can differ if employeeWorkData changes
        /// between them.
        /// </summary>
        protected byte CountHourlySport
        {
            get
            {
                // The lookup runs on every access and nothing is cached, so the result follows
                // whatever employeeWorkData refers to at the moment of the call.
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // With no matching group, the Int32 at offset 452 is cast to byte; in C#'s default
                // unchecked context only the low eight bits are kept, so a stored 300 would read
                // back as 44.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(452)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlySport;
            }
            set
            {
                // The setter does its own lookup instead of reusing the getter's, and it has no
                // else branch.
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                // A null lookup makes the assignment a silent no-op: assigning 5 here and then
                // reading gives the offset-452 fallback, not 5.
                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlySport = value;
            }
        }

        /// <summary>
        /// Same read-through and write-through pattern as CountHourlySport, bound to the group's
        /// CountHourlyWithSalary1 member.
        /// </summary>
        protected byte CountHourlyWithSalary1
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // Fallback offset 456 sits four bytes after CountHourlySport's, matching the width
                // of an Int32 read, and is likewise narrowed to byte.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(456)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlyWithSalary1;
            }
            set
            {
                // As with every setter here, nothing is stored locally when the lookup fails, so
                // there is no pending value to apply later.
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlyWithSalary1 = value;
            }
        }

        /// <summary>
        /// Bound to CountHourlyWithSalary2, with fallback offset 460.
        /// </summary>
        protected byte CountHourlyWithSalary2
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // The byte cast happens only on the fallback path; when a group exists its member
                // is returned as it stands, with no conversion.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(460)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlyWithSalary2;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlyWithSalary2 = value;
            }
        }

        /// <summary>
        /// Bound to CountHourlyBh1, with fallback offset 464.
        /// </summary>
        protected byte CountHourlyBh1
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // Each property reads a distinct offset; giving two properties the same offset
                // would make them share one default.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(464)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlyBh1;
            }
            set
            {
                // The setter accepts any byte from 0 to 255 and forwards it without range checks.
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlyBh1 = value;
            }
        }

        /// <summary>
        /// Bound to CountHourlyBh2, with fallback offset 468.
        /// </summary>
        protected byte CountHourlyBh2
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // A fallback Int32 of -1 would come back as 255 after the unchecked cast, because
                // only its low byte, 0xFF, survives.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(468)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlyBh2;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlyBh2 = value;
            }
        }

        /// <summary>
        /// Bound to CountHourlyBh3, with fallback offset 472.
        /// </summary>
        protected byte CountHourlyBh3
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(472)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlyBh3;
            }
            set
            {
                // The lookup is keyed on employeeWorkData as it stands at the moment of the
                // assignment, which may be a different group from the one used by an earlier get.
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlyBh3 = value;
            }
        }

        /// <summary>
        /// Bound to CountHourlyEducational, with fallback offset 476.
        /// </summary>
        protected byte CountHourlyEducational
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // Apart from the member name and the offset, this getter is identical to the other
                // byte getters; a change to the fallback rule has to be repeated in every one of
                // them.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(476)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlyEducational;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlyEducational = value;
            }
        }

        /// <summary>
        /// Bound to CountHourlySh, with fallback offset 480; this is the last of the byte-typed
        /// properties.
        /// </summary>
        protected byte CountHourlySh
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // The offset-480 fallback is narrowed to byte in the same way as the others.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? (byte)EmbeddedBlobReader.ReadInt32At(480)
                    : travelDataInIntervalByEmployeeWorkGroup.CountHourlySh;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.CountHourlySh = value;
            }
        }

        /// <summary>
        /// First of the int-typed properties, bound to the group's HourlyJanbazi member; from here
        /// on the fallback is returned at full Int32 width with no narrowing.
        /// </summary>
        protected int HourlyJanbazi
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // The offset-484 fallback goes straight through, so negative or large stored
                // values reach the caller unchanged, unlike in the byte properties above.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(484)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlyJanbazi;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                // Writes are dropped without error when no group matches, just as in the byte
                // setters.
                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlyJanbazi = value;
            }
        }

        /// <summary>
        /// Bound to HourlySport, with fallback offset 488; this is an int property, distinct from
        /// the byte-typed CountHourlySport.
        /// </summary>
        protected int HourlySport
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // No cast is applied on either branch, so whatever HourlySport holds on the group
                // object is passed through as it stands.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(488)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlySport;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlySport = value;
            }
        }

        /// <summary>
        /// Bound to HourlyWithSalary1, with fallback offset 492.
        /// </summary>
        protected int HourlyWithSalary1
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // Every getter in this partial class calls ReadInt32At, so a change to how
                // EmbeddedBlobReader resolves offsets affects all of these fallbacks at once.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(492)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlyWithSalary1;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlyWithSalary1 = value;
            }
        }

        /// <summary>
        /// Bound to HourlyWithSalary2, with fallback offset 496.
        /// </summary>
        protected int HourlyWithSalary2
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(496)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlyWithSalary2;
            }
            set
            {
                // Because the write goes to the group object, it is visible to any other code that
                // reads the same object, not only through this property.
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlyWithSalary2 = value;
            }
        }

        /// <summary>
        /// Bound to HourlyBh1, with fallback offset 500.
        /// </summary>
        protected int HourlyBh1
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(500)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlyBh1;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlyBh1 = value;
            }
        }

        /// <summary>
        /// Bound to HourlyBh2, with fallback offset 504.
        /// </summary>
        protected int HourlyBh2
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(504)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlyBh2;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlyBh2 = value;
            }
        }

        /// <summary>
        /// Bound to HourlyBh3, with fallback offset 508.
        /// </summary>
        protected int HourlyBh3
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // The fallback is read again on each call that finds no group; nothing stores it
                // for reuse.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(508)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlyBh3;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlyBh3 = value;
            }
        }

        /// <summary>
        /// Bound to HourlyEducational, with fallback offset 512.
        /// </summary>
        protected int HourlyEducational
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(512)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlyEducational;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlyEducational = value;
            }
        }

        /// <summary>
        /// Bound to HourlySh, with fallback offset 516.
        /// </summary>
        protected int HourlySh
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(516)
                    : travelDataInIntervalByEmployeeWorkGroup.HourlySh;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                // After a successful write, the next get returns the assigned value only while the
                // lookup keeps resolving to the same group object.
                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.HourlySh = value;
            }
        }

        /// <summary>
        /// Bound to ValidHourlyJanbazi, with fallback offset 520; the Valid-prefixed properties
        /// follow the int pattern unchanged.
        /// </summary>
        protected int ValidHourlyJanbazi
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // Offsets continue four apart past the Hourly block, so this fallback slot comes
                // right after HourlySh's at 516.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(520)
                    : travelDataInIntervalByEmployeeWorkGroup.ValidHourlyJanbazi;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.ValidHourlyJanbazi = value;
            }
        }

        /// <summary>
        /// Bound to ValidHourlySport, with fallback offset 524.
        /// </summary>
        protected int ValidHourlySport
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(524)
                    : travelDataInIntervalByEmployeeWorkGroup.ValidHourlySport;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.ValidHourlySport = value;
            }
        }

        /// <summary>
        /// Bound to ValidHourlyWithSalary1, with fallback offset 528.
        /// </summary>
        protected int ValidHourlyWithSalary1
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(528)
                    : travelDataInIntervalByEmployeeWorkGroup.ValidHourlyWithSalary1;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.ValidHourlyWithSalary1 = value;
            }
        }

        /// <summary>
        /// Bound to ValidHourlyWithSalary2, with fallback offset 532.
        /// </summary>
        protected int ValidHourlyWithSalary2
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(532)
                    : travelDataInIntervalByEmployeeWorkGroup.ValidHourlyWithSalary2;
            }
            set
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.ValidHourlyWithSalary2 = value;
            }
        }

        /// <summary>
        /// Bound to ValidHourlyBh1, with fallback offset 536, the highest offset read in this
        /// class.
        /// </summary>
        protected int ValidHourlyBh1
        {
            get
            {
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);
                // The fallback is used only when the lookup returns null; a group whose
                // ValidHourlyBh1 is zero still returns zero, not the value at offset 536.
                return travelDataInIntervalByEmployeeWorkGroup == null
                    ? EmbeddedBlobReader.ReadInt32At(536)
                    : travelDataInIntervalByEmployeeWorkGroup.ValidHourlyBh1;
            }
            set
            {
                // Like every setter here, this runs the lookup a second time, so a get followed by
                // a set costs two lookups.
                var travelDataInIntervalByEmployeeWorkGroup = GetTravelDataInIntervalByEmployeeWorkGroup(employeeWorkData);

                if (travelDataInIntervalByEmployeeWorkGroup != null)
                    travelDataInIntervalByEmployeeWorkGroup.ValidHourlyBh1 = value;
            }
        }
    }
}
