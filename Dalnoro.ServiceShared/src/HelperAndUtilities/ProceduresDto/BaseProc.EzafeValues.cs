/*
 * Exposes the current employee work row's per-day values as protected int and byte properties on
 * the partial BaseProc, so derived routines can read and write them by name. Every getter asks
 * employeeWorkData.GetRow() for a CalculationDayRelatedDataInInterval and returns the matching
 * member of its Values. When there is no row, the getter instead returns an int that
 * EmbeddedBlobReader reads at a fixed offset, distinct for each property. Every setter writes
 * through to the same row's Values and does nothing when no row exists. The properties hold no
 * state of their own, so the row they touch is whatever employeeWorkData returns at the moment of
 * each call.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{/// <summary>
/// کلاس پایه برای روال های داخلی
/// </summary>
    public partial class BaseProc : CustomRoutineBase
    {


        /// <summary>
        /// With no row, this reads its value from the blob at offset 3012. Each later property
        /// follows the same pattern, with its offset 4 higher than the previous one, ending at 3096
        /// for CountHourlyMam4, so no two properties share a slot.
        /// </summary>
        protected int BainEzafeP
        {
            get
            {
                // The row is fetched once into a local, so the null test and the member read use
                // the same object.
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                // A missing row is answered from the embedded blob rather than from calculation
                // data, so the getter never dereferences a null row.
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3012);
                return row.Values.BainEzafeP;
            }
            // Writes are dropped silently when GetRow() returns null. For example, setting 30 with
            // no row and then reading gives the blob value at 3012, not 30. With a row, and GetRow
            // returning that same row, the read gives 30 back.
            set
            {

                // No range check is applied, so any int, including a negative one, is stored as
                // given.
                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.BainEzafeP = value;

            }
        }
        /// <summary>
        /// Same read-through and write-through as BainEzafeP, falling back to offset 3016.
        /// </summary>
        protected int PrevEzafeNp
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3016);
                return row.Values.PrevEzafeNp;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.PrevEzafeNp = value;

            }
        }
        /// <summary>
        /// Mirrors PrevEzafeNp for the AfterEzafeNp member, with 3020 as its no-row offset.
        /// </summary>
        protected int AfterEzafeNp
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3020);
                return row.Values.AfterEzafeNp;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.AfterEzafeNp = value;

            }
        }
        /// <summary>
        /// Reads and writes BainEzafeNp on the current row, or yields the blob value at 3024 when
        /// there is none.
        /// </summary>
        protected int BainEzafeNp
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3024);
                return row.Values.BainEzafeNp;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.BainEzafeNp = value;

            }
        }
        /// <summary>
        /// The flag properties are plain ints here, and nothing in this code limits them to
        /// particular values. This one falls back to offset 3028.
        /// </summary>
        protected int PrevEzafePFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3028);
                return row.Values.PrevEzafePFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.PrevEzafePFlag = value;

            }
        }
        /// <summary>
        /// Flag counterpart for the After member, with a blob fallback at 3032 and a silent no-op
        /// setter when no row exists.
        /// </summary>
        protected int AfterEzafePFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3032);
                return row.Values.AfterEzafePFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.AfterEzafePFlag = value;

            }
        }
        /// <summary>
        /// Reads and writes BainEzafePFlag, falling back to offset 3036.
        /// </summary>
        protected int BainEzafePFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3036);
                return row.Values.BainEzafePFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.BainEzafePFlag = value;

            }
        }
        /// <summary>
        /// Flag member for PrevEzafeNp, with its no-row value at offset 3040.
        /// </summary>
        protected int PrevEzafeNpFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3040);
                return row.Values.PrevEzafeNpFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.PrevEzafeNpFlag = value;

            }
        }
        /// <summary>
        /// Flag member for AfterEzafeNp, with its no-row value at offset 3044.
        /// </summary>
        protected int AfterEzafeNpFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3044);
                return row.Values.AfterEzafeNpFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.AfterEzafeNpFlag = value;

            }
        }
        /// <summary>
        /// Flag member for BainEzafeNp, with its no-row value at offset 3048.
        /// </summary>
        protected int BainEzafeNpFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3048);
                return row.Values.BainEzafeNpFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.BainEzafeNpFlag = value;

            }
        }
        /// <summary>
        /// Pass-through to Values.MamToEzafeP. Without a row, the getter yields the int at 3052 and
        /// the setter ignores the assignment.
        /// </summary>
        protected int MamToEzafeP
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3052);
                return row.Values.MamToEzafeP;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.MamToEzafeP = value;

            }
        }
        /// <summary>
        /// Pass-through to Values.MamToEzafeNp, using 3056 as the no-row offset.
        /// </summary>
        protected int MamToEzafeNp
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3056);
                return row.Values.MamToEzafeNp;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.MamToEzafeNp = value;

            }
        }
        /// <summary>
        /// Pass-through to Values.MovajahDelayToEzafeP, using 3060 as the no-row offset.
        /// </summary>
        protected int MovajahDelayToEzafeP
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3060);
                return row.Values.MovajahDelayToEzafeP;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.MovajahDelayToEzafeP = value;

            }
        }
        /// <summary>
        /// Pass-through to Values.MovajahDelayToEzafeNp, using 3064 as the no-row offset.
        /// </summary>
        protected int MovajahDelayToEzafeNp
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3064);
                return row.Values.MovajahDelayToEzafeNp;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.MovajahDelayToEzafeNp = value;

            }
        }
        /// <summary>
        /// Reads and writes EzafeNp on the current row, falling back to offset 3068.
        /// </summary>
        protected int EzafeNp
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3068);
                return row.Values.EzafeNp;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.EzafeNp = value;

            }
        }
        /// <summary>
        /// Reads and writes EzafeP on the current row, falling back to offset 3072.
        /// </summary>
        protected int EzafeP
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3072);
                return row.Values.EzafeP;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.EzafeP = value;

            }
        }
        /// <summary>
        /// Flag for EzafeP, falling back to offset 3076 when there is no row.
        /// </summary>
        protected int EzafePFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3076);
                return row.Values.EzafePFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.EzafePFlag = value;

            }
        }
        /// <summary>
        /// Flag for EzafeNp, falling back to offset 3080 when there is no row.
        /// </summary>
        protected int EzafeNpFlag
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return EmbeddedBlobReader.ReadInt32At(3080);
                return row.Values.EzafeNpFlag;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.EzafeNpFlag = value;

            }
        }
        /// <summary>
        /// Unlike the int properties, this one returns byte. The row member needs no cast because
        /// it already returns a byte, but the blob fallback at 3084 is an int narrowed with a cast.
        /// In an unchecked context only the low 8 bits survive, so a stored 300 would come back as
        /// 44.
        /// </summary>
        protected byte CountHourlyMam1
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                // Narrowing cast of the 32-bit blob read; a value above 255 or below 0 wraps
                // instead of failing when unchecked.
                if (row == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(3084);
                return row.Values.CountHourlyMam1;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.CountHourlyMam1 = value;

            }
        }
        /// <summary>
        /// Same byte narrowing as CountHourlyMam1, reading its fallback from offset 3088.
        /// </summary>
        protected byte CountHourlyMam2
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(3088);
                return row.Values.CountHourlyMam2;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.CountHourlyMam2 = value;

            }
        }
        /// <summary>
        /// Same byte narrowing as CountHourlyMam1, reading its fallback from offset 3092.
        /// </summary>
        protected byte CountHourlyMam3
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(3092);
                return row.Values.CountHourlyMam3;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.CountHourlyMam3 = value;

            }
        }
        /// <summary>
        /// Last of the byte counters. Its fallback is read from offset 3096, the highest offset
        /// used in this file.
        /// </summary>
        protected byte CountHourlyMam4
        {
            get
            {
                CalculationDayRelatedDataInInterval row = employeeWorkData.GetRow();
                if (row == null)
                    return (byte)EmbeddedBlobReader.ReadInt32At(3096);
                return row.Values.CountHourlyMam4;
            }
            set
            {

                if (employeeWorkData.GetRow() != null)
                    employeeWorkData.GetRow().Values.CountHourlyMam4 = value;

            }
        }
    }
}
