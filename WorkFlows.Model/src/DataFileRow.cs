using System;
using WorkFlows.Tools;

namespace WorkFlows.Model
{
    ///<summary>
    /// represents the row of _tblDataFile when it is extracted by stored procedure:
    /// WF_DataFileGetInfo19
    ///</summary> 
    [Serializable]
    public class DataFileRow: BaseRow
    {
        public DataFileRow() { }

        /// <summary>
        /// A constructor which store the given values in properties of the target class
        /// </summary>
        /// <param name="empNo">the emp_No which belongs to the given data file info (Df1-12, modify1-12)</param>
        /// <param name="miladyDate">miladyDate of the shift (usually yesterday's, today's or tomorrow's shift)!</param>
        /// <param name="df1">cardType: 11></param>
        /// <param name="df2">cardType: 13</param>
        /// <param name="df3">cardType: 14</param>
        /// <param name="df4">cardType: 15</param>
        /// <param name="df5">cardType: 16</param>
        /// <param name="df6">cardType: 21</param>
        /// <param name="df7">cardType: 22</param>
        /// <param name="df8">cardType: 23</param>
        /// <param name="df9">cardType: 1</param>
        /// <param name="df10">cardType: 7</param>
        /// <param name="df11">cardType: 9</param>
        /// <param name="df12">cardType 12</param>
        /// <param name="modify1">cardType 11  </param>
        /// <param name="modify2">cardType 13  </param>
        /// <param name="modify3">cardType 14  </param>
        /// <param name="modify4">cardType 15  </param>
        /// <param name="modify5">cardType 16  </param>
        /// <param name="modify6">cardType 21  </param>
        /// <param name="modify7">cardType 22  </param>
        /// <param name="modify8">cardType 23  </param>
        /// <param name="modify9">cardType 1   </param>
        /// <param name="modify10">cardType7   </param>
        /// <param name="modify11">cardType9   </param>
        /// <param name="modify12">cardType12  </param>
        public DataFileRow(double empNo, DateTime miladyDate, 
            string df1, string df2, string df3, string df4, string df5, 
            string df6, string df7, string df8, string df9, string df10, 
            string df11, string df12, bool modify1, bool modify2, bool modify3, 
            bool modify4, bool modify5, bool modify6, bool modify7, 
            bool modify8, bool modify9, bool modify10, bool modify11,
            bool modify12)
        {

            // Positional constructor: each DfN and ModifyN argument lands in the property with the
            // same index, so Df1 pairs with Modify1 and so on up to 12; swapping two arguments of
            // the same type still compiles but misfiles the value silently.
            EmpNo = empNo;
            MiladyDate = miladyDate;
            Df1 = df1;
            Df2 = df2;
            Df3 = df3;
            Df4 = df4;
            Df5 = df5;
            Df6 = df6;
            Df7 = df7;
            Df8 = df8;
            Df9 = df9;
            Df10 = df10;
            Df11 = df11;
            Df12 = df12;
            Modify1 = modify1;
            Modify2 = modify2;
            Modify3 = modify3;
            Modify4 = modify4;
            Modify5 = modify5;
            Modify6 = modify6;
            Modify7 = modify7;
            Modify8 = modify8;
            Modify9 = modify9;
            Modify10 = modify10;
            Modify11 = modify11;
            Modify12 = modify12;

        }
        /// <summary>
        /// MiladyDate is the stored value; ShamsiDate below is computed from it on every read and
        /// has no setter, so changing MiladyDate changes ShamsiDate too.
        /// </summary>
        public DateTime MiladyDate { get; set; }
        /// <summary>
        /// Derived through ShDate.DateToStr each time it is read, so a default DateTime in
        /// MiladyDate still yields a string rather than null.
        /// </summary>
        public string ShamsiDate { get { return ShDate.DateToStr(MiladyDate); } }
        public double EmpNo { get; set; }
        /// <summary>
        /// Df1 to Df12 are kept as raw strings with no parsing or validation; null stays null.
        /// </summary>
        public string Df1 { get; set; }
        public string Df2 { get; set; }
        public string Df3 { get; set; }
        public string Df4 { get; set; }
        public string Df5 { get; set; }
        public string Df6 { get; set; }
        public string Df7 { get; set; }
        public string Df8 { get; set; }
        public string Df9 { get; set; }
        public string Df10 { get; set; }
        public string Df11 { get; set; }
        public string Df12 { get; set; }
        /// <summary>
        /// Modify1 to Modify12 default to false when the parameterless constructor is used.
        /// </summary>
        public bool Modify1 { get; set; }
        public bool Modify2 { get; set; }
        public bool Modify3 { get; set; }
        public bool Modify4 { get; set; }
        public bool Modify5 { get; set; }
        public bool Modify6 { get; set; }
        public bool Modify7 { get; set; }
        public bool Modify8 { get; set; }
        public bool Modify9 { get; set; }
        public bool Modify10 { get; set; }
        public bool Modify11 { get; set; }
        public bool Modify12 { get; set; }
    }
}
