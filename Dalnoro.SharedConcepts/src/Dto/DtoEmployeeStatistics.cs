using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// One head-count row for a combination of employee type, gender and optional grouping field.
    /// </summary>
    [DataContract()]
    public class DtoEmployeeStatistics
    {
        int _Emp_Type;
        /// <summary>
        /// Represents employee type
        /// </summary>
        [DataMember()]
        public int Emp_Type { get => _Emp_Type; set => _Emp_Type = value; }

        byte _Gender;
        /// <summary>
        /// Represents employee gender
        /// </summary>
        [DataMember()]
        public byte Gender { get => _Gender; set => _Gender = value; }

        /// <summary>
        /// Nullable, so a row can carry a count with no grouping value at all.
        /// </summary>
        int? _GroupingField;
        /// <summary>
        /// Represents employee grouping field
        /// </summary>
        [DataMember()]
        public int? GroupingField { get => _GroupingField; set => _GroupingField = value; }

        /// <summary>
        /// Defaults to zero when the sender leaves it unset.
        /// </summary>
        int _CountOfPersonel;
        /// <summary>
        /// Represents employee counts
        /// </summary>
        [DataMember()]
        public int CountOfPersonel { get => _CountOfPersonel; set => _CountOfPersonel = value; }
    }
}
