using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    public partial class DtoNewEmployeeSummary
    {
        /// <summary>
        /// Marked IgnoreDataMember so it is computed on each read and never sent over the wire;
        /// clients rebuild it from the serialized members.
        /// </summary>
        [IgnoreDataMember]
        public string EmpNoAndFullName
        {
            get
            {
                // The value read through the delegate holder is kept in a local because the next
                // call takes it by ref; that call needs an assignable variable, not a call result.
                var empNo = CalculationHelpers.InstanceHolder1042.Invoke(this);
                // Joins the converted employee number, a single space and a value read from this
                // instance into one display string.
                var result = CalculationHelpers.InstanceHolder442.Invoke(CalculationHelpers.SingletonHolder103.Invoke(ref empNo), " ", CalculationHelpers.InstanceHolder129.Invoke(this));
                return result;
            }
        }
    }
}
