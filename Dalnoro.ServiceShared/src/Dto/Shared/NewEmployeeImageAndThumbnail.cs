/*
 * Carries an employee number with its image and thumbnail as raw bytes, without WF_SignatureImg.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeImageAndThumbnail
    {
        public long Emp_No { get; set; }
        public byte[] Img { get; set; }
        public byte[] ThumbnailImg { get; set; }
    } 
}
