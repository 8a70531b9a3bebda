/*
 * Defines a data contract holding one record of integer values, together with an Id and a Year and
 * Month pair, for transfer between layers. Every property is marked DataMember, so each one is
 * written and read during serialization.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto {
    /// <summary>
    /// DataContract makes serialization opt-in, so a property added later without DataMember would
    /// be left out of the serialized form.
    /// </summary>
    [DataContract]
    public class DtoPartTime : DtoBase {
        #region Property

        [DataMember] public int Id { get; set; }
        [DataMember] public int Emp_No { get; set; }
        /// <summary>
        /// Year and Month are plain ints with no range check here, so any value a caller sets is
        /// serialized as is.
        /// </summary>
        [DataMember] public int Year { get; set; }
        [DataMember] public int Month { get; set; }
        [DataMember] public int Movazaf { get; set; }
        [DataMember] public int Sabet { get; set; }
        [DataMember] public int Hozoor { get; set; }
        [DataMember] public int R_Mam { get; set; }
        [DataMember] public int R_Mor { get; set; }
        [DataMember] public int R_Bh { get; set; }
        [DataMember] public int S_Mam { get; set; }
        [DataMember] public int S_Mor { get; set; }
        [DataMember] public int S_Bh { get; set; }
        [DataMember] public int S_Movajah { get; set; }
        [DataMember] public int Breakfast { get; set; }
        [DataMember] public int Lunch { get; set; }
        [DataMember] public int Diner { get; set; }
        [DataMember] public int Karkard { get; set; }
        [DataMember] public int R2T_Mam { get; set; }
        [DataMember] public int R2T_Mor { get; set; }
        [DataMember] public int Ezafe_T { get; set; }

        #endregion
    }
}
