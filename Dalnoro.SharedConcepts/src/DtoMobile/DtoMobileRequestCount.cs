/*
 * Pairs a count, Cnt, with a short IsDay value, on top of the members inherited from BaseCls.
 */
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileRequestCount : BaseCls
    {
        public DtoMobileRequestCount()
        {

        }

        #region Props
        public short IsDay { get; set; }
        public int Cnt { get; set; }
        #endregion
    }
}
