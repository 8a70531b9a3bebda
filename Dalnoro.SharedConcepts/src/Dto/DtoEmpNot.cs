/*
 * Link record that ties one employee number to one notification id; DtoNotification gathers these
 * in its EmpNots list.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmpNot
    {
        public DtoEmpNot()
        {
        }

        /// <summary>
        /// Id of this link row, separate from Emp_No and NotificationId.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// کد پرسنلی کارمند
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }
        /// <summary>
        /// شماره اطلاعیه
        /// </summary>
        [DataMember]
        public int NotificationId { get; set; }
    }
}
