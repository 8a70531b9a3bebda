/*
 * Pairs a nullable Emp_No with a WF_SignatureImg byte array; both start null, and the setter keeps
 * the caller's array reference rather than a copy.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeSignatureImg
    {
        public EmployeeSignatureImg()
        { }

        private int? _Emp_No;
        public int? Emp_No
        {
            get { return _Emp_No; }
            set { _Emp_No = value; }
        }

        private byte[] _WF_SignatureImg;
        public byte[] WF_SignatureImg
        {
            get { return _WF_SignatureImg; }
            set { _WF_SignatureImg = value; }
        }
    }
}
