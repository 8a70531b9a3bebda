/*
 * Describes one service as a data contract and adds a padded text form of its reach time, which is
 * not serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoService : DtoBase
    {
        #region Data Members

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int ServiceReachTime { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public int ServiceNumber { get; set; }

        [DataMember]
        public DtoBranch Branch { get; set; }

        /// <summary>
        /// This cache has no DataMember, so it is null again after deserialization.
        /// </summary>
        private string timeString;
        public string ServiceReachTimeString
        {
            get
            {
                // Once built, the string is reused, so later changes to ServiceReachTime do not
                // show.
                if (string.IsNullOrWhiteSpace(timeString))
                {
                    int time = ServiceReachTime;
                    // Pads on the left to a width and character read from EmbeddedDataReader.
                    // Longer text is left unchanged.
                    timeString = time.ToString().PadLeft(EmbeddedDataReader.ReadInt32(3700), (char)EmbeddedDataReader.ReadInt32(3704));
                }

                return timeString;
            }
        }

        #endregion
    }
}
