/*
 * Keeps an employee number together with three image byte arrays. The getters hand out the stored
 * array references themselves, not copies, so a caller that edits a returned array changes what
 * this object holds.
 */
using Dalnoro.SharedConcepts;

namespace SelleZo.Data.Classes
{
    public class NewEmployeeExtendedInfo
    {
        private int _empNo;
        private byte[] _img;
        private byte[] _thumbnailImg;
        private byte[] _wfSignatureImg;

        public int EmpNo
        {
            get { return _empNo; }
            set { _empNo = value; }
        }

        public byte[] Img
        {
            get { return _img; }
            set { _img = value; }
        }

        public byte[] ThumbnailImg
        {
            get { return _thumbnailImg; }
            set { _thumbnailImg = value; }
        }

        public byte[] WfSignatureImg
        {
            get { return _wfSignatureImg; }
            set { _wfSignatureImg = value; }
        }
    }
}
