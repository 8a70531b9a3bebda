/*
 * Holds an Id, an employee number, a spec code and a year together with twelve integer values,
 * with no behaviour of its own.
 */
#region using ...


#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmpYearSpec
    {
        #region Public Properties ....

        public int Id { get; set; }

        public long Emp_No { get; set; }

        public int SpecCode { get; set; }

        /// <summary>
        /// Year is a short, so it can hold values only up to 32767.
        /// </summary>
        public short Year { get; set; }

        public int M1 { get; set; }

        public int M2 { get; set; }

        public int M3 { get; set; }

        public int M4 { get; set; }

        public int M5 { get; set; }

        public int M6 { get; set; }

        public int M7 { get; set; }

        public int M8 { get; set; }

        public int M9 { get; set; }

        public int M10 { get; set; }

        public int M11 { get; set; }

        public int M12 { get; set; }

        #endregion
    }
}
