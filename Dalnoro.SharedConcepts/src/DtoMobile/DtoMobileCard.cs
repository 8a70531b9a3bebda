/*
 * Carries one card's settings to the mobile client as plain settable properties: its title, day
 * flag, type codes and workflow action, its limits and validity days, and whether it needs a
 * description, a taker or an attachment.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.SharedConcepts.DtoMobile {
    public class DtoMobileCard {
        public DtoMobileCard() {
        }

        public short Card_No { get; set; }
        public string Title { get; set; }
        public short IsDay { get; set; }
        public short CardType { get; set; }
        public int WF_LimitValue { get; set; }
        public short WF_CardType { get; set; }
        public ActionEnum WF_ActionID { get; set; }
        public bool NeedDesc { get; set; }
        public int RequestValidDays { get; set; }
        public int LimitCount { get; set; }
        public bool NeedTaker { get; set; }
        public bool IsAttach { get; set; }
    }
}
