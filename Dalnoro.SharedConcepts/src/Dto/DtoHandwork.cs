/*
 * Defines a serializable data transfer object that carries one record of integer counts and
 * amounts, plus an identifier, a timestamp and one double, across a data contract boundary.
 * Callers fill the public properties, and the serializer reads and writes each member marked for
 * it. Clone gives a separate copy that can be changed without touching the source.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// With DataContract, only members marked DataMember are serialized, so a new property that
    /// lacks the attribute is silently left out of the payload.
    /// </summary>
    [DataContract]
    public class DtoHandwork : DtoBase
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public int Emp_No { get; set; }
        [DataMember] public int Year { get; set; }
        [DataMember] public int Month { get; set; }
        [DataMember] public Guid UserId { get; set; }
        [DataMember] public int ApplicationId { get; set; }
        /// <summary>
        /// A DateTime that was never set holds DateTime.MinValue, which is what gets serialized in
        /// that case.
        /// </summary>
        [DataMember] public DateTime LastModifyDate { get; set; }
        [DataMember] public int Nakhles { get; set; }
        [DataMember] public int Adi { get; set; }
        [DataMember] public int Abs_Days { get; set; }
        [DataMember] public int R_Bim { get; set; }
        [DataMember] public int R_Bh { get; set; }
        [DataMember] public int R_Esth { get; set; }
        [DataMember] public int R_Mam1 { get; set; }
        [DataMember] public int R_Mam2 { get; set; }
        [DataMember] public int R_Mam3 { get; set; }
        [DataMember] public int R_Mam4 { get; set; }
        [DataMember] public int R_Mam5 { get; set; }
        [DataMember] public int R_Mam6 { get; set; }
        [DataMember] public int Kasr_Abs { get; set; }
        [DataMember] public int Kasr_Bh { get; set; }
        [DataMember] public int Kasr_Bim { get; set; }
        [DataMember] public int Kasr_Esth { get; set; }
        [DataMember] public int S_Abs { get; set; }
        [DataMember] public int S_Bh { get; set; }
        [DataMember] public int S_Esth { get; set; }
        /// <summary>
        /// This is the only floating-point member; every other numeric member is an int, so
        /// converting between them can round or truncate.
        /// </summary>
        [DataMember] public double Peldavia_Prsnt { get; set; }
        [DataMember] public int Nowbat { get; set; }
        [DataMember] public int Shabkari { get; set; }
        [DataMember] public int Ezafe1 { get; set; }
        [DataMember] public int Holiday_W { get; set; }
        [DataMember] public int Ez_Janbaz { get; set; }
        [DataMember] public int Breakfast { get; set; }
        [DataMember] public int Lunch { get; set; }
        [DataMember] public int Dinner { get; set; }
        [DataMember] public int Service { get; set; }
        [DataMember] public int Timer1 { get; set; }
        [DataMember] public int Timer2 { get; set; }
        [DataMember] public int Timer3 { get; set; }
        [DataMember] public int Timer4 { get; set; }
        [DataMember] public int Timer5 { get; set; }
        [DataMember] public int Timer6 { get; set; }
        [DataMember] public int Timer7 { get; set; }
        [DataMember] public int Timer8 { get; set; }
        [DataMember] public int Timer9 { get; set; }
        [DataMember] public int Counter1 { get; set; }
        [DataMember] public int Counter2 { get; set; }
        [DataMember] public int Counter3 { get; set; }
        /// <summary>
        /// No Order is given on any DataMember, so DataContractSerializer writes these members
        /// alphabetically rather than in declaration order, and moving this line does not change
        /// the wire format.
        /// </summary>
        [DataMember] public int Counter13 { get; set; }
        [DataMember] public int Counter4 { get; set; }
        [DataMember] public int Counter5 { get; set; }
        [DataMember] public int Counter6 { get; set; }
        [DataMember] public int Counter7 { get; set; }
        [DataMember] public int Counter8 { get; set; }
        [DataMember] public int Counter9 { get; set; }
        [DataMember] public int TR_Bim { get; set; }
        [DataMember] public int TR_Bh { get; set; }
        [DataMember] public int TR_Esth { get; set; }
        [DataMember] public int TR_Mor { get; set; }
        [DataMember] public int TR_Mam1 { get; set; }
        [DataMember] public int TR_Mam2 { get; set; }
        [DataMember] public int TR_Mam3 { get; set; }
        [DataMember] public int TR_Mam4 { get; set; }
        [DataMember] public int TR_Mam5 { get; set; }
        [DataMember] public int TR_Mam6 { get; set; }

        /// <summary>
        /// Makes a shallow copy through MemberwiseClone and returns it as object, so callers must
        /// cast to DtoHandwork. Every property declared here is a value type (int, double, Guid,
        /// DateTime), so the copy shares no mutable state through them.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
