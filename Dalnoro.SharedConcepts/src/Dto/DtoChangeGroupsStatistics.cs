/*
 * Serializable data contract that pairs an employee number with a count of group changes, each a
 * plain field-backed data member defaulting to zero.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Represents 
    /// ChangeGroupsStatistics
    /// </summary>
    [DataContract()]
    public class DtoChangeGroupsStatistics
    {
        int _Emp_No;
        [DataMember()]
        public int Emp_No { get => this._Emp_No; set => this._Emp_No = value; }

        int _CountOfGroupChange;
        [DataMember()]
        public int CountOfGroupChange { get => this._CountOfGroupChange; set => this._CountOfGroupChange = value; }
    }
}
