/*
 * Pairs an optional employee number with two byte arrays, the image and its thumbnail; all three
 * may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class EmployeeImageAndThumbnailModel
    {
        public EmployeeImageAndThumbnailModel()
        {
        }

        public int? Emp_No { get; set; }

        public byte[] Img { get; set; }

        public byte[] ThumbnailImg { get; set; }
    }
}
