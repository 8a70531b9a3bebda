/*
 * Adds a nullable long Pers_No to UserSummaryInformation; its own SectionTitle hides the base one,
 * so which value is read depends on the reference's declared type.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class UserExtendedInformation:UserSummaryInformation
    {
        public UserExtendedInformation()
        {

        }
        private long? _pers_No;
        private string _sectionTitle;

        public long? Pers_No
        {
            get { return _pers_No; }
            set { _pers_No = value; }
        }

        public string SectionTitle
        {
            get { return _sectionTitle; }
            set { _sectionTitle = value; }
        }
    }
}
