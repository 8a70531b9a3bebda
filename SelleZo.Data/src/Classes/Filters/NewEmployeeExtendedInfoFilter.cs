/*
 * Holds an employee-number list alongside three raw image byte arrays, all null until set.
 */
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewEmployeeExtendedInfoFilter
    {
        public List<int> EmpNo { get; set; }
        public byte[] Img { get; set; }
        public byte[] ThumbnailImg { get; set; }
        public byte[] WfSignatureImg { get; set; }
    }
}
