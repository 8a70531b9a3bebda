/*
 * Pairs a FieldTitle with a KarkardFieldName, both strings that start null; nothing ties the two
 * together or rejects missing values.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class PayrollFieldInfo
    {
        public PayrollFieldInfo()
        { }

        private string _fieldTitle;

        public string FieldTitle
        {
            get { return _fieldTitle; }
            set { _fieldTitle = value; }
        }

        private string _karkardFieldName;

        public string KarkardFieldName
        {
            get { return _karkardFieldName; }
            set { _karkardFieldName = value; }
        }
    }
}
