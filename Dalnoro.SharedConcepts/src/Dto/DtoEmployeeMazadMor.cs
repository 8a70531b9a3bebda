/*
 * Extends the employee summary with one optional value, Ejbari_Mor.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.Dto
{
    #region summaries for clock
    [DataContract]
    public class DtoEmployeeMazadMor : DtoEmployeeSummaryInformation
    {

        /// <summary>
        /// This is nullable, and null means no value was set.
        /// </summary>
        [DataMember] public int? Ejbari_Mor { get; set; }
    }
    #endregion
}
