/*
 * Data contract holding one employee's yearly values for a SpecCode. It stores one int per month
 * in M1 to M12, and those twelve fields, with Id, Emp_No, SpecCode and Year, are what gets
 * serialized. MonthsValues is a computed view over the month fields and is never sent.
 * MonthSpecTitle is also kept out of serialization and is only meaningful on the side that sets
 * it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmpYearSpec : DtoBase
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public int SpecCode { get; set; }
        [DataMember]
        public short Year { get; set; }

        /// <summary>
        /// M1 through M12 are independent serialized fields. MonthsValues reads them in this order,
        /// so M1 ends up first in its list and M12 last.
        /// </summary>
        [DataMember]
        public int M1 { get; set; }
        [DataMember]
        public int M2 { get; set; }
        [DataMember]
        public int M3 { get; set; }
        [DataMember]
        public int M4 { get; set; }
        [DataMember]
        public int M5 { get; set; }
        [DataMember]
        public int M6 { get; set; }
        [DataMember]
        public int M7 { get; set; }
        [DataMember]
        public int M8 { get; set; }
        [DataMember]
        public int M9 { get; set; }
        [DataMember]
        public int M10 { get; set; }
        [DataMember]
        public int M11 { get; set; }
        [DataMember]
        public int M12 { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps this computed list out of the contract. The receiver rebuilds it
        /// from M1 to M12 instead of getting a copy.
        /// </summary>
        [IgnoreDataMember]
        public List<KeyValuePair<int, int>> MonthsValues
        {
            // Each read builds a new list of twelve pairs. Changes to that list do not flow back
            // into the M fields, and editing a field is only seen on the next read.
            get
            {

                var MonthList = new List<KeyValuePair<int, int>>();

                // The key of each pair comes from CalculationHelpers.EmbeddedDataReader.ReadInt32
                // at offsets that start at 3644 and rise by 4 for each month up to 3688. The value
                // is the matching M field.
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3644), M1));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3648), M2));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3652), M3));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3656), M4));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3660), M5));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3664), M6));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3668), M7));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3672), M8));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3676), M9));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3680), M10));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3684), M11));
                MonthList.Add(new KeyValuePair<int, int>(CalculationHelpers.EmbeddedDataReader.ReadInt32(3688), M12));

                return MonthList;
            }
        }

        /// <summary>
        /// This property is not serialized and has no initializer, so after deserialization it
        /// stays null until local code assigns it.
        /// </summary>
        [IgnoreDataMember]
        public DtoMonthSpecTitle MonthSpecTitle { get; set; }
    }
}
