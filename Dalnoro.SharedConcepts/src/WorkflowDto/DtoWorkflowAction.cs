using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract()]
    public class DtoWorkflowAction
    {
        //اطلاعات جدول
        [DataMember()]
        public int ActionId { get; set; }

        [DataMember()]
        public string Fdesc { get; set; }

        [DataMember()]
        public bool IsPermission { get; set; }

        [DataMember()]
        public bool IsShow { get; set; }

        /// <summary>
        /// Plain int, so zero is sent whenever the value is not set.
        /// </summary>
        [DataMember()]
        public int RequestValidDays { get; set; }

        [DataMember()]
        public int LimitCount { get; set; }


        /// <summary>
        /// Serialized like the table columns above, unlike IsSelected, which only drives the
        /// checkbox binding.
        /// </summary>
        [DataMember()]
        public bool PrintAccess { get; set; }

        /// <summary>
        /// آیا نمایش ایمیل بدهد؟
        /// </summary>
        [DataMember()]
        public bool SendEmail { get; set; }

        /// <summary>
        /// این فولدر برای بایندینگ چک باکس واسه انتخاب کردن هست
        /// </summary>
        [DataMember()]
        public bool IsSelected { get; set; }

    }
}
