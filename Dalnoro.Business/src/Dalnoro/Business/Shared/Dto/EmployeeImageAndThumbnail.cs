/*
 * Carries an optional employee number with the raw bytes of an image and its thumbnail.
 */
namespace Dalnoro.Business.Shared.Dto
{
    public class EmployeeImageAndThumbnail
    {
        public EmployeeImageAndThumbnail()
        {
        }

        public int? Emp_No { get; set; }
        public byte[] Img { get; set; }
        public byte[] ThumbnailImg { get; set; }
    }
}
