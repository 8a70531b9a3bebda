/*
 * Carries one feedback submission: name and contact details, Serial_No and version text, integer
 * priority, type and satisfaction values, a description, and attachment bytes.
 */
namespace Dalnoro.SharedConcepts.Dto.DtoCustomer
{
    public class DtoSaveCustomerFeedback
    {
        public string FullName { get; set; }
        public string Serial_No { get; set; }
        public string CurrentVersion { get; set; }
        public string PhoneNo { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public int FeedbackPriority { get; set; }
        public int FeedbackType { get; set; }
        public string FeedbackDescription { get; set; }
        /// <summary>
        /// Stays null unless a caller assigns file bytes.
        /// </summary>
        public byte[] Attachment { get; set; }
        public int SatisfactionOfApp { get; set; }
    }
}
