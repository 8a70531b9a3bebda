/*
 * Holds an employee number with Img, WF_SignatureImg and ThumbnailImg as raw byte arrays; no
 * format or size is enforced here.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeExtendedInfo
    {
        public long Emp_No { get; set; }
        public byte[] Img { get; set; }
        public byte[] WF_SignatureImg { get; set; }
        public byte[] ThumbnailImg { get; set; }

    }
}
