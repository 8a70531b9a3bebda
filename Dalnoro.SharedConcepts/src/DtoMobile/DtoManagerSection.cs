using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile

{
    /// <summary>
    /// Department entry listed for a manager, pairing a section code with its display title.
    /// </summary>
    public class DtoManagerSection : BaseCls
    {
        /// <summary>
        /// کد بخش میباشد
        /// </summary>
        public int Sec_No { get; set; }

        /// <summary>
        /// عنوان بخش میباشد
        /// </summary>
        public string SectionTitle { get; set; }
    }
}
