/*
 * Holds one log record: the user, the application, the change date and type, and the request's
 * dates, amounts, serial number and Babat text. All of these are settable properties with no
 * validation.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using System;

    public class NewLogMorMam
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        public DateTime ChangeDate { get; set; }
        public short ChangeType { get; set; }
        public long RefNumber { get; set; }
        public long Emp_No { get; set; }
        public int S_Date { get; set; }
        /// <summary>
        /// S_Date is a plain int but S_DateStandard is a nullable DateTime, so the standard form
        /// can be absent even when S_Date holds a value.
        /// </summary>
        public DateTime? S_DateStandard { get; set; }
        /// <summary>
        /// Both E_Date and its standard form are nullable, unlike the start pair above.
        /// </summary>
        public int? E_Date { get; set; }
        public DateTime? E_DateStandard { get; set; }
        public int Requested { get; set; }
        public int StandardRequested { get; set; }
        public string SerialNumber { get; set; }
        public int Issue_Date { get; set; }
        public int Type { get; set; }
        public string Babat { get; set; }
        public short? Inc_Type { get; set; }
    }
}
