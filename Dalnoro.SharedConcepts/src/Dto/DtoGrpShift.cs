/*
 * Carries one numbered group's per-day values for a single month through data-contract
 * serialization. Id, Grp_No, Year and Month sit beside thirty-one nullable day slots, a nullable
 * Days count and a nested group object, with no logic tying them together.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so a new property without
    /// that attribute is silently left out.
    /// </summary>
    [DataContract]
    public class DtoGrpShift : DtoBase
    {
        public DtoGrpShift()
        {
        }

        [DataMember] public int Id{ get; set; }
        [DataMember] public short Grp_No{ get; set; }
        [DataMember] public int Year{ get; set; }
        [DataMember] public int Month{ get; set; }

        /// <summary>
        /// Thirty-one slots cover the longest month; for February in a non-leap year, Day29 to
        /// Day31 match no calendar day. Nothing here enforces that, and a null slot means no value
        /// rather than zero.
        /// </summary>
        [DataMember] public short? Day1{ get; set; }
        [DataMember] public short? Day2{ get; set; }
        [DataMember] public short? Day3{ get; set; }
        [DataMember] public short? Day4{ get; set; }
        [DataMember] public short? Day5{ get; set; }
        [DataMember] public short? Day6{ get; set; }
        [DataMember] public short? Day7{ get; set; }
        [DataMember] public short? Day8{ get; set; }
        [DataMember] public short? Day9{ get; set; }
        [DataMember] public short? Day10{ get; set; }
        [DataMember] public short? Day11{ get; set; }
        [DataMember] public short? Day12{ get; set; }
        [DataMember] public short? Day13{ get; set; }
        [DataMember] public short? Day14{ get; set; }
        [DataMember] public short? Day15{ get; set; }
        [DataMember] public short? Day16{ get; set; }
        [DataMember] public short? Day17{ get; set; }
        [DataMember] public short? Day18{ get; set; }
        [DataMember] public short? Day19{ get; set; }
        [DataMember] public short? Day20{ get; set; }
        [DataMember] public short? Day21{ get; set; }
        [DataMember] public short? Day22{ get; set; }
        [DataMember] public short? Day23{ get; set; }
        [DataMember] public short? Day24{ get; set; }
        [DataMember] public short? Day25{ get; set; }
        [DataMember] public short? Day26{ get; set; }
        [DataMember] public short? Day27{ get; set; }
        [DataMember] public short? Day28{ get; set; }
        [DataMember] public short? Day29{ get; set; }
        [DataMember] public short? Day30{ get; set; }
        [DataMember] public short? Day31{ get; set; }

        /// <summary>
        /// This is set independently: nothing here derives it from the day slots.
        /// </summary>
        [DataMember] public int? Days{ get; set; }

        /// <summary>
        /// Serialized as a nested object and may be null.
        /// </summary>
        [DataMember] public DtoGroup Group{ get; set; }
    }
}
