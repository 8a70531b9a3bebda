/*
 * Plain data holder for one group: a short group number and two independent boolean flags, each
 * kept in its own private field behind a get/set property that stores any value unchanged.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerGroup
    {
        public SelfDataOrganizerGroup()
        {

        }

        short _grpNo;
        public short Grp_No
        {
            get
            {
                return _grpNo;
            }
            set
            {
                _grpNo = value;
            }
        }

        /// <summary>
        /// Fard_Absnt reads and writes _absntA, while _absntT below backs Fard_Abs_T, so setting
        /// one flag never changes the other.
        /// </summary>
        bool _absntA;
        public bool Fard_Absnt
        {
            get
            {
                return _absntA;
            }
            set
            {
                _absntA = value;
            }
        }


        bool _absntT;
        public bool Fard_Abs_T
        {
            get
            {
                return _absntT;
            }
            set
            {
                _absntT = value;
            }
        }
        
    }
}
