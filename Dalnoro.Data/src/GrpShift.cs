
/*
 * Holds one record identified by a group number, a year and a month, with thirty-one nullable
 * short slots D1 through D31, an integer Days and a reference to a Group. It has no logic of its
 * own: values are set and read only through auto-properties, and every property starts at its
 * type's default.
 */
namespace Dalnoro.Data
{
    public class GrpShift : EntityBaseType
    {
        /// <summary>
        /// The constructor is empty because all initial values come from the property initializers
        /// below.
        /// </summary>
        public GrpShift()
        {
        }

        #region Scalar Property


        public int Id { get; set; } = default(int);

        public short Grp_No { get; set; } = default(short);

        public int Year { get; set; } = default(int);

        public int Month { get; set; } = default(int);

        /// <summary>
        /// D1 through D31 start as null rather than 0, so an unset slot stays distinct from an
        /// explicit zero, and code reading them must handle null.
        /// </summary>
        public short? D1 { get; set; } = default(short?);

        public short? D2 { get; set; } = default(short?);

        public short? D3 { get; set; } = default(short?);

        public short? D4 { get; set; } = default(short?);

        public short? D5 { get; set; } = default(short?);

        public short? D6 { get; set; } = default(short?);

        public short? D7 { get; set; } = default(short?);

        public short? D8 { get; set; } = default(short?);

        public short? D9 { get; set; } = default(short?);

        public short? D10 { get; set; } = default(short?);

        public short? D11 { get; set; } = default(short?);

        public short? D12 { get; set; } = default(short?);

        public short? D13 { get; set; } = default(short?);

        public short? D14 { get; set; } = default(short?);

        public short? D15 { get; set; } = default(short?);

        public short? D16 { get; set; } = default(short?);

        public short? D17 { get; set; } = default(short?);

        public short? D18 { get; set; } = default(short?);

        public short? D19 { get; set; } = default(short?);

        public short? D20 { get; set; } = default(short?);

        public short? D21 { get; set; } = default(short?);

        public short? D22 { get; set; } = default(short?);

        public short? D23 { get; set; } = default(short?);

        public short? D24 { get; set; } = default(short?);

        public short? D25 { get; set; } = default(short?);

        public short? D26 { get; set; } = default(short?);

        public short? D27 { get; set; } = default(short?);

        public short? D28 { get; set; } = default(short?);

        public short? D29 { get; set; } = default(short?);

        public short? D30 { get; set; } = default(short?);

        public short? D31 { get; set; } = default(short?);

        /// <summary>
        /// Days is a stored value, not computed from D1 through D31 here, so callers must keep it
        /// consistent with the slots.
        /// </summary>
        public int Days { get; set; } = default(int);


        #endregion


        #region Navigation Property




        /// <summary>
        /// Group starts null, and nothing in this class ties it to Grp_No; being virtual, it can be
        /// overridden by derived types.
        /// </summary>
        public virtual Group Group { get; set; }

        #endregion


    }
}
